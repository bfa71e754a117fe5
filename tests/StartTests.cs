/*
 * Checks what Load leaves: the title with the host name, the startup message, and the first user
 * prompt after Enter.
 */
using Xunit;

namespace commandPractice1.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoadShowsHostTitleAndStartupMessageThenEnterShowsPrompt()
        {
            TestForm form = TestForm.Start();

            Assert.Equal("Switch - command practice", form.Text);
            Assert.Contains("Press Enter to start.", TestForm.loadedText);
            Assert.EndsWith("\r\n[user mode]\r\nSwitch>_", form.label1.Text);
        }
    }
}
