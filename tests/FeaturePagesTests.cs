using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Communication;
using DALRIVIK;
using DALRIVIK.TestItems;
using DALRIVIK.UControl;
using Xunit;
using static Tests.TestBench;

namespace Tests
{
    /// <summary>
    /// The feature pages through the main window (as MainWindowTests opens it): each job changes
    /// values on a page, writes with the window's Write, checks the stand-in's driver memory, then
    /// reads on a fresh window and finds the values on the page again. 0-10V and DALI jobs run on
    /// the FTDI programmer stand-in, the tag job on the FEIG stand-in; each test has its own state
    /// files.
    /// </summary>
    [Collection("FTDI programmer")]
    public class FeaturePagesTests : IDisposable
    {
        private readonly TestBench bench = new TestBench();
        private FrmDALRIVIK frm;
        /// <summary>
        /// These three are kept so Fresh can reopen the same setup without the test repeating it.
        /// </summary>
        private ProtocolType eType;
        private string sSeries, sModel;

        public void Dispose()
        {
            // The window closes first, then the bench goes.
            if (frm != null) frm.Close();
            bench.Dispose();
        }

        private FrmDALRIVIK Open(ProtocolType eTypeTmp, string sSeriesTmp, string sModelTmp)
        {
            eType = eTypeTmp; sSeries = sSeriesTmp; sModel = sModelTmp;
            return Fresh();
        }

        /// <summary>A new main window on the same interface and series (the items back at their defaults).</summary>
        private FrmDALRIVIK Fresh()
        {
            // Only one window is kept open at a time, so the old one closes before the new
            // connection is made.
            if (frm != null) frm.Close();
            // As at program start: nothing left in the items' memory image from the last transfer.
            Array.Clear(ClassAdrSpace.ItemEEPAdr, 0, ClassAdrSpace.ItemEEPAdr.Length);
            Connect(eType);
            frm = MainWindow(sSeries, sModel);
            return frm;
        }

        private T Page<T>() where T : Control
        {
            // This forwards to TestBench.Page with the current window, so it finds the page on
            // whichever window Fresh made last.
            return TestBench.Page<T>(frm);
        }

        private byte[] Bank(int n)
        {
            return bench.Memory("bank " + n.ToString("X2"));
        }

        /// <summary>The simulated driver with these model bytes (EEPROM 11), chip "4S" and DALI version 0C.</summary>
        private void Driver(string sModel, params string[] lines)
        {
            // Each eeprom line is a start address followed by bytes, so the chip bytes sit at
            // 0x12-0x13 and the version byte at 0x41. Extra lines, such as bank contents, are
            // appended after these.
            File.WriteAllLines(bench.FtdiState, new[] { "[FT000001]", "com COM5", "eeprom 0000 00 00 00 00 00 00 00 00 00 00 00 " + sModel,
                "eeprom 0010 00 00 34 53", "eeprom 0040 00 0C" }.Concat(lines));
        }

        [Fact]
        public void CurrentPage_TwoChannels()
        {
            Driver("05 11 2C 01 F4");
            Open(ProtocolType.PRG_Programmer, "SYN-300-2CH", "500mA");
            UControlMulCur p = Page<UControlMulCur>();
            C<ComboBox>(p, "combCh1MaxCur").Text = "0.800";
            C<ComboBox>(p, "combCh2MaxCur").Text = "0.600";
            // Throughout the file, CheckWrite, WriteDriver and ReadDriver return "" on success and
            // a message otherwise.
            Assert.Equal("", frm.CheckWrite());
            Assert.Equal("", frm.WriteDriver(null));
            // CH1 lands at 0x20 and CH2 at 0x14; 0.800 is stored as 80 and 0.600 as 75.
            Assert.Equal(80, bench.Eeprom(0x20));
            Assert.Equal(75, bench.Eeprom(0x14));

            // The fresh window has cleared item memory, so what follows shows only what ReadDriver
            // brought back.
            Fresh();
            Assert.Equal("", frm.ReadDriver(null));
            p = Page<UControlMulCur>();
            Assert.Equal("0.800", C<ComboBox>(p, "combCh1MaxCur").Text);
            Assert.Equal("0.600", C<ComboBox>(p, "combCh2MaxCur").Text);
            // The operating window of CH1 drawn for the current read: 48 V x 60 % / 80 %.
            Assert.Equal("0.800|36.0", C<TextBox>(p, "textBoxSetMaxCur").Text + "|" + C<TextBox>(p, "textBoxMaxVol").Text);

            // Channel 2's curve shown with its text cleared: a CH1 edit is still kept.
            Press(p, "buttonCH2Curve_Click");
            C<ComboBox>(p, "combCh2MaxCur").Text = "";
            C<ComboBox>(p, "combCh1MaxCur").Text = "0.700";
            C<ComboBox>(p, "combCh2MaxCur").Text = "0.600";
            // Only CH1 is checked here: 0.700 is stored as 70 at 0x20.
            Assert.Equal("", frm.WriteDriver(null));
            Assert.Equal(70, bench.Eeprom(0x20));

            // Then a one-channel series: its channel-1 current is written.
            Driver("04 0A 2C 02 BC");
            C<ComboBox>(frm, "comboBoxSeries").SelectedItem = "SYN-556";
            C<ComboBox>(Page<UControlMulCur>(), "combCh1MaxCur").Text = "0.900";
            Assert.Equal("", frm.WriteDriver(null));
            // On the one-channel series, 0.900 is stored as 0x55 (85) at 0x20.
            Assert.Equal(0x55, bench.Eeprom(0x20));
        }

        [Fact]
        public void PowerOnLevelPage()
        {
            Open(ProtocolType.PRG_Programmer, "SYN-556", "700mA");
            UControlTenDim p = Page<UControlTenDim>();
            // As on every page here, each group's Modify box is ticked before its values are set.
            C<CheckBox>(p, "checkBxModifyDim").Checked = true;
            C<CheckBox>(p, "checkBxEnCH1Power").Checked = true;
            C<TextBox>(p, "textBxCH1PowerOnLevel").Text = "150";
            C<CheckBox>(p, "checkModifyFdTim").Checked = true;
            C<CheckBox>(p, "checkEnFadeTim").Checked = true;
            C<NumericUpDown>(p, "numFadeTime").Value = 10;
            C<NumericUpDown>(p, "numericUpDnHoldTime").Value = 5;
            C<NumericUpDown>(p, "numericUpDnHoldDim").Value = 40;
            Assert.Equal("", frm.CheckWrite());
            Assert.Equal("", frm.WriteDriver(null));
            // These are plain byte values: power-on level 150 at 56, fade 10 at 63, hold time 5 at
            // 94 and hold level 40 at 95.
            Assert.Equal(150, bench.Eeprom(56));
            Assert.Equal(10, bench.Eeprom(63));
            Assert.Equal(5, bench.Eeprom(94));
            Assert.Equal(40, bench.Eeprom(95));

            Fresh();
            Assert.Equal("", frm.ReadDriver(null));
            p = Page<UControlTenDim>();
            Assert.Equal("150", C<TextBox>(p, "textBxCH1PowerOnLevel").Text);
            Assert.True(C<CheckBox>(p, "checkBxEnCH1Power").Checked);
            Assert.Equal(10, C<NumericUpDown>(p, "numFadeTime").Value);
            Assert.Equal(5, C<NumericUpDown>(p, "numericUpDnHoldTime").Value);
            Assert.Equal(40, C<NumericUpDown>(p, "numericUpDnHoldDim").Value);
        }

        [Fact]
        public void RelayAndUvPages()
        {
            Open(ProtocolType.PRG_Programmer, "SYN-556", "700mA");
            UControlRelaySet r = Page<UControlRelaySet>();
            C<CheckBox>(r, "checkBoxMdyRelaySet").Checked = true;
            C<NumericUpDown>(r, "numericUpDnRelaySetValue").Value = 300;
            UControlUV u = Page<UControlUV>();
            C<CheckBox>(u, "checkBoxModifyUV").Checked = true;
            C<RadioButton>(u, "radioButUVVer").Checked = true;
            Assert.Equal("", frm.CheckWrite());
            Assert.Equal("", frm.WriteDriver(null));
            // A relay time of 300 is 0x012C, with the high byte at 58 and the low byte at 59. The
            // UV choice writes 1 at 40.
            Assert.Equal(1, bench.Eeprom(58));
            Assert.Equal(0x2C, bench.Eeprom(59));
            Assert.Equal(1, bench.Eeprom(40));

            Fresh();
            Assert.Equal("", frm.ReadDriver(null));
            r = Page<UControlRelaySet>();
            Assert.Equal(300, C<NumericUpDown>(r, "numericUpDnRelaySetValue").Value);
            // The stored 300 reads back as "2m30s" on the label.
            Assert.Equal("2m30s", C<Label>(r, "labelTimeValue").Text);
            u = Page<UControlUV>();
            Assert.True(C<RadioButton>(u, "radioButUVVer").Checked);
        }

        [Fact]
        public void OlcPage()
        {
            Open(ProtocolType.PRG_Programmer, "SYN-556", "700mA");
            UControlOLC p = Page<UControlOLC>();
            C<CheckBox>(p, "checkBoxOLCModify").Checked = true;
            C<CheckBox>(p, "CheckOLCEn").Checked = true;
            // Only the second point is edited. The first and third pairs in the written curve,
            // 80,8 and 82,12, are what the page already held.
            C<TextBox>(p, "textBoxOlcTime2").Text = "11";
            C<TextBox>(p, "textBoxOlcCur2").Text = "85";
            Assert.Equal("", frm.CheckWrite());
            Assert.Equal("", frm.WriteDriver(null));
            // The curve (current, time pairs) at 60; the enable in bit 7 of the mode byte at 52.
            Assert.Equal(new byte[] { 80, 8, 85, 11, 82, 12 }, Enumerable.Range(0x60, 6).Select(bench.Eeprom).ToArray());
            // Only bit 7 is checked, because byte 52 also holds the dimming mode, which is 0x41 in
            // the old 0-10V test.
            Assert.Equal(0x80, bench.Eeprom(52) & 0x80);

            Fresh();
            Assert.Equal("", frm.ReadDriver(null));
            p = Page<UControlOLC>();
            Assert.True(C<CheckBox>(p, "CheckOLCEn").Checked);
            Assert.Equal("11", C<TextBox>(p, "textBoxOlcTime2").Text);
            Assert.Equal("85", C<TextBox>(p, "textBoxOlcCur2").Text);
        }

        [Fact]
        public void OtpPages()
        {
            Open(ProtocolType.PRG_Programmer, "SYN-556", "700mA");
            UControlExtOTP e = Page<UControlExtOTP>();
            C<CheckBox>(e, "checkBoxExpExtModify").Checked = true;
            C<TrackBar>(e, "trackBarExpExtRev").Value = 1085;
            C<TrackBar>(e, "trackBarExExpExtTrig").Value = 704;
            C<TrackBar>(e, "trackBarExpExtDerated").Value = 40;
            // The labels follow the slider values at once, before any write.
            Assert.Equal("(≈58℃)|(≈69℃)", C<Label>(e, "labelExpExtRev").Text + "|" + C<Label>(e, "labelExpExtTrig").Text);
            UControlIntOTP i = Page<UControlIntOTP>();
            C<CheckBox>(i, "checkBoxIntOTP").Checked = true;
            C<TrackBar>(i, "trackBarRec").Value = 7437;
            C<TrackBar>(i, "trackBarTrig").Value = 5868;
            C<TrackBar>(i, "trackBarDerated").Value = 12;
            Assert.Equal("(≈90℃)|(≈105℃)", C<Label>(i, "labelIntRec").Text + "|" + C<Label>(i, "labelIntTrig").Text);
            // The derating change redraws with the recovery and trigger points just set.
            var chart = C<System.Windows.Forms.DataVisualization.Charting.Chart>(i, "chartOTP");
            // Points 0 and 2 of series 1 carry the same 90 and 105 shown on the labels.
            Assert.Equal(new double[] { 90, 105 }, new[] { chart.Series[1].Points[0].XValue, chart.Series[1].Points[2].XValue });
            // A trigger the slider cannot hold turns the box red instead of throwing.
            C<TextBox>(i, "textBoxIntTrig").Text = "9";
            Assert.Equal(System.Drawing.Color.Red, C<TextBox>(i, "textBoxIntTrig").ForeColor);
            // The valid trigger is put back before the write, so CheckWrite passes.
            C<TextBox>(i, "textBoxIntTrig").Text = "5868";
            Assert.Equal("", frm.CheckWrite());
            Assert.Equal("", frm.WriteDriver(null));
            // External stop, start, derating at 30-32; internal trigger, recovery, derating at 2C-2E.
            Assert.Equal(new byte[] { 40, 12 }, new[] { bench.Eeprom(0x32), bench.Eeprom(0x2E) });

            Fresh();
            Assert.Equal("", frm.ReadDriver(null));
            e = Page<UControlExtOTP>();
            // Sliders and text boxes are compared as strings, so one expected array covers both.
            Assert.Equal(new[] { "1085", "704", "40" }, new[] { "trackBarExpExtRev", "trackBarExExpExtTrig", "trackBarExpExtDerated" }.Select(n => C<TrackBar>(e, n).Value.ToString()));
            Assert.Equal(new[] { "1085", "704", "40" }, new[] { "textBoxExpExtRev", "textBoxExpExtTrig", "textBoxExpExtDerated" }.Select(n => C<TextBox>(e, n).Text));
            Assert.Equal("(≈58℃)|(≈69℃)", C<Label>(e, "labelExpExtRev").Text + "|" + C<Label>(e, "labelExpExtTrig").Text);
            i = Page<UControlIntOTP>();
            Assert.Equal(new[] { "7437", "5868", "12" }, new[] { "trackBarRec", "trackBarTrig", "trackBarDerated" }.Select(n => C<TrackBar>(i, n).Value.ToString()));
            Assert.Equal(new[] { "7437", "5868", "12" }, new[] { "textBoxIntRec", "textBoxIntTrig", "textBoxderated" }.Select(n => C<TextBox>(i, n).Text));
            Assert.Equal("(≈90℃)|(≈105℃)", C<Label>(i, "labelIntRec").Text + "|" + C<Label>(i, "labelIntTrig").Text);

            // The series' external defaults pass the code's own limits.
            C<CheckBox>(e, "checkBoxExpExtModify").Checked = true;
            Press(e, "buttonExpExtOTP_Click");
            Assert.Equal("", frm.CheckWrite());

            // Derated text too long to read, left by Default on an unmoved slider, falls back to it.
            C<CheckBox>(i, "checkBoxIntOTP").Checked = true;
            Press(i, "buttonINTOTPDeafult_Click");
            C<TextBox>(i, "textBoxderated").Text = "99999";
            // The second Default press is the one that has to recover from the 99999 text.
            Press(i, "buttonINTOTPDeafult_Click");
            Assert.Equal("", frm.CheckWrite());
        }

        [Fact]
        public void HotPlugPage()
        {
            Driver("05 11 2C 01 F4");
            Open(ProtocolType.PRG_Programmer, "SYN-300-2CH", "500mA");
            UCHotVotSet p = Page<UCHotVotSet>();
            C<CheckBox>(p, "checkBxModifyVolPTCH1").Checked = true;
            C<CheckBox>(p, "checkBoxEnHotVolCH1").Checked = true;
            C<ComboBox>(p, "comboBxNoLdVolCH1").Text = "50.2";
            C<ComboBox>(p, "comboBxVolCapCH1").Text = "61.5";
            Assert.Equal("", frm.CheckWrite());
            Assert.Equal("", frm.WriteDriver(null));
            // Byte 40 also took the UV choice in RelayAndUvPages; with hot-plug enabled it holds 4
            // here.
            Assert.Equal(4, bench.Eeprom(40));
            // Voltages are stored in tenths, high byte first: 50.2 gives 502 = 0x01F6 at
            // 0x1C0-0x1C1, and 61.5 gives 615 = 0x0267 at 0x1C2-0x1C3.
            Assert.Equal(502, bench.Eeprom(0x1C0) * 256 + bench.Eeprom(0x1C1));
            Assert.Equal(615, bench.Eeprom(0x1C2) * 256 + bench.Eeprom(0x1C3));

            Fresh();
            Assert.Equal("", frm.ReadDriver(null));
            p = Page<UCHotVotSet>();
            Assert.True(C<CheckBox>(p, "checkBoxEnHotVolCH1").Checked);
            Assert.Equal("50.2", C<ComboBox>(p, "comboBxNoLdVolCH1").Text);
            Assert.Equal("61.5", C<ComboBox>(p, "comboBxVolCapCH1").Text);
        }

        [Fact]
        public void NcuCurrentPage()
        {
            Driver("06 18 96 05 78");
            Open(ProtocolType.PRG_Programmer, "SYN-150-NCU", "1400mA");
            UControlNCUMulCur p = Page<UControlNCUMulCur>();
            C<CheckBox>(p, "checkBoxPowerEn").Checked = true;
            // The limit message in PageLimitRefusesWrite puts 100 % at 2.10 A, so 1.260 A is 60 %
            // and 1.050 A is 50 %.
            C<ComboBox>(p, "combCh1MaxCur").Text = "1.260";
            C<ComboBox>(p, "combCh1AUXMaxCur").Text = "1.050";
            Assert.Equal("", frm.CheckWrite());
            Assert.Equal("", frm.WriteDriver(null));
            // Power transfer on (1A), CH1 60 % at 20 and the auxiliary current 50 % at 40E.
            Assert.Equal(new byte[] { 1, 60, 50 }, new[] { bench.Eeprom(0x1A), bench.Eeprom(0x20), bench.Eeprom(0x40E) });

            Fresh();
            Assert.Equal("", frm.ReadDriver(null));
            p = Page<UControlNCUMulCur>();
            Assert.True(C<CheckBox>(p, "checkBoxPowerEn").Checked);
            Assert.Equal("1.260", C<ComboBox>(p, "combCh1MaxCur").Text);
            Assert.Equal("1.050", C<ComboBox>(p, "combCh1AUXMaxCur").Text);
        }

        /// <summary>
        /// A new series shows its default mode (old 0-10V, as SYN-556 has 2047); PWM with Neg logic,
        /// the XY curve and digital dimming each read back as themselves over what the page shows,
        /// with the fade time set.
        /// </summary>
        [Fact]
        public void DimmingModePage_EachModeReadsBackAsItself()
        {
            Open(ProtocolType.PRG_Programmer, "SYN-556", "700mA");
            UControlDimSet p = Page<UControlDimSet>();
            Assert.True(C<RadioButton>(p, "radioButOldTenDim").Checked);
            // The modes are written in turn on the same window, each over the last, and after each
            // write the page is disturbed and then read back.
            foreach (string sMode in new[] { "radioBtnPWMDim", "radioButtnXYDim", "radioButtonDigitalDim" })
            {
                C<RadioButton>(p, sMode).Checked = true;
                // SelectedIndex 1 is the value expected back after the read, once it has been set
                // to 0 on screen.
                C<ComboBox>(p, "comboBoxPWM").SelectedIndex = 1;
                C<NumericUpDown>(p, "numericUpDnDimVotX1").Value = 2;
                C<NumericUpDown>(p, "numericUpDnDimVotX2").Value = 8;
                C<CheckBox>(p, "checkModifyFdTim").Checked = true;
                C<CheckBox>(p, "checkEnFadeTim").Checked = true;
                C<NumericUpDown>(p, "numFadeTime").Value = 10;
                C<RadioButton>(p, "radioButOther").Checked = true;
                C<NumericUpDown>(p, "numericUpDnDimLelY1").Value = 20;
                Assert.Equal("", frm.CheckWrite());
                Assert.Equal("", frm.WriteDriver(null));
                // The fade time 10 at 0x3F is written in every mode.
                Assert.Equal(10, bench.Eeprom(0x3F));

                // Changed on screen, then read back.
                C<RadioButton>(p, "radioButtonTim").Checked = true;
                C<ComboBox>(p, "comboBoxPWM").SelectedIndex = 0;
                C<CheckBox>(p, "checkEnFadeTim").Checked = false;
                C<NumericUpDown>(p, "numFadeTime").Value = 0;
                C<ComboBox>(p, "comboBoxDimLogic").SelectedIndex = 1;
                // ReadDriver on the same window has to overwrite every control that was just
                // disturbed.
                Assert.Equal("", frm.ReadDriver(null));
                Assert.True(C<RadioButton>(p, sMode).Checked, sMode);
                // Both values are compared as decimals: combo index 1 and fade time 10.
                Assert.Equal(new decimal[] { 1, 10 }, new[] { C<ComboBox>(p, "comboBoxPWM").SelectedIndex, C<NumericUpDown>(p, "numFadeTime").Value });
                if (sMode == "radioButtnXYDim")
                {
                    // The points in hundredths of a volt at 100, back on the page.
                    Assert.Equal(new byte[] { 0x00, 0xC8, 0x03, 0x20 }, Enumerable.Range(0x100, 4).Select(bench.Eeprom).ToArray());
                    // Loading the positive curve over the negative logic shown keeps its level.
                    Assert.Equal(new decimal[] { 2, 8, 20 }, new[] { "numericUpDnDimVotX1", "numericUpDnDimVotX2", "numericUpDnDimLelY1" }.Select(n => C<NumericUpDown>(p, n).Value));
                }
            }
        }

        [Fact]
        public void DaliDimModePage()
        {
            Driver("05 11 2C 01 F4");
            Open(ProtocolType.PRG_DALI_Programmer, "SYN-300-2CH", "500mA");
            UControlDALIDimMode p = Page<UControlDALIDimMode>();
            C<RadioButton>(p, "radioButtonTim").Checked = true;
            C<CheckBox>(p, "checkBoxOutFormatSet").Checked = true;
            C<RadioButton>(p, "radioButtonNDT6").Checked = true;
            Assert.Equal("", frm.CheckWrite());
            Assert.Equal("", frm.WriteDriver(null));
            // Bytes 7 and 8 of bank 0x33 carry the dim mode and the output format chosen above.
            Assert.Equal(new byte[] { 1, 0x11 }, Bank(0x33).Skip(7).Take(2).ToArray());

            Fresh();
            Assert.Equal("", frm.ReadDriver(null));
            p = Page<UControlDALIDimMode>();
            Assert.True(C<RadioButton>(p, "radioButtonTim").Checked);
            Assert.True(C<RadioButton>(p, "radioButtonNDT6").Checked);
        }

        [Fact]
        public void LuminaireInfoPage()
        {
            Open(ProtocolType.PRG_DALI_Programmer, "SYN-556", "700mA");
            UControlD4ILumenInfo p = Page<UControlD4ILumenInfo>();
            C<CheckBox>(p, "checkBoxLumGTIN").Checked = true;
            C<TextBox>(p, "textBoxLumGTIN").Text = "4012345678901";
            C<CheckBox>(p, "checkBoxDCode").Checked = true;
            C<ComboBox>(p, "comboDateWeek").SelectedItem = "23";
            C<ComboBox>(p, "comboYear").SelectedItem = "24";
            C<CheckBox>(p, "checkBoxCCT").Checked = true;
            C<TextBox>(p, "textBoxCCT").Text = "4000";
            C<CheckBox>(p, "checkBoxLumColor").Checked = true;
            C<TextBox>(p, "textBoxLumColor").Text = "Warm white";
            Assert.Equal("", frm.CheckWrite());
            Assert.Equal("", frm.WriteDriver(null));
            byte[] bank1 = Bank(1);
            // The GTIN takes six bytes starting at offset 3 of bank 1.
            Assert.Equal(new byte[] { 0x03, 0xA6, 0x32, 0x70, 0x5C, 0x35 }, bank1.Skip(3).Take(6).ToArray());
            // The date code is stored year first: 24, then week 23, at 0x13.
            Assert.Equal(new byte[] { 24, 23 }, bank1.Skip(0x13).Take(2).ToArray());
            // CCT 4000 is 0x0FA0, stored high byte first at 0x21.
            Assert.Equal(new byte[] { 0x0F, 0xA0 }, bank1.Skip(0x21).Take(2).ToArray());
            // The colour text is stored as ASCII from 0x24, ten bytes for its ten characters.
            Assert.Equal("Warm white", System.Text.Encoding.ASCII.GetString(bank1, 0x24, 10));

            Fresh();
            p = Page<UControlD4ILumenInfo>();
            // On the fresh window the boxes are ticked before ReadDriver, as in DiagnosticsPage,
            // and the page is fetched again after the read.
            foreach (string sBox in new[] { "checkBoxLumGTIN", "checkBoxDCode", "checkBoxCCT", "checkBoxLumColor" })
                C<CheckBox>(p, sBox).Checked = true;
            Assert.Equal("", frm.ReadDriver(null));
            p = Page<UControlD4ILumenInfo>();
            Assert.Equal("4012345678901", C<TextBox>(p, "textBoxLumGTIN").Text);
            Assert.Equal("23", C<ComboBox>(p, "comboDateWeek").Text);
            Assert.Equal("24", C<ComboBox>(p, "comboYear").Text);
            Assert.Equal("4000", C<TextBox>(p, "textBoxCCT").Text);
            Assert.Equal("Warm white", C<TextBox>(p, "textBoxLumColor").Text);
        }

        [Fact]
        public void DiagnosticsPage()
        {
            // Counters in the maker's banks 70/71 (46/47 hex) at the locations the item takes for
            // its default addresses: low byte + 4, or low byte - 128 + 4 in bank 71.
            Driver("04 0A 2C 02 BC",
                "bank 46 10 00 01 51 80 00 00 2A 03 05 06 07 08 FF 09",
                "bank 47 12 00 00 0B 00 00 0C 00 00 0E 10 00 00 1C 20 01 02 04");
            Open(ProtocolType.PRG_DALI_Programmer, "SYN-556", "700mA");
            UControlDiag p = Page<UControlDiag>();
            // These two boxes are ticked before the read, and the page is fetched again
            // afterwards.
            C<CheckBox>(p, "checkBoxRliftTim").Checked = true;
            C<CheckBox>(p, "checkBoxRflagCot").Checked = true;
            Assert.Equal("", frm.ReadDriver(null));
            p = Page<UControlDiag>();
            // The first row holds the operating, light-on and reset times in hours and minutes,
            // then the three start counters.
            Assert.Equal(new[] { "24", "0", "2", "0", "1", "0", "42", "12", "11" }, new[] { "textBoxOperatTimH", "textBoxOperatTimM", "textBoxLtOnTimH", "textBoxLtOnTimM",
                "textBoxOnTimResetH", "textBoxOnTimResetM", "textBoxDrvCount", "textBoxLtStCount", "textBoxStCoutReset" }.Select(n => C<TextBox>(p, n).Text));
            Assert.Equal(new[] { "5", "6", "7", "8", "9", "4", "2", "1", "3" }, new[] { "textBoxUnderVotCount", "textBoxOverVotCount", "textBoxOutPowlimCount",
                "textBoxDeratCount", "textBoxLtDeratCt", "textBoxCirCount", "textBoxShortCrCt", "textBoxOverallFailCt", "textBoxDrOverFailCt" }.Select(n => C<TextBox>(p, n).Text));
        }

        [Fact]
        public void RelayEolOlcOverDaliBanks()
        {
            Open(ProtocolType.PRG_DALI_Programmer, "SYN-556", "700mA");
            UControlRelaySet r = Page<UControlRelaySet>();
            C<CheckBox>(r, "checkBoxMdyRelaySet").Checked = true;
            C<NumericUpDown>(r, "numericUpDnRelaySetValue").Value = 300;
            UControlEOL eol = Page<UControlEOL>();
            C<CheckBox>(eol, "checkBoxEolEn").Checked = true;
            C<RadioButton>(eol, "radioButtonOn").Checked = true;
            C<TextBox>(eol, "textBoxEOL").Text = "80";
            UControlOLC o = Page<UControlOLC>();
            C<CheckBox>(o, "checkBoxOLCModify").Checked = true;
            C<CheckBox>(o, "CheckOLCEn").Checked = true;
            C<TextBox>(o, "textBoxOlcTime2").Text = "11";
            C<TextBox>(o, "textBoxOlcCur2").Text = "85";
            Assert.Equal("", frm.CheckWrite());
            Assert.Equal("", frm.WriteDriver(null));
            // The relay time through the maker's byte access at its EEPROM address, EOL in bank 33,
            // the OLC curve (current, time pairs) at EEPROM A0.
            Assert.Equal(new byte[] { 0x01, 0x2C }, new[] { bench.Eeprom(58), bench.Eeprom(59) });
            // The On choice adds 0x80 to the level: 0x80 + 80 = 0xD0.
            Assert.Equal(0x80 + 80, Bank(0x33)[0x0A]);
            // This is the same curve as in OlcPage, but over DALI it sits at 0xA0 instead of 0x60.
            Assert.Equal(new byte[] { 80, 8, 85, 11, 82, 12 }, Enumerable.Range(0xA0, 6).Select(bench.Eeprom).ToArray());

            Fresh();
            Assert.Equal("", frm.ReadDriver(null));
            Assert.Equal(300, C<NumericUpDown>(Page<UControlRelaySet>(), "numericUpDnRelaySetValue").Value);
            eol = Page<UControlEOL>();
            Assert.True(C<RadioButton>(eol, "radioButtonOn").Checked);
            Assert.Equal("80", C<TextBox>(eol, "textBoxEOL").Text);
            o = Page<UControlOLC>();
            Assert.Equal("11|85", C<TextBox>(o, "textBoxOlcTime2").Text + "|" + C<TextBox>(o, "textBoxOlcCur2").Text);
        }

        [Fact]
        public void DaliBusPageOnTheTag()
        {
            Open(ProtocolType.NFC_Programmer, "SYN-556", "700mA");
            UCDALI2Bus p = Page<UCDALI2Bus>();
            C<CheckBox>(p, "checkBoxDALI2Bus").Checked = true;
            C<RadioButton>(p, "radioButEnBus").Checked = true;
            Assert.Equal("", frm.CheckWrite());
            Assert.Equal("", frm.WriteDriver(null));
            // Byte 112 and its change record (address, length 1) in the list at 1024.
            byte[] mem = bench.Tag();
            Assert.Equal(1, mem[112]);
            // mem[1024] is the record count, and each record is four bytes from 1028. One record
            // must start with 0, 112, 1.
            Assert.Contains(Enumerable.Range(0, mem[1024]), i => mem[1028 + i * 4] == 0 && mem[1029 + i * 4] == 112 && mem[1030 + i * 4] == 1);

            Fresh();
            Assert.Equal("", frm.ReadDriver(null));
            Assert.True(C<RadioButton>(Page<UCDALI2Bus>(), "radioButEnBus").Checked);
        }

        [Fact]
        public void DimmingModePage_OldTenVoltWithNineTenAndMinimum()
        {
            Open(ProtocolType.PRG_Programmer, "SYN-556", "700mA");
            UControlDimSet p = Page<UControlDimSet>();
            C<RadioButton>(p, "radioButOldTenDim").Checked = true;
            C<RadioButton>(p, "radTen").Checked = true;
            C<ComboBox>(p, "comboBxMinDim").SelectedItem = "5";
            Assert.Equal("", frm.CheckWrite());
            Assert.Equal("", frm.WriteDriver(null));
            // Mode byte 52 (old 0-10V), 9V/10V choice at 3E, minimum level at 6F.
            Assert.Equal(new byte[] { 0x41, 0x01, 5 }, new[] { bench.Eeprom(52), bench.Eeprom(0x3E), bench.Eeprom(0x6F) });

            Fresh();
            Assert.Equal("", frm.ReadDriver(null));
            p = Page<UControlDimSet>();
            Assert.True(C<RadioButton>(p, "radioButOldTenDim").Checked);
            Assert.True(C<RadioButton>(p, "radTen").Checked);
            Assert.Equal("5", C<ComboBox>(p, "comboBxMinDim").Text);
        }

        /// <summary>
        /// A mistake each page's own check catches: Write shows the check's message and nothing
        /// reaches the driver. (The other pages correct or refuse a wrong entry as it is typed.)
        /// </summary>
        [Theory]
        [InlineData("NCU current", "The 'Set Current' of channel 1 setting is too low. Please choose a setting in the range of 0.21A(10%)~2.10A(100%)")]
        [InlineData("XY curve", "The difference in dimming voltage between X-Y and Y points is too small。")]
        [InlineData("OLC", "The OLC time input must increase from left to right.")]
        [InlineData("Luminaire info", "Nominal Minimum AC Mains Voltage range is 90V~480V")]
        public void PageLimitRefusesWrite(string sPage, string sMessage)
        {
            // Each case sets one value just past its page's limit, and CheckWrite has to return
            // exactly that page's message.
            switch (sPage)
            {
                case "NCU current":
                    Open(ProtocolType.PRG_Programmer, "SYN-150-NCU", "1400mA");
                    // 0.100 A is under the 0.21 A (10 %) floor named in the message.
                    C<ComboBox>(Page<UControlNCUMulCur>(), "combCh1MaxCur").Text = "0.100";
                    break;
                case "XY curve":
                    Open(ProtocolType.PRG_Programmer, "SYN-556", "700mA");
                    UControlDimSet d = Page<UControlDimSet>();
                    C<RadioButton>(d, "radioButtnXYDim").Checked = true;
                    // X1 = 4 and X2 = 5 are only one volt apart.
                    C<NumericUpDown>(d, "numericUpDnDimVotX1").Value = 4;
                    C<NumericUpDown>(d, "numericUpDnDimVotX2").Value = 5;
                    break;
                case "OLC":
                    Open(ProtocolType.PRG_Programmer, "SYN-556", "700mA");
                    UControlOLC o = Page<UControlOLC>();
                    C<CheckBox>(o, "checkBoxOLCModify").Checked = true;
                    C<CheckBox>(o, "CheckOLCEn").Checked = true;
                    // A time of 20 is above the 12 of the next point in the default curve, so the
                    // times no longer increase.
                    C<TextBox>(o, "textBoxOlcTime2").Text = "20";
                    break;
                default:
                    Open(ProtocolType.PRG_DALI_Programmer, "SYN-556", "700mA");
                    UControlD4ILumenInfo l = Page<UControlD4ILumenInfo>();
                    C<CheckBox>(l, "checkBoxMinACVot").Checked = true;
                    // 50 V is below the 90 V floor named in the message.
                    C<TextBox>(l, "textBoxMinACVot").Text = "50";
                    break;
            }
            Assert.Equal(sMessage, frm.CheckWrite());

            // This snapshot of the FTDI state file (null if there is none) shows whether the click
            // changed anything.
            string sBefore = File.Exists(bench.FtdiState) ? File.ReadAllText(bench.FtdiState) : null;
            // Clicking the real Write button collects the messages shown, and exactly one, the
            // check's own message, is expected.
            List<string> lstShown = Shown(() => C<Button>(frm, "butWrite").PerformClick());
            Assert.Equal(new[] { sMessage }, lstShown);
            Assert.Equal(sBefore, File.Exists(bench.FtdiState) ? File.ReadAllText(bench.FtdiState) : null);
        }
    }
}
