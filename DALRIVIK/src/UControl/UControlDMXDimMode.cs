/*
 * A WinForms panel that shows and edits the DMX dimming mode and the DMX output format, which live
 * in static fields of ModeSetItems and ClassDMXOutFormat. setItemConditions must run first: it
 * stores the series info, copies the shared values into the controls and shows or hides the
 * output-format panel. SwithchSeriesSet, which needs that info, hosts the minimum-dimming control
 * when the series lists "2017". Each CheckedChanged handler writes its control's state straight
 * back to the shared fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DALRIVIK.TestItems;
using CommonClassGrp;
using CommonLanguage;
using Communication;
using DALRIVIK.Main;

namespace DALRIVIK.UControl
{
    public partial class UControlDMXDimMode : UserControl
    {
        UControlMinDim UCMinDim = new UControlMinDim();
        ItemSeriesInfo iteminfo;

        public UControlDMXDimMode()
        {
            InitializeComponent();
            // Starts disabled to match the unchecked checkBoxOutFormatSet; the handler for that
            // box enables the group once the box is checked.
            groupBoxOutFormat.Enabled = false;
        }

        public void setItemConditions(ItemSeriesInfo tmpInfo)
        {
            iteminfo = tmpInfo;
            // Setting a radio button here raises its CheckedChanged handler when the state
            // changes, so loading can write back, e.g. timer mode forces UDMXDimModeValue to 33.
            PaseDimModeDataToUI();
            PaseDT6DataToUI();
            UIDisplayFunction();
            // Keeps the minimum-dimming control hidden until SwithchSeriesSet shows it through
            // SetMinSetUI.
            UCMinDim.Visible = false;
        }
        public void SwithchSeriesSet()
        {
            if (iteminfo.LstTenVauxFuntInfoCfg.Contains("2017"))
            {
                // The Contains check means repeated calls host the control only once.
                if (!panelMinDim.Controls.Contains(UCMinDim))
                {
                    this.panelMinDim.Controls.Add(this.UCMinDim);
                }
                panelMinDim.Location = new Point(238, 52);
                UCMinDim.setItemConditions(iteminfo);
                SetMinSetUI();
            }
            else
            {
                panelMinDim.Visible = false;
            }
        }
        /// <summary>
        /// UI显示界面设置
        /// </summary>
        void SetMinSetUI()
        {
            // It is called only from SwithchSeriesSet, so picking Timer later does not show the
            // panel until SwithchSeriesSet runs again.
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
        void UIDisplayFunction()
        {
            if (iteminfo.LstDMXFuntInfoCfg.Contains("6001"))
            {
                panelprotocolSet.Visible = true;
                // Counts other than 2 to 5 keep the label set at design time.
                if (iteminfo.UMulCount == 2)
                {
                    radioButtonNDMX.Text = "2*DMX";
                }
                else if (iteminfo.UMulCount == 3)
                {
                    radioButtonNDMX.Text = "3*DMX";
                }
                else if (iteminfo.UMulCount == 4)
                {
                    radioButtonNDMX.Text = "4*DMX";
                }
                else if (iteminfo.UMulCount == 5)
                {
                    radioButtonNDMX.Text = "5*DMX";
                }
            }
            else
            {
                panelprotocolSet.Visible = false;
            }
        }

        public void ApplyResource()
        {
            checkDimmodeEn.Text = TransCtr.ReturnString("Modify Dimming Mode", "修改模式设置");
            groupBox4.Text = TransCtr.ReturnString("Dimming Mode", "调光模式");
            radioButtonTim.Text = TransCtr.ReturnString("Timer", "定时调光");
            groupBoxOutFormat.Text = TransCtr.ReturnString("Output Format Setting", "输出格式设置");
            checkBoxOutFormatSet.Text = CommonLanguage.TransCtr.ReturnString("Modify Output Format", "修改输出格式");
        }
        /// <summary>
        /// 调光模式信息
        /// </summary>
        void PaseDimModeDataToUI()
        {
            // BTimerMode wins over UDMXDimModeValue; when it is false and the value is neither 32
            // nor 33, no radio button changes.
            if (!DALRIVIK.TestItems.ModeSetItems.BTimerMode)
            {
                if (DALRIVIK.TestItems.ModeSetItems.UDMXDimModeValue == 32)
                {
                    radioButtonDMX.Checked = true;
                }
                else if (DALRIVIK.TestItems.ModeSetItems.UDMXDimModeValue == 33)
                {
                    radioButtonTim.Checked = true;
                }
            }
            else
            {
                radioButtonTim.Checked = true;
            }
            // Setting this raises checkDimmodeEn_CheckedChanged when the state changes, which
            // enables or disables groupBox4 to match.
            checkDimmodeEn.Checked = DALRIVIK.TestItems.ModeSetItems.BDMXDimmodeWriteFunEn;
        }
        void PaseDT6DataToUI()
        {
            checkBoxOutFormatSet.Checked = DALRIVIK.TestItems.ClassDMXOutFormat.BMdyDMXOutFormat;
            if (DALRIVIK.TestItems.ClassDMXOutFormat.UDMXOutFatSel == 0)
            {
                radioButton1DMX.Checked = true;
            }
            else
            {
                radioButtonNDMX.Checked = true;
            }
        }
        private void checkDimmodeEn_CheckedChanged(object sender, EventArgs e)
        {
            groupBox4.Enabled = checkDimmodeEn.Checked;
            DALRIVIK.TestItems.ModeSetItems.BDMXDimmodeWriteFunEn = checkDimmodeEn.Checked;
        }

        private void radioButtonDMX_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both buttons of a group when one is picked, so only the
            // newly checked button writes the value (32 here, 33 for Timer).
            if (radioButtonDMX.Checked)
            {
                DALRIVIK.TestItems.ModeSetItems.UDMXDimModeValue = 32;
                DALRIVIK.TestItems.ModeSetItems.BTimerMode = false;
            }
        }

        private void radioButtonTim_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonTim.Checked)
            {
                DALRIVIK.TestItems.ModeSetItems.UDMXDimModeValue = 33;
                DALRIVIK.TestItems.ModeSetItems.BTimerMode = true;
            }
        }

        private void checkBoxOutFormatSet_CheckedChanged(object sender, EventArgs e)
        {
            DALRIVIK.TestItems.ClassDMXOutFormat.BMdyDMXOutFormat = checkBoxOutFormatSet.Checked;
            groupBoxOutFormat.Enabled = checkBoxOutFormatSet.Checked;
        }

        private void radioButton1DMX_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1DMX.Checked)
            {
                DALRIVIK.TestItems.ClassDMXOutFormat.UDMXOutFatSel = 0;
            }
        }

        private void radioButtonNDMX_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonNDMX.Checked)
            {
                // 0 means single DMX output and 1 means the N*DMX format labelled in
                // UIDisplayFunction.
                DALRIVIK.TestItems.ClassDMXOutFormat.UDMXOutFatSel = 1;
            }
        }
    }
}
