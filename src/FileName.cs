/*
 * Splits a file name into words so that typed commands and the file names under commands can be
 * compared word by word, and can join the words back into a name. The constructor drops the first
 * ".txt" and everything after it, then splits on spaces if there are any, otherwise on
 * underscores. generateFileName rebuilds the underscore form.
 */
using System;

namespace commandPractice1
{
    /// <summary>
    /// ファイル名を語に分解して連鎖的に格納できるクラス
    /// </summary>
    class FileName
    {
        public string[] fileName;

        /// <summary>
        /// ファイル名に現れる拡張子を消し、
        /// " "（空白文字）が含まれているときは" "を、そうでなければ"_"をdelimiterにし、
        /// 語を一つずつ
        /// 自身のfileName配列に格納する。
        /// </summary>
        public FileName(string fName)
        {
            // IndexOf finds the first ".txt" anywhere in the name, so any text after it is cut as
            // well; for example "show_ip.txt" becomes "show_ip".
            int i = fName.IndexOf(".txt");
            if (i != -1)
            {
                fName = fName.Substring(0, i);
            }
            // Spaces take precedence over underscores: "show ip_route" splits into "show" and
            // "ip_route". Two delimiters in a row yield an empty word.
            if (fName.IndexOf(' ') != -1)
            {
                fileName = fName.Split(' ');
            }
            else
            {
                fileName = fName.Split('_');
            }
        }

        /// <summary>
        /// 文字列の語を返す
        /// </summary>
        public string getWord(int index)
        {
            // The index is not checked, so a value outside 0 to numOfWords()-1 throws
            // IndexOutOfRangeException.
            return fileName[index];
        }

        //語数を返す
        public int numOfWords()
        {
            return fileName.Length;
        }

        /// <summary>
        /// 自身の fileName[]の固まりを「_」でimplodeし、".txt"をくっつける。
        /// 生成した文字列を返す
        /// </summary>
        /// <returns></returns>
        public string generateFileName()
        {
            string ret = "";
            // An underscore goes between words but not after the last one; for example
            // {"show","ip"} gives "show_ip.txt".
            for (int i = 0; i < fileName.Length; i++)
            {
                ret += fileName[i];
                if (i != fileName.Length - 1)
                {
                    ret += "_";
                }
            }
            ret += ".txt";
            return ret;
        }
    }
}
