/*
 * Shows a driver's diagnostic lifetime timers and failure-flag counters in read-only text boxes,
 * with values taken from the static fields of ClassDiagInfoItems. setItemConditions first
 * translates the visible captions and then copies the stored values into the controls. Two check
 * boxes write their state back to ClassDiagInfoItems and enable or disable the group box each one
 * governs. Both groups start disabled, which matches the check boxes' unchecked default, so the
 * first sync only has to change something when a stored flag is true.
 */
using System;
using System.Windows.Forms;
using CommonLanguage;
using DALRIVIK.TestItems;
using CommonClassGrp;

namespace DALRIVIK.UControl
{
    public partial class UControlDiag : UserControl
    {
        public UControlDiag()
        {
            InitializeComponent();

            // Disabled here because CheckedChanged fires only when Checked actually changes, so a
            // stored false would never run the handler to set this state.
            groupBoxLfTm.Enabled = false;
            groupBoxRcut.Enabled = false;
        }

        //加载资源文件
        public void setItemConditions(ItemSeriesInfo tmpInfo)
        {
            // Captions are translated before the values are loaded, and both steps run again on
            // every call.
            ApplyResource();
            PaseInfoToUI();
        }

        /// <summary>
        /// Each caption passes its English designer text to TransCtr.Translate, so changing a
        /// designer string also changes the key that is looked up.
        /// </summary>
        public void ApplyResource()
        {
            checkBoxRliftTim.Text = TransCtr.Translate("Read Lifetime Timers and Counters");
            checkBoxRflagCot.Text = TransCtr.Translate("Read Failure Flag Counters");
            labelOperatTim.Text = TransCtr.Translate("Driver Operating Time");
            labelLtOnTim.Text = TransCtr.Translate("Light Source On Time");
            label31.Text = TransCtr.Translate("Light Source On-Time Resettable");
            labelDrvCount.Text = TransCtr.Translate("Driver Start Counter");
            labelLtStCount.Text = TransCtr.Translate("Light Source Start Counter");
            labelStCoutReset.Text = TransCtr.Translate("Light Source Start Counter Resettable");
            labelUnderVotCount.Text = TransCtr.Translate("AC Under Voltage Flag Count");
            labelOverVotCount.Text = TransCtr.Translate("AC Over Voltage Flag Count");
            labelOutPowlimCount.Text = TransCtr.Translate("Output Power Limitation Flag Count");
            labelDeratCount.Text = TransCtr.Translate("Driver Thermal Derating Flag Count");
            labelLtDeratCt.Text = TransCtr.Translate("Light Source Thermal Derating Flag Count");
            labelCirCount.Text = TransCtr.Translate("Light Source Open Circuit Flag Count");
            labelShortCrCt.Text = TransCtr.Translate("Light Source Short Circuit Flag Count");
            labelOverallFailCt.Text = TransCtr.Translate("Light Source Overall Failure Flag Count");
            labelDrOverFailCt.Text = TransCtr.Translate("Driver Overall Failure Count");
        }

        public void PaseInfoToUI()
        {
            // Setting Checked to true from false raises the CheckedChanged handler, which enables
            // the group box and writes the same value back to ClassDiagInfoItems.
            checkBoxRliftTim.Checked = ClassDiagInfoItems.BRliftTimCheck;
            checkBoxRflagCot.Checked = ClassDiagInfoItems.BflagCotCheck;

            // Hours and minutes are held as separate strings and copied into the boxes without
            // parsing, so any text in the fields appears as it is.
            textBoxOperatTimH.Text = ClassDiagInfoItems.SOperatTimeHour;
            textBoxOperatTimM.Text = ClassDiagInfoItems.SOperatTimeMin;

            textBoxLtOnTimH.Text = ClassDiagInfoItems.SLigSourceOnTimeHour;
            textBoxLtOnTimM.Text = ClassDiagInfoItems.SLigSourceOnTimeMin;

            textBoxOnTimResetH.Text = ClassDiagInfoItems.SLigSoureOnResetHour;
            textBoxOnTimResetM.Text = ClassDiagInfoItems.SLigSoureOnResetMin;

            textBoxDrvCount.Text = ClassDiagInfoItems.SDriverStartCt;
            textBoxLtStCount.Text = ClassDiagInfoItems.SLightStartCt;
            textBoxStCoutReset.Text = ClassDiagInfoItems.SLightStartCtReset;
            textBoxUnderVotCount.Text = ClassDiagInfoItems.SACUnderVotflagCt;
            textBoxOverVotCount.Text = ClassDiagInfoItems.SACOverVotflagCt;
            textBoxOutPowlimCount.Text = ClassDiagInfoItems.SOutPowerLimflagCt;
            textBoxDeratCount.Text = ClassDiagInfoItems.SDriverThermalflagCt;
            textBoxLtDeratCt.Text = ClassDiagInfoItems.SLightThermalflagCt;
            textBoxCirCount.Text = ClassDiagInfoItems.SLightOpenCircuitflagCt;
            textBoxShortCrCt.Text = ClassDiagInfoItems.SLightShortCircuitflagCt;
            textBoxOverallFailCt.Text = ClassDiagInfoItems.SLightOverallFailflagCt;
            textBoxDrOverFailCt.Text = ClassDiagInfoItems.SDriverOverallFailflagCt;
        }

        private void checkBoxRliftTim_CheckedChanged(object sender, EventArgs e)
        {
            // The choice is kept in the shared static field rather than in this control, so any
            // code reading ClassDiagInfoItems sees it at once.
            ClassDiagInfoItems.BRliftTimCheck = checkBoxRliftTim.Checked;
            groupBoxLfTm.Enabled = checkBoxRliftTim.Checked;
        }

        private void checkBoxRflagCot_CheckedChanged(object sender, EventArgs e)
        {
            ClassDiagInfoItems.BflagCotCheck = checkBoxRflagCot.Checked;
            groupBoxRcut.Enabled = checkBoxRflagCot.Checked;
        }
    }
}
