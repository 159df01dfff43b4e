/*
 * Lets the user choose between DALI and timer dimming and, when "4004" is listed, the DT6 output
 * format. Each choice is written straight into the static settings of ModeSetItems and
 * DALIDT6Item. setItemConditions must run first: it stores the series info that the other methods
 * read, copies the stored settings onto the controls and hides the minimum-dimming child control.
 * SwithchSeriesSet then embeds that child only when "2017" is in the series' function list, and it
 * shows only while timer mode is selected. The handlers write back on CheckedChanged, so loading
 * values onto the controls also rewrites any setting whose control changes state.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonClassGrp;
using CommonLanguage;
using DALRIVIK.TestItems;
using Communication;

namespace DALRIVIK.UControl
{
    public partial class UControlDALIDimMode : UserControl
    {
        /// <summary>
        /// Timer-mode hint; SetTimerNoteTip picks this or the Chinese text by the language flag.
        /// </summary>
        private string sTimertipEn = "Note: When it works in Timer modes,if there is a DALI signal input,it will change to DALI dimming mode automatically. Then it will back to Timer modes after power off and on. ";
        private string sTimertipCn = "提示：选择定时调光时，如果有DALI信号输入，则调光模式自动切换到DALI调光，重新上电后恢复到定时调光模式。";

        /// <summary>
        /// Set by setItemConditions; the other methods dereference it, so they assume that call
        /// came first.
        /// </summary>
        ItemSeriesInfo iteminfo;
        public UControlDALIDimMode()
        {
            InitializeComponent();
            // The format group stays disabled until the modify check box is ticked.
            groupBoxOutFormat.Enabled = false;
        }

        /// <summary>
        /// Initial data
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void setItemConditions(ItemSeriesInfo tmpInfo)
        {
            iteminfo = tmpInfo;
            PaseDimModeDataToUI();
            PaseDT6DataToUI();
            UIDisplayFunction();

            // Hidden here; SwithchSeriesSet and SetMinSetUI decide later whether to show it.
            UCMinDim.Visible = false;
        }

        /// <summary>
        /// One child instance, added to panelMinDim at most once thanks to the Contains check.
        /// </summary>
        UControlMinDim UCMinDim = new UControlMinDim();
        /// <summary>
        /// Switch Series operation
        /// </summary>
        public void SwithchSeriesSet()
        {
            #region Add UControlMinDim
            if (iteminfo.LstTenVauxFuntInfoCfg.Contains("2017"))
            {
                if (!panelMinDim.Controls.Contains(UCMinDim))
                {
                    panelMinDim.Controls.Add(UCMinDim);
                }
                panelMinDim.Location = new Point(238, 52);
                UCMinDim.setItemConditions(iteminfo);

                SetMinSetUI();
            }
            else
            {
                panelMinDim.Visible = false;
            }
            
            #endregion
        }

        private void SetMinSetUI()
        {
            // Both conditions are needed: the panel shows only when timer mode is chosen and the
            // series lists "2017".
            if (radioButtonTim.Checked && iteminfo.LstTenVauxFuntInfoCfg.Contains("2017"))
            {
                UCMinDim.Show();
                panelMinDim.Visible = true;
            }
            else
            {
                panelMinDim.Visible = false;
            }
        }

        /// <summary>
        /// UI Operation
        /// </summary>
        private void UIDisplayFunction()
        {
            if (iteminfo.LstDALIFuntInfoCfg.Contains("4004"))//DT6 Function
            {
                panelprotocolSet.Visible = true;
                // Counts 2 to 5 label the button "N*DT6"; any other count keeps the text set in
                // InitializeComponent.
                if (iteminfo.UMulCount == 2)
                {
                    radioButtonNDT6.Text = "2*DT6";
                }
                else if (iteminfo.UMulCount == 3)
                {
                    radioButtonNDT6.Text = "3*DT6";
                }
                else if (iteminfo.UMulCount == 4)
                {
                    radioButtonNDT6.Text = "4*DT6";
                }
                else if (iteminfo.UMulCount == 5)
                {
                    radioButtonNDT6.Text = "5*DT6";
                }
            }
            else
            {
                panelprotocolSet.Visible = false;
            }
        }

        /// <summary>
        /// Enable modifying the dimming mode
        /// </summary>
        private void checkDimmodeEn_CheckedChanged(object sender, EventArgs e)
        {
            groupBox4.Enabled = checkDimmodeEn.Checked;

            // Mirrors the check box into the write flag ModeSetItems keeps for the dimming mode.
            ModeSetItems.BDALIDimmodeWriteFunEn = checkDimmodeEn.Checked;
        }

        /// <summary>
        /// For multiple languages
        /// </summary>
        public void ApplyResource()
        {
            checkDimmodeEn.Text = TransCtr.ReturnString("Modify Dimming Mode", "修改模式设置");
            groupBox4.Text = TransCtr.ReturnString("Dimming Mode", "调光模式");
            radioButtonTim.Text = TransCtr.ReturnString("Timer (DALI)", "定时调光 (DALI)");
            groupBoxOutFormat.Text = TransCtr.ReturnString("Output Format Setting", "输出格式设置");
            checkBoxOutFormatSet.Text = TransCtr.ReturnString("Modify Output Format", "修改输出格式");
        }

        /// <summary>
        ///  Output format converted to interface
        /// </summary>
        private void PaseDT6DataToUI()
        {
            // Setting Checked fires checkBoxOutFormatSet_CheckedChanged only when the state
            // changes, which also enables or disables the format group.
            checkBoxOutFormatSet.Checked = DALIDT6Item.BMdyDALIOutFormat;
            // 0 selects single DT6; any other value, such as 1, selects the multiple choice.
            if (DALIDT6Item.UDALIOutFatSel == 0)
            {
                radioButton1DT6.Checked = true;
            }
            else
            {
                radioButtonNDT6.Checked = true;
            }
        }

        /// <summary>
        /// Variables converted to interface
        /// </summary>
        private void PaseDimModeDataToUI()
        {
            //Dimming type
            if (ModeSetItems.BTimerMode == false)
            {
                // 16 maps to DALI and 17 to timer; any other value with timer mode off leaves both
                // buttons as they were.
                if (ModeSetItems.UDALIDimModeValue == 16)
                {
                    radioButtonDALI.Checked = true;
                }
                else if (ModeSetItems.UDALIDimModeValue == 17)
                {
                    radioButtonTim.Checked = true;
                }
            }
            else
            {
                // Timer mode wins over the stored value; checking the button fires its handler,
                // which sets the value to 17.
                radioButtonTim.Checked = true;
            }
            checkDimmodeEn.Checked = ModeSetItems.BDALIDimmodeWriteFunEn;

            SetTimerNoteTip();
        }

        /// <summary>
        /// DALI dimming
        /// </summary>
        private void radioButtonDALI_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonDALI.Checked == true)
            {
                // The value and BTimerMode change together so the 16/17 value and the timer flag
                // stay in step.
                ModeSetItems.UDALIDimModeValue = 16;

                ModeSetItems.BTimerMode = false;
            }

            SetTimerNoteTip();
        }

        /// <summary>
        /// Tim dimming
        /// </summary>
        private void radioButtonTim_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonTim.Checked == true)
            {
                ModeSetItems.UDALIDimModeValue = 17;
                ModeSetItems.BTimerMode = true;
            }

            SetTimerNoteTip();

            // Only after SwithchSeriesSet has added the child does the minimum-dimming panel
            // follow the mode.
            if (panelMinDim.Controls.Contains(UCMinDim))
            {
                SetMinSetUI();
            }
        }

        private void SetTimerNoteTip()
        {
            if (ModeSetItems.BTimerMode)
            {
                labelTimerNote.Visible = true;
                // Flag 1 selects the Chinese text; every other value selects English.
                if (TransCtr.Languageflag == 1)
                {
                    labelTimerNote.Text = sTimertipCn;
                }
                else
                {
                    labelTimerNote.Text = sTimertipEn;
                }
            }
            else
            {
                labelTimerNote.Visible = false;
            }
        }

        private void checkBoxOutFormatSet_CheckedChanged(object sender, EventArgs e)
        {
            DALIDT6Item.BMdyDALIOutFormat = checkBoxOutFormatSet.Checked;
            groupBoxOutFormat.Enabled = checkBoxOutFormatSet.Checked;
        }

        private void radioButton1DT6_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1DT6.Checked == true)
            {
                // Only the newly checked button writes; the unchecked one's event does nothing, so
                // the value is set once.
                DALIDT6Item.UDALIOutFatSel = 0;
            }
        }

        private void radioButtonNDT6_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonNDT6.Checked == true)
            {
                DALIDT6Item.UDALIOutFatSel = 1;
            }
        }
    }
}
