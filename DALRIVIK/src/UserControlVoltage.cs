/*
 * Three channel panels, each with a checkbox that turns its voltage group box on or off. The
 * string properties only store values that callers set and read back. Nothing in this class ties
 * them to the up-down or combo controls.
 */
using CommonDB;
using System;
using System.Windows.Forms;

namespace DALRIVIK
{
    public partial class UserControlVoltage : UserControl
    {
        /// <summary>
        /// The write values start as empty strings, not null, so callers that read them before any
        /// set get "".
        /// </summary>
        private string sWriteVolCH1 = "";
        private string sWriteVolCH2 = "";
        private string sWriteVolCH3 = "";
        private string sSeriesValue = "";
        private string sModelValue = "";

        public UserControlVoltage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Plain get and set over sSeriesValue, with no checks or change events.
        /// </summary>
        public string sGetSeriesValue
        {
            get
            {
                return sSeriesValue;
            }
            set
            {
                sSeriesValue = value;
            }
        }

        public string sGetModelValue
        {
            get
            {
                return sModelValue;
            }
            set
            {
                sModelValue = value;
            }
        }

        public string sWriteVolCH1Value
        {
            get
            {
                return sWriteVolCH1;
            }
            set
            {
                sWriteVolCH1 = value;
            }
        }

        public string sWriteVolCH2Value
        {
            get
            {
                return sWriteVolCH2;
            }
            set
            {
                sWriteVolCH2 = value;
            }
        }

        public string sWriteVolCH3Value
        {
            get
            {
                return sWriteVolCH3;
            }
            set
            {
                sWriteVolCH3 = value;
            }
        }

        public void IniCH1Vol()
        {
           
        }

        /// <summary>
        /// When the box is unchecked, the whole CH1 voltage group is disabled, so its up-down and
        /// combo boxes cannot be edited. The CH2 and CH3 handlers below do the same for their
        /// groups.
        /// </summary>
        private void checkBxModifyVolPTCH1_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBxVoltageCH1.Enabled = checkBxModifyVolPTCH1.Checked;
        }

        private void checkBxModifyVolPTCH2_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBxVoltageCH2.Enabled = checkBxModifyVolPTCH2.Checked;
        }

        private void checkBxModifyVolPTCH3_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBxVoltageCH3.Enabled = checkBxModifyVolPTCH3.Checked;
        }
    }
}
