/*
 * Runs the connection dialog and the main window in the test process and works them through
 * controls found by name with the TestBench helpers C, Connect and MainWindow. Results are checked
 * in three places: the static ProtocolManager fields, the texts returned by the window's Write,
 * Read and Check methods, and the programmer's memory read through bench.Eeprom. The "FTDI
 * programmer" collection keeps xUnit from running these tests in parallel with others in that
 * collection. That matters because the interface choice and the channel index are static and
 * shared. Each test gets a new TestBench, and Dispose closes whatever main window the test opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Communication;
using DALRIVIK;
using DALRIVIK.TestItems;
using Xunit;
using static Tests.TestBench;

namespace Tests
{
    /// <summary>
    /// The windowed program: FormConectSet against the stand-ins, then FrmDALRIVIK driven through
    /// its controls and the methods its buttons call (which return the result text the buttons
    /// show in their dialogs). Each test has its own FTDI and FEIG state files.
    /// </summary>
    [Collection("FTDI programmer")]
    public class MainWindowTests : IDisposable
    {
        private readonly TestBench bench = new TestBench();
        private FrmDALRIVIK frm;

        /// <summary>
        /// xUnit calls this after each test. frm stays null in tests that never open the main
        /// window, such as the dialog-only test.
        /// </summary>
        public void Dispose()
        {
            if (frm != null)
            {
                frm.Close();
            }
            bench.Dispose();
        }

        /// <summary>The main window for the 0-10V programmer "FT000001", as FormConectSet leaves it.</summary>
        private FrmDALRIVIK OpenTenVolt(string sSeries, string sModel)
        {
            // The interface is always the 0-10V programmer, whatever series and model are passed.
            Connect(ProtocolType.PRG_Programmer);
            // The window is kept in frm so that Dispose closes it even when an assertion fails
            // part way through.
            frm = MainWindow(sSeries, sModel);
            return frm;
        }

        private List<string> Tabs()
        {
            // Returns the tab captions in display order, so Tabs()[0] is the page shown first.
            return C<TabcontrolTF>(frm, "tabMain").TabPages.Cast<TabPage>().Select(t => t.Text).ToList();
        }

        private void SetEol(bool bOn, int uValue)
        {
            // The enable box is ticked in both cases, so SetEol(false, 30) still gives an enabled
            // feature that is set to off.
            C<CheckBox>(frm, "checkBoxEolEn").Checked = true;
            C<RadioButton>(frm, bOn ? "radioButtonOn" : "radioButtonOff").Checked = true;
            C<TextBox>(frm, "textBoxEOL").Text = uValue.ToString();
        }

        /// <summary>
        /// Each row gives the radio button to pick, the interface and programme name it must
        /// produce, the caption the first tab must have, and another caption that must appear. For
        /// example, the NFC row expects "ID ISC.PRH101-U" with "NFC" as the first tab.
        /// </summary>
        [Theory]
        [InlineData("RadioBtnVaux", ProtocolType.PRG_Programmer, "COM5", "Current", "EOL")]
        [InlineData("RadioBtnDALI", ProtocolType.PRG_DALI_Programmer, "COM5", "DALI Test", "DALI Dimming")]
        [InlineData("RadioBtnNFC", ProtocolType.NFC_Programmer, "ID ISC.PRH101-U", "NFC", "Current")]
        [InlineData("RadioBtnDMX", ProtocolType.DMX_Programmer, "COM3", "DMX Test", "Current")]
        public void ConnectionDialogListsStandIns_MainWindowShowsThatInterfacesPages(string sRadio, ProtocolType eType, string sName, string sPage1, string sPage2)
        {
            // The DMX port comes from Mono's registry, as the DMX stand-in's start.sh writes it.
            string sReg = Path.Combine(bench.Dir, "registry", "LocalMachine", "hardware", "devicemap", "serialcomm");
            Directory.CreateDirectory(sReg);
            File.WriteAllText(Path.Combine(sReg, "values.xml"), "<values><value name=\"\\Device\\VCom0\" type=\"string\">COM3</value></values>");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(bench.Dir, "registry"));

            // As at start-up: the dialog opens on the 0-10V interface.
            ProtocolManager.eProtocolType = ProtocolType.PRG_Programmer;
            FormConectSet set = new FormConectSet();
            set.Show();
            ComboBox port = C<ComboBox>(set, "ComboBxPort");
            // The port list must hold exactly these two entries in this order; COM3 is the one
            // added from the registry file written above.
            Assert.Equal(new[] { "COM5", "COM3" }, port.Items.Cast<string>());
            // Every row first switches to NFC to check that the reader type and driver ID lists
            // are filled, and only then picks its own interface.
            C<RadioButton>(set, "RadioBtnNFC").Checked = true;
            Assert.Equal(new[] { "ID ISC.PRH101-U" }, C<ComboBox>(set, "ComboBxNFCType").Items.Cast<string>());
            Assert.Equal(new[] { "26161929" }, C<ComboBox>(set, "ComboBxNFCDrvID").Items.Cast<string>());
            C<RadioButton>(set, sRadio).Checked = true;
            // The DMX row must use COM3; every other row uses COM5.
            port.SelectedItem = eType == ProtocolType.DMX_Programmer ? "COM3" : "COM5";
            // Only the OK button copies the choice into ProtocolManager. Those static fields still
            // hold it after the dialog is closed, which is when the next asserts read them.
            C<Button>(set, "butOk").PerformClick();
            set.Close();
            Assert.Equal(eType, ProtocolManager.eProtocolType);
            Assert.Equal(sName, ProtocolManager.sProgrammeName);

            // With no series given, the window is expected to open on SYN-556, and its pages
            // depend on the interface just chosen.
            frm = MainWindow();
            Assert.Equal("SYN-556", C<ComboBox>(frm, "comboBoxSeries").Text);
            Assert.Equal(sPage1, Tabs()[0]);
            Assert.Contains(sPage2, Tabs());
        }

        [Fact]
        public void ConnectionDialogClosedWithoutOk_KeepsTheInterface()
        {
            // The interface is preset so the test can see whether closing the dialog changed it.
            ProtocolManager.eProtocolType = ProtocolType.PRG_Programmer;
            FormConectSet set = new FormConectSet();
            set.Show();
            C<RadioButton>(set, "RadioBtnDMX").Checked = true;
            set.Close();
            // Picking a radio button and then closing leaves the choice uncommitted, so
            // ProtocolManager keeps the 0-10V interface.
            Assert.NotEqual(DialogResult.OK, set.DialogResult);
            Assert.Equal(ProtocolType.PRG_Programmer, ProtocolManager.eProtocolType);
        }

        [Fact]
        public void SeriesChoiceShowsItsFunctions_TwoChannelSeriesOffersChannel()
        {
            OpenTenVolt("SYN-556", "700mA");
            // SYN-556 shows nine pages in this order and has no channel selector.
            Assert.Equal(new[] { "Current", "Dimming Mode", "Power On Level", "OLC", "External OTP", "Internal OTP", "EOL", "UV", "Relay" }, Tabs());
            Assert.False(C<ComboBox>(frm, "comboBoxChannel").Visible);

            // Changing the series picks its first model, 500mA, and rebuilds the pages: UV goes
            // and Voltage comes.
            C<ComboBox>(frm, "comboBoxSeries").SelectedItem = "SYN-300-2CH";
            Assert.Equal("500mA", C<ComboBox>(frm, "comboBoxModel").Text);
            Assert.DoesNotContain("UV", Tabs());
            Assert.Contains("Voltage", Tabs());
            ComboBox channel = C<ComboBox>(frm, "comboBoxChannel");
            Assert.True(channel.Visible);
            Assert.Equal(new[] { "CH1", "CH2" }, channel.Items.Cast<string>());
            channel.SelectedIndex = 1;
            // Choosing CH2 sets the shared static channel index, which later code reads and this
            // test does not reset.
            Assert.Equal(1, ClassMulInfo.uMulCHindex);
        }

        [Fact]
        public void WriteStoresTwoSettings_DefaultThenReadBringsThemBack()
        {
            OpenTenVolt("SYN-556", "700mA");
            SetEol(true, 80);
            // An empty string means the page values passed the check; otherwise the text is the
            // message to show, as in the last test.
            Assert.Equal("", frm.CheckWrite());

            Assert.Equal("", frm.WriteDriver(null));
            // EOL byte 0x26: bit 7 = on, low bits = the value.
            Assert.Equal(0x80 + 80, bench.Eeprom(0x26));

            // RestoreDefault only resets the page, to off and 64. The Read that follows can
            // therefore only bring back on and 80 from the device memory.
            frm.RestoreDefault();
            Assert.True(C<RadioButton>(frm, "radioButtonOff").Checked);
            Assert.Equal("64", C<TextBox>(frm, "textBoxEOL").Text);
            Assert.Equal("", frm.ReadDriver(null));
            Assert.True(C<RadioButton>(frm, "radioButtonOn").Checked);
            Assert.Equal("80", C<TextBox>(frm, "textBoxEOL").Text);
        }

        [Fact]
        public void SavedFeatureFileOpensOntoThePage()
        {
            OpenTenVolt("SYN-556", "700mA");
            string sFile = Path.Combine(bench.Dir, "feature.ini");
            SetEol(true, 80);
            frm.SaveFeatureFile(sFile);

            // The page is changed to off and 30 so that opening the file has to restore on and 80.
            SetEol(false, 30);
            Assert.Equal("", frm.OpenFeatureFile(sFile));
            Assert.True(C<CheckBox>(frm, "checkBoxEolEn").Checked);
            Assert.True(C<RadioButton>(frm, "radioButtonOn").Checked);
            Assert.Equal("80", C<TextBox>(frm, "textBoxEOL").Text);

            // The 9V/10V choice opens as it was saved.
            foreach (string sSaved in new[] { "radNine", "radTen" })
            {
                C<RadioButton>(frm, sSaved).Checked = true;
                frm.SaveFeatureFile(sFile);
                // The other radio button is picked before reopening the file, so a pass shows the
                // choice came from the file. The sSaved message names the case that failed.
                C<RadioButton>(frm, sSaved == "radNine" ? "radTen" : "radNine").Checked = true;
                Assert.Equal("", frm.OpenFeatureFile(sFile));
                Assert.True(C<RadioButton>(frm, sSaved).Checked, sSaved);
            }
        }

        [Fact]
        public void WriteRefusedByPageLimit_ShowsItsMessageAndWritesNothing()
        {
            OpenTenVolt("SYN-556", "700mA");
            SetEol(true, 80);
            // Ticking channel 1's modify box with an empty current makes CheckWrite refuse the
            // write.
            C<CheckBox>(frm, "checkBxCH1Mdy").Checked = true;
            C<ComboBox>(frm, "combCh1MaxCur").Text = "";
            Assert.Equal("The 'Set Current' of channel 1 setting is error!", frm.CheckWrite());

            // The Write button shows that message in a box (closed here) and starts no transfer.
            List<string> lstShown = Shown(() => C<Button>(frm, "butWrite").PerformClick());
            Assert.Equal(new[] { "The 'Set Current' of channel 1 setting is error!" }, lstShown);
            Assert.DoesNotContain("CommunicationTip", lstShown);
            // The && stops early, so bench.Eeprom is only read when the state file exists. The
            // test passes if there is no file, or if byte 0x26 is still zero.
            Assert.False(File.Exists(bench.FtdiState) && bench.Eeprom(0x26) != 0);
        }
    }
}
