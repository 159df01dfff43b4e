/*
 * Starts the built program as a separate process and checks its exit codes, its console text and
 * the log written with -o: for help, for wrong switches and for a second feature file. Another
 * test checks which X windows the running program opens, by listing the whole window tree with
 * xwininfo. The last test calls the CydeTec registration classes in this process and drives
 * frmRegister from a WinForms timer while its modal loop runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the built DALRIVIK.exe under Mono (MONO_IOMAP=all, the test's DISPLAY) in the test's
    /// own folder and reads its console output, exit code and -o log.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// This text appears in the output of every run that exits with code 101.
        /// </summary>
        private const string NoParams = "101 There are no/wrong parameters to write";
        private readonly TestBench bench = new TestBench();

        public void Dispose()
        {
            bench.Dispose();
        }

        /// <summary>
        /// Runs in the test's own folder and returns the exit code, with the console text in
        /// output.
        /// </summary>
        private int Run(string args, out string output)
        {
            return TestBench.Run(args, bench.Dir, out output, null, 60000);
        }

        [Fact]
        public void Help_PrintsSwitches_LogGetsDatedCommandLineThenTheSameLines()
        {
            string output;
            int rc = Run("-help -o log.txt", out output);
            Assert.Equal(0, rc);
            Assert.Contains("The command interpreter as follows", output);
            Assert.Contains("-scan                Serieal Port and NFC Interface Display", output);
            Assert.Contains("\"IntelligentProgrammer.exe\" -n 26161929 -f \"C:\\Default.ini\" -start -o \"C:\\result.txt\"", output);
            string[] log = File.ReadAllLines(Path.Combine(bench.Dir, "log.txt"));
            Assert.Matches(new Regex(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2} .*DALRIVIK\.exe -help -o log\.txt$"), log[0]);
            // Carriage returns are removed and the lines before the help heading are skipped. This
            // lines up the printed text with the log lines that follow the log's dated first line.
            string[] printed = output.Replace("\r", "").Split('\n').SkipWhile(l => l != "The command interpreter as follows").ToArray();
            // Only as many printed lines are compared as the log holds after its header: 20 log
            // lines means 19 printed lines.
            Assert.Equal(printed.Take(log.Length - 1), log.Skip(1));
            Assert.Equal(20, log.Length);

            // A log that cannot be written ends the run with the failure code, not 0.
            Assert.Equal(1, Run("-help -o nodir/log.txt", out output));
        }

        /// <summary>
        /// Each row is a switch with no value, a value the program refuses, an unknown switch, or
        /// -ver combined with -start.
        /// </summary>
        [Theory]
        [InlineData("-o")]
        [InlineData("-o log.dat")]
        [InlineData("-OTOTEN xyz")]
        [InlineData("-f x.txt")]
        [InlineData("-ver -start")]
        public void WrongOrMissingSwitchValueOrVerWithStart_Exits101(string args)
        {
            string output;
            Assert.Equal(101, Run(args, out output));
            Assert.Contains(NoParams, output);
        }

        [Fact]
        public void SecondIniBesideFileAndStart_Exits203AndLogsIt()
        {
            string output;
            Assert.Equal(203, Run("-f x.ini -start y.ini -o log.txt", out output));
            Assert.Contains("203 Parameter / Feature file has duplicate entries", output);
            Assert.Equal("203 Parameter / Feature file has duplicate entries", File.ReadAllLines(Path.Combine(bench.Dir, "log.txt"))[1]);
        }

        /// <summary>
        /// A lone -unmatch must reach the licence check (the flag is set and read in one holder): the
        /// register dialog stays open and the main window never appears.
        /// </summary>
        [Fact]
        public void LoneUnmatch_ShowsRegisterDialogNotMainWindow()
        {
            using (Process p = TestBench.Start("-unmatch", bench.Dir))
            {
                try
                {
                    string windows = "";
                    // Polls up to 40 times, about 20 seconds in all. Each pass first checks the
                    // process is still running, so an early exit fails the test with its exit
                    // code.
                    for (int i = 0; i < 40 && !windows.Contains("\"Register\""); i++)
                    {
                        // ExitCode is read only once HasExited is true, because reading it earlier
                        // throws.
                        Assert.False(p.WaitForExit(500), "exited with " + (p.HasExited ? p.ExitCode : 0) + " instead of showing the register dialog");
                        windows = WindowNames();
                    }
                    Assert.Contains("\"Register\"", windows);
                    Assert.DoesNotContain("\"DALRIVIK\"", windows);
                }
                finally
                {
                    // The process is killed if the dialog is still open, so it does not outlive
                    // the test.
                    if (!p.HasExited)
                    {
                        p.Kill();
                    }
                }
            }
        }

        private static string WindowNames()
        {
            ProcessStartInfo psi = new ProcessStartInfo("xwininfo", "-root -tree");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process x = Process.Start(psi))
            {
                string s = x.StandardOutput.ReadToEnd();
                // All of stdout is read before waiting. Waiting first could block for good if
                // xwininfo filled the pipe.
                x.WaitForExit();
                return s;
            }
        }

        /// <summary>
        /// With no registration file, or one holding a made-up code, the check answers regRlts[0];
        /// the dialog refuses a made-up code, stores nothing and can only be cancelled, so Program
        /// never sees OK with RegisterInfo "1".
        /// </summary>
        [Fact]
        public void MadeUpCode_IsRefusedByRegAndRegisterDialog()
        {
            string regFile = CydeTec.Reg.RegFilePath;
            // The file is deleted first so the check runs with no registration file, where "100F"
            // is expected.
            File.Delete(regFile);
            CydeTec.Reg reg = new CydeTec.Reg(CydeTec.CommonParameters.szKey);
            reg.VerifyMode = CydeTec.CommonParameters.regVerifyMode;
            Assert.Equal("100F", reg.VerifyIsRegister());
            try
            {
                File.WriteAllText(regFile, "0123456789ABCDEF0123456789ABCDEF");
                Assert.Equal(CydeTec.CommonParameters.regRlts[0], reg.VerifyIsRegister());
            }
            finally
            {
                // The file is deleted again so no registration file is left behind, even when the
                // assert fails.
                File.Delete(regFile);
            }

            string tipAfterClick = null;
            DialogResult result;
            using (CydeTec.frmRegister frm = new CydeTec.frmRegister(1))
            {
                // ShowDialog blocks this thread, so a timer tick runs on the dialog's message loop
                // instead. It stops the timer first so the steps run once, enters the code,
                // presses Register, keeps the tip text and then cancels.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    frm.Controls["textBoxRegCode"].Text = "0123-4567-89AB-CDEF-0123-4567-89AB-CDEF";
                    ((Button)frm.Controls["buttonRegister"]).PerformClick();
                    tipAfterClick = frm.Controls["labelTip"].Text;
                    ((Button)frm.Controls["buttonCancel"]).PerformClick();
                };
                timer.Start();
                result = frm.ShowDialog();
                Assert.Equal(DialogResult.Cancel, result);
                Assert.NotEqual("1", frm.RegisterInfo);
            }
            Assert.Equal("The registration code is not valid for this computer.", tipAfterClick);
            // A refused code leaves no registration file.
            Assert.False(File.Exists(regFile));
        }
    }
}
