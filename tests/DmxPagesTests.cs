/*
 * Drives the DMX configuration pages against the DMX programmer process that the DmxStandIn
 * fixture runs, and checks both what the pages show and what the fixture's state file records.
 * xUnit builds a new instance for each test. The constructor connects the DMX protocol to the
 * fixture's port, loads the two-channel series info and resets the DMX test items, so every test
 * starts from default page values. Each page is docked into the one host form by Host, a button
 * run goes through Run, which returns the last dialog text TestBench.Shown captured, and results
 * are read back through DmxStandIn's state-file readers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonClassGrp;
using Communication;
using DALRIVIK;
using DALRIVIK.TestItems;
using DALRIVIK.UControl;
using Xunit;
using static Tests.TestBench;

namespace Tests
{
    /// <summary>
    /// The DMX pages on the DMX programmer stand-in (DmxStandIn), each in a plain host form and
    /// driven through its own buttons. Their tasks end in a modal FormResult; TestBench.Shown takes
    /// that dialog's text and closes it. The two-channel series SYN-300-2CH is used.
    /// </summary>
    public class DmxPagesTests : IClassFixture<DmxStandIn>, IDisposable
    {
        /// <summary>
        /// Shared fixture whose port the tests connect to and whose state and log files they read.
        /// </summary>
        private DmxStandIn standIn;
        /// <summary>
        /// Series info handed to every page through setItemConditions.
        /// </summary>
        private ItemSeriesInfo info;
        /// <summary>
        /// One host form per test instance; Host swaps its content and Dispose closes it.
        /// </summary>
        private Form host = new Form { Width = 1000, Height = 700 };

        public DmxPagesTests(DmxStandIn standIn)
        {
            this.standIn = standIn;
            // As FormConectSet.ConfirmPort does for DMX.
            Connect(ProtocolType.DMX_Programmer, standIn.PortName);
            info = DBHelp.GetSeriesInfo("SYN-300-2CH", "500mA", 1);
            // Resets the DMX test item values before any page is built, so a new page shows
            // defaults (the write-then-read test relies on this to see CH2 max at 255).
            new ClassDMXTestItem(new[] { info }).RestoreDefaultValue();
            host.Show();
        }

        public void Dispose()
        {
            host.Close();
        }

        /// <summary>
        /// Removes whatever page the host holds, docks the given one to fill the form and returns
        /// it, so a test can build and host a page in one expression.
        /// </summary>
        private T Host<T>(T page) where T : Control
        {
            host.Controls.Clear();
            page.Dock = DockStyle.Fill;
            host.Controls.Add(page);
            return page;
        }

        /// <summary>Clicks the button; returns the text of the dialog the task ends with.</summary>
        private static string Run(Control page, string sButton)
        {
            // Shown runs the click and collects the dialog texts that appear; LastOrDefault keeps
            // the final one, the result dialog, or null when none appeared.
            return Shown(() => C<Button>(page, sButton).PerformClick()).LastOrDefault();
        }

        /// <summary>
        /// Checks each named box on the page; the tests tick the boxes of the parameters they write
        /// or read.
        /// </summary>
        private void Tick(Control page, params string[] names)
        {
            foreach (string sName in names)
            {
                C<CheckBox>(page, sName).Checked = true;
            }
        }

        [Fact]
        public void ParametersOfTwoChannelsWrittenAndStored_ReadBackOnFreshPage()
        {
            UControlDMXTest page = Host(new UControlDMXTest(host));
            page.setItemConditions(info);
            // Both channel selection boxes are ticked, so one write covers CH1 and CH2.
            Tick(page, "checkBxRWDmxAdr", "checkBxLossTime", "checkBoxSelDMXCH1", "checkBoxSelDMXCH2", "checkBxMaxLel", "checkBxMinLel", "checkBoxDimCurve", "checkBxPowerOnLel");
            C<NumericUpDown>(page, "numericUpDnDmxAdr").Value = 300;
            C<NumericUpDown>(page, "numericUpDnLossTime").Value = 30;
            C<NumericUpDown>(page, "numericUpDnMaxLevValueCH1").Value = 200;
            C<NumericUpDown>(page, "numericUpDnMaxLevValueCH2").Value = 180;
            C<NumericUpDown>(page, "numericUpDnMinLevValueCH1").Value = 10;
            C<NumericUpDown>(page, "numericUpDnMinLevValueCH2").Value = 20;
            // Index 1 on the CH2 curve box; CH1 keeps its default, which the stored state shows as
            // curve 0.
            C<ComboBox>(page, "comboBxDimCurveCH2").SelectedIndex = 1;
            C<NumericUpDown>(page, "numericUpDnPowerOnLevValueCH2").Value = 77;
            Assert.Equal("Programming Result|Programming was successful!", Run(page, "butWriteDMXTest"));

            // ChannelField gives one value per stored channel in order, so [0] is channel 1:
            // address 300, loss time 30, max 200, min 10, curve 0.
            Assert.Equal(new[] { 300, 30, 200, 10, 0 }, new[] { "start_address", "loss_time", "max", "min", "curve" }.Select(f => standIn.ChannelField("stored_channels", f)[0]));
            // [1] is channel 2: max 180, min 20, curve 1 from the combo index, power-on level 77.
            Assert.Equal(new[] { 180, 20, 1, 77 }, new[] { "max", "min", "curve", "power_on_level" }.Select(f => standIn.ChannelField("stored_channels", f)[1]));
            // The driver reloads its parameters from the store (ClassMulChSet.ResetData).
            DMXComport dmx = new DMXComport();
            string sErr = "";
            // Opens the DMX connection for ResetData; ClosePort releases it before the page runs
            // its own Read.
            dmx.InterfaceReady(0);
            Assert.True(ClassMulChSet.ResetData(dmx, "W", "", "", ref sErr));
            dmx.ClosePort();

            // Values are reset and a fresh page built, so whatever the Read shows has to come from
            // the driver.
            new ClassDMXTestItem(new[] { info }).RestoreDefaultValue();
            page = Host(new UControlDMXTest(host));
            page.setItemConditions(info);
            Tick(page, "checkBxRWDmxAdr", "checkBxLossTime", "checkBoxSelDMXCH1", "checkBoxSelDMXCH2", "checkBxMaxLel", "checkBxMinLel", "checkBoxDimCurve", "checkBxPowerOnLel");
            // Before the read CH2 max shows the default 255, so the 180 checked below can only be
            // the value read back.
            Assert.Equal(255m, C<NumericUpDown>(page, "numericUpDnMaxLevValueCH2").Value);
            Assert.Equal("Programming Result|Successful Data Reading!", Run(page, "butReadDMXTest"));
            // All seven boxes must show what was written, e.g. address 300 and CH2 power-on 77.
            Assert.Equal(new decimal[] { 300, 30, 200, 180, 10, 20, 77 }, new[] { "numericUpDnDmxAdr", "numericUpDnLossTime", "numericUpDnMaxLevValueCH1", "numericUpDnMaxLevValueCH2", "numericUpDnMinLevValueCH1", "numericUpDnMinLevValueCH2", "numericUpDnPowerOnLevValueCH2" }.Select(n => C<NumericUpDown>(page, n).Value));
            // Curve indexes come back as written: 0 on CH1, 1 on CH2.
            Assert.Equal(0, C<ComboBox>(page, "comboBxDimCurveCH1").SelectedIndex);
            Assert.Equal(1, C<ComboBox>(page, "comboBxDimCurveCH2").SelectedIndex);
        }

        [Fact]
        public void ReadUid_ShowsDriverUid()
        {
            UContlDMXInfo page = Host(new UContlDMXInfo(host));
            page.setItemConditions(info);
            Tick(page, "checkBxRWDmxPara");
            Assert.Equal("Programming Result|Successful Data Reading!", Run(page, "butReadDMXDim"));
            // The UID box must hold exactly the uid string of the state file.
            Assert.Equal(standIn.StringField("uid"), C<TextBox>(page, "textBoxDriveUID").Text);
        }

        /// <summary>
        /// Sets channel 1 to 40 and channel 2 to 150 on the dim page, optionally with the
        /// all-addresses box, clicks Write and returns the slot levels the state file records after
        /// the click.
        /// </summary>
        private byte[] Dim(bool bAll)
        {
            UControlDMXDim page = Host(new UControlDMXDim(host));
            page.setItemConditions(info);
            C<TrackBar>(page, "trackBarExCH1").Value = 40;
            C<TrackBar>(page, "trackBarExCH2").Value = 150;
            C<CheckBox>(page, "checkBoxAllAdr").Checked = bAll;
            byte[] levels;
            // Packet count before the click, the baseline the wait loop compares against.
            int nPackets = standIn.ReadLevels(out levels);
            Assert.Equal("Programming Result|Programming was successful!", Run(page, "butWriteDMXDim"));
            // Polls up to 100 times, 20 ms apart (about 2 s), until the packet count changes; if
            // it never does, levels keep the last read and the caller's assertion fails.
            for (int i = 0; i < 100 && standIn.ReadLevels(out levels) == nPackets; i++)
            {
                Thread.Sleep(20);
            }
            return levels;
        }

        [Fact]
        public void LiveDimming_PutsEachChannelLevelAtItsStartAddress_OrChannel1LevelInAllSlots()
        {
            byte[] levels = Dim(false);
            int[] starts = standIn.ChannelField("channels", "start_address");
            // The packet must end at the higher start address: expected has that length and is
            // zero except at index start minus one for each channel, e.g. a start address of 3
            // puts 40 at index 2.
            byte[] expected = new byte[Math.Max(starts[0], starts[1])];
            expected[starts[0] - 1] = 40;
            expected[starts[1] - 1] = 150;
            Assert.Equal(expected, levels);

            // With all addresses selected every one of the 512 slots must carry channel 1's level
            // 40.
            Assert.Equal(Enumerable.Repeat((byte)40, 512), Dim(true));
        }

        [Fact]
        public void DimModeAndOutputFormat_WrittenAndReadThroughEngine()
        {
            // Keeps only the dim-mode and output-format items, so WriteItems and ReadItems touch
            // just these two.
            List<ItemBase> items = UserControlCommand.CreateItems(UserControlCommand.GetSeriesItems("SYN-300-2CH", "500mA")).Where(i => i is ModeSetItems || i is ClassDMXOutFormat).ToList();
            UControlDMXDimMode page = Host(new UControlDMXDimMode());
            page.setItemConditions(info);
            C<CheckBox>(page, "checkDimmodeEn").Checked = true;
            C<RadioButton>(page, "radioButtonTim").Checked = true;
            C<CheckBox>(page, "checkBoxOutFormatSet").Checked = true;
            C<RadioButton>(page, "radioButtonNDMX").Checked = true;
            Assert.Equal("", UserControlCommand.WriteItems(items, null));
            string sEEPROM = standIn.StringField("eeprom");
            // The EEPROM string has two hex characters per byte, so byte address A starts at index
            // A*2; the dim-mode byte must read 21 and the output-format byte 01.
            Assert.Equal("21", sEEPROM.Substring(ModeSetItems.UModeDimEEPStartAdr * 2, 2));
            Assert.Equal("01", sEEPROM.Substring(ClassDMXOutFormat.UOutputEEPAdr * 2, 2));

            foreach (ItemBase item in items)
            {
                item.RestoreDefaultValue();
            }
            // After the reset the dim-mode value is set to 32, which differs from the 0x21 (33)
            // the EEPROM holds, so the read has to replace it.
            ModeSetItems.UDMXDimModeValue = 32;
            Assert.Equal("", UserControlCommand.ReadItems(items, null));
            page = Host(new UControlDMXDimMode());
            page.setItemConditions(info);
            // A fresh page must show the read values: the timer option and the 2*DMX output
            // format.
            Assert.True(C<RadioButton>(page, "radioButtonTim").Checked);
            Assert.True(C<RadioButton>(page, "radioButtonNDMX").Checked);
            Assert.Equal("2*DMX", C<RadioButton>(page, "radioButtonNDMX").Text);
        }

        /// <summary>
        /// The main window on DMX shows the series' Current page and writes what it shows; its Read
        /// brings back the DMX Test page's parameters that its Write sent.
        /// </summary>
        [Fact]
        public void MainWindowWritesTheCurrentShown_ReadFillsTheDmxTestPage()
        {
            FrmDALRIVIK frm = MainWindow("SYN-556", "700mA");
            try
            {
                UControlMulCur cur = Page<UControlMulCur>(frm);
                // Changes the CH1 maximum current on the Current page, so the main window has a
                // changed Current page to write.
                C<ComboBox>(cur, "combCh1MaxCur").Text = "0.350";
                UControlDMXTest page = Page<UControlDMXTest>(frm);
                Tick(page, "checkBxRWDmxAdr", "checkBoxSelDMXCH1", "checkBxMaxLel");
                C<NumericUpDown>(page, "numericUpDnDmxAdr").Value = 300;
                C<NumericUpDown>(page, "numericUpDnMaxLevValueCH1").Value = 200;
                Assert.Equal("", frm.CheckWrite());
                Assert.Equal("", frm.WriteDriver(null));
                // Byte 0x20 of the EEPROM (string index 0x40) must read 21 after the write.
                Assert.Equal("21", standIn.StringField("eeprom").Substring(0x20 * 2, 2));

                // The boxes are changed to 5 and 100 so ReadDriver has to bring back 300 and 200.
                C<NumericUpDown>(page, "numericUpDnDmxAdr").Value = 5;
                C<NumericUpDown>(page, "numericUpDnMaxLevValueCH1").Value = 100;
                Assert.Equal("", frm.ReadDriver(null));
                // The page is looked up again after ReadDriver, so the check reads the page the
                // window holds now.
                page = Page<UControlDMXTest>(frm);
                Assert.Equal(new decimal[] { 300, 200 }, new[] { "numericUpDnDmxAdr", "numericUpDnMaxLevValueCH1" }.Select(n => C<NumericUpDown>(page, n).Value));
            }
            finally
            {
                // Closed in finally so a failed assertion does not leave the main window open.
                frm.Close();
            }
        }

        /// <summary>
        /// An address box left empty is not written; with nothing else ticked the page opens no
        /// progress window and sends nothing.
        /// </summary>
        [Fact]
        public void EmptyStartAddress_SendsNothing()
        {
            UControlDMXTest page = Host(new UControlDMXTest(host));
            page.setItemConditions(info);
            Tick(page, "checkBxRWDmxAdr");
            NumericUpDown num = C<NumericUpDown>(page, "numericUpDnDmxAdr");
            // Clears the NumericUpDown's inner text box, leaving Value as it was but the shown
            // text empty.
            num.Controls.OfType<TextBox>().First().Text = "";
            // Log length before the press; an unchanged length at the end means nothing was sent.
            long nLog = new FileInfo(standIn.LogFile).Length;
            // The handler is called directly: a click first validates the box, which puts the last
            // value back.
            Press(page, "butWriteDMXTest_Click");
            // Waits and pumps messages so anything the handler started has time to appear before
            // the checks.
            Thread.Sleep(300);
            Application.DoEvents();
            // The text is still empty, so nothing validated the box back to its old value.
            Assert.Equal("", num.Text);
            Assert.Empty(Application.OpenForms.OfType<CommunicationTip>());
            Assert.True(host.Enabled);
            Assert.Equal(nLog, new FileInfo(standIn.LogFile).Length);
        }
    }
}
