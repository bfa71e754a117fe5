/*
 * Drives the one shared form through typed lines and keys and checks the label text the program
 * shows back. Each test starts with TestForm.Start, which puts the shared form back in its loaded
 * mode, so the tests do not rely on the order they run in. Run returns only the text from the old
 * cursor onward, so an assertion sees the echoed line, the reply and the new prompt. Mode prompts
 * are checked with EndsWith because the reply ends with the mode line and the prompt with its
 * underscore cursor.
 */
using System.Windows.Forms;
using Xunit;

namespace commandPractice1.Tests
{
    /// <summary>
    /// The jobs of the command line, on the data files shipped in src/.
    /// </summary>
    public class CommandTests
    {
        /// <summary>
        /// Reply text of show version, whether the command is typed in short or in full.
        /// </summary>
        const string Version = "Practice Network Operating System, Version 1.0";
        /// <summary>
        /// What follows a finished line in user mode: a line break, the mode name in brackets, the
        /// host prompt and the underscore cursor.
        /// </summary>
        const string UserPrompt = "\r\n[user mode]\r\nSwitch>_";

        [Fact]
        public void EnterPrintsReplyOfCompletedWordsAndDropsDo()
        {
            TestForm form = TestForm.Start();

            // Each short word is completed before lookup, so "sh ver" runs as show version.
            Assert.Contains(Version, form.Run("sh ver"));
            // A leading do is dropped, so the reply is the same as for show version.
            Assert.Contains(Version, form.Run("do show version"));
            // An empty line completes to the first file's word instead of throwing.
            Assert.Equal("show", completer.complete(""));
        }

        [Fact]
        public void EnterFindsValueFileForNumberOrCapitalisedWord()
        {
            TestForm form = TestForm.Start();

            // The number 1 and the capitalised Gi0/1 each count as a value, so both lines reach
            // the same reply file.
            Assert.Contains("line protocol is up", form.Run("sh int 1"));
            Assert.Contains("line protocol is up", form.Run("show interfaces Gi0/1"));
        }

        [Fact]
        public void EnterReportsIncompleteAndUnknownCommandsExceptSilentOnes()
        {
            TestForm form = TestForm.Start();

            // "show ip" only begins longer commands and is not a command itself.
            Assert.Contains("% Incomplete command.", form.Run("show ip"));
            // An unknown line reports the file it looked for, with 10 replaced by [value] in both
            // the file name and the command.
            string unknown = form.Run("clock set 10");
            Assert.Contains(":clock_set_[value].txt", unknown);
            Assert.Contains("clock set [value]", unknown);
            // description is silent: the reply holds only the echoed line and the prompt, with no
            // error.
            Assert.Equal("description Uplink\r\n" + UserPrompt, form.Run("description Uplink"));
        }

        [Fact]
        public void OneCharacterLineOnlyRedrawsPrompt()
        {
            TestForm form = TestForm.Start();

            // A one-character line skips lookup, so nothing appears between the echo and the
            // prompt.
            Assert.Equal("x" + UserPrompt, form.Run("x"));
        }

        [Fact]
        public void ModeChangesSetPromptAndPrefixAndExitGoesBack()
        {
            TestForm form = TestForm.Start();

            // enable first asks for a password while already showing the privileged mode name.
            Assert.EndsWith("\r\n[privileged mode]\r\nPassword:_", form.Run("enable"));
            // The line typed at the Password prompt finishes the change to the privileged prompt.
            Assert.EndsWith("\r\n[privileged mode]\r\nSwitch#_", form.Run("secret"));
            Assert.EndsWith("\r\n[global configuration mode]\r\nSwitch(config)#_", form.Run("conf t"));
            // Interface mode sits above global configuration, so the exit below leaves one level
            // only.
            Assert.EndsWith("\r\n[interface configuration mode]\r\nSwitch(config-if)#_", form.Run("int Gi0/1"));
            Assert.EndsWith("\r\n[global configuration mode]\r\nSwitch(config)#_", form.Run("exit"));
            // Interface mode is entered again so that end has two configuration levels to leave.
            form.Run("interface Gi0/2");
            // end leaves both configuration modes at once.
            Assert.EndsWith("\r\n[privileged mode]\r\nSwitch#_", form.Run("end"));
            // The password prompt was not kept, so exit goes straight back to user mode.
            Assert.EndsWith(UserPrompt, form.Run("exit"));
            // exit in user mode closes the session, yet the same form goes on with a fresh user
            // prompt.
            string last = form.Run("exit");
            Assert.Contains("Session closed.", last);
            Assert.EndsWith(UserPrompt, last);
        }

        [Fact]
        public void TabCompletesLastWordAndEnterRunsTheCompletedLine()
        {
            TestForm form = TestForm.Start();

            form.Type("sh ver");
            // Press sends KeyDown and then KeyPress, in the order a real key gives them.
            form.Press(Keys.Tab, '\t');
            // Only the last word is completed; the "sh" before it stays as typed.
            Assert.EndsWith("\r\nSwitch>sh version_", form.label1.Text);
            // An empty Run only presses Enter, which runs the line already on the label.
            Assert.Contains(Version, form.Run(""));
        }

        [Fact]
        public void QuestionListsNextWordsWithoutAddingToLine()
        {
            TestForm form = TestForm.Start();

            // The question mark lists the next words under the echoed line and is then taken off
            // the line.
            form.Type("show ?");
            string text = form.label1.Text;
            Assert.Contains("Switch>show ?\r\n", text);
            Assert.Contains("   version", text);
            Assert.Contains("   ip", text);
            Assert.Contains("   interfaces", text);
            Assert.EndsWith("\r\nSwitch>show _", text);
            // Enter runs "show ", which is incomplete.
            Assert.Contains("% Incomplete command.", form.Run(""));
        }

        [Fact]
        public void BackspaceRemovesLastCharacter()
        {
            TestForm form = TestForm.Start();

            form.Type("show versionx");
            // Backspace takes off the trailing x, leaving a line that runs.
            form.Press(Keys.Back, '\b');
            Assert.EndsWith("Switch>show version_", form.label1.Text);
            Assert.Contains(Version, form.Run(""));
        }

        [Fact]
        public void UpAndDownWalkHistory()
        {
            TestForm form = TestForm.Start();
            form.Run("show ip");
            form.Run("sh ver");

            // Up starts at the newest line entered; Down then walks back toward newer lines.
            form.Arrow(Keys.Up);
            Assert.EndsWith("Switch>sh ver_", form.label1.Text);
            form.Arrow(Keys.Up);
            Assert.EndsWith("Switch>show ip_", form.label1.Text);
            form.Arrow(Keys.Down);
            Assert.EndsWith("Switch>sh ver_", form.label1.Text);
            Assert.Contains(Version, form.Run(""));
        }
    }
}
