/*
 * Tracks a practice goal read from ini\mission.txt, where each usable line is a command that must
 * be entered at least once. checkCommand marks at most one unmarked entry per call, the first
 * whose text starts the entered line. Once every entry is marked, it shows a message box and
 * clears all marks so the goal can be done again. With no file, or no usable lines, the list stays
 * empty and checks do nothing.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;

namespace commandPractice1
{
    /// <summary>
    /// ルートフォルダにある、mission.txtに書かれているすべてのコマンドが
    /// 利用されたかどうかを判断する
    /// </summary>
    public class missions
    {
        /// <summary>
        /// mission.txtの中にコマンドが入ってることを利用してtrueに変更する。
        /// </summary>
        private class aMission
        {
            /// <summary>
            /// Matched as a prefix of the entered line, so extra words after it still count.
            /// </summary>
            public string command;
            public bool entered = false;
        }

        //aMissionを格納し、入っているコマンドをチェックして
        //全部が入っていたらメッセージボックスで出力する
        private System.Collections.ArrayList missionlist = new System.Collections.ArrayList();

        public missions()
        {
            loadMissions();
        }

        private string getMissionFilePath()
        {
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetEntryAssembly();
            string modulePath = myAssembly.Location;
            // Cuts the path at the last separator to get the entry assembly's folder.
            modulePath = modulePath.Substring(0, modulePath.LastIndexOf(Path.DirectorySeparatorChar));
            modulePath += "\\ini\\mission.txt";
            return modulePath;
        }

        private void loadMissions()
        {
            string iniFilePath = getMissionFilePath();

            if (!File.Exists(iniFilePath))
            {
                return;
            }

            try
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(iniFilePath, System.Text.Encoding.Default);
                while (sr.Peek() >= 0)
                {
                    string aline = sr.ReadLine();
                    //mission.txtに書いてあるコマンドに対応する
                    if ((aline.IndexOf("//") != 0 && aline.Length > 1 && !aline.Equals("enable"))
                         &&           !aline.Equals("configure terminal"))
                    {
                        aMission am = new aMission();
                        am.command = aline;
                        missionlist.Add(am);
                    }
                }
                sr.Close();
            }

            catch (Exception ex)
            {
                // Any read error is shown in a message box; entries read before the error stay in
                // the list.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }

        //入力した文字列はコールされる
        public void checkCommand(string cmd)
        {

            if (missionlist.Count < 1)
            {
                return;
            }

            //mission.txtの中身をアドレスに使ってforループ（mission.txtに書かれた列数）
            for (int i = 0; i < missionlist.Count; i++)
            {
                aMission am = (aMission)missionlist[i];

                //cmd（受け取ったコマンド文字列）のIndexOf(「mission.txtのi行目」) == 0 でエントリ判定する
                if (!am.entered && cmd.IndexOf(am.command) == 0)
                {
                    am.entered = true;
                    // One line marks only one entry, so two identical mission lines need the
                    // command entered twice.
                    break;
                }
            }

            //missionlistを全部調べて全部入っていたら、フラグ->true
            bool allEntered = true;
            for (int i = 0; i < missionlist.Count; i++)
            {
                aMission am = (aMission)missionlist[i];
                if (!am.entered)
                {
                    allEntered = false;
                    break;
                }
            }

            //もしフラグがtrue（すべてのコマンドが入力されていたら）
            if (allEntered)
            {
                // The form calls checkCommand with the raw line and executer calls it with the
                // completed line, so one Enter can mark two entries.
                System.Windows.Forms.MessageBox.Show("mission.txt　のコマンドをすべて達成しました。", "メッセージ");

                //フォームをCloseする動きにしてはならない。というただし書き付き。

                for (int i = 0; i < missionlist.Count; i++)
                {
                    aMission am = (aMission)missionlist[i];
                    // Clears every mark so the same missions can be completed again.
                    am.entered = false;
                }
            }
        }
    }
}
