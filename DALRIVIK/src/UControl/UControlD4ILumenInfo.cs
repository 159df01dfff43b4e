/*
 * Edits luminaire information values (GTIN, identification number, date code, powers, mains
 * voltages, CRI, CCT, light distribution type, light output, color, identification text) that live
 * in static fields of ClassDALILumInfoItems, and writes most edits straight back into those
 * fields. PaseLumenInfoToUI loads the stored values into the controls; from then on the check box,
 * text box, combo box and spinner handlers keep the store in step, and LimitD4i does a final range
 * check that returns the first error message or an empty string. Each numeric text box is paired
 * with a narrow NumericUpDown used as up/down arrows. Text changes flow into the spinner through
 * LimitLumInfo or LimitMaxMinNumer, and spinner changes flow back into the text through
 * LimitInfoNumer or LitMinMax. A boolean flag raised around each write keeps the two directions
 * from feeding each other. The Select All/None button toggles every field check box through
 * SetD4iCheck and records its state in USelectFlag and d4ifg.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALRIVIK.UControl
{
    #region UControl Circuit
    public partial class UControlD4ILumenInfo : UserControl
    {
        /// <summary>
        /// Guard flags passed by ref to LimitLumInfo and LimitMaxMinNumer from the check box
        /// handlers below; the text box and spinner handlers pass the flags of the same names on
        /// CommonClassGrp.CommonClass instead.
        /// </summary>
        public static Boolean PDimEnter = false;
        public static Boolean MinAcVotEnter = false;
        public static Boolean MaxAcVotEnter = false;
        public static Boolean RefTmpEnter = false;
        public static Boolean CRIEnter = false;
        public static Boolean CCTEnter = false;
        public static Boolean LtOutEnter = false;
        public static Boolean LumLifeEnter = false;
        public static Boolean LtStartEnter = false;

        /// <summary>
        /// Upper limit for the GTIN, equal to 2^48 − 2, checked by LimitUISet while typing and
        /// again by LimitD4i.
        /// </summary>
        public static System.Numerics.BigInteger ConstGTIN = 281474976710654;
        /// <summary>
        /// Upper limit for the identification number, equal to 2^64 − 2; this is above
        /// Int64.MaxValue, so both this limit and the parsed text use BigInteger.
        /// </summary>
        public static System.Numerics.BigInteger ConstIdnum = 18446744073709551614;

        /// <summary>
        /// Records which caption the select button shows: 0 means "Select None", and any other
        /// value means "Select All". The starting value 3 therefore reads as "Select All" in
        /// ApplyResource until PaseLumenInfoToUI or a click sets 0 or 1.
        /// </summary>
        private Byte d4ifg = 3;

        /// <summary>
        /// The controls and their event handlers are wired in InitializeComponent before
        /// InitD4iLumen fills the combo boxes, so the first selections already reach the combo
        /// handlers.
        /// </summary>
        public UControlD4ILumenInfo()
        {
            InitializeComponent();
            checkBoxRWLumInfo.Text = CommonLanguage.TransCtr.Translate("Select All(Read/Write)");
            InitD4iLumen();
        }

        /// <summary>
        /// Order matters here: PaseLumenInfoToUI sets d4ifg from USelectFlag, and ApplyResource
        /// then reads d4ifg to choose the translated button caption.
        /// </summary>
        public void setItemConditions(CommonClassGrp.ItemSeriesInfo tmpInfo)
        {
            PaseLumenInfoToUI();
            ApplyResource();
        }

        /// <summary>
        /// Enables or disables the whole field group to match the button's checked state.
        /// </summary>
        private void checkBoxRWLumInfo_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxLumInfo.Enabled = checkBoxRWLumInfo.Checked;
        }

        /// <summary>
        /// Fills the three drop-down lists. Week gets a blank entry plus 1..53 (54 items), year
        /// gets a blank entry plus 0..99 (101 items), and light type gets 0..255 with no blank.
        /// Because the SelectedIndexChanged handlers are already attached, selecting index 0 here
        /// writes "" to STxtLumDtCodeWk and STxtLumDtCodeYr and "0" to STxtLumLightType.
        /// </summary>
        private void InitD4iLumen()
        {
            comboDateWeek.Items.Clear();
            comboDateWeek.Items.Add("");
            for (int i = 1; i < 54; i++)
            {
                comboDateWeek.Items.Add(i.ToString());
            }
            comboDateWeek.SelectedIndex = 0;

            comboYear.Items.Clear();
            comboYear.Items.Add("");
            for (int i = 0; i < 100; i++)
            {
                comboYear.Items.Add(i.ToString());
            }
            comboYear.SelectedIndex = 0;

            comboBoxLtType.Items.Clear();
            for (int i = 0; i < 256; i++)
            {
                comboBoxLtType.Items.Add(i.ToString());
            }
            comboBoxLtType.SelectedIndex = 0;
        }

        /// <summary>
        /// Checks only the enabled, non-empty fields, in a fixed order, and stops at the first one
        /// out of range. It paints that text box red and returns the translated message; if nothing
        /// fails it returns an empty string. The red color lasts until LimitUISet or
        /// LimitMaxMinNumer resets it on the next edit of that box.
        /// </summary>
        public string LimitD4i()
        {
            // Int64 is wide enough here because MaxLength is 15 and typed input is limited to
            // digits, and 15 digits stay below Int64.MaxValue.
            if (checkBoxLumGTIN.Checked && textBoxLumGTIN.Text != "")
            {
                Int64 tmp;
                tmp = Convert.ToInt64(textBoxLumGTIN.Text);
                if (tmp > ConstGTIN)
                {
                    textBoxLumGTIN.ForeColor = Color.Red;
                    return CommonLanguage.TransCtr.Translate("The setting of Luminaire GTIN is error!");
                }
            }
            // The number is not checked while the "Variable" box is ticked, matching
            // checkBoxIdnNum_CheckedChanged, which disables the text box in that case.
            if (checkBoxIdnNum.Checked && !checkBoxIdVab.Checked && textBoxIdnNum.Text != "")
            {
                System.Numerics.BigInteger tmp;
                tmp = System.Numerics.BigInteger.Parse(textBoxIdnNum.Text);
                if (tmp > ConstIdnum)
                {
                    textBoxIdnNum.ForeColor = Color.Red;
                    return CommonLanguage.TransCtr.Translate("The setting of Luminaire Identification Number is error!");
                }
            }
            // Both mains voltages accept 90 to 480 inclusive. For example, "85" or "481" fails,
            // while "90" and "480" pass.
            if (checkBoxMinACVot.Checked && textBoxMinACVot.Text != "")
            {
                int tmp = Convert.ToInt32(textBoxMinACVot.Text);
                if (tmp < 90 || tmp > 480)
                {
                    textBoxMinACVot.ForeColor = Color.Red;
                    return CommonLanguage.TransCtr.Translate("Nominal Minimum AC Mains Voltage range is 90V~480V");
                }
            }
            if (checkBoxMaxAcVot.Checked && textBoxMaxAcVot.Text != "")
            {
                int tmp = Convert.ToInt32(textBoxMaxAcVot.Text);
                if (tmp < 90 || tmp > 480)
                {
                    textBoxMaxAcVot.ForeColor = Color.Red;
                    return CommonLanguage.TransCtr.Translate("Nominal Maximum AC Mains Voltage range is 90V~480V");
                }
            }
            // No lower bound is checked for CRI or CCT, because typed text can only hold digits
            // and so cannot be negative.
            if (checkBoxCRI.Checked && textBoxCRI.Text != "")
            {
                int tmp = Convert.ToInt32(textBoxCRI.Text);
                if (tmp > 100)
                {
                    textBoxCRI.ForeColor = Color.Red;
                    return CommonLanguage.TransCtr.Translate("CRI of Luminaire range is 0~100");
                }
            }
            if (checkBoxCCT.Checked && textBoxCCT.Text != "")
            {
                int tmp = Convert.ToInt32(textBoxCCT.Text);
                if (tmp > 17000)
                {
                    textBoxCCT.ForeColor = Color.Red;
                    return CommonLanguage.TransCtr.Translate("Luminaire CCT (K) range is 0K~17000K");
                }
            }

            return "";
        }

        /// <summary>
        /// Copies the stored selection state, check flags and texts into the controls, check boxes
        /// first and then texts. Each assignment that changes a value raises its handler. The check
        /// box handlers write the same flag back and enable the paired controls, and the
        /// TextChanged handlers run the limit helpers, so a stored value above a field's limit can
        /// come back already clamped.
        /// </summary>
        public void PaseLumenInfoToUI()
        {
            // USelectFlag 0 means everything was selected last time, so the button offers "Select
            // None" next.
            if (DALRIVIK.TestItems.ClassDALILumInfoItems.USelectFlag == 0)
            {
                d4ifg = 0;
                checkBoxRWLumInfo.Text = CommonLanguage.TransCtr.Translate("Select None(Read/Write)");
            }
            else
            {
                d4ifg = 1;
                checkBoxRWLumInfo.Text = CommonLanguage.TransCtr.Translate("Select All(Read/Write)");
            }

            this.checkBoxLumGTIN.Checked = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumGTIN;
            this.checkBoxIdnNum.Checked = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumIdfNum;
            this.checkBoxDCode.Checked = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumDtCode;
            this.checkBoxInPow.Checked = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyNomIptPower;
            this.checkBoxPDimLevel.Checked = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyPowerMinDimLevel;
            this.checkBoxMinACVot.Checked = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyNomMinACVot;
            this.checkBoxMaxAcVot.Checked = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyNomMaxACVot;
            this.checkBoxCRI.Checked = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumCRI;
            this.checkBoxCCT.Checked = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumCCT;
            this.checkBoxLtType.Checked = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumLightType;
            this.checkBoxLtOut.Checked = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyNomLgtOutput;
            this.checkBoxLumColor.Checked = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumColor;
            this.checkBoxLumIdent.Checked = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumIdfChar;

            // Setting Text here raises textBoxLumGTIN_TextChanged. With bReadLEDflag set, an
            // over-limit value is rewritten to ConstGTIN and that clamped text is stored back.
            this.textBoxLumGTIN.Text = DALRIVIK.TestItems.ClassDALILumInfoItems.STxtLumGTIN;
            this.textBoxLumGTIN.Enabled = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumGTIN;
            this.textBoxIdnNum.Text = DALRIVIK.TestItems.ClassDALILumInfoItems.STxtLumIdfNum;
            this.textBoxIdnNum.Enabled = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumIdfNum;
            this.comboDateWeek.Enabled = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumDtCode;
            // On these DropDownList combos, setting Text selects the item whose text matches, and
            // the SelectedIndexChanged handler then stores that item's text again.
            this.comboDateWeek.Text = DALRIVIK.TestItems.ClassDALILumInfoItems.STxtLumDtCodeWk;
            this.comboYear.Enabled = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumDtCode;
            this.comboYear.Text = DALRIVIK.TestItems.ClassDALILumInfoItems.STxtLumDtCodeYr;
            // MaxLength does not limit text set from code, so a stored "70000" reaches
            // LimitLumInfo, which clamps it to "65534" and stores that.
            this.textBoxNompower.Text = DALRIVIK.TestItems.ClassDALILumInfoItems.STxtNomIptPower;
            this.textBoxNompower.Enabled = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyNomIptPower;
            this.textBoxPDimLevel.Text = DALRIVIK.TestItems.ClassDALILumInfoItems.STxtPowerMinDimLevel;
            this.textBoxPDimLevel.Enabled = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyPowerMinDimLevel;
            this.textBoxMinACVot.Text = DALRIVIK.TestItems.ClassDALILumInfoItems.STxtNomMinACVot;
            this.textBoxMinACVot.Enabled = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyNomMinACVot;
            this.textBoxMaxAcVot.Text = DALRIVIK.TestItems.ClassDALILumInfoItems.STxtNomMaxACVot;
            this.textBoxMaxAcVot.Enabled = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyNomMaxACVot;
            this.textBoxCRI.Text = DALRIVIK.TestItems.ClassDALILumInfoItems.STxtLumCRI;
            this.textBoxCRI.Enabled = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumCRI;
            this.textBoxCCT.Text = DALRIVIK.TestItems.ClassDALILumInfoItems.STxtLumCCT;
            this.textBoxCCT.Enabled = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumCCT;
            this.comboBoxLtType.Text = DALRIVIK.TestItems.ClassDALILumInfoItems.STxtLumLightType;
            this.comboBoxLtType.Enabled = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumLightType;
            this.textBoxLtOut.Text = DALRIVIK.TestItems.ClassDALILumInfoItems.STxtNomLgtOutput;
            this.textBoxLtOut.Enabled = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyNomLgtOutput;
            this.textBoxLumColor.Text = DALRIVIK.TestItems.ClassDALILumInfoItems.STxtLumColor;
            this.textBoxLumColor.Enabled = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumColor;
            this.textBoxLumIdent.Text = DALRIVIK.TestItems.ClassDALILumInfoItems.STxtLumIdfChar;
            this.textBoxLumIdent.Enabled = DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumIdfChar;
        }

        /// <summary>
        /// Re-translates every caption. The button caption follows d4ifg instead of the current
        /// text, so that it survives a language change.
        /// </summary>
        public void ApplyResource()
        {
            if (d4ifg == 0)
            {
                checkBoxRWLumInfo.Text = CommonLanguage.TransCtr.Translate("Select None(Read/Write)");
            }
            else
            {
                checkBoxRWLumInfo.Text = CommonLanguage.TransCtr.Translate("Select All(Read/Write)");
            }
            this.checkBoxLumGTIN.Text = CommonLanguage.TransCtr.Translate("Luminaire GTIN");
            this.checkBoxIdnNum.Text = CommonLanguage.TransCtr.Translate("Luminaire Identification Number");
            this.checkBoxIdVab.Text = CommonLanguage.TransCtr.Translate("Variable");
            this.checkBoxDCode.Text = CommonLanguage.TransCtr.Translate("Luminaire Date Code");
            this.labelWeek.Text = CommonLanguage.TransCtr.Translate("Week");
            this.label33.Text = CommonLanguage.TransCtr.Translate("Year");
            this.checkBoxInPow.Text = CommonLanguage.TransCtr.Translate("Nominal Input Power");
            this.checkBoxPDimLevel.Text = CommonLanguage.TransCtr.Translate("Power at Minimum Dimming Level");
            this.checkBoxMinACVot.Text = CommonLanguage.TransCtr.Translate("Nominal Minimum AC Mains Voltage");
            this.checkBoxMaxAcVot.Text = CommonLanguage.TransCtr.Translate("Nominal Maximum AC Mains Voltage");
            this.checkBoxCRI.Text = CommonLanguage.TransCtr.Translate("CRI of Luminaire");
            this.checkBoxCCT.Text = CommonLanguage.TransCtr.Translate("Luminaire CCT (K)");
            this.checkBoxLtType.Text = CommonLanguage.TransCtr.Translate("IES 901.1 Luminaire Light Distribution Type");
            this.checkBoxLtOut.Text = CommonLanguage.TransCtr.Translate("Nominal Light Output");
            this.checkBoxLumColor.Text = CommonLanguage.TransCtr.Translate("Luminaire Color (24 Characters Max)");
            this.checkBoxLumIdent.Text = CommonLanguage.TransCtr.Translate("Luminaire Identification (60 Characters Max)");
        }
        #endregion

        /// <summary>
        /// Clicking a CheckBox toggles Checked before Click is raised, so forcing it back to false
        /// makes the box act as a push button whose caption carries the state. For example, a
        /// caption of "Select All(Read/Write)" contains the translated "All", so every field is
        /// checked and the caption switches to "Select None(Read/Write)". The match is a
        /// case-sensitive substring test on the translated word.
        /// </summary>
        private void checkBoxRWLumInfo_Click(object sender, EventArgs e)
        {
            checkBoxRWLumInfo.Checked = false;
            if (checkBoxRWLumInfo.Text.Contains(CommonLanguage.TransCtr.Translate("All")))
            {
                d4ifg = 0;
                DALRIVIK.TestItems.ClassDALILumInfoItems.USelectFlag = 0;
                checkBoxRWLumInfo.Text = CommonLanguage.TransCtr.Translate("Select None(Read/Write)");
                SetD4iCheck(true);
            }
            else
            {
                d4ifg = 1;
                DALRIVIK.TestItems.ClassDALILumInfoItems.USelectFlag = 1;
                checkBoxRWLumInfo.Text = CommonLanguage.TransCtr.Translate("Select All(Read/Write)");
                SetD4iCheck(false);
            }
        }

        /// <summary>
        /// Sets the 13 field check boxes; "Variable" is left alone. Each box whose value actually
        /// changes raises its CheckedChanged handler, and that handler updates the matching BMdy
        /// flag and enables or disables the paired inputs.
        /// </summary>
        private void SetD4iCheck(Boolean check)
        {
            this.checkBoxLumGTIN.Checked = check;
            this.checkBoxIdnNum.Checked = check;
            this.checkBoxDCode.Checked = check;
            this.checkBoxInPow.Checked = check;
            this.checkBoxPDimLevel.Checked = check;
            this.checkBoxMinACVot.Checked = check;
            this.checkBoxMaxAcVot.Checked = check;
            this.checkBoxCRI.Checked = check;
            this.checkBoxCCT.Checked = check;
            this.checkBoxLtType.Checked = check;
            this.checkBoxLtOut.Checked = check;
            this.checkBoxLumColor.Checked = check;
            this.checkBoxLumIdent.Checked = check;
        }

        #region Check Box Function

        private void checkBoxLumGTIN_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxLumGTIN.Enabled = checkBoxLumGTIN.Checked;
            DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumGTIN = checkBoxLumGTIN.Checked;
        }

        /// <summary>
        /// When checked in Auto mode, the text box stays disabled while "Variable" is ticked. In
        /// any other mode, checking always enables it.
        /// </summary>
        private void checkBoxIdnNum_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxIdnNum.Checked)
            {
                if (DALRIVIK.TestItems.ClassCommParameters.AutoEum == DALRIVIK.TestItems.ClassCommParameters.AutoSetting.Auto)
                {
                    if (checkBoxIdVab.Checked)
                    {
                        this.textBoxIdnNum.Enabled = false;
                    }
                    else
                    {
                        this.textBoxIdnNum.Enabled = true;
                    }
                }
                else
                {
                    this.textBoxIdnNum.Enabled = true;
                }
            }
            else
            {
                this.textBoxIdnNum.Enabled = false;
            }
            // The stored flag follows the check box even when the text box stays disabled because
            // of "Variable".
            DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumIdfNum = checkBoxIdnNum.Checked;
        }

        /// <summary>
        /// Only changes whether the identification number text box is enabled; no stored value is
        /// written here. Unticking re-enables the box only if the identification number check box
        /// is checked.
        /// </summary>
        private void checkBoxIdVab_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxIdVab.Checked)
            {
                this.textBoxIdnNum.Enabled = false;
            }
            else
            {
                if (checkBoxIdnNum.Checked)
                {
                    this.textBoxIdnNum.Enabled = true;
                }
            }
        }

        private void checkBoxDCode_CheckedChanged(object sender, EventArgs e)
        {
            this.comboDateWeek.Enabled = checkBoxDCode.Checked;
            this.comboYear.Enabled = checkBoxDCode.Checked;
            DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumDtCode = checkBoxDCode.Checked;
        }

        /// <summary>
        /// Enables or disables the text box and its spinner together and records the flag.
        /// </summary>
        private void checkBoxInPow_CheckedChanged(object sender, EventArgs e)
        {
            SetLumInfoEn(ref this.textBoxNompower, ref this.numDnNIntPower, checkBoxInPow.Checked);
            DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyNomIptPower = checkBoxInPow.Checked;
            this.textBoxNompower.Enabled = checkBoxInPow.Checked;
            this.numDnNIntPower.Enabled = checkBoxInPow.Checked;
        }

        /// <summary>
        /// Sets Enabled on both controls to Enfg. The ref parameters are only read through, never
        /// reassigned.
        /// </summary>
        public static void SetLumInfoEn(ref TextBox Entertxt, ref NumericUpDown EnterNum, Boolean Enfg)
        {
            if (Enfg)
            {
                Entertxt.Enabled = true;
                EnterNum.Enabled = true;
            }
            else
            {
                Entertxt.Enabled = false;
                EnterNum.Enabled = false;
            }
        }

        /// <summary>
        /// Before enabling, pushes the current text into the spinner, capped at 65534. Clamped text
        /// is written back because Readfg is true here.
        /// </summary>
        private void checkBoxPDimLevel_CheckedChanged(object sender, EventArgs e)
        {
            LimitLumInfo(ref this.textBoxPDimLevel, ref this.numericUpDownDim,
               ref PDimEnter, 65534, true);
            DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyPowerMinDimLevel = checkBoxPDimLevel.Checked;
            this.textBoxPDimLevel.Enabled = checkBoxPDimLevel.Checked;
            this.numericUpDownDim.Enabled = checkBoxPDimLevel.Checked;
        }

        /// <summary>
        /// Text-to-spinner sync. Empty text is ignored. Otherwise the text is parsed (typed input
        /// holds digits only) and capped at LimValue; the text box is rewritten only when Readfg is
        /// true, and that rewrite raises TextChanged again. EnterFg is raised around the Value
        /// assignment so that the spinner's ValueChanged handler, if it checks the same flag,
        /// returns at once. For example, CRI text "150" with Readfg true becomes "100", and the
        /// spinner gets 100.
        /// </summary>
        public static void LimitLumInfo(ref TextBox TxtEnter, ref NumericUpDown EnterNum,
            ref Boolean EnterFg,int LimValue, Boolean Readfg)
        {
            if (TxtEnter.Text != "")
            {
                // The parsed value must fit the spinner's Maximum or the Value setter throws.
                // Every caller passes a limit no higher than its spinner's Maximum.
                int Tmp = Convert.ToInt32(TxtEnter.Text);
                if (Tmp > LimValue)
                {
                    if (Readfg)
                        TxtEnter.Text = LimValue.ToString();
                    Tmp = LimValue;
                }
                // EnterFg is a ref to a static field, so the raised value is visible to the
                // ValueChanged handler that runs synchronously inside the next assignment.
                EnterFg = true;
                EnterNum.Value = Tmp;
                EnterFg = false;
            }
        }

        private void checkBoxMinACVot_CheckedChanged(object sender, EventArgs e)
        {
            SetLumInfoEn(ref this.textBoxMinACVot, ref this.numUpDownMinAcVot,
                checkBoxMinACVot.Checked);
            DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyNomMinACVot = checkBoxMinACVot.Checked;
            this.textBoxMinACVot.Enabled = checkBoxMinACVot.Checked;
            this.numUpDownMinAcVot.Enabled = checkBoxMinACVot.Checked;
        }

        private void checkBoxMaxAcVot_CheckedChanged(object sender, EventArgs e)
        {
            // Syncs the current text into the spinner through the 90–480 voltage rule before
            // enabling the pair.
            LimitMaxMinNumer(ref this.textBoxMaxAcVot, ref this.numUpDownMaxACVot,
                ref MaxAcVotEnter, CommonClassGrp.GlobalClass.bReadLEDflag);
            DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyNomMaxACVot = checkBoxMaxAcVot.Checked;
            this.textBoxMaxAcVot.Enabled = checkBoxMaxAcVot.Checked;
            this.numUpDownMaxACVot.Enabled = checkBoxMaxAcVot.Checked;
        }

        /// <summary>
        /// Voltage version of LimitLumInfo. It first resets the color to black, which clears a red
        /// mark left by LimitD4i. Values above 480 are capped, and the text is rewritten when
        /// ReadFg is true. Values below 90 turn the text red but are still passed to the spinner
        /// unchanged, for example "50" gives spinner value 50 in red text. Empty text does nothing.
        /// </summary>
        public static void LimitMaxMinNumer(ref TextBox TxtEnter, ref NumericUpDown EnterNum,
            ref Boolean EnterFg, Boolean ReadFg)
        {
            TxtEnter.ForeColor = Color.Black;
            if (TxtEnter.Text != "")
            {
                int Tmp = Convert.ToInt32(TxtEnter.Text);
                if (Tmp > 480)
                {
                    if (ReadFg)
                        TxtEnter.Text = "480";
                    Tmp = 480;
                }
                else if (Tmp < 90)
                {
                    TxtEnter.ForeColor = Color.Red;
                }
                else
                {
                    TxtEnter.ForeColor = Color.Black;
                }
                EnterFg = true;
                EnterNum.Value = Tmp;
                EnterFg = false;
            }
        }

        private void checkBoxCRI_CheckedChanged(object sender, EventArgs e)
        {
            SetLumInfoEn(ref this.textBoxCRI, ref this.numerUpDownCRI,
                checkBoxCRI.Checked);
            DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumCRI = checkBoxCRI.Checked;
            this.textBoxCRI.Enabled = checkBoxCRI.Checked;
            this.numerUpDownCRI.Enabled = checkBoxCRI.Checked;
        }

        private void checkBoxCCT_CheckedChanged(object sender, EventArgs e)
        {
            // The text is rewritten to 17000 only when bReadLEDflag is set. Otherwise the text
            // keeps the larger number, and LimitD4i reports it later.
            LimitLumInfo(ref this.textBoxCCT, ref this.numUpDownCCT, ref CCTEnter,
               17000, CommonClassGrp.GlobalClass.bReadLEDflag);
            DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumCCT = checkBoxCCT.Checked;
            this.textBoxCCT.Enabled = checkBoxCCT.Checked;
            this.numUpDownCCT.Enabled = checkBoxCCT.Checked;
        }

        private void checkBoxLtType_CheckedChanged(object sender, EventArgs e)
        {
            this.comboBoxLtType.Enabled = checkBoxLtType.Checked;
            DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumLightType = checkBoxLtType.Checked;
        }

        /// <summary>
        /// Only enables the controls and records the flag; the text is not pushed into the spinner
        /// here.
        /// </summary>
        private void checkBoxLtOut_CheckedChanged(object sender, EventArgs e)
        {
            SetLumInfoEn(ref this.textBoxLtOut, ref this.numUpDownLtOut, checkBoxLtOut.Checked);
            DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyNomLgtOutput = checkBoxLtOut.Checked;
        }

        private void checkBoxLumColor_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxLumColor.Enabled = checkBoxLumColor.Checked;
            DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumColor = checkBoxLumColor.Checked;
        }

        private void checkBoxLumIdent_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxLumIdent.Enabled = checkBoxLumIdent.Checked;
            DALRIVIK.TestItems.ClassDALILumInfoItems.BMdyLumIdfChar = checkBoxLumIdent.Checked;
        }
        #endregion

        #region Text Box Function
        /// <summary>
        /// Shared KeyPress filter for the numeric text boxes: it lets through digits and backspace
        /// (char 8) and swallows every other key. This is what keeps Convert.ToInt32 and
        /// BigInteger.Parse fed with digits for typed input.
        /// </summary>
        private void textBoxLumGTIN_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Caps the GTIN text against ConstGTIN, then stores whatever text remains.
        /// </summary>
        private void textBoxLumGTIN_TextChanged(object sender, EventArgs e)
        {
            LimitUISet(ref this.textBoxLumGTIN, (ConstGTIN),
                CommonClassGrp.GlobalClass.bReadLEDflag);
            DALRIVIK.TestItems.ClassDALILumInfoItems.STxtLumGTIN = textBoxLumGTIN.Text;
        }

        /// <summary>
        /// Resets the color and, when ReadFg is true, replaces a value above LimtValue with
        /// LimtValue; the replacement raises TextChanged once more with an in-range value. For
        /// example, GTIN "300000000000000" exceeds 281474976710654 and is rewritten to it. With
        /// ReadFg false the text is left as typed. No spinner is involved.
        /// </summary>
        public static void LimitUISet(ref TextBox TxtEnter, System.Numerics.BigInteger LimtValue, Boolean ReadFg)
        {
            TxtEnter.ForeColor = Color.Black;
            if (TxtEnter.Text != "")
            {
                System.Numerics.BigInteger Tmp;
                Tmp = System.Numerics.BigInteger.Parse(TxtEnter.Text);
                if (Tmp > LimtValue)
                {
                    if (ReadFg)
                        TxtEnter.Text = LimtValue.ToString();
                }
            }
        }

        private void textBoxIdnNum_TextChanged(object sender, EventArgs e)
        {
            LimitUISet(ref this.textBoxIdnNum, (ConstIdnum), 
                CommonClassGrp.GlobalClass.bReadLEDflag);
            DALRIVIK.TestItems.ClassDALILumInfoItems.STxtLumIdfNum = textBoxIdnNum.Text;
        }

        /// <summary>
        /// Uses the CommonClass flag that numDnNIntPower_ValueChanged also checks, so the spinner
        /// update made here does not echo back into the text.
        /// </summary>
        private void textBoxNompower_TextChanged(object sender, EventArgs e)
        {
            LimitLumInfo(ref this.textBoxNompower, ref this.numDnNIntPower,
              ref CommonClassGrp.CommonClass.IsTextEnter, 65534, true);
            DALRIVIK.TestItems.ClassDALILumInfoItems.STxtNomIptPower = textBoxNompower.Text;
        }

        private void textBoxPDimLevel_TextChanged(object sender, EventArgs e)
        {
            LimitLumInfo(ref this.textBoxPDimLevel, ref this.numericUpDownDim,
              ref CommonClassGrp.CommonClass.PDimEnter, 65534, true);
            DALRIVIK.TestItems.ClassDALILumInfoItems.STxtPowerMinDimLevel = textBoxPDimLevel.Text;
        }

        /// <summary>
        /// The 90–480 rule only colors or caps the text; the stored string is whatever the box
        /// holds afterwards, including values below 90.
        /// </summary>
        private void textBoxMinACVot_TextChanged(object sender, EventArgs e)
        {
            LimitMaxMinNumer(ref this.textBoxMinACVot, ref this.numUpDownMinAcVot,
                ref CommonClassGrp.CommonClass.MinAcVotEnter,
                CommonClassGrp.GlobalClass.bReadLEDflag);
            DALRIVIK.TestItems.ClassDALILumInfoItems.STxtNomMinACVot = textBoxMinACVot.Text;
        }

        private void textBoxMaxAcVot_TextChanged(object sender, EventArgs e)
        {
            LimitMaxMinNumer(ref this.textBoxMaxAcVot, ref this.numUpDownMaxACVot,
                ref CommonClassGrp.CommonClass.MaxAcVotEnter,
                CommonClassGrp.GlobalClass.bReadLEDflag);
            DALRIVIK.TestItems.ClassDALILumInfoItems.STxtNomMaxACVot = textBoxMaxAcVot.Text;
        }

        private void textBoxCRI_TextChanged(object sender, EventArgs e)
        {
            LimitLumInfo(ref this.textBoxCRI, ref this.numerUpDownCRI,
               ref CommonClassGrp.CommonClass.CRIEnter, 100, CommonClassGrp.GlobalClass.bReadLEDflag);
            DALRIVIK.TestItems.ClassDALILumInfoItems.STxtLumCRI = textBoxCRI.Text;
        }

        private void textBoxCCT_TextChanged(object sender, EventArgs e)
        {
            LimitLumInfo(ref this.textBoxCCT, ref this.numUpDownCCT, ref CommonClassGrp.CommonClass.CCTEnter,
               17000, CommonClassGrp.GlobalClass.bReadLEDflag);
            DALRIVIK.TestItems.ClassDALILumInfoItems.STxtLumCCT = textBoxCCT.Text;
        }

        /// <summary>
        /// Light output is capped at 16777214, which fits the spinner's Maximum of 16777215.
        /// </summary>
        private void textBoxLtOut_TextChanged(object sender, EventArgs e)
        {
            LimitLumInfo(ref this.textBoxLtOut, ref this.numUpDownLtOut,
                ref CommonClassGrp.CommonClass.LtOutEnter, 16777214, true);
            DALRIVIK.TestItems.ClassDALILumInfoItems.STxtNomLgtOutput = textBoxLtOut.Text;
        }
        #endregion

        #region Numer
        /// <summary>
        /// Spinner-to-text sync. It returns at once while EnterFg shows the change came from the
        /// text side. With empty text the spinner change is ignored, so the arrows never fill a
        /// blank box. Text above LimValue is capped and the spinner is set to the cap; otherwise
        /// the text takes the spinner value. For example, CRI text "40" with the spinner clicked
        /// from 40 to 41 becomes "41", and its TextChanged stores "41".
        /// </summary>
        public static void LimitInfoNumer(ref TextBox TxtEnter, ref NumericUpDown EnterNum,
            ref Boolean EnterFg, int LimValue, Boolean ReadFg)
        {
            if (EnterFg)
                return;
            else
                EnterFg = false;
            if (TxtEnter.Text != "")
            {
                int Tmp = Convert.ToInt32(TxtEnter.Text);
                if (Tmp > LimValue)
                {
                    if (ReadFg)
                    {
                        TxtEnter.Text = LimValue.ToString();
                    }
                    EnterNum.Value = LimValue;
                }
                else
                {
                    TxtEnter.Text = EnterNum.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Voltage version of LimitInfoNumer. EnterFg is passed by value, so it is read when the
        /// handler calls this method. Because LimitMaxMinNumer raises the same CommonClass flag
        /// before setting Value, that read sees true. A spinner value below 90 is raised to 90, and
        /// that assignment raises ValueChanged again for the real sync.
        /// </summary>
        public static void LitMinMax(ref TextBox TxtEnter, ref NumericUpDown EnterNum,
            Boolean EnterFg, Boolean ReadFg)
        {
            if (EnterFg)
                return;
            if (EnterNum.Value < 90)
            {
                EnterNum.Value = 90;
                return;
            }
            // This assigns the local copy only and does not reset the caller's flag.
            EnterFg = false;
            if (TxtEnter.Text != "")
            {
                // The cap is tested on the text, not the spinner. Text below 90 is left as it is,
                // so a red low value is not overwritten by the spinner.
                int Tmp = Convert.ToInt32(TxtEnter.Text);
                if (Tmp > 480)
                {
                    if (ReadFg)
                    {
                        TxtEnter.Text = "480";
                    }
                    EnterNum.Value = 480;
                    return;
                }
                else if (Tmp < 90)
                {
                    return;
                }
                else
                {
                    TxtEnter.Text = EnterNum.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Each spinner handler passes the same flag and limit as the TextChanged handler of its
        /// text box; that pairing is what lets the guard stop the echo.
        /// </summary>
        private void numericUpDownDim_ValueChanged(object sender, EventArgs e)
        {
            LimitInfoNumer(ref this.textBoxPDimLevel, ref this.numericUpDownDim,
              ref CommonClassGrp.CommonClass.PDimEnter, 65534, true);
        }
        private void numDnNIntPower_ValueChanged(object sender, EventArgs e)
        {
            LimitInfoNumer(ref this.textBoxNompower, ref this.numDnNIntPower,
              ref CommonClassGrp.CommonClass.IsTextEnter, 65534, true);
        }
        private void numUpDownMinAcVot_ValueChanged(object sender, EventArgs e)
        {
            LitMinMax(ref this.textBoxMinACVot, ref this.numUpDownMinAcVot,
                CommonClassGrp.CommonClass.MinAcVotEnter, CommonClassGrp.GlobalClass.bReadLEDflag);
        }
        private void numUpDownMaxACVot_ValueChanged(object sender, EventArgs e)
        {
            LitMinMax(ref this.textBoxMaxAcVot, ref this.numUpDownMaxACVot,
                CommonClassGrp.CommonClass.MaxAcVotEnter, CommonClassGrp.GlobalClass.bReadLEDflag);
        }
        private void numerUpDownCRI_ValueChanged(object sender, EventArgs e)
        {
            LimitInfoNumer(ref this.textBoxCRI, ref this.numerUpDownCRI,
               ref CommonClassGrp.CommonClass.CRIEnter, 100, CommonClassGrp.GlobalClass.bReadLEDflag);
        }
        private void numUpDownCCT_ValueChanged(object sender, EventArgs e)
        {
            LimitInfoNumer(ref this.textBoxCCT, ref this.numUpDownCCT, ref CommonClassGrp.CommonClass.CCTEnter,
               17000, CommonClassGrp.GlobalClass.bReadLEDflag);
        }
        private void numUpDownLtOut_ValueChanged(object sender, EventArgs e)
        {
            LimitInfoNumer(ref this.textBoxLtOut, ref this.numUpDownLtOut,
                ref CommonClassGrp.CommonClass.LtOutEnter, 16777214, true);
        }
        #endregion

        #region Combo Box
        /// <summary>
        /// Stores the selected week text; the blank first entry stores an empty string.
        /// </summary>
        private void comboDateWeek_SelectedIndexChanged(object sender, EventArgs e)
        {
            DALRIVIK.TestItems.ClassDALILumInfoItems.STxtLumDtCodeWk = comboDateWeek.Text;
        }

        private void comboYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            DALRIVIK.TestItems.ClassDALILumInfoItems.STxtLumDtCodeYr = comboYear.Text;
        }

        /// <summary>
        /// Stores the selected distribution type as its decimal text, from "0" to "255".
        /// </summary>
        private void comboBoxLtType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DALRIVIK.TestItems.ClassDALILumInfoItems.STxtLumLightType = comboBoxLtType.Text;
        }
        #endregion

        #region Textbox
        /// <summary>
        /// Free text is stored as typed. MaxLength limits typed input to 24 characters here and 60
        /// in the identification box.
        /// </summary>
        private void textBoxLumColor_TextChanged(object sender, EventArgs e)
        {
            DALRIVIK.TestItems.ClassDALILumInfoItems.STxtLumColor = textBoxLumColor.Text;
        }

        private void textBoxLumIdent_TextChanged(object sender, EventArgs e)
        {
            DALRIVIK.TestItems.ClassDALILumInfoItems.STxtLumIdfChar = textBoxLumIdent.Text;
        }
        #endregion
    }
}
