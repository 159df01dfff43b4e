using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonClassGrp;
using Communication;
using DALRIVIK;
using DALRIVIK.TestItems;
using FEDM.Core.Utility;
using Xunit;
using static Tests.TestBench;

namespace Tests
{
    /// <summary>
    /// The NFC jobs on the FEIG reader stand-in through the main window: the curve page
    /// (UControlNFCTest) driven through its own button handlers, automatic programming and the
    /// feature Write/Read. The page's tasks end in a modal FormResult; TestBench.Click takes that
    /// dialog's text and closes it.
    /// </summary>
    [Collection("FEIG reader")]
    public class NfcPagesTests : IDisposable
    {
        private readonly TestBench bench = new TestBench();

        public NfcPagesTests()
        {
            Connect(ProtocolType.NFC_Programmer);
        }

        public void Dispose()
        {
            bench.Dispose();
        }

        /// <summary>The tag memory in the stand-in's state file (made on first use).</summary>
        private byte[] Tag(string sFile = null)
        {
            if (!File.Exists(bench.TagState))
            {
                new NfcFEIGWapper().FEIG_Scan();
                string s = "";
                new NfcFEIGWapper().InterfaceTest(true, ref s);
            }
            return bench.Tag(sFile);
        }

        private void SetTag(int adr, params byte[] data)
        {
            byte[] mem = Tag();
            data.CopyTo(mem, adr);
            string[] lines = File.ReadAllLines(bench.TagState);
            File.WriteAllLines(bench.TagState, lines.Select(l => l.StartsWith("mem=") ? "mem=" + HexConvert.ByteArrayToHexString(mem) : l).ToArray());
        }

        /// <summary>A fresh main window; its first tab, the curve page, with the curve box checked.</summary>
        private static UControlNFCTest NewPage(out Form host)
        {
            host = MainWindow();
            UControlNFCTest page = Page<UControlNFCTest>(host);
            Field<CheckBox>(page, "checkBoxMyDimCurve").Checked = true;
            return page;
        }

        /// <summary>Writes the curve on one window, reads it on a fresh one; returns whether Read shows linear.</summary>
        private bool WriteThenRead(bool bLinear)
        {
            Form host;
            UControlNFCTest page = NewPage(out host);
            Field<RadioButton>(page, bLinear ? "radioButLine" : "radioButLogarit").Checked = true;
            Assert.Equal("Programming Result|Programming was successful!", Click(page, "butWriteCurve_Click"));
            host.Close();

            page = NewPage(out host);
            Field<RadioButton>(page, bLinear ? "radioButLogarit" : "radioButLine").Checked = true;
            Assert.Equal("Programming Result|Successful Data Reading!", Click(page, "butReadNFCCurve_Click"));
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
            Assert.Equal("Programming Result|Successful Data Reading!", Click(page, "butReadNFCCurve_Click"));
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
            Assert.StartsWith("Programming Result: Error R202|", Click(page, "butWriteCurve_Click"));
            host.Close();
            Assert.Equal(before, Tag());
        }

        [Fact]
        public void AutoFromMainWindowWritesTwoTagsAndStops()
        {
            FrmDALRIVIK frmMain = MainWindow("SYN-556");
            Button butAuto = C<Button>(frmMain, "butAuto");
            Assert.True(butAuto.Visible);
            C<CheckBox>(frmMain, "checkBoxEolEn").Checked = true;
            C<RadioButton>(frmMain, "radioButtonOn").Checked = true;
            C<TextBox>(frmMain, "textBoxEOL").Text = "80";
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
                    Environment.SetEnvironmentVariable("FEIG_SIM_STATE", bench.TagState + ".2");
                    Environment.SetEnvironmentVariable("FEIG_SIM_TAG_UID", "E00224001A2B3C4E");
                }
                else if (frm != null && (GlobalClass.RecAutoNfcSucCut == uSuc + 2 || DateTime.Now > end))
                {
                    Press(frm, "buttonStop_Click");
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
            Assert.Equal(0x80 + 80, Tag(bench.TagState + ".2")[0x26]);
        }

        [Fact]
        public void GroupBytesOfSecondChannelFollowTheLastPageLayout()
        {
            ItemSeriesInfo[] info = { DBHelp.GetSeriesInfo("SYN-300-2CH", "500mA", 3) };
            DALIGroup group = new DALIGroup(info);
            EEPROMType eOld = ProtocolManager.eEEPROMType;
            DALIDT6Item.UDALIOutFatSel = 1;
            ClassMulInfo.uMulCHindex = 1;
            try
            {
                // 16-byte pages stride two pages a channel; 32-byte pages one, from page 5.
                ProtocolManager.eEEPROMType = EEPROMType.PageSize16;
                group.EEPROMAdrIdentify();
                ProtocolManager.eEEPROMType = EEPROMType.PageSize32;
                group.EEPROMAdrIdentify();
                DALIGroup.BMdyDALIGroup = true;
                ClassAdrSpace.DicRecWriteAdr.Clear();
                group.WriteAdrDataInfo();
                Assert.Equal(new[] { 6 * 256 + 71, 6 * 256 + 72 }, ClassAdrSpace.DicRecWriteAdr.Keys);
            }
            finally
            {
                ProtocolManager.eEEPROMType = eOld;
                DALIGroup.BMdyDALIGroup = false;
                DALIDT6Item.UDALIOutFatSel = 0;
                ClassMulInfo.uMulCHindex = 0;
                ClassAdrSpace.DicRecWriteAdr.Clear();
            }
        }

        [Fact]
        public void MainWindowWritesAndReadsFeaturesOnTheTag()
        {
            FrmDALRIVIK frm = MainWindow("SYN-556");
            C<CheckBox>(frm, "checkBoxEolEn").Checked = true;
            C<RadioButton>(frm, "radioButtonOn").Checked = true;
            C<TextBox>(frm, "textBoxEOL").Text = "80";
            Assert.Equal("", frm.CheckWrite());
            Assert.Equal("", frm.WriteDriver(null));
            // EOL byte 0x26: bit 7 = on, low bits = the value; its change record in the list.
            byte[] mem = Tag();
            Assert.Equal(0x80 + 80, mem[0x26]);
            Assert.Contains(Enumerable.Range(0, mem[1024]), i => mem[1028 + i * 4] == 0 && mem[1029 + i * 4] == 0x26);

            frm.RestoreDefault();
            Assert.True(C<RadioButton>(frm, "radioButtonOff").Checked);
            Assert.Equal("", frm.ReadDriver(null));
            Assert.True(C<RadioButton>(frm, "radioButtonOn").Checked);
            Assert.Equal("80", C<TextBox>(frm, "textBoxEOL").Text);
            frm.Close();
        }
    }
}
