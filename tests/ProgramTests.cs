using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the built DALRIVIK.exe under Mono (MONO_IOMAP=all, the test's DISPLAY) and reads its
    /// console output, exit code and -o log.
    /// </summary>
    public class ProgramTests
    {
        private const string NoParams = "101 There are no/wrong parameters to write";

        private static string ExeDir
        {
            get { return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../004_DALRIVIK/bin/Debug/net48")); }
        }

        private static Process Start(string workDir, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(ExeDir, "DALRIVIK.exe") + "\" " + args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.WorkingDirectory = workDir;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        private static int Run(string args, out string output, string workDir = null)
        {
            using (Process p = Start(workDir ?? Path.GetTempPath(), args))
            {
                p.ErrorDataReceived += (s, e) => { };
                p.BeginErrorReadLine();
                output = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(60000), "DALRIVIK.exe did not exit: " + args);
                return p.ExitCode;
            }
        }

        private static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dalrivik-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void Help_PrintsSwitchesAndExitsZero()
        {
            string output;
            int rc = Run("-help", out output);
            Assert.Equal(0, rc);
            Assert.Contains("The command interpreter as follows", output);
            Assert.Contains("-scan                Serieal Port and NFC Interface Display", output);
            Assert.Contains("\"IntelligentProgrammer.exe\" -n 26161929 -f \"C:\\Default.ini\" -start -o \"C:\\result.txt\"", output);
        }

        [Fact]
        public void Log_GetsDatedCommandLineThenTheHelpLines()
        {
            string dir = NewDir();
            string output;
            int rc = Run("-help -o log.txt", out output, dir);
            Assert.Equal(0, rc);
            string[] log = File.ReadAllLines(Path.Combine(dir, "log.txt"));
            Assert.Matches(new Regex(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2} .*DALRIVIK\.exe -help -o log\.txt$"), log[0]);
            string[] printed = output.Replace("\r", "").Split('\n').SkipWhile(l => l != "The command interpreter as follows").ToArray();
            Assert.Equal(printed.Take(log.Length - 1), log.Skip(1));
            Assert.Equal(20, log.Length);
        }

        [Theory]
        [InlineData("-o")]
        [InlineData("-o log.dat")]
        [InlineData("-OTOTEN xyz")]
        [InlineData("-n 123")]
        [InlineData("-f x.txt")]
        public void WrongOrMissingSwitchValue_Exits101(string args)
        {
            string output;
            Assert.Equal(101, Run(args, out output));
            Assert.Contains(NoParams, output);
        }

        [Fact]
        public void SecondIniBesideFileAndStart_Exits203AndLogsIt()
        {
            string dir = NewDir();
            string output;
            Assert.Equal(203, Run("-f x.ini -start y.ini -o log.txt", out output, dir));
            Assert.Contains("203 Parameter / Feature file has duplicate entries", output);
            Assert.Equal("203 Parameter / Feature file has duplicate entries", File.ReadAllLines(Path.Combine(dir, "log.txt"))[1]);
        }

        [Fact]
        public void VerWithStart_Exits101()
        {
            string output;
            Assert.Equal(101, Run("-ver -start", out output));
            Assert.Contains(NoParams, output);
        }

        [Fact]
        public void DeviceJobWithoutInterface_Exits101()
        {
            string output;
            Assert.Equal(101, Run("-drv", out output));
            Assert.Contains(NoParams, output);
        }

        /// <summary>
        /// A lone -unmatch must reach the licence check (the flag is set and read in one holder): the
        /// register dialog stays open and the main window never appears.
        /// </summary>
        [Fact]
        public void LoneUnmatch_ShowsRegisterDialogNotMainWindow()
        {
            using (Process p = Start(Path.GetTempPath(), "-unmatch"))
            {
                try
                {
                    string windows = "";
                    for (int i = 0; i < 40 && !windows.Contains("\"Register\""); i++)
                    {
                        Assert.False(p.WaitForExit(500), "exited with " + (p.HasExited ? p.ExitCode : 0) + " instead of showing the register dialog");
                        windows = WindowNames();
                    }
                    Assert.Contains("\"Register\"", windows);
                    Assert.DoesNotContain("\"DALRIVIK\"", windows);
                }
                finally
                {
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
                File.Delete(regFile);
            }

            string tipAfterClick = null;
            DialogResult result;
            using (CydeTec.frmRegister frm = new CydeTec.frmRegister(1))
            {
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
            Assert.False(File.Exists(regFile));
        }
    }
}
