/*
 * Expands abbreviated command words using the first file name in settings.allFiles whose leading
 * words match. Each typed word must be a prefix of the file word in the same position, or must
 * start with a digit where the file word is "[value]". The result is built from the file's own
 * words joined by spaces, so a matched "[value]" comes back as "[value]". When no file matches,
 * the input comes back with at most one trailing space removed.
 */
using System;

namespace commandPractice1
{
    /// <summary>
    /// commandsフォルダにあるファイル名を元に、入力された文字列を補完する。
    /// </summary>
    class completer
    {
        /// <summary>
        /// commandsフォルダにあるファイル名の語と前方一致するよう、
        /// エントリされた文字列を補完する。
        /// </summary>
        /// <param name="cmd">入力されたコマンド文字列を受け取る。</param>
        /// <returns>補完した文字列。存在しない場合、入力されたコマンドをそのまま返す。</returns>
        public static string complete(string cmd)
        {
            //パラメーターとして受け取ったコマンド文字列の最後にスペースがあれば、
            //それを除く。空白文字以外の文字列が来た場合はそのまま。
            if (cmd.EndsWith(" "))
            {
                // Only one trailing space is removed; any others stay in the words.
                cmd = cmd.Substring(0, cmd.Length - 1);
            }

                        //inputedCommand（受け取ったコマンド）からFかなにかのクラスにして扱いやすくする
            FileName inputedCommand = new FileName(cmd);

            //オールファイルの入った入れ物(つまりオールファイル)
            Files allFiles = settings.allFiles;

            //オールファイルの入れ物の中のファイル数
            int filesNum = allFiles.count();

            //文字列補完するコマンドの語の数
            int commandWordsNum = inputedCommand.numOfWords();

            //i番目のファイル名に対して調べたい
            for (int i = 0; i < filesNum; i++)
            {
                //i番目のファイルの語数を数える
                int fNameWordsNum = allFiles.getName(i).numOfWords();

                //もし、入力したコマンドの語数が、i番目の語数以下なら
                if (commandWordsNum <= fNameWordsNum)
                {
                    //オールファイルをチェックする
                    for (int j = 0; j < commandWordsNum; j++)
                    {
                        string commandWord = inputedCommand.getWord(j);
                        string fileWord = allFiles.getWord(i, j);

                        // Example: "sh ip" against "show_ip_route.txt": "show" starts with "sh"
                        // and "ip" starts with "ip". At j=1, j+1 equals 2, so the file matches. An
                        // empty typed word matches any file word, because IndexOf("") is 0.
                        if (
                            fileWord.IndexOf(commandWord) == 0 ||//完全に文字列がきまっているなら
                            (
                                beginDigit(commandWord) && //島語の先頭が数字であり＋
                                fileWord.Equals("[value]")
                            )
                        )
                        //もし、コマンドの語と、補ごの語が同じなら
                        {
                            //もし、コマンドの語数と、補ごの調べる語数が同じなら
                            if (j + 1 == commandWordsNum)
                            {
                                //i番目のFileをFnameに格納する
                                FileName fName = allFiles.getName(i);

                                //文字列を組み立てる
                                string implode = "";

                                // Joins only as many file words as were typed. A space is added
                                // after each word unless that word is the file's last one.
                                for (int k = 0; k < commandWordsNum; k++)
                                {
                                    implode += fName.getWord(k);
                                    if (k < fName.numOfWords() - 1)
                                    {
                                        implode += " ";
                                    }
                                }

                                //もしimplodeのうしろがスペースなら
                                if (implode.LastIndexOf(" ") == implode.Length - 1)
                                {
                                    // A trailing space remains when the file has more words than
                                    // were typed; "show ip_route" typed as "sh ip" builds "show ip
                                    // " and is trimmed here to "show ip".
                                    implode = implode.Substring(0, implode.Length - 1);
                                }

                                return implode;
                            }

                        }
                        else
                        {
                            // The first mismatch abandons this file and moves on to the next one.
                            break;
                        }
                    }
                }
            }

            // Writes to the console, not to the form.
            System.Console.WriteLine("候補が見当たりません");
            return cmd;
        }

        /// <summary>
        /// 渡された文字列の先頭が数字のときにtrueを返す
        /// </summary>
        public static bool beginDigit(string word)
        {
            int temp;
            if (word.Length > 0)
            {
                // True when the first character parses as an int, for example "0/0" or "10"; an
                // empty word gives false.
                if (int.TryParse(word.Substring(0, 1), out temp) == true)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
