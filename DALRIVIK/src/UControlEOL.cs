/*
 * Edits the end-of-life settings kept in the static EolItems store: an edit switch, an on/off
 * radio pair and a value from 0 to 127 set by slider or text box. setItemConditions copies
 * EolItems into the controls and then applies translated captions. After that, each control event
 * writes straight back into EolItems. The slider and text box mirror each other through their
 * change events.
 */
using System;

using System.Windows.Forms;


using DALRIVIK.TestItems;

using CSharpWin;

namespace DALRIVIK
{
    public partial class UControlEOL : UserControl
    {
        ToolTip tooltipEol = new ToolTip();
        /// <summary>
        /// English help text, shown on hover unless Languageflag is 1.
        /// </summary>
        private string sEOL = "End-of-Life (EOL) is providing a visual notification to a user that the LED module has reached the end of\r\n" +
            "manufacturer-specified life and that the replacement is recommended. Once active, an indication is given\r\n" +
                    "at each power-up of the driver, which the driver indicates this through a lower light output during the first 1\r\n" +
                    "minute before normal operation is continued.";

        /// <summary>
        /// Chinese help text, shown on hover when Languageflag is 1.
        /// </summary>
        private string sEOLCn = "寿命到期预警是当 LED 模组达到制造商指定的使用寿命时，为用户提供一种可视化通知并要求对其进行更\r\n" +
                    "换的功能。一旦此功能被激活，当每次启动 LED 驱动器时，其输出电流将自动降低并持续 1 分钟，即通过\r\n" +
                    "LED 模组亮度的变化，起到提示用户的作用。";


        public UControlEOL()
        {
            
            InitializeComponent();
            // Both groups start disabled until the check box or loaded data enables them.
            groupBoxEOLSw.Enabled = false;
            groupBoxEolSet.Enabled = false;
        }

        #region GUI Function
        public void setItemConditions(CommonClassGrp.ItemSeriesInfo tmpInfo)
        {
            
            // Loads data before captions; the loading steps fire the change handlers, which
            // rewrite EolItems with the values just read.
            PaseEolDataToUI();
            ApplyResource();
        }

        private void checkBoxEolEn_CheckedChanged(object sender, EventArgs e)
        {
            // The radio pair is editable only while the box is ticked.
            groupBoxEOLSw.Enabled = checkBoxEolEn.Checked;

            if (checkBoxEolEn.Checked)
            {
                // With the box ticked, the value panel and help icon follow the stored BEolEn.
                pictureBxEoL.Visible = EolItems.BEolEn;
                groupBoxEolSet.Enabled = EolItems.BEolEn;
            }
            else
            {
                pictureBxEoL.Visible = false;
                groupBoxEolSet.Enabled = false;
            }

            EolItems.BWriteFunEn = checkBoxEolEn.Checked;
        }

        private void trackBarEol_ValueChanged(object sender, EventArgs e)
        {
            // Writing the text fires textBoxEOL_TextChanged, which assigns the same number back to
            // the slider.
            textBoxEOL.Text = trackBarEol.Value.ToString();
            EolItems.UEolValue = trackBarEol.Value;
        }

        private void SetUITransmitValue()
        {
            // Both radio handlers call this, so BEolEn always matches the On button after either
            // one changes.
            if(radioButtonOn.Checked)
            {
                EolItems.BEolEn = true;

            }
            else
            {
                EolItems.BEolEn = false;

            }

        }
        private void PaseEolDataToUI()
        {
            
            // Setting the slider fires trackBarEol_ValueChanged, which refreshes the text and
            // stores the same value again.
            trackBarEol.Value = EolItems.UEolValue;
            if (EolItems.BEolEn)
            {
                radioButtonOn.Checked = true;
            }
            else
            {
                radioButtonOff.Checked = true;
            }
            pictureBxEoL.Visible = EolItems.BEolEn;
            groupBoxEolSet.Enabled = EolItems.BEolEn;
            // Set last: if this changes the box, checkBoxEolEn_CheckedChanged re-evaluates the
            // panel and icon.
            checkBoxEolEn.Checked =  EolItems.BWriteFunEn ;
        }

        public void ApplyResource( )
        {
            checkBoxEolEn.Text = CommonLanguage.TransCtr.Translate("Modify EOL");
            groupBoxEOLSw.Text = CommonLanguage.TransCtr.Translate("End of Life Indicator");
            // These two pick between fixed English and Chinese strings instead of going through
            // Translate.
            this.radioButtonOn.Text = CommonLanguage.TransCtr.ReturnString("Enable", "开启");
            this.radioButtonOff.Text = CommonLanguage.TransCtr.ReturnString("Disable", "关闭");
            groupBoxEolSet.Text = CommonLanguage.TransCtr.Translate("End of Life");
        }
        #endregion

        private void radioButtonOn_CheckedChanged(object sender, EventArgs e)
        {
            SetUITransmitValue();
            groupBoxEolSet.Enabled = EolItems.BEolEn;
            pictureBxEoL.Visible = EolItems.BEolEn;
        }

        private void radioButtonOff_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both check and uncheck; re-enabling the panel is left to
            // radioButtonOn_CheckedChanged.
            if(radioButtonOff.Checked)
            {
                groupBoxEolSet.Enabled = false ;
            }

            SetUITransmitValue();
        }

        private void pictureBxEoL_MouseHover(object sender, EventArgs e)
        {
            if (CommonLanguage.TransCtr.Languageflag == 1)
            {
                tooltipEol.Show(sEOLCn, pictureBxEoL);
            }
            else
            {
                tooltipEol.Show(sEOL, pictureBxEoL);
            }
            
        }

        private void textBoxEOL_TextChanged(object sender, EventArgs e)
        {
            // An empty box is ignored so the user can clear it while typing; the slider keeps its
            // value.
            if(textBoxEOL.Text == "")
            {
                return;
            }


            int iTemp;
            // Non-numeric or negative text is also ignored and left as typed.
            if (!int.TryParse(textBoxEOL.Text, out iTemp) || iTemp < 0)
            {
                return;
            }

            // For example, 90 moves the slider to 90, while 200 is rewritten to "127" and the
            // slider set to 127.
            if (iTemp <= 127)
            {
                trackBarEol.Value = iTemp;
            }
            else
            {
                textBoxEOL.Text = "127";
                trackBarEol.Value = 127;
            }
        }

        private void UControlEOL_Load(object sender, EventArgs e)
        {

        }
    }
}
