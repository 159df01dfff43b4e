using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonClassGrp;
using Communication;
using DALRIVIK;
using DALRIVIK.TestItems;
using FEDM.Core.Utility;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The NFC jobs on the FEIG reader stand-in through the main window: the curve page
    /// (UControlNFCTest) driven through its own button handlers, automatic programming and the
    /// feature Write/Read. The page's tasks end in a modal FormResult; a timer on the test thread
    /// takes that dialog's text and closes it.
    /// </summary>
    [Collection("FEIG reader")]
    public class NfcPagesTests : IDisposable
    {
        private readonly string sStateFile;

        public NfcPagesTests()
        {
            sStateFile = Path.Combine(Path.GetTempPath(), "NfcPagesTests_" + Path.GetRandomFileName() + ".txt");
            Environment.SetEnvironmentVariable("FEIG_SIM_STATE", sStateFile);
            Environment.SetEnvironmentVariable("FEIG_SIM_TAG_UID", null);
            ProtocolManager.eProtocolType = ProtocolType.NFC_Programmer;
            ProtocolManager.sProgrammeName = "ID ISC.PRH101-U";
            ProtocolManager.sProgrammeID = "26161929";
            ProtocolManager.SetProtocolParameters();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("FEIG_SIM_TAG_UID", null);
            Environment.SetEnvironmentVariable("FEIG_SIM_STATE", null);
            File.Delete(sStateFile);
            File.Delete(sStateFile + ".2");
        }

        /// <summary>The tag memory in the stand-in's state file (made on first use).</summary>
        private byte[] Tag(string sFile = null)
        {
            if (!File.Exists(sStateFile))
            {
                new NfcFEIGWapper().FEIG_Scan();
                string s = "";
                new NfcFEIGWapper().InterfaceTest(true, ref s);
            }
            string sMem = File.ReadAllLines(sFile ?? sStateFile).First(l => l.StartsWith("mem=")).Substring(4);
            return HexConvert.HexStringToByteArray(sMem);
        }

        private void SetTag(int adr, params byte[] data)
        {
            byte[] mem = Tag();
            data.CopyTo(mem, adr);
            string[] lines = File.ReadAllLines(sStateFile);
            File.WriteAllLines(sStateFile, lines.Select(l => l.StartsWith("mem=") ? "mem=" + HexConvert.ByteArrayToHexString(mem) : l).ToArray());
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Calls the page's handler and pumps messages until its FormResult shows; returns that
        /// dialog's error text ("" = success).
        /// </summary>
        private static string RunPage(UControlNFCTest page, string sHandler)
        {
            string sResult = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                FormResult frm = Application.OpenForms.OfType<FormResult>().FirstOrDefault();
                if (frm != null && sResult == null)
                {
                    // FormResult puts an error's code in its title and keeps the message.
                    string sErr = Field<string>(frm, "ErrStr");
                    sResult = sErr == "" || !frm.Text.Contains("Error ") ? sErr : frm.Text.Split(' ').Last() + ";" + sErr;
                    frm.Close();
                }
            };
            timer.Start();
            page.GetType().GetMethod(sHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { page, EventArgs.Empty });
            DateTime end = DateTime.Now.AddSeconds(30);
            while (sResult == null && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            timer.Dispose();
            Assert.NotNull(sResult);
            return sResult;
        }

        /// <summary>A fresh main window; its first tab, the curve page, with the curve box checked.</summary>
        private static UControlNFCTest NewPage(out Form host)
        {
            host = new FrmDALRIVIK();
            host.Show();
            UControlNFCTest page = (UControlNFCTest)((TabControl)host.Controls.Find("tabMain", true)[0]).TabPages[0].Controls[0];
            Field<CheckBox>(page, "checkBoxMyDimCurve").Checked = true;
            return page;
        }

        /// <summary>Writes the curve on one window, reads it on a fresh one; returns whether Read shows linear.</summary>
        private bool WriteThenRead(bool bLinear)
        {
            Form host;
            UControlNFCTest page = NewPage(out host);
            Field<RadioButton>(page, bLinear ? "radioButLine" : "radioButLogarit").Checked = true;
            Assert.Equal("", RunPage(page, "butWriteCurve_Click"));
            host.Close();

            page = NewPage(out host);
            Field<RadioButton>(page, bLinear ? "radioButLogarit" : "radioButLine").Checked = true;
            Assert.Equal("", RunPage(page, "butReadNFCCurve_Click"));
            bool bShowsLinear = Field<RadioButton>(page, "radioButLine").Checked;
            host.Close();
            return bShowsLinear;
        }

        /// <summary>Record list at StartNFCAdr 1024 (count block, then addrHi addrLo len cs), status at 2048-50.</summary>
        private void AssertRecords(byte[] mem, params int[] adrs)
        {
            Assert.Equal(new byte[] { (byte)adrs.Length, (byte)adrs.Length, (byte)adrs.Length, (byte)adrs.Length }, mem.Skip(1024).Take(4).ToArray());
            for (int i = 0; i < adrs.Length; i++)
            {
                Assert.Equal(new byte[] { (byte)(adrs[i] >> 8), (byte)adrs[i], 1 }, mem.Skip(1028 + i * 4).Take(3).ToArray());
            }
            Assert.Equal(new byte[4], mem.Skip(1028 + adrs.Length * 4).Take(4).ToArray());
            Assert.Equal(0xCC, mem[2048 - 50]);
            Assert.Equal(0x00, mem[2048 - 49]);
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, mem.Skip(2048 - 76).Take(4).ToArray());
        }

        [Fact]
        public void CurveLinearThenLogarithmic()
        {
            // A pending record (block 0x80 = byte 512, 8 bytes, checksum) is replayed first.
            SetTag(2048 - 76, 0x00, 0x80, 0x08, 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18, 0x2C);
            Assert.True(WriteThenRead(true));
            byte[] mem = Tag();
            Assert.Equal(new byte[] { 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18 }, mem.Skip(512).Take(8).ToArray());
            Assert.Equal(1, mem[606]);
            AssertRecords(mem, 606);

            Assert.False(WriteThenRead(false));
            mem = Tag();
            Assert.Equal(0, mem[606]);
            AssertRecords(mem, 606);
        }

        [Fact]
        public void CurvePerChannelOnTwoChannelSeries()
        {
            // SYN-300-2CH 500mA, chip type "5S": the curve of each channel at 1118 + 256*ch.
            SetTag(11, 0x05, 0x11, 0x2C, 0x01, 0xF4);
            SetTag(18, 0x35, 0x53);
            Assert.True(WriteThenRead(true));
            byte[] mem = Tag();
            Assert.Equal(new byte[] { 1, 1, 1 }, new[] { mem[1118], mem[1374], mem[1630] });
            AssertRecords(mem, 1118, 1374, 1630);

            Assert.False(WriteThenRead(false));
            mem = Tag();
            Assert.Equal(new byte[] { 0, 0, 0 }, new[] { mem[1118], mem[1374], mem[1630] });

            // Bit 0 of byte 33 makes Read show the second channel's curve.
            SetTag(1374, 1);
            SetTag(33, 1);
            Form host;
            UControlNFCTest page = NewPage(out host);
            Assert.Equal("", RunPage(page, "butReadNFCCurve_Click"));
            Assert.True(Field<RadioButton>(page, "radioButLine").Checked);
            host.Close();
        }

        [Fact]
        public void CurveUnknownModelWritesNothing()
        {
            SetTag(11, 0x09, 0x0A, 0x2C, 0x02, 0xBC);
            byte[] before = Tag();
            Form host;
            UControlNFCTest page = NewPage(out host);
            Field<RadioButton>(page, "radioButLine").Checked = true;
            Assert.StartsWith("R202;", RunPage(page, "butWriteCurve_Click"));
            host.Close();
            Assert.Equal(before, Tag());
        }

        [Fact]
        public void AutoFromMainWindowWritesTwoTagsAndStops()
        {
            FrmDALRIVIK frmMain = new FrmDALRIVIK();
            frmMain.Show();
            Func<string, Control> c = sName => frmMain.Controls.Find(sName, true)[0];
            Button butAuto = (Button)c("butAuto");
            Assert.True(butAuto.Visible);
            ((ComboBox)c("comboBoxSeries")).SelectedItem = "SYN-556";
            ((CheckBox)c("checkBoxEolEn")).Checked = true;
            ((RadioButton)c("radioButtonOn")).Checked = true;
            c("textBoxEOL").Text = "80";
            long uSuc = GlobalClass.RecAutoNfcSucCut, uFld = GlobalClass.RecAutoNfcFldCut;
            FormNFCAuto frm = null;
            DateTime end = DateTime.Now.AddSeconds(60);
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                frm = frm ?? Application.OpenForms.OfType<FormNFCAuto>().FirstOrDefault();
                if (GlobalClass.RecAutoNfcSucCut == uSuc + 1 && Environment.GetEnvironmentVariable("FEIG_SIM_TAG_UID") == null)
                {
                    // The next tag in the field: another UID with its own memory.
                    Environment.SetEnvironmentVariable("FEIG_SIM_STATE", sStateFile + ".2");
                    Environment.SetEnvironmentVariable("FEIG_SIM_TAG_UID", "E00224001A2B3C4E");
                }
                else if (frm != null && (GlobalClass.RecAutoNfcSucCut == uSuc + 2 || DateTime.Now > end))
                {
                    frm.GetType().GetMethod("buttonStop_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { frm, EventArgs.Empty });
                }
            };
            timer.Start();
            butAuto.PerformClick();
            timer.Dispose();

            // Stop ended the loop: the window is closed and the main window usable again.
            Assert.True(frm.IsDisposed);
            Assert.True(frmMain.Enabled);
            frmMain.Close();
            Assert.Equal(uSuc + 2, GlobalClass.RecAutoNfcSucCut);
            Assert.Equal(uFld, GlobalClass.RecAutoNfcFldCut);
            // Both tags got the features, e.g. EOL on/80 at byte 0x26.
            Assert.Equal(0x80 + 80, Tag()[0x26]);
            Assert.Equal(0x80 + 80, Tag(sStateFile + ".2")[0x26]);
        }

        [Fact]
        public void MainWindowWritesAndReadsFeaturesOnTheTag()
        {
            FrmDALRIVIK frm = new FrmDALRIVIK();
            frm.Show();
            Func<string, Control> c = sName => frm.Controls.Find(sName, true)[0];
            ((ComboBox)c("comboBoxSeries")).SelectedItem = "SYN-556";
            ((CheckBox)c("checkBoxEolEn")).Checked = true;
            ((RadioButton)c("radioButtonOn")).Checked = true;
            c("textBoxEOL").Text = "80";
            Assert.Equal("", frm.CheckWrite());
            Assert.Equal("", frm.WriteDriver(null));
            // EOL byte 0x26: bit 7 = on, low bits = the value; its change record in the list.
            byte[] mem = Tag();
            Assert.Equal(0x80 + 80, mem[0x26]);
            Assert.Contains(Enumerable.Range(0, mem[1024]), i => mem[1028 + i * 4] == 0 && mem[1029 + i * 4] == 0x26);

            frm.RestoreDefault();
            Assert.True(((RadioButton)c("radioButtonOff")).Checked);
            Assert.Equal("", frm.ReadDriver(null));
            Assert.True(((RadioButton)c("radioButtonOn")).Checked);
            Assert.Equal("80", c("textBoxEOL").Text);
            frm.Close();
        }
    }
}
