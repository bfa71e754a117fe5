/*
 * Holds the program's shared settings as static fields and fills them from ini\settings.ini beside
 * the executable. loadIni reads the file line by line and takes the first branch whose key the
 * line starts with. Most keys take the text after the first colon, while change_prompt and
 * change_prefix lines build rule objects and add them to the prompts and prefixs lists. Other
 * classes, such as logWriter, read these fields afterwards, so loadIni has to run first for the
 * file's values to take effect.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.IO;

namespace commandPractice1
{
    class settings
    {
        /// <summary>
        /// Created by logWriter.createLogFile only when logging is "true"; it stays null otherwise,
        /// which writeLog checks.
        /// </summary>
        public static System.IO.StreamWriter writer;
        /// <summary>
        /// Filled by exit_command lines, one entry per line in file order; duplicates are kept.
        /// </summary>
        public static System.Collections.ArrayList exitCommands = new System.Collections.ArrayList();
        public static string prompt = ">";
        public static string cursor = "▮";
        public static string prefix = "";
        public static string hostName = "Switch";
        /// <summary>
        /// These flags are kept as the raw strings read from the file and compared with "true", so
        /// any other spelling, such as "True", counts as off.
        /// </summary>
        public static string enable_password = "false";
        public static string logging = "false";
        public static string error_message = "false";
        public static System.Collections.ArrayList no_error_coms = new System.Collections.ArrayList();
        /// <summary>
        /// Starts true, and only a not_care_upper line whose value is exactly "false" changes it;
        /// no line can set it back to true.
        /// </summary>
        public static Boolean not_care_upper = true;
        public static commandPractice1.Files allFiles = new commandPractice1.Files();
        public static commandPractice1.missions myMissions = new commandPractice1.missions();

        /// <summary>
        /// 設定ファイルを読み込む
        /// </summary>
        public static void loadIni()
        {
            string iniPath = System.IO.Path.GetDirectoryName(
               System.Reflection.Assembly.GetExecutingAssembly().Location);
            iniPath += "\\ini\\settings.ini";

            string strline = "";
            try
            {
                // The file is decoded as Shift_JIS, so non-ASCII values such as the cursor
                // character load correctly only if the file is saved in that encoding.
                using (System.IO.StreamReader fr = new System.IO.StreamReader(
                    iniPath, System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    int index, indexA, indexB, indexC;
                    string[] temp;
                    prompts.aPrompt myPrompt;
                    prefixs.aPrefix myPrefix;
                    string temp_not_care_upper;

                    while ((strline = fr.ReadLine()) != null)
                    {
                        // Each line has its own try, so a malformed line is reported in a message
                        // box and reading continues with the next line.
                        try
                        {
                            // Keys are matched only at the very start of the line, and the first
                            // matching branch wins; lines that match no key are ignored.
                            if (strline.IndexOf("//") == 0)
                            {
                                //コメント
                            }
                            else if (strline.IndexOf("no_error_command") == 0)
                            {
                                // The value is everything after the first colon: for
                                // "no_error_command:show run" index is 16 and the added entry is
                                // "show run". A line with no colon gives index -1, so the whole
                                // line becomes the value.
                                index = strline.IndexOf(":");
                                no_error_coms.Add(strline.Substring(index + 1, strline.Length - index - 1));
                            }
                            else if (strline.IndexOf("change_prompt:") == 0)
                            {
                                // The part in parentheses holds three comma-separated fields, and
                                // the text after the first equals sign is the new prompt. For
                                // "change_prompt:(en,,>)=#", s is "en,,>", temp is {"en", "", ">"}
                                // and newPrompt is "#". Fewer than three fields, or a missing
                                // parenthesis, throws and is reported by the per-line catch.
                                indexA = strline.IndexOf("(");
                                indexB = strline.IndexOf(")");
                                indexC = strline.IndexOf("=");
                                string s = strline.Substring(indexA + 1, indexB - indexA - 1);
                                temp = s.Split( new char[]{','});
                                myPrompt = new prompts.aPrompt();
                                myPrompt.commandHeadString = temp[0];
                                myPrompt.commandIncludeString = temp[1];
                                myPrompt.promptIncludeString = temp[2];
                                myPrompt.newPrompt = strline.Substring(indexC + 1);
                                prompts.changePrompts.Add(myPrompt);
                            }
                            else if (strline.IndexOf("change_prefix:") == 0)
                            {
                                // Parsed the same way as change_prompt, with the text after the
                                // equals sign becoming the new prefix.
                                indexA = strline.IndexOf("(");
                                indexB = strline.IndexOf(")");
                                indexC = strline.IndexOf("=");
                                string s = strline.Substring(indexA + 1, indexB - indexA - 1);
                                temp = s.Split( new char[]{','});
                                myPrefix = new prefixs.aPrefix();
                                myPrefix.commandHeadString = temp[0];
                                myPrefix.commandIncludeString = temp[1];
                                myPrefix.promptIncludeString = temp[2];
                                myPrefix.newPrefix = strline.Substring(indexC + 1);
                                prefixs.changePrefixs.Add(myPrefix);
                            }
                            //enableパスワードを超えてからの設定
                            else if (enable_password == "true" && strline.IndexOf("change_prompt_password:") == 0)
                            {
                                indexA = strline.IndexOf("(");
                                indexB = strline.IndexOf(")");
                                indexC = strline.IndexOf("=");
                                string s = strline.Substring(indexA + 1, indexB - indexA - 1);
                                temp = s.Split( new char[]{','});
                                myPrompt = new prompts.aPrompt();
                                myPrompt.commandHeadString = temp[0];
                                myPrompt.commandIncludeString = temp[1];
                                myPrompt.promptIncludeString = temp[2];
                                myPrompt.newPrompt = strline.Substring(indexC + 1);
                                prompts.changePrompts.Add(myPrompt);
                            }
                            else if (strline.IndexOf("hostname") == 0)
                            {
                                // For "hostname:R1", index is 8 and hostName becomes "R1"; the
                                // main form's title is then prefixed with it, and each further
                                // hostname line adds another prefix.
                                index = strline.IndexOf(":");
                                hostName = strline.Substring(index + 1, strline.Length - index - 1);
                                cmdPractice.mainForm.Text = hostName + " - " + cmdPractice.mainForm.Text;
                            }
                            else if (strline.IndexOf("require_enable_password") == 0)
                            {
                                index = strline.IndexOf(":");
                                enable_password = strline.Substring(index + 1, strline.Length - index - 1);
                            }
                            else if (strline.IndexOf("logging") == 0)
                            {
                                index = strline.IndexOf(":");
                                logging = strline.Substring(index + 1, strline.Length - index - 1);
                            }
                            else if (strline.IndexOf("error_message") == 0)
                            {
                                index = strline.IndexOf(":");
                                error_message = strline.Substring(index + 1, strline.Length - index - 1);
                            }
                            else if (strline.IndexOf("not_care_upper") == 0)
                            {
                                index = strline.IndexOf(":");
                                temp_not_care_upper = strline.Substring(index + 1, strline.Length - index - 1);
                                if (temp_not_care_upper.Equals("false"))
                                {
                                    not_care_upper = false;
                                }
                            }
                            else if (strline.IndexOf("default_prompt") == 0)
                            {
                                // default_prompt and default_prefix replace the starting prompt
                                // ">" and the empty prefix; an empty value after the colon gives
                                // an empty string.
                                index = strline.IndexOf(":");
                                prompt = strline.Substring(index + 1, strline.Length - index - 1);
                            }
                            else if (strline.IndexOf("default_prefix") == 0)
                            {
                                index = strline.IndexOf(":");
                                prefix = strline.Substring(index + 1, strline.Length - index - 1);
                            }
                            else if (strline.IndexOf("exit_command") == 0)
                            {
                                index = strline.IndexOf(":");
                                exitCommands.Add(strline.Substring(index + 1, strline.Length - index - 1));
                            }
                            else if (strline.IndexOf("cursor") == 0)
                            {
                                index = strline.IndexOf(":");
                                cursor = strline.Substring(index + 1, strline.Length - index - 1);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "設定ファイルのエラー");
                        }
                    }
                }
            }
            catch (System.IO.IOException)
            {
                // FileNotFoundException and DirectoryNotFoundException both derive from
                // IOException, so a missing file or ini folder lands here; values read before the
                // failure are kept and the rest keep their defaults.
                MessageBox.Show("settings.iniが見つかりません", "例外");
            }
        }
    }
}
