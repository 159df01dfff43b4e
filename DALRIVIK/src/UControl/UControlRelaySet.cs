/*
 * Edits a relay intermittent duration stored in TestItems.RelayDurationSetItems. The checkbox
 * turns editing on or off and sets BWriteFunEn. The track bar and the numeric box each copy their
 * value into the other and write URelaytimeValue. setItemConditions loads the stored values into
 * the controls, then applies the translated captions.
 */
using System;

using System.Windows.Forms;

using CommonClassGrp;
using Communication;
using CommonDB;
using CommonLanguage;

namespace DALRIVIK.UControl
{
    public partial class UControlRelaySet : UserControl
    {
        public UControlRelaySet()
        {
            InitializeComponent();
            // Editing starts disabled until stored data is loaded by setItemConditions.
            groupBoxRelayTimeSet.Enabled = false;
            checkBoxMdyRelaySet.Checked = false;
        }

        public void setItemConditions(ItemSeriesInfo tmpInfo)
        {
            PaseEolDataToUI();//参数界面赋值
            ApplyResource();
        }

        public void ApplyResource()
        {
            this.checkBoxMdyRelaySet.Text = TransCtr.Translate("Modify Relay Intermittent Duration");
            this.groupBoxRelayTimeSet.Text = TransCtr.Translate("Intermittent duration");
            this.labelTip.Text = TransCtr.Translate("Note:The duration unit is 0.5s");

        }


        private void trackBarRelayValue_ValueChanged(object sender, EventArgs e)
        {
            int mm = trackBarRelayValue.Value;
            // Setting the numeric box raises its own ValueChanged handler, which writes the track
            // bar and the stored value in turn.
            numericUpDnRelaySetValue.Value = mm;

            this.labelTimeValue.Text = RelayTimeDisplay();
            TestItems.RelayDurationSetItems.URelaytimeValue = mm;
        }
        /// <summary>
        /// Counts units of 0.5 s, 120 per minute, and leaves out zero parts. For example, 125 gives
        /// 1 minute with 5 left over, shown as "1m2.5s"; 240 gives "2m"; 0 gives an empty string.
        /// </summary>
        private string RelayTimeDisplay()
        {
            string m_Display = "";
 
                double tmp = 0.0;
                int CurTimeM = TestItems.RelayDurationSetItems.URelaytimeValue/ 120;
                int CurTimeS = TestItems.RelayDurationSetItems.URelaytimeValue % 120;

                tmp = CurTimeS * 0.5;

                if (CurTimeM > 0)
                {
                    m_Display = CurTimeM.ToString() + "m";
                }
                if (CurTimeS > 0)
                {
                    m_Display += tmp.ToString() + "s";
                }

            return m_Display;
        }
        private void checkBoxMdyRelaySet_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxRelayTimeSet.Enabled = checkBoxMdyRelaySet.Checked;
            TestItems.RelayDurationSetItems.BWriteFunEn = checkBoxMdyRelaySet.Checked;

        }

        private void PaseEolDataToUI()
        {
            // Only values from 1 to 3600, the controls' range, are pushed into the controls. Other
            // values leave the controls unchanged, but the label below still shows the stored
            // value.
            if (TestItems.RelayDurationSetItems.URelaytimeValue > 0 && TestItems.RelayDurationSetItems.URelaytimeValue <= 3600)
            {
                this.trackBarRelayValue.Value = TestItems.RelayDurationSetItems.URelaytimeValue;

                numericUpDnRelaySetValue.Value = TestItems.RelayDurationSetItems.URelaytimeValue;

            }
            this.labelTimeValue.Text = RelayTimeDisplay();
            
            this.groupBoxRelayTimeSet.Enabled = TestItems.RelayDurationSetItems.BWriteFunEn;
            this.checkBoxMdyRelaySet.Checked = TestItems.RelayDurationSetItems.BWriteFunEn;



        }



        private void numericUpDnRelaySetValue_ValueChanged(object sender, EventArgs e)
        {
            // The cast is exact because the box has no decimal places and stays within the track
            // bar's range of 1 to 3600.
            trackBarRelayValue.Value = (int)numericUpDnRelaySetValue.Value;
            this.labelTimeValue.Text = RelayTimeDisplay();
            TestItems.RelayDurationSetItems.URelaytimeValue = trackBarRelayValue.Value;
        }
    }
}
