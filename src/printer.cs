/*
 * Sends every visible output to the main form's label and to the log through print, which all the
 * other methods here call. printFile shows an answer file from beside the executing assembly,
 * leaving out lines that begin with "//", and returns whether the file could be read, so callers
 * can try another file. The other methods print the prefix and prompt lines, list "?" candidates
 * from settings.allFiles, and report a missing answer file.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Text;

namespace commandPractice1
{
    /// <summary>
    /// printer（出力者）。
    /// cmdPracticeの後ろに付加していくprint()。
    /// 入力された特殊文字列を元にファイル名を作成し、それがあれば、普通のテキストファイルで出力する。
    /// エラーメッセージは「commands\\」フォルダにファイルが見つからなかったときはファイル名とともにそれを返す。
    /// </summary>
    class printer
    {
        #region Sub or Function
        //状態変化させるもの
        /// <summary>
        /// 己に対して文字列を付加する（状態変化がある）
        /// </summary>
        /// <param name="message"></param>
        public static void print(string message)
        {
            // Once the label is over 20000 characters, the first 10000 are dropped; at 20001
            // characters, 10001 remain before the new text is added.
            if (cmdPractice.mainForm.label1.Text.Length > 20000)
            {
                //表示が長くなりすぎたので、最初から10000文字分カット
                cmdPractice.mainForm.label1.Text = cmdPractice.mainForm.label1.Text.Substring(10000);
            }
            cmdPractice.mainForm.label1.Text += message;
            cmdPractice.mainForm.AutoScrollPosition = new Point(0, 60000);

            // Every printed piece goes to the log too, not only the command lines.
            logWriter.writeLog(message);
        }

        /// <summary>
        /// 己に対して改行込みの文字列を付加する（状態変化がある）
        /// </summary>
        /// <param name="message"></param>
        public static void printf(string message)
        {
            print(message + "\r\n");
            cmdPractice.mainForm.AutoScrollPosition = new Point(0, 60000);
        }

        /// <summary>
        /// プレフィックス出力
        /// </summary>
        public static void printPrefix()
        {
            print("\r\n");
            print(settings.prefix);
        }

        /// <summary>
        /// プロンプト出力
        /// </summary>
        public static void printPrompt()
        {
            print("\r\n");

            // The host name is left out while the prompt contains "PASSWORD" in any letter case;
            // the prompt and cursor are still printed.
            if (settings.prompt.ToUpper().IndexOf("PASSWORD") == -1)
            {
                print(settings.hostName);
            }

            print(settings.prompt + settings.cursor);
        }

        /// <summary>
        /// テキストファイルの出力
        /// </summary>
        /// <param name="fileName">出力するファイル名（commands+fileName）</param>
        /// <returns>目的のテキストファイルが見つかったときTrue</returns>
        public static bool printFile(string fileName)
        {
            String dir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // The path is relative to the executing assembly's folder, so "commands\\x.txt" and
            // "ini\\..." resolve there.
            dir = dir + "\\" + fileName;

            string temp = "";
            String sum = "";

            try
            {
                using (StreamReader sr = new StreamReader(dir, Encoding.GetEncoding("utf-8")))
                {
                    while ((temp = sr.ReadLine()) != null)
                    {
                        if (temp.IndexOf("//") != 0)
                        {
                            // Each kept line ends in CRLF, and the whole text is printed in a
                            // single print call.
                            sum = sum + temp + "\r\n";
                        }
                    }
                }
                print(sum);
                return true;
            }
            catch (IOException)
            {//ファイルが見つからないとき
                // Missing files and folders raise IOException subclasses, so they return false
                // quietly. Any other error shows a message box and also returns false.
                return false;
            }
            catch(Exception ex){
                MessageBox.Show(ex.Message, "例外");
                return false;
            }
        }

        /// <summary>
        /// 確認（？マーク）が来たときの挙動
        /// 変数というか、そこら辺のものを利用してラベルから表示文字列を作る
        /// 文字列を受	け取り、「commands」フォルダの内容と照合して、
        /// その語が重複するファイルの、最後に「.txt」を付加する前の文字列を呼び出す
        /// </summary>
        /// <param name="command"></param>
        public static void printQuestion(string command)
        {

            //コマンドを語に分割できず、一つの文字列であったら、出力しない。
            if (command.Length < 2)
            {
                // Input shorter than two characters prints nothing, not even a newline.
                return;
            }

            //inputCommandsに、commandの後ろに「?」が付く前の文字列をsplitしたもの
            string[] inputCommands = command.Split(' ');
            //                                command --
            //例：command　interface gigaethernet 0/0/?だったら、
            //                  inputCommands[]の中に "interface", "gigaethernet", "0/0/"が入っている
            //         lastWord ここ→
            string lastWord;

            //もし、最後の文字が" "だったらlastWordを" "にし、
            //そうでなければ最後の語をlastWordに格納する
            if (command.Substring(command.Length - 1, 1).Equals(" "))
            {
                // A trailing space means the user is asking for the next word rather than for
                // completions of the current one.
                lastWord = " ";
            }
            else
            {
                lastWord = inputCommands[inputCommands.Length - 1];
            }

            //commandの後ろの" "を消す
            while (command.Length > 0 && command.Substring(command.Length - 1, 1).Equals(" "))
            {
                command = command.Substring(0, command.Length - 1);
            }

            string[] tempCommands = command.Split(' ');//やっぱり分解しよーよ

            ArrayList stillPrinted = new ArrayList();

            int printedWordCount = 1;

            //C版「files = Convert.getFiles();」に相当
            for (int i = 0; i < settings.allFiles.count(); i++)
            {
                FileName fName = settings.allFiles.getName(i);

                int fNameWordCount = fName.numOfWords();

                // Each typed word must be a prefix of the file word in the same position; the loop
                // stops at whichever word list is shorter.
                for (int j = 0; j < tempCommands.Length && j < fNameWordCount; j++)
                {
                    if (fName.getWord(j).IndexOf(tempCommands[j]) != 0)
                    {
                        break;
                    }

                    if (j + 1 == tempCommands.Length)
                    {
                        string outWord = "";

                        //<COMMANDHORESPONSE>
                        //受け取ったlastWordよりも、ファイルの語が長い
                        //（該当のロケーションで問い合わせたのは、”つまり”であるとき）
                        // と
                        //分解した文字列の末尾が" "じゃない（該当のロケーションで問い合わせたのは、”?”だった）
                        //であるとき
                        if (lastWord.Length < fName.getWord(j).Length && (lastWord != " "))
                        {
                            outWord = fName.getWord(j);
                        }
                        else if (tempCommands.Length < fNameWordCount)
                        {
                            outWord = fName.getWord(tempCommands.Length);
                            //</COMMANDHORESPONSE>
                        }

                        if (!(checkStillPrinted(outWord, stillPrinted)))
                        {
                            // printedWordCount starts at 1, so a line break comes before the 6th,
                            // 12th, 18th word and so on: first five words, then six per line.
                            if (printedWordCount % 6 == 0)
                            {
                                print("\r\n");
                            }
                            printedWordCount++;
                            print("   " + outWord);
                        }
                        // Each file adds at most one word.
                        break;
                    }
                }
            }

            print("\r\n");
        }

        /// <summary>
        /// すでに「？」で出ていたかどうか判定する
        /// </summary>
        public static bool checkStillPrinted(string message, ArrayList stillPrinted)
        {
            for (int i = 0; i < stillPrinted.Count; i++)
            {
                if (message == (string)stillPrinted[i])
                {
                    return true;
                }
            }
            // A new word is recorded here, so one call both tests and remembers it.
            stillPrinted.Add(message);
            return false;
        }

        /// <summary>
        /// エラーメッセージ出力
        /// </summary>
        /// <param name="cmd"></param>
        public static void printErrorMessage(string cmd)
        {
            // Only the exact string "false" turns error output off.
            if (settings.error_message == "false")//エラー表示しない設定ならreturn
            {
                return;
            }

            // The message then names the pattern file, for example "ip address [value]", rather
            // than the typed values.
            cmd = convertDC.convertDontCare(cmd);

            for (int i = 0; i < settings.no_error_coms.Count; i++)
            {
                if (cmd.IndexOf((string)settings.no_error_coms[i]) == 0)
                {
                    return;
                }
            }

            printf("(ファイル:" + specialCharReplacer.replaceSpecialChar(cmd) + ".txtが見つかりません。");
            printf(cmd + "コマンドを登録してください。)");
        }

        #endregion

    }
}
