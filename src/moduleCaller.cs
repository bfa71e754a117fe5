/*
 * Starts modules\<name>.exe after each processed line, when that file exists; the name is the raw
 * line passed through specialCharReplacer. The program starts with no window and the form does not
 * wait for it. The path is relative to the current working directory.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace commandPractice1
{
    class moduleCaller
    {
        public static void callModule(string command)
        {
            String path = Path.Combine("modules", specialCharReplacer.replaceSpecialChar(command) + ".exe");

            if (File.Exists(path))
            {
                //プロセス生成情報
                ProcessStartInfo cmi = new ProcessStartInfo();

                //コンソールアプリケーションの実行ファイル
                cmi.FileName = path;

                //コンソール画面を表示しない
                cmi.CreateNoWindow = true;

                //シェル機能を使用しない
                cmi.UseShellExecute = false;

                //プロセス開始
                Process.Start(cmi);
            }
        }

    }
}
