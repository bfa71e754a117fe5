/*
 * Maps a command string to and from the form used in the command file names: spaces become
 * underscores and the characters : \ ; * / + | become their full-width counterparts, and the undo
 * method reverses each mapping.
 */
using System;
using System.Windows.Forms;

namespace commandPractice1
{
    class specialCharReplacer
    {
        /// <summary>
        /// マニュアル作成時の特殊文字置換作業
        /// </summary>
        public static string replaceSpecialChar(string myCommand)
        {
            //空白文字の置換(show_now→show_now)
            myCommand = myCommand.Replace(" ", "_");
            //:(show_now:)
            myCommand = myCommand.Replace(":", "：");
            //\(show_now￥)
            myCommand = myCommand.Replace("\\", "￥");
            //;(show_now;)
            myCommand = myCommand.Replace(";", "；");
            //*(show_now＊)
            myCommand = myCommand.Replace("*", "＊");
            ///(show_now／)
            myCommand = myCommand.Replace("/", "／");
            //+(show_now＋)
            myCommand = myCommand.Replace("+", "＋");
            //|(show_now｜)
            myCommand = myCommand.Replace("|", "｜");
            myCommand = myCommand.Replace("  ", " ");
            return myCommand;
        }

        /// <summary>
        /// マニュアル作成時の特殊文字置換非作業
        /// </summary>
        public static string replaceSpecialCharUndo(string myCommand)
        {
            // Every underscore turns back into a space, so an underscore that was in the original
            // command does not survive a round trip.
            myCommand = myCommand.Replace("_", " ");
            myCommand = myCommand.Replace("：", ":");
            myCommand = myCommand.Replace("￥", "\\");
            myCommand = myCommand.Replace("；", ";");
            myCommand = myCommand.Replace("＊", "*");
            myCommand = myCommand.Replace("／", "/");
            myCommand = myCommand.Replace("＋", "+");
            myCommand = myCommand.Replace("｜", "|");
            // Applied by tabbedCom to the completion suffix cut from a file name before it is
            // returned.
            return myCommand;
        }
    }
}
