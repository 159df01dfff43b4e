/*
 * Checks the internal over-temperature settings and keeps the derated text box in step with
 * typing. LimitIntOTP returns an empty string when the Modify box is unchecked or every check
 * passes; otherwise it returns the first error message and marks the failing box red.
 * textBoxderated_TextChanged repeats the derated range check on each edit and moves the slider
 * only for accepted values. Both read GlobalClass.ISClient: for "ALL" only values above 20 are
 * refused, while for other clients the range is 10 to 20.
 */
using DALRIVIK.TestItems;

using CommonClassGrp;

using CommonLanguage;

using System;

using System.Windows.Forms;



namespace DALRIVIK.UControl
{
    public partial class UControlIntOTP : UserControl
    {
        /// <summary>
        /// The checks run in a fixed order (derated range, then the trigger/recovery gap, then the
        /// trigger ceiling), and the method returns at the first failure.
        /// </summary>
        public string LimitIntOTP()
        {
            string retstring = "";
            if (checkBoxIntOTP.Checked)
            {
                // Red or empty boxes, and derated text that does not parse, fall back to the last
                // accepted slider value, so only values the sliders hold are checked.
                if ((textBoxIntRec.ForeColor == System.Drawing.Color.Red) || (textBoxIntRec.Text == ""))
                {
                    textBoxIntRec.ForeColor = System.Drawing.Color.Black;
                    textBoxIntRec.Text = trackBarRec.Value.ToString();
                }
                if ((textBoxIntTrig.ForeColor == System.Drawing.Color.Red) || (textBoxIntTrig.Text == ""))
                {
                    textBoxIntTrig.ForeColor = System.Drawing.Color.Black;
                    textBoxIntTrig.Text = trackBarTrig.Value.ToString();
                }
                short parsedValue;
                if ((textBoxderated.ForeColor == System.Drawing.Color.Red) || !short.TryParse(textBoxderated.Text, out parsedValue))
                {
                    textBoxderated.ForeColor = System.Drawing.Color.Black;
                    textBoxderated.Text = trackBarDerated.Value.ToString();
                }
                // The fallback above guarantees that the text parses as a short, so this
                // conversion does not throw. For example, "25" with a non-ALL client parses but
                // then fails the range check.
                int tmpValue = Convert.ToInt16(textBoxderated.Text);
                if (GlobalClass.ISClient != "ALL")
                {
                    if ((tmpValue < 10) || (tmpValue > 20))
                    {
                        textBoxderated.ForeColor = System.Drawing.Color.Red;
                        string ss = TransCtr.Translate("The 'internal Derated' setting is error. Please choose a setting in the range of") + " 10%~20% ";
                        return ss;
                    }
                    textBoxderated.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    if (tmpValue > 20)
                    {
                        textBoxderated.ForeColor = System.Drawing.Color.Red;
                        string ss = TransCtr.Translate("The 'internal Derated' setting is error. Please choose a setting in the range of") + " 0%~20%";
                        return ss;
                    }
                    textBoxderated.ForeColor = System.Drawing.Color.Black;
                }

                // The gap checks use the slider values converted to temperatures, not the box
                // text.
                int intRecTemp = Convert.ToInt16(DALRIVIK.TestItems.ClassOtpItem.QueryRToTemp(trackBarRec.Value, true, (byte)0));
                int intTrigTemp = Convert.ToInt16(DALRIVIK.TestItems.ClassOtpItem.QueryRToTemp(trackBarTrig.Value, false, (byte)0));
                // Example with IntGateValue 10: recovery 80 and trigger 88 fail because 88 - 80 =
                // 8 is below 10, while trigger 90 passes. Only the recovery box is marked red.
                if ((intTrigTemp < intRecTemp) || ((intTrigTemp - intRecTemp) < DALRIVIK.TestItems.ClassOtpItem.IntGateValue))
                {
                    textBoxIntRec.ForeColor = System.Drawing.Color.Red;
                    return TransCtr.ReturnString("The internal trigger and recovery temperature must be bigger than" + DALRIVIK.TestItems.ClassOtpItem.IntGateValue.ToString() + "degree!", "内部保护点与恢复点温度差值必须大于" + DALRIVIK.TestItems.ClassOtpItem.IntGateValue.ToString() + "度!");
                }
                // A trigger temperature equal to the item's default passes; only a higher one
                // fails. This needs iteminfo, which only setItemConditions assigns.
                if (intTrigTemp > Convert.ToInt16(DALRIVIK.TestItems.ClassOtpItem.QueryRToTemp(iteminfo.UIntOtpTrigyOhm, false, (byte)0)))
                {
                    textBoxIntTrig.ForeColor = System.Drawing.Color.Red;
                    return TransCtr.ReturnString("The internal trigger temperature must be lower than default value! ", "内部保护点必须低于默认值");
                }
            }
            return retstring;
        }
        /// <summary>
        /// Empty text returns without changing the colour, and LimitIntOTP later replaces
        /// unparsable text with the slider value.
        /// </summary>
        private void textBoxderated_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxderated.Text == "")
            {
                return;
            }

            textBoxderated.ForeColor = System.Drawing.Color.Black;
            short parsedValue;
            if (!short.TryParse(textBoxderated.Text, out parsedValue))
            {
                textBoxderated.ForeColor = System.Drawing.Color.Red;
                return;
            }
            int tmpvalue = parsedValue;
            // Under "ALL" this handler never moves the slider, so a value such as 5 stays only in
            // the text and OTPItems keeps the slider's value.
            if (GlobalClass.ISClient.ToUpper() != "ALL")
            {
                if ((tmpvalue >= 10) && (tmpvalue <= 20))
                {
                    trackBarDerated.Value = tmpvalue;
                }
                else
                {
                    textBoxderated.ForeColor = System.Drawing.Color.Red;
                }
            }
            else
            {
                if (tmpvalue > 20)
                {
                    textBoxderated.ForeColor = System.Drawing.Color.Red;
                }
            }
        }
    }
}
