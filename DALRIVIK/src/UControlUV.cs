/*
 * Edits two shared settings in DALRIVIK.TestItems.NonStandardItems: BUVDMXMdy through the check
 * box and BUVDMXFlag through a pair of radio buttons. The check box both stores its state and
 * enables the radio group, and any radio change rewrites BUVDMXFlag from whichever button is
 * checked. setItemConditions copies the stored values into the controls, which fires those same
 * handlers, then applies translated captions.
 */
using System;
using System.Windows.Forms;

namespace DALRIVIK
{
    public partial class UControlUV : UserControl
    {
        public UControlUV()
        {
            InitializeComponent();
            // The radio group starts disabled to match the unchecked box until the check box
            // handler enables it.
            groupBoxUV.Enabled = false;

        }
        /// <summary>
        /// tmpInfo is not read; the controls are filled from the static NonStandardItems values.
        /// </summary>
        public void setItemConditions(CommonClassGrp.ItemSeriesInfo tmpInfo)
        {
            PaseDataToUI();
            ApplyResource();
        }

        //条件设置
        #region 条件设置

        private void checkBoxModifyAcRy_CheckedChanged(object sender, EventArgs e)
        {
            DALRIVIK.TestItems.NonStandardItems.BUVDMXMdy = checkBoxModifyUV.Checked;
            groupBoxUV.Enabled = checkBoxModifyUV.Checked;
        }


        private void radioButACRyOn_CheckedChanged(object sender, EventArgs e)
        {
            SetUITransmitValue();
        }

        private void radioButACRyOff_CheckedChanged(object sender, EventArgs e)
        {
            SetUITransmitValue();
        }

        /// <summary>
        /// Both radio handlers call this, including for the button being cleared, so the value is
        /// taken from the current Checked states rather than from the sender.
        /// </summary>
        private void SetUITransmitValue()
        {//UI->值
            if (radioButNonUV.Checked)
            {
                DALRIVIK.TestItems.NonStandardItems.BUVDMXFlag = false;
            }
            else if (radioButUVVer.Checked)
            {
                DALRIVIK.TestItems.NonStandardItems.BUVDMXFlag = true;
            }
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the state changes, so these assignments
        /// write the same values back through the handlers and update groupBoxUV.Enabled.
        /// </summary>
        private void PaseDataToUI()
        {//值->UI
            if (DALRIVIK.TestItems.NonStandardItems.BUVDMXFlag)
            {
                radioButUVVer.Checked = true;
            }
            else
            {
                radioButNonUV.Checked = true;
            }
            checkBoxModifyUV.Checked = DALRIVIK.TestItems.NonStandardItems.BUVDMXMdy;
        }
        #endregion

        //多语言更新
        #region 多语言
        public void ApplyResource()
        {
            checkBoxModifyUV.Text = CommonLanguage.TransCtr.Translate("Modify UV/DMX Version");
            groupBoxUV.Text = CommonLanguage.TransCtr.Translate("UV/DMX Switch");
            radioButNonUV.Text = CommonLanguage.TransCtr.Translate("Non UV/DMX Version");
            radioButUVVer.Text = CommonLanguage.TransCtr.Translate("UV/DMX Version");            
        }
        #endregion
    }
}
