/*
 * Handles a line that was not a mode change. It collapses extra spaces, drops a leading "do ",
 * completes abbreviations, and prints the first answer file found under commands. It tries the
 * file named after the completed line, then the file named after its [value] pattern. If neither
 * exists but some file name contains the pattern, it prints "% Incomplete command." unless the
 * pattern begins with an entry of no_error_coms. In every other case it falls back to
 * printer.printErrorMessage.
 */
using System;

namespace commandPractice1
{
    /// <summary>
    /// cmd（commandフォルダに相当し、入力された文字列から文字列補完を行った文字列であり、
    /// new Convert()する前がパラメーター）から、
    /// commandsフォルダにコマンドに相当する文字列が含まれたファイル名があるが、
    /// commandsフォルダに同じファイル名の下らないファイルを出力するようになっている。
    /// そうでないときは考えていない。
    /// </summary>
    class executer
    {
        /// <summary>
        /// 文字列を受け取った後commandsフォルダから適合するファイルを呼び出すか、
        /// エラーメッセージを呼び出す
        /// </summary>
        /// <param name="cmd">cmdは入力されたコマンドそのもの
        /// （処理するにつれて文字列が変わっていくが、講師はしない。）</param>
        public static void execute(string cmd)
        {
            //printer.printErrorMessageでconvertDC()を通すため怪しい処理をする。
            cmd = cmd.Replace("   ", " ");
            // Together with the replace above, this turns runs of two to four spaces into one;
            // four spaces become two, then one, while five spaces end up as two.
            cmd = cmd.Replace("  ", " ");
            cmd = removeDo(cmd);

            cmd = completer.complete(cmd);              //cmdから補完する
            string conv = convertDC.convertDontCare(cmd);     //補完したファイル名を.txt以外の語を[value]に変換し、そのままfileNameに
            
            //回答出力文字列バッファのファイル名を用意する
            string answerBufferPath = "commands\\" + specialCharReplacer.replaceSpecialChar(cmd) + ".txt";
            //親引数バッファ
            string parameterBufferPath = "commands\\" + specialCharReplacer.replaceSpecialChar(conv) + ".txt";
            // Called again with the completed line, so a mission can also match the full words of
            // an abbreviated entry.
            settings.myMissions.checkCommand(cmd);

            bool bWasPrinted = printer.printFile(answerBufferPath);

            if (bWasPrinted == false)
            {
                bWasPrinted = printer.printFile(parameterBufferPath);
            }

            if (bWasPrinted == false)
            {//ファイルが見つかってないなら、エラーメッセージを表示する

                // A file name that contains the pattern shows the line is the start of a longer
                // known command.
                bWasPrinted = fileExistChecker.fileExistCheck(specialCharReplacer.replaceSpecialChar(conv));

                if (bWasPrinted == true)
                {
                    for (int i = 0; i < settings.no_error_coms.Count; i++)
                    {
                        // Returning here prints neither the incomplete-command message nor the
                        // error.
                        if (conv.IndexOf((string)settings.no_error_coms[i]) == 0)
                            return;
                    }
                    printer.printf("% Incomplete command.");
                }
            }

            if (bWasPrinted == false)
            {
                printer.printErrorMessage(cmd);
            }
        }

        /// <summary>
        /// コマンド文字列に頭にdoがあれば、それを消す。
        /// </summary>
        public static string removeDo(string message)
        {
            // Needs more than three characters, so a bare "do " is kept as it is, while "do show"
            // becomes "show".
            if (message.Length > 3)
            {
                if (message.IndexOf("do ") == 0)
                {
                    return message.Substring(3);
                }
            }
            return message;
        }
    }

}
