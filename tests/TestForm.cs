using System.Windows.Forms;

namespace commandPractice1.Tests
{
    /// <summary>
    /// The real form, driven as a user drives it: keys go through OnKeyDown and OnKeyPress, which
    /// raise the form's own handlers. settings is static and loadIni appends its rules on each
    /// call, so one form is created and loaded per test run.
    /// </summary>
    class TestForm : cmdPractice
    {
        static TestForm shared;
        public static string loadedText;
        static string loadedPrompt, loadedPrefix;

        /// <summary>
        /// The shared form back in the loaded mode, its label holding only a fresh prompt.
        /// </summary>
        public static TestForm Start()
        {
            if (shared == null)
            {
                shared = new TestForm();
                shared.Show();
                loadedText = shared.label1.Text;
                loadedPrompt = settings.prompt;
                loadedPrefix = settings.prefix;
            }
            settings.prompt = loadedPrompt;
            settings.prefix = loadedPrefix;
            chmoder.promptStack.Clear();
            chmoder.prefixStack.Clear();
            shared.label1.Text = "-";
            shared.Enter();
            return shared;
        }

        public void Type(string text)
        {
            foreach (char c in text)
            {
                OnKeyPress(new KeyPressEventArgs(c));
            }
        }

        public void Press(Keys key, char c)
        {
            OnKeyDown(new KeyEventArgs(key));
            OnKeyPress(new KeyPressEventArgs(c));
        }

        public new void Enter()
        {
            Press(Keys.Return, '\r');
        }

        public void Arrow(Keys key)
        {
            OnKeyDown(new KeyEventArgs(key));
        }

        /// <summary>
        /// Types the line, presses Enter and returns what the label shows after the old cursor.
        /// </summary>
        public string Run(string line)
        {
            int start = label1.Text.Length - settings.cursor.Length;
            Type(line);
            Enter();
            return label1.Text.Substring(start);
        }

        public void RaiseClosing()
        {
            OnFormClosing(new FormClosingEventArgs(CloseReason.UserClosing, false));
        }
    }
}
