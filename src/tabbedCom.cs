/*
 * Computes the text to append when Tab is pressed by matching the typed command against file names
 * in a commands folder beside the executable. Multi-word input is rewritten first, then encoded
 * with specialCharReplacer; the rest of the first matching name, up to the next underscore or the
 * extension, is decoded and returned, with an empty string meaning no completion.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace commandPractice1
{
    class tabbedCom
    {
        /// <summary>
        /// TABキーが押された時、保管する文字列を返します（「sh ip int」→「show ip interface」等）
        /// </summary>
        /// <param name="command">コマンド文字列</param>
        /// <returns>保管文字列</returns>
        public static string tabbedCommand(string command)
        {
            // Input shorter than two characters, or ending in a space, gets no completion.
            if (command.Length < 2)
            {
                return "";
            }
            if (command.Substring(command.Length - 1).Equals(" "))
            {
                return "";
            }

            int spaceIndex = command.IndexOf(" ");
            if (spaceIndex != -1 && spaceIndex != 0)
            {
                //スペースあり、かつ最初の文字でない時


                //１、スペースより前のコマンドの続きを保管する
                string firstCommand = command.Substring(0,command.LastIndexOf(" "));
                // Everything before the last space goes through completer.complete and the last
                // word is re-attached unchanged, so the suffix returned later is measured against
                // this rewritten text, not the raw input.
                command = completer.complete(firstCommand) + command.Substring(command.LastIndexOf(" "));
                
                //２、don't care シンタックスへの変換
                command = convertDC.convertDontCare(command);
                
            }


            try
            {

                //１、置換文字への変換
                string comm = specialCharReplacer.replaceSpecialChar(command);

                //２、commandsフォルダの読み込み
                string templatePath = System.IO.Path.GetDirectoryName(
                    System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\commands\\";
                string[] files = Directory.GetFiles(templatePath);

                //３、補完検索のための準備
                string strFileName = "";
                int index;
                int sp, sp2;
                string comp;

                //４、補完検索開始（最初につづいて文字列が存在した完成形を返す、文字列が続かなければ空が返される）
                for (index = 0; index < files.Length; index++)
                {
                    strFileName = Path.GetFileName(files[index]);
                    // The first name, in the order Directory.GetFiles returns them, that starts
                    // with the encoded command wins, and the loop stops there even if that match
                    // yields an empty suffix.
                    if (strFileName.IndexOf(comm) == 0)
                    {
                        //補完コマンドファイルの特殊文字
                        sp = strFileName.IndexOf("_", comm.Length);
                        //拡張子の位置
                        sp2 = strFileName.LastIndexOf(".");

                        // With no underscore after the match, the rest of the name up to the last
                        // dot is returned. For input "sh" and file "show.txt" the result is "ow".
                        if (sp == -1)
                        {
                            comp = strFileName.Substring(comm.Length, sp2 - comm.Length);
                        }
                        else
                        {
                            // With an underscore after the match, only the rest of the current
                            // word is returned, plus a space: for "sh" and "show_ip.txt", sp is 4,
                            // giving "ow ".
                            comp = strFileName.Substring(comm.Length, sp - comm.Length) + " ";
                        }
                        comp = specialCharReplacer.replaceSpecialCharUndo(comp);

                        return comp;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "例外");
            }


            return "";
        }
    }
}
