/*
 * Tests the jobs that files beside the program turn on: writing a log, showing the mission message
 * and starting helper modules. The log test switches logging on in the static settings and
 * switches it off again in finally, so later tests on the shared form do not write to a log. The
 * mission test runs the program's own Main in a second AppDomain, where a driver waits for
 * Application.Idle, types the lines and counts the message boxes it closes. The module test puts a
 * script in a temporary working directory and polls for the file that script writes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace commandPractice1.Tests
{
    /// <summary>
    /// The jobs that a user turns on with files beside the program: the log, the mission
    /// checklist and the helper modules.
    /// </summary>
    public class FileJobTests
    {
        /// <summary>
        /// Folder of the program assembly, where the log is written and the second domain is based.
        /// </summary>
        static readonly string exeFolder = Path.GetDirectoryName(typeof(cmdPractice).Assembly.Location);

        [Fact]
        public void LogHoldsCommandsAndOutputOnceTheFormCloses()
        {
            TestForm form = TestForm.Start();
            // What Load does with logging:true in settings.ini.
            settings.logging = "true";
            logWriter.createLogFile();
            // The log is found by its name pattern in the program folder.
            string log = Directory.GetFiles(exeFolder, "log_*.txt")[0];
            try
            {
                form.Run("sh ver");
                // Raises FormClosing without closing the shared form, which other tests go on
                // using.
                form.RaiseClosing();

                string text = File.ReadAllText(log);
                Assert.Contains("sh ver", text);
                Assert.Contains("Practice Network Operating System, Version 1.0", text);
            }
            finally
            {
                settings.logging = "false";
                settings.writer = null;
                File.Delete(log);
            }
        }

        /// <summary>
        /// missions reads mission.txt beside the entry assembly, which under the test host is not
        /// the program. So this test starts the program itself, Main and all, in an AppDomain of
        /// its own, and types into its form once the form is idle.
        /// </summary>
        [Fact]
        public void MissionMessageShowsOnceAllCommandsAreEnteredThenStartsAgain()
        {
            // Basing the domain on the program folder lets the program and this assembly load
            // there.
            AppDomain domain = AppDomain.CreateDomain("program", null,
                new AppDomainSetup { ApplicationBase = exeFolder });
            try
            {
                // The driver is built inside the new domain; the test holds a proxy, and reads its
                // fields back through it.
                MissionDriver driver = (MissionDriver)domain.CreateInstanceAndUnwrap(
                    typeof(MissionDriver).Assembly.FullName, typeof(MissionDriver).FullName);
                // The lines are queued first, because ExecuteAssembly runs Main and returns only
                // once the form closes.
                driver.TypeWhenIdle("show version", "sh ip ro", "show ip route", "sh ver");
                domain.ExecuteAssembly(typeof(cmdPractice).Assembly.Location);

                // Counts are running totals: the box appears after the second line, then the next
                // two lines complete the checklist again and a second box appears.
                Assert.Equal("0 1 1 2", driver.BoxesAfterEachLine);
                Assert.Equal("メッセージ", driver.BoxTitle);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// As a MarshalByRefObject it stays in the program's domain, where Application.Idle and the
        /// form live.
        /// </summary>
        public class MissionDriver : MarshalByRefObject
        {
            public string BoxesAfterEachLine = "";
            public string BoxTitle;

            public void TypeWhenIdle(params string[] lines)
            {
                // The handler removes itself, so the lines are typed once, on the first idle
                // moment after the form shows.
                EventHandler once = null;
                once = delegate
                {
                    Application.Idle -= once;
                    Form form = cmdPractice.mainForm;
                    int boxes = 0;
                    // MessageBox.Show waits for a click: the timer closes the box from its modal loop.
                    System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
                    // Ticks run inside the message box's modal loop; each tick closes at most one
                    // form other than the main one and counts it.
                    closer.Tick += delegate
                    {
                        foreach (Form open in Application.OpenForms)
                        {
                            if (open != form)
                            {
                                boxes++;
                                BoxTitle = open.Text;
                                open.Close();
                                return;
                            }
                        }
                    };
                    closer.Start();
                    // OnKeyDown and OnKeyPress are protected, so they are called by reflection.
                    MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
                    MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
                    foreach (string line in lines)
                    {
                        // The appended "\r" is Enter: KeyDown for Return, then its KeyPress, as
                        // TestForm.Press sends them.
                        foreach (char c in line + "\r")
                        {
                            if (c == '\r')
                            {
                                keyDown.Invoke(form, new object[] { new KeyEventArgs(Keys.Return) });
                            }
                            keyPress.Invoke(form, new object[] { new KeyPressEventArgs(c) });
                        }
                        BoxesAfterEachLine += (BoxesAfterEachLine.Length > 0 ? " " : "") + boxes;
                    }
                    closer.Dispose();
                    // Closing the form ends Main, letting ExecuteAssembly return.
                    form.Close();
                };
                Application.Idle += once;
            }
        }

        [Fact]
        public void EnteredCommandStartsItsModuleFromWorkingDirectory()
        {
            TestForm form = TestForm.Start();
            // A new GUID per run keeps the folder from clashing with others.
            string folder = Path.Combine(Path.GetTempPath(), "cmdPractice-" + Guid.NewGuid());
            string modules = Path.Combine(folder, "modules");
            Directory.CreateDirectory(modules);
            string module = Path.Combine(modules, "write_memory.exe");
            // A shell script under the module's name; chmod makes it runnable on a host that
            // starts scripts by their first line.
            File.WriteAllText(module, "#!/bin/sh\necho ran > module_ran.txt\n");
            Process.Start("chmod", "+x " + module).WaitForExit();
            string before = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                // The module runs on its own, so the test polls for its output file.
                form.Run("write memory");

                string ran = Path.Combine(folder, "module_ran.txt");
                // At most 100 waits of 100 ms, so up to ten seconds.
                for (int i = 0; i < 100 && !File.Exists(ran); i++)
                {
                    Thread.Sleep(100);
                }
                Assert.True(File.Exists(ran));
            }
            finally
            {
                // The working directory is restored before the folder is deleted.
                Environment.CurrentDirectory = before;
                Directory.Delete(folder, true);
            }
        }
    }
}
