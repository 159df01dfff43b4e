using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Communication;
using DALRIVIK;
using Xunit;
using static Tests.TestBench;

namespace Tests
{
    /// <summary>
    /// The DALI pages as the main window hosts them, with the DALI programmer chosen as
    /// FormConectSet does, against the FTDI programmer stand-in (stubs/FTD2XX_NET) and its
    /// simulated gear. Each test starts from a fresh state file; each page comes from a new main
    /// window; buttons are pressed through their click handlers, and TestBench.Click closes the result
    /// dialog or message box a page ends with and returns its text.
    /// </summary>
    [Collection("FTDI programmer")]
    public class DaliPagesTests : IDisposable
    {
        /// <summary>
        /// A new bench per test gives each test its own FTDI state file.
        /// </summary>
        private readonly TestBench bench = new TestBench();
        /// <summary>
        /// Collects every main window a test opens so Dispose can release them all.
        /// </summary>
        private readonly List<Form> windows = new List<Form>();

        public DaliPagesTests()
        {
            // Runs before any page is built, because the pages take the chosen programmer when
            // they send.
            Connect(ProtocolType.PRG_DALI_Programmer);
        }

        public void Dispose()
        {
            windows.ForEach(w => w.Dispose());
            bench.Dispose();
        }

        /// <summary>Opens a new main window and shows its page of type T.</summary>
        private T Page<T>() where T : Control
        {
            // Each call makes a new window, which is how the fresh pages in the read-back tests
            // avoid sharing state with the page that wrote.
            FrmDALRIVIK frm = MainWindow();
            windows.Add(frm);
            return TestBench.Page<T>(frm);
        }

        /// <summary>One value of the simulated gear, as the state file holds it (hex).</summary>
        private string Gear(string key)
        {
            // Skips "gear ", the key and one space; for key "short" and the line "gear short 05"
            // that is 6+5 characters, leaving "05". First throws if the gear has no such line.
            return File.ReadAllLines(bench.FtdiState).First(l => l.StartsWith("gear " + key + " ")).Substring(6 + key.Length);
        }

        [Fact]
        public void LiveTestCommandsChangeTheGearLevel()
        {
            // Short address 05 and groups 0004 (bit 2) are set up so the addressed commands below
            // can be aimed at this gear or past it.
            File.WriteAllText(bench.FtdiState, "[FT000001]\ncom COM5\ngear short 05\ngear groups 0004\n");
            UControlDALITest p = Page<UControlDALITest>();
            TrackBar slider = Field<TrackBar>(p, "T1Sd1");

            // Starting from these two known levels, FE and 00, lets the later steps show a change.
            Press(p, "T1Bn2_Click");
            Assert.Equal("FE", Gear("actual"));
            Press(p, "T1Bn3_Click");
            Assert.Equal("00", Gear("actual"));
            slider.Value = 100;
            // The slider handler is invoked directly by reflection; 100 reaches the gear as hex
            // 64.
            p.GetType().GetMethod("T1sd1Task", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(p, null);
            Assert.Equal("64", Gear("actual"));
            // Together the three presses leave the level one step above 0x64.
            Press(p, "T1Bn5_Click");
            Press(p, "T1Bn5_Click");
            Press(p, "T1Bn4_Click");
            Assert.Equal("65", Gear("actual"));

            // In short address mode, address 3 does not match the gear's 05, so the off command
            // leaves the level at 65.
            Field<RadioButton>(p, "T1Rd4").Checked = true;
            Field<ComboBox>(p, "comboShortAdd").Text = "3";
            Press(p, "T1Bn3_Click");
            Assert.Equal("65", Gear("actual"));
            Field<ComboBox>(p, "comboShortAdd").Text = "5";
            Press(p, "T1Bn3_Click");
            Assert.Equal("00", Gear("actual"));
            // Group 2 matches bit 2 of groups 0004, so the group command reaches the gear.
            Field<RadioButton>(p, "T1Rd2").Checked = true;
            Field<ComboBox>(p, "combogrop").Text = "2";
            Press(p, "T1Bn2_Click");
            Assert.Equal("FE", Gear("actual"));

            // The curve buttons succeed with the enable box checked; linear is stored as 01 and
            // logarithmic as 00.
            Field<CheckBox>(p, "checkBoxEnableCurve").Checked = true;
            Assert.Equal("Linear curve set successful!", Click(p, "btnLinear_Click"));
            Assert.Equal("01", Gear("curve"));
            Assert.Equal("Logari curve set successful!", Click(p, "btnLogair_Click"));
            Assert.Equal("00", Gear("curve"));
        }

        [Fact]
        public void ShortAddressWrittenIsReadOnAFreshPage()
        {
            UserShortAddress p = Page<UserShortAddress>();
            Field<CheckBox>(p, "checkBoxMyAdd").Checked = true;
            Field<ComboBox>(p, "comboShortAdd").Text = "42";
            Assert.Equal("Programming Result|Programming was successful!", Click(p, "butSend_Click"));
            // Decimal 42 is stored as hex 2A.
            Assert.Equal("2A", Gear("short"));

            UserShortAddress fresh = Page<UserShortAddress>();
            Field<CheckBox>(fresh, "checkBoxMyAdd").Checked = true;
            Field<ComboBox>(fresh, "comboShortAdd").Text = "0";
            Assert.Equal("Programming Result|Successful Data Reading!", Click(fresh, "butReadPara_Click"));
            // The fresh page starts at 0 and shows 42 only after reading, which proves the value
            // came from the gear.
            Assert.Equal("42", Field<ComboBox>(fresh, "comboShortAdd").Text);
        }

        [Fact]
        public void GroupsWrittenAreReadOnAFreshPage()
        {
            UserGroup p = Page<UserGroup>();
            Field<CheckBox>(p, "checkBoxGrp").Checked = true;
            foreach (string g in new[] { "1", "3", "14" })
                Press(p, "labgrp" + g + "_Click");
            Assert.Equal("Programming Result|Programming was successful!", Click(p, "butSend_Click"));
            // Groups 1, 3 and 14 set bits 0x0002, 0x0008 and 0x4000, which sum to 0x400A.
            Assert.Equal("400A", Gear("groups"));

            UserGroup fresh = Page<UserGroup>();
            Field<CheckBox>(fresh, "checkBoxGrp").Checked = true;
            Assert.Equal("Programming Result|Successful Data Reading!", Click(fresh, "butReadPara_Click"));
            Assert.Equal("01010000--00000010", Field<TextBox>(fresh, "textBoxGrpValue").Text);
        }

        /// <summary>
        /// The main window's Write runs the short address item; any reply to its verify query passes.
        /// </summary>
        [Fact]
        public void MainWriteSetsTheShortAddress()
        {
            FrmDALRIVIK frm = MainWindow();
            windows.Add(frm);
            UserShortAddress p = TestBench.Page<UserShortAddress>(frm);
            Field<CheckBox>(p, "checkBoxMyAdd").Checked = true;
            Field<ComboBox>(p, "comboShortAdd").Text = "5";
            // An empty string from WriteDriver is treated as success; passing null runs it without
            // a log target.
            Assert.Equal("", frm.WriteDriver(null));
            Assert.Equal("05", Gear("short"));
        }

        /// <summary>
        /// The main window's Write adds the gear to exactly the groups chosen, and again after a Read.
        /// </summary>
        [Fact]
        public void MainWriteAndReadKeepTheGroupsChosen()
        {
            FrmDALRIVIK frm = MainWindow();
            windows.Add(frm);
            UserGroup p = TestBench.Page<UserGroup>(frm);
            Field<CheckBox>(p, "checkBoxGrp").Checked = true;
            Press(p, "labgrp1_Click");
            Press(p, "labgrp10_Click");
            Assert.Equal("", frm.WriteDriver(null));
            // Groups 1 and 10 give 0x0002 plus 0x0400.
            Assert.Equal("0402", Gear("groups"));
            // The second write after a read must leave the same mask, so reading may not add
            // groups or drop the selection.
            Assert.Equal("", frm.ReadDriver(null));
            Assert.Equal("", frm.WriteDriver(null));
            Assert.Equal("0402", Gear("groups"));
        }

        [Fact]
        public void ScenesWrittenAreReadOnAFreshPageInDecAndHex()
        {
            UserSceneData p = Page<UserSceneData>();
            string[] scenes = { "0", "3", "15" };
            string[] values = { "10", "200", "0" };
            for (int i = 0; i < 3; i++)
            {
                Field<CheckBox>(p, "checkScene" + scenes[i]).Checked = true;
                Field<TextBox>(p, "textScene" + scenes[i]).Text = values[i];
            }
            Assert.Equal("Programming Result|Programming was successful!", Click(p, "butSend_Click"));
            // Sixteen scene bytes: scene 0 is 10 (0A), scene 3 is 200 (C8), scene 15 is 0 (00),
            // and every scene left unchecked stays FF.
            Assert.Equal("0A FF FF C8 FF FF FF FF FF FF FF FF FF FF FF 00", Gear("scenes"));

            UserSceneData fresh = Page<UserSceneData>();
            foreach (string s in scenes)
            {
                Field<CheckBox>(fresh, "checkScene" + s).Checked = true;
                Field<TextBox>(fresh, "textScene" + s).Text = "";
            }
            Assert.Equal("Programming Result|Successful Data Reading!", Click(fresh, "butReadPara_Click"));
            Assert.Equal(values, scenes.Select(s => Field<TextBox>(fresh, "textScene" + s).Text).ToArray());
            // Switching to hex reformats the values already shown, without another read.
            Field<RadioButton>(fresh, "radioHex").Checked = true;
            Assert.Equal(new[] { "0A", "C8", "00" }, scenes.Select(s => Field<TextBox>(fresh, "textScene" + s).Text).ToArray());
        }

        [Fact]
        public void DimmingParametersWrittenAreReadOnAFreshPage()
        {
            DALIDimControl p = Page<DALIDimControl>();
            foreach (string c in new[] { "checkMinDim", "checkMaxDim", "checkPow", "checkSysFail" })
                Field<CheckBox>(p, c).Checked = true;
            Field<TextBox>(p, "textMinDimLevel").Text = "20";
            Field<TextBox>(p, "textMaxDimLevel").Text = "200";
            Field<TextBox>(p, "textPowerLevel").Text = "150";
            Field<TextBox>(p, "textSysFailLevel").Text = "100";
            Field<CheckBox>(p, "checkMyFadeTim").Checked = true;
            Field<ComboBox>(p, "FadeTimeCbox").SelectedIndex = 4;
            // Index 4 is stored as fade time 04 while index 8 is stored as fade rate 09, so the
            // rate list is offset by one from the stored value.
            Field<ComboBox>(p, "FadeRateCbox").SelectedIndex = 8;
            Field<CheckBox>(p, "checkBoxMyDimCurve").Checked = true;
            Field<RadioButton>(p, "radioLinear").Checked = true;
            Field<CheckBox>(p, "checkBoxPwOnDelay").Checked = true;
            Field<ComboBox>(p, "comboBoxPwOnDelaySel").SelectedIndex = 1;
            Assert.Equal("Programming Result|Programming was successful!", Click(p, "butSend_Click"));
            // Levels 20, 200, 150 and 100 appear as hex 14, C8, 96 and 64; the linear radio gives
            // curve 01, and power-on-delay index 1 gives 00.
            Assert.Equal(new[] { "14", "C8", "96", "64", "04", "09", "01", "00" },
                new[] { "min", "max", "poweron", "failure", "fadetime", "faderate", "curve", "powerondelay" }.Select(Gear).ToArray());

            DALIDimControl fresh = Page<DALIDimControl>();
            // The fresh page has every option checked and every value cleared or set to something
            // else, so each expected value can only come from the read.
            foreach (string c in new[] { "checkMinDim", "checkMaxDim", "checkPow", "checkSysFail", "checkMyFadeTim", "checkBoxMyDimCurve", "checkBoxPwOnDelay" })
                Field<CheckBox>(fresh, c).Checked = true;
            foreach (string t in new[] { "textMinDimLevel", "textMaxDimLevel", "textPowerLevel", "textSysFailLevel" })
                Field<TextBox>(fresh, t).Text = "";
            Field<ComboBox>(fresh, "FadeTimeCbox").SelectedIndex = 0;
            Field<ComboBox>(fresh, "FadeRateCbox").SelectedIndex = 0;
            Field<RadioButton>(fresh, "radioLog").Checked = true;
            // Index 2 is preset so that a read which did nothing would not leave the Short entry
            // shown.
            Field<ComboBox>(fresh, "comboBoxPwOnDelaySel").SelectedIndex = 2;
            Assert.Equal("Programming Result|Successful Data Reading!", Click(fresh, "butReadPara_Click"));
            Assert.Equal(new[] { "20", "200", "150", "100" },
                new[] { "textMinDimLevel", "textMaxDimLevel", "textPowerLevel", "textSysFailLevel" }.Select(t => Field<TextBox>(fresh, t).Text).ToArray());
            Assert.Equal(4, Field<ComboBox>(fresh, "FadeTimeCbox").SelectedIndex);
            Assert.Equal(8, Field<ComboBox>(fresh, "FadeRateCbox").SelectedIndex);
            Assert.True(Field<RadioButton>(fresh, "radioLinear").Checked);
            Assert.Equal("Short(0~500ms)", Field<ComboBox>(fresh, "comboBoxPwOnDelaySel").Text);
        }

        [Fact]
        public void PowerOnDelayOnAnOldVersionIsNotSupported()
        {
            // CliTests reads EEPROM 0x41 as the driver version, so this state gives the gear
            // version 8.
            File.WriteAllText(bench.FtdiState, "[FT000001]\ncom COM5\neeprom 0040 00 08\n");
            DALIDimControl p = Page<DALIDimControl>();
            Field<CheckBox>(p, "checkBoxPwOnDelay").Checked = true;
            Field<ComboBox>(p, "comboBoxPwOnDelaySel").SelectedIndex = 1;
            Field<CheckBox>(p, "checkBoxMyDimCurve").Checked = true;

            Assert.Equal("Programming Result|Power on delay is not supported.", Click(p, "butSend_Click"));
            // The refused write leaves power on delay at FF in the gear.
            Assert.Equal("FF", Gear("powerondelay"));
            Assert.Equal("Programming Result|Successful Data Reading!", Click(p, "butReadPara_Click"));
            // On this version the read shows N/A in place of a delay choice.
            Assert.Equal("N/A", Field<ComboBox>(p, "comboBoxPwOnDelaySel").Text);
        }

        /// <summary>
        /// On Mono, rebuilding the fade time list moved the selection and SelectedIndexChanged stored
        /// the moved index, so a new page showed no fade time for the default 0 and wrote FF.
        /// </summary>
        [Fact]
        public void NewDimmingPageShowsAndWritesTheDefaultFadeTime()
        {
            // Starting the gear at 05 makes a stored 00 show that the page sent its own default.
            File.WriteAllText(bench.FtdiState, "[FT000001]\ncom COM5\ngear fadetime 05\n");
            DALIDimControl p = Page<DALIDimControl>();
            Assert.Equal("00 -No fade", Field<ComboBox>(p, "FadeTimeCbox").Text);
            Field<CheckBox>(p, "checkMyFadeTim").Checked = true;
            Assert.Equal("Programming Result|Programming was successful!", Click(p, "butSend_Click"));
            Assert.Equal("00", Gear("fadetime"));
        }

        [Fact]
        public void MistakesShowTheCodesMessageAndSendNothing()
        {
            UserSceneData scene = Page<UserSceneData>();
            Field<CheckBox>(scene, "checkScene5").Checked = true;
            Field<TextBox>(scene, "textScene5").Text = "";
            // An empty value on a checked scene stops the send before anything is sent.
            Assert.Equal("The setting of 'Scene 5 Value' is empty", Click(scene, "butSend_Click"));

            DALIDimControl dim = Page<DALIDimControl>();
            Field<CheckBox>(dim, "checkBoxMyDimCurve").Checked = true;
            Field<CheckBox>(dim, "checkMinDim").Checked = true;
            Field<CheckBox>(dim, "checkMaxDim").Checked = true;
            // 0 lies below the 1 to 255 range, and 240 is above the maximum of 200, giving two
            // different refusals.
            Field<TextBox>(dim, "textMinDimLevel").Text = "0";
            Field<TextBox>(dim, "textMaxDimLevel").Text = "200";
            Assert.Equal("The range of Minimum Dimming Level is 1~255", Click(dim, "butSend_Click"));
            Field<TextBox>(dim, "textMinDimLevel").Text = "240";
            Assert.Equal("Minimum Dimming Level must be less than Maximum Dimming Level", Click(dim, "butSend_Click"));

            // No programmer chosen in the connection dialog.
            ProtocolManager.sProgrammeID = "";
            // The live test page words its no-programmer message differently from the
            // configuration pages.
            Assert.Equal("No serial port found. Please make true programmer connected to the computer.", Click(Page<UControlDALITest>(), "T1Bn2_Click"));
            UserShortAddress adr = Page<UserShortAddress>();
            Field<CheckBox>(adr, "checkBoxMyAdd").Checked = true;
            Assert.Equal("No interface found. Please make true programmer devices connected to the computer.", Click(adr, "butSend_Click"));
            UserGroup grp = Page<UserGroup>();
            Field<CheckBox>(grp, "checkBoxGrp").Checked = true;
            Assert.Equal("No interface found. Please make true programmer devices connected to the computer.", Click(grp, "butSend_Click"));

            Assert.False(File.Exists(bench.FtdiState));
        }

        [Fact]
        public void ReadWithNoProgrammerPluggedInEndsWithNoResponse()
        {
            // This sets a variable for the whole test process; with it at 0, each page's Read
            // below is expected to end in the same programmer response error.
            Environment.SetEnvironmentVariable("FTDI_SIM_DEVICES", "0");
            const string NoResponse = "Programming Result: Error R101|Response error(Programmer)";

            UserShortAddress adr = Page<UserShortAddress>();
            Field<CheckBox>(adr, "checkBoxMyAdd").Checked = true;
            Assert.Equal(NoResponse, Click(adr, "butReadPara_Click"));
            UserGroup grp = Page<UserGroup>();
            Field<CheckBox>(grp, "checkBoxGrp").Checked = true;
            Assert.Equal(NoResponse, Click(grp, "butReadPara_Click"));
            UserSceneData scene = Page<UserSceneData>();
            Field<CheckBox>(scene, "checkScene0").Checked = true;
            Assert.Equal(NoResponse, Click(scene, "butReadPara_Click"));
            DALIDimControl dim = Page<DALIDimControl>();
            Field<CheckBox>(dim, "checkMyFadeTim").Checked = true;
            Assert.Equal(NoResponse, Click(dim, "butReadPara_Click"));
        }
    }
}
