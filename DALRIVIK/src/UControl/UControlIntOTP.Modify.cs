/*
 * Turns editing of the internal over-temperature settings on or off; the checkbox state is stored
 * in OTPItems.BIntOTPModify and every input follows it.
 */
using DALRIVIK.TestItems;

using CommonClassGrp;

using System;


using System.Windows.Forms;

namespace DALRIVIK.UControl
{
    public partial class UControlIntOTP : UserControl
    {
        private void checkBoxIntOTP_CheckedChanged(object sender, EventArgs e)
        {
            // This is stored first because the default reload below copies BIntOTPModify back into
            // this checkbox.
            OTPItems.BIntOTPModify = checkBoxIntOTP.Checked;
            if (!checkBoxIntOTP.Checked)
            {
                this.buttonINTOTPDeafult_Click(sender,e);
            }
            trackBarRec.Enabled = checkBoxIntOTP.Checked;
            textBoxIntRec.Enabled = checkBoxIntOTP.Checked;
            trackBarTrig.Enabled = checkBoxIntOTP.Checked;
            textBoxIntTrig.Enabled = checkBoxIntOTP.Checked;
            trackBarDerated.Enabled = checkBoxIntOTP.Checked;
            textBoxderated.Enabled = checkBoxIntOTP.Checked;
            buttonINTOTPDeafult.Enabled = checkBoxIntOTP.Checked;
        }

    }
}
