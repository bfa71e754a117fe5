using System;

namespace commandPractice1
{
    /// <summary>
    /// 文字列を受け取り、半角スペースで区切られている各単語の先頭に数値がある
    /// ものは[value]、英字で先頭が大文字の場合（設定が有効なとき）は[value]と置き換える。
    /// そこから先は考えていない。現時点では。
    /// </summary>
    /// IVconvertDCを改変
    class convertDC
    {
        /// <summary>
        /// 半角スペースで区切られている各単語の先頭に数値がある
        /// ものは[value]、
        /// 英字で先頭が大文字の場合（設定が有効なとき）は[value]と置き換える
        /// </summary>
        /// <param name="command">文字列</param>
        /// <returns>不特定な文字列を[value]などに置換する</returns>
        public static string convertDontCare(string command)
        {
            string ret = command;
            string[] commands = ret.Split(' ');
            int tempI;

            for (int i = 0; i < commands.Length; i++)
            {
                // Empty words, which come from doubled spaces, are kept, so the join puts the same
                // spacing back.
                if (commands[i].Length == 0)
                {
                    continue;
                }

                if (int.TryParse(commands[i].Substring(0, 1), out tempI) == true)
                {
                    commands[i] = "[value]";
                }

                // Runs on the word after the digit test; a word already turned into "[value]"
                // starts with '[' and so is not an uppercase letter.
                if (char.IsUpper(commands[i], 0) == true && settings.not_care_upper == true)//最初の文字が大文字のとき
                {
                    commands[i] = "[value]";
                }
            }


            ret = "";
            for (int i = 0; i < commands.Length; i++)
            {
                ret += commands[i];

                if (i < commands.Length - 1)
                {
                    ret += " ";
                }
            }

            return ret;
        }
    }
}
