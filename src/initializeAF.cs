/*
 * Fills settings.allFiles with one FileName for each file in the commands folder next to the
 * executing assembly, so that completion and "?" help can compare typed words with file name
 * words. It is called from the form's Load handler and adds to the list without clearing it first.
 */
using System;
using System.IO;
using System.Reflection;

namespace commandPractice1
{
    class initializeAF
    {


        /// <summary>
        /// 親プロセスのあるフォルダへの絶対パスを取得し、
        /// そこに「commands」をくっつけて、Directory.GetFiles()で
        /// ファイル名を取得し、ファイルの数だけループする。
        /// ループするごとにsettingsのstatic変数allFilesに
        /// .addName()して全ファイル名を格納する。
        /// </summary>
        public static void initializeAllFiles()
        {
            String parentDirectoryPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            parentDirectoryPath += "\\commands\\";

            string[] fileNames = Directory.GetFiles(parentDirectoryPath);

            string name = "";
            //ファイルの数だけループ
            for (int i = 0; i < fileNames.Length; i++)
            {
                // GetFileName keeps the extension; the FileName constructor then strips ".txt"
                // before splitting.
                name = Path.GetFileName(fileNames[i]);
                settings.allFiles.addName(name);
            }
        }
    }
}
