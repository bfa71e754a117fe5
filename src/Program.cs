/*
 * Starts the Windows Forms application with visual styles and runs cmdPractice as the main form
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace commandPractice1
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new cmdPractice());

            
        }


        
    }
}
