/*
 * Decides whether an entered line changes the simulated mode, by rewriting settings.prompt and
 * settings.prefix. A line that starts with an entry of settings.exitCommands pops the saved
 * values. Otherwise the first matching rule in prefixs.changePrefixs and the first matching rule
 * in prompts.changePrompts each push the current value and set a new one. promptStack and
 * prefixStack are static state that grows when a mode is entered and shrinks when it is left. The
 * return value tells the caller the line was a mode change, so the form does not also pass it to
 * executer.
 */
using System;
using System.Collections;
using System.Linq;

namespace commandPractice1
{
    /// <summary>
    /// プロンプトおよびプレフィックスをchangePromptまたはchangePrefix
    /// に従って変更する。
    /// </summary>
    class chmoder
    {
        /// <summary>
        /// The last element is the most recent prompt, the one an exit returns to.
        /// </summary>
        public static ArrayList promptStack = new ArrayList();  //プロンプト
        public static ArrayList prefixStack = new ArrayList();  //プレフィックス
        /// <summary>
        /// Returns true when an exit command matched, or when at least one prefix or prompt rule
        /// applied.
        /// </summary>
        public static bool chmod(string cmd)
        {
            bool bWasFound = false;

            int iIndex = 0;

            while (iIndex < settings.exitCommands.Count)
            {
                // An exit command matches only at position 0, so any line that begins with it
                // counts; if "exit" is listed, "exit now" matches too.
                if (cmd.IndexOf((string)settings.exitCommands[iIndex]) == 0)
                {
                    // Inside a "config-" prompt, "end" drops two saved prompts and restores the
                    // one two levels up. This needs at least two entries on the stack. The prefix
                    // goes back two levels too, if two are saved.
                    if (cmd.IndexOf("end") == 0 && settings.prompt.IndexOf("config-") != -1)
                    {
                        settings.prompt = (string)promptStack[promptStack.Count - 2];
                        promptStack.RemoveAt(promptStack.Count - 1);
                        promptStack.RemoveAt(promptStack.Count - 1);
                        if (prefixStack.Count > 1)
                        {
                            settings.prefix = (string)prefixStack[prefixStack.Count - 2];
                            prefixStack.RemoveRange(prefixStack.Count - 2, 2);
                        }
                    }
                    else
                    {
                        // When nothing is saved, the prompt stays as it is and the exit message
                        // file is printed instead.
                        if (promptStack.Count > 0)
                        {
                            settings.prompt = (string)promptStack[promptStack.Count - 1];
                            promptStack.RemoveAt(promptStack.Count - 1);
                            if (prefixStack.Count > 0)
                            {
                                settings.prefix = (string)prefixStack[prefixStack.Count - 1];
                                prefixStack.RemoveAt(prefixStack.Count - 1);
                            }
                        }
                        else
                        {
                            printer.printFile("ini\\exitted_message.txt");
                        }
                    }
                    bWasFound = true;
                    // Returns at once, so an exit line is never also tested against the prefix and
                    // prompt rules.
                    return bWasFound;
                }
                iIndex++;
            }
            iIndex = 0;

            while (iIndex < prefixs.changePrefixs.Count)
            {
                String cHead = ((prefixs.aPrefix)prefixs.changePrefixs[iIndex]).commandHeadString;
                String cIncl = ((prefixs.aPrefix)prefixs.changePrefixs[iIndex]).commandIncludeString;
                String pIncl = ((prefixs.aPrefix)prefixs.changePrefixs[iIndex]).promptIncludeString;

                // A rule matches when the line starts with commandHeadString, contains
                // commandIncludeString, and the current prompt contains promptIncludeString. Each
                // empty string counts as a match, so a rule with all three empty matches every
                // line.
                if (cmd.IndexOf(cHead) == 0 || cHead == "")
                {

                    if (cmd.IndexOf(cIncl) != -1 || cIncl == "")
                    {
                        if (settings.prompt.IndexOf(pIncl) != -1 || pIncl == "")
                        {
                            // While the prompt contains "PASSWORD" in any letter case, the current
                            // prefix is not pushed, so exiting never returns to a password step.
                            if (settings.prompt.ToUpper().IndexOf("PASSWORD") == -1)
                            {
                                prefixStack.Add(settings.prefix);
                            }
                            settings.prefix = ((prefixs.aPrefix)prefixs.changePrefixs[iIndex]).newPrefix;
                            bWasFound = true;
                            // Only the first matching prefix rule applies. The prompt rules below
                            // still run, and they test promptIncludeString against the prompt that
                            // was active before this line.
                            break;
                        }
                    }
                }
                iIndex++;
            }

            iIndex = 0;

            while (iIndex < prompts.changePrompts.Count)
            {
                String cHead = ((prompts.aPrompt)prompts.changePrompts[iIndex]).commandHeadString;
                String cIncl = ((prompts.aPrompt)prompts.changePrompts[iIndex]).commandIncludeString;
                String pIncl = ((prompts.aPrompt)prompts.changePrompts[iIndex]).promptIncludeString;

                // Example: a rule with head "conf", include "", prompt include "#" and new prompt
                // "(config)#". Entering "configure terminal" at "Router#" pushes "Router#" and
                // sets "(config)#". A later exit pops "Router#" back.
                if (cmd.IndexOf(cHead) == 0 || cHead == "")
                {
                    if (cmd.IndexOf(cIncl) != -1 || cIncl == "")
                    {
                        if (settings.prompt.IndexOf(pIncl) != -1 || pIncl == "")
                        {
                            if (settings.prompt.ToUpper().IndexOf("PASSWORD") == -1)
                            {
                                // Skipped under a password prompt for the same reason as the
                                // prefix push above.
                                promptStack.Add(settings.prompt);
                            }
                            settings.prompt = ((prompts.aPrompt)prompts.changePrompts[iIndex]).newPrompt;
                            bWasFound = true;
                            break;
                        }
                    }
                }
                iIndex++;
            }

            // False here means no exit and no rule matched, so the caller treats the line as an
            // ordinary command.
            return bWasFound;
        }


    }
}
