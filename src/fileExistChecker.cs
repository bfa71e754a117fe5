/*
 * Reports whether any file name in the commands folder beside the executing assembly contains the
 * given text, after the text goes through specialCharReplacer. The test is a substring match on
 * names that include the extension, so "show" matches "show_ip.txt". executer uses it to tell an
 * incomplete command apart from an unknown one.
 */
using System;
using System.IO;
using System.Reflection;

namespace commandPractice1
{
    /// <summary>
    /// すでにパス指定済みのテキストファイルが存在しているか否かをIFする
    /// </summary>
    class fileExistChecker
    {


        /// <summary>
        /// 文字列を受け取ったのち、それがすでに存在するか否かをIFする
        /// </summary>
        /// <param name="fileNamePart">ファイル名に含まれているか否かか
        /// ファイル名そのものかを判断するために受け取る。</param>
        /// <returns>ファイルが存在する場合trueを返す。</returns>
        public static bool fileExistCheck(string fileNamePart)
        {
            fileNamePart = specialCharReplacer.replaceSpecialChar(fileNamePart);
            //親プロセスのあるファイル絶対パスを取得。
            String parentDirectoryPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            parentDirectoryPath += "\\commands\\";

            //親プロセスのあるファイル絶対パスに存在しているファイル一覧を取得
            string[] fileNames = Directory.GetFiles(parentDirectoryPath);

            string name = "";

            //ファイルの数だけループ
            for (int i = 0; i < fileNames.Length; i++)
            {
                name = Path.GetFileName(fileNames[i]);

                if (name.IndexOf(fileNamePart) != -1)
                //指定したファイルが存在するなら
                {
                    // Stops at the first name that contains the text; the order of the names does
                    // not matter for the result.
                    return true;
                }
            }
            return false;
        }
    }
}
