/*
 * Holds the starting chart temperatures and sets the captions of the button, checkbox, group box
 * and labels.
 */
using DALRIVIK.TestItems;


using System.Windows.Forms;

namespace DALRIVIK.UControl
{
    public partial class UControlIntOTP : UserControl
    {
        /// <summary>
        /// PaseOTPDataToUI overwrites both values before InitIntotpPara draws the chart with them.
        /// </summary>
        int uIntRectempValue = 80;
        int uIntTrigytempValue = 90;

        /// <summary>
        /// ReturnString takes the English text first and the Chinese text second.
        /// </summary>
        public void ApplyResource()
        {
            buttonINTOTPDeafult.Text = CommonLanguage.TransCtr.ReturnString("Default", "默认值");
            checkBoxIntOTP.Text = CommonLanguage.TransCtr.ReturnString("Modify", "修改");
            groupBoxIntOTP.Text = CommonLanguage.TransCtr.ReturnString("Internal", "内部温度");
            label59.Text = CommonLanguage.TransCtr.ReturnString("Trigger", "内部保护点");
            label60.Text = CommonLanguage.TransCtr.ReturnString("Derated", "电流值");
            labelRecovery.Text = CommonLanguage.TransCtr.ReturnString("Recovery", "内部恢复点");
        }
    }
}
