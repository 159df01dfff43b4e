using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Communication;
using DALRIVIK;
using Xunit;

namespace Tests
{
    /// <summary>
    /// What the tests share: a test's own folder with the FTDI and FEIG stand-ins' state files
    /// (the instance), the stand-ins' memory read from those files, the built DALRIVIK.exe run as
    /// a process, and the main window with its pages and the dialogs the code shows.
    /// </summary>
    public class TestBench : IDisposable
    {
        /// <summary>The repository's root folder (the one holding stubs/).</summary>
        public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);

        public readonly string Dir;
        public readonly string FtdiState;
        public readonly string TagState;

        /// <summary>A fresh folder; the stand-ins start from their default driver and tag.</summary>
        public TestBench()
        {
            Dir = Path.Combine(Path.GetTempPath(), "DalrivikTests_" + Path.GetRandomFileName());
            Directory.CreateDirectory(Dir);
            FtdiState = Path.Combine(Dir, "ftdi.txt");
            TagState = Path.Combine(Dir, "tag.txt");
            Environment.SetEnvironmentVariable("FTDI_SIM_STATE", FtdiState);
            Environment.SetEnvironmentVariable("FEIG_SIM_STATE", TagState);
            ClearSwitches();
        }

        public void Dispose()
        {
            ClearSwitches();
            Directory.Delete(Dir, true);
        }

        private static string FindRoot(string sDir)
        {
            return Directory.Exists(Path.Combine(sDir, "stubs")) ? sDir : FindRoot(Path.GetDirectoryName(sDir.TrimEnd('/')));
        }

        private static void ClearSwitches()
        {
            foreach (string sVar in new[] { "FTDI_SIM_DEVICES", "FTDI_SIM_ECHO", "FEIG_SIM_NO_READER", "FEIG_SIM_TAG_UID" })
            {
                Environment.SetEnvironmentVariable(sVar, null);
            }
        }

        /// <summary>The FTDI stand-in's driver EEPROM ("eeprom") or a memory bank ("bank 33").</summary>
        public byte[] Memory(string sKey)
        {
            byte[] mem = new byte[0x2000];
            foreach (string sLine in File.ReadAllLines(FtdiState).Where(l => l.StartsWith(sKey + " ")))
            {
                string[] f = sLine.Substring(sKey.Length + 1).Split(' ');
                int adr = int.Parse(f[0], NumberStyles.HexNumber);
                for (int i = 1; i < f.Length; i++)
                {
                    mem[adr + i - 1] = byte.Parse(f[i], NumberStyles.HexNumber);
                }
            }
            return mem;
        }

        public byte Eeprom(int adr)
        {
            return Memory("eeprom")[adr];
        }

        /// <summary>The FEIG stand-in's tag memory, from this test's state file or another.</summary>
        public byte[] Tag(string sFile = null)
        {
            string sMem = File.ReadAllLines(sFile ?? TagState).First(l => l.StartsWith("mem=")).Substring(4);
            return Enumerable.Range(0, sMem.Length / 2).Select(i => byte.Parse(sMem.Substring(i * 2, 2), NumberStyles.HexNumber)).ToArray();
        }

        /// <summary>
        /// Runs the built DALRIVIK.exe (beside tests.dll) under Mono with MONO_IOMAP=all and the
        /// given variables; returns the exit code and the output.
        /// </summary>
        public static int Run(string sArgs, string sWorkDir, out string sOut, Dictionary<string, string> env = null, int msWait = 180000)
        {
            using (Process p = Start(sArgs, sWorkDir, env))
            {
                sOut = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(msWait), "DALRIVIK.exe " + sArgs + " did not end");
                return p.ExitCode;
            }
        }

        /// <summary>Starts DALRIVIK.exe as Run does; the caller reads its output or ends it.</summary>
        public static Process Start(string sArgs, string sWorkDir, Dictionary<string, string> env = null)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DALRIVIK.exe") + "\" " + sArgs);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.WorkingDirectory = sWorkDir;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            foreach (KeyValuePair<string, string> v in env ?? new Dictionary<string, string>())
            {
                psi.EnvironmentVariables[v.Key] = v.Value;
            }
            Process p = Process.Start(psi);
            p.ErrorDataReceived += (s, e) => { };
            p.BeginErrorReadLine();
            return p;
        }

        /// <summary>Points ProtocolManager at the stand-ins' device for the interface, as FormConectSet does.</summary>
        public static void Connect(ProtocolType eType, string sPort = "COM5")
        {
            ProtocolManager.eProtocolType = eType;
            ProtocolManager.sProgrammeName = eType == ProtocolType.NFC_Programmer ? "ID ISC.PRH101-U" : sPort;
            ProtocolManager.sProgrammeID = eType == ProtocolType.NFC_Programmer ? "26161929" : eType == ProtocolType.DMX_Programmer ? sPort : "FT000001";
            ProtocolManager.SetProtocolParameters();
        }

        /// <summary>A new main window on the interface chosen, showing the series and model given.</summary>
        public static FrmDALRIVIK MainWindow(string sSeries = null, string sModel = null)
        {
            FrmDALRIVIK frm = new FrmDALRIVIK();
            frm.Show();
            if (sSeries != null)
            {
                C<ComboBox>(frm, "comboBoxSeries").SelectedItem = sSeries;
            }
            if (sModel != null)
            {
                C<ComboBox>(frm, "comboBoxModel").SelectedItem = sModel;
            }
            return frm;
        }

        /// <summary>Shows the window's page of type T.</summary>
        public static T Page<T>(Form frm) where T : Control
        {
            TabControl tab = C<TabControl>(frm, "tabMain");
            tab.SelectedTab = tab.TabPages.Cast<TabPage>().First(t => t.Controls[0] is T);
            Application.DoEvents();
            return (T)tab.SelectedTab.Controls[0];
        }

        public static T C<T>(Control parent, string sName) where T : Control
        {
            return (T)parent.Controls.Find(sName, true)[0];
        }

        public static T Field<T>(object o, string sName)
        {
            return (T)o.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>Presses a button through its click handler.</summary>
        public static void Press(object o, string sHandler)
        {
            o.GetType().GetMethod(sHandler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Presses a button through its click handler; returns the dialog it ends with, or null.</summary>
        public static string Click(object o, string sHandler)
        {
            return Shown(() => Press(o, sHandler)).LastOrDefault();
        }

        /// <summary>
        /// Runs the action while a timer closes each result dialog and message box that shows, and
        /// pumps messages until one has (a minute at most). Returns each window the action opened:
        /// a FormResult as "title|text", a message box as its text, any other by its type name.
        /// </summary>
        public static List<string> Shown(Action act)
        {
            List<string> lstShown = new List<string>();
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            int nClosed = 0;
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && seen.Add(f)).ToList())
                {
                    if (f is FormResult)
                        lstShown.Add(f.Text + "|" + C<TextBox>(f, "textBox1").Text);
                    else if (f.GetType().Name == "MessageBoxForm")
                        lstShown.Add(Field<string>(f, "msgbox_text"));
                    else
                    {
                        lstShown.Add(f.GetType().Name);
                        continue;
                    }
                    nClosed++;
                    f.Close();
                }
            };
            closer.Start();
            act();
            Pump(() => nClosed > 0, 60000);
            Pump(() => false, 100);
            closer.Dispose();
            return lstShown;
        }

        private static void Pump(Func<bool> until, int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!until() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
