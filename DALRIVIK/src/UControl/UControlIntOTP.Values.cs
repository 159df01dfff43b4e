/*
 * Moves the internal over-temperature settings between the shared OTPItems values and this
 * control's sliders, text boxes, labels and chart. setItemConditions stores the item and calls
 * InitIntotpPara, which fills the inputs from OTPItems and draws the chart; the Default button
 * first copies the item's defaults into OTPItems. User edits flow the other way: text handlers
 * validate their value and move a slider, and slider handlers adjust the pair through
 * ClassOtpItem, write OTPItems and redraw. ClassOtpItem.ReadOTPflag is cleared while the inputs
 * are filled, so the recovery and trigger handlers return early instead of reacting to those
 * writes.
 */
using DALRIVIK.TestItems;

using System;

using System.Windows.Forms;

namespace DALRIVIK.UControl
{
    public partial class UControlIntOTP : UserControl
    {
        /// <summary>
        /// With the red cleared after the reload, LimitIntOTP keeps the text that was loaded
        /// instead of replacing it with the slider value.
        /// </summary>
        private void buttonINTOTPDeafult_Click(object sender, EventArgs e)
        {
            InitIntParaDefult();

            textBoxIntRec.ForeColor = System.Drawing.Color.Black;
            textBoxIntTrig.ForeColor = System.Drawing.Color.Black;
            textBoxderated.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// The chart is drawn from the temperatures that PaseOTPDataToUI stores in uIntRectempValue
        /// and uIntTrigytempValue.
        /// </summary>
        public void InitIntotpPara()
        {
            DALRIVIK.TestItems.ClassOtpItem.ReadOTPflag = false;
            PaseOTPDataToUI();
            DALRIVIK.TestItems.ClassOtpItem.ReadOTPflag = true;
            OTPPoint(uIntRectempValue, uIntTrigytempValue);
        }

        /// <summary>
        /// 设置成默认值
        /// </summary>
        public void InitIntParaDefult()
        {
            // iteminfo is assigned only in setItemConditions, so that call must come first.
            DALRIVIK.TestItems.OTPItems.UIntOTPRecoveryOhm = iteminfo.UIntOtpRecOhm;
            DALRIVIK.TestItems.OTPItems.UIntOTPTriggerOhm = iteminfo.UIntOtpTrigyOhm;
            DALRIVIK.TestItems.OTPItems.UIntOTPDeratedPet = iteminfo.UIntOtpDetPct;
            InitIntotpPara();
        }

        private void PaseOTPDataToUI()
        {
            DALRIVIK.TestItems.ClassOtpItem.ReadOTPflag = false;
            // When the value differs, this raises checkBoxIntOTP_CheckedChanged, which enables or
            // disables the inputs; if the box is unchecked, it also reloads the defaults.
            checkBoxIntOTP.Checked = DALRIVIK.TestItems.OTPItems.BIntOTPModify;
            textBoxIntRec.ForeColor = System.Drawing.Color.Black;
            textBoxIntTrig.ForeColor = System.Drawing.Color.Black;
            // These writes raise the TextChanged handlers, which return at once because
            // ReadOTPflag is false, so the range checks below are the only validation on load.
            textBoxIntRec.Text = DALRIVIK.TestItems.OTPItems.UIntOTPRecoveryOhm.ToString();
            textBoxIntTrig.Text = DALRIVIK.TestItems.OTPItems.UIntOTPTriggerOhm.ToString();
            // For an out-of-range resistance, the box shows the value in red and the slider keeps
            // its previous position, so the labels and chart describe the slider, not the text.
            if (DALRIVIK.TestItems.OTPItems.UIntOTPRecoveryOhm >= trackBarRec.Minimum && DALRIVIK.TestItems.OTPItems.UIntOTPRecoveryOhm <= trackBarRec.Maximum)
            {
                trackBarRec.Value = DALRIVIK.TestItems.OTPItems.UIntOTPRecoveryOhm;
            }
            else
            {
                textBoxIntRec.ForeColor = System.Drawing.Color.Red;
            }
            if (DALRIVIK.TestItems.OTPItems.UIntOTPTriggerOhm >= trackBarTrig.Minimum && DALRIVIK.TestItems.OTPItems.UIntOTPTriggerOhm <= trackBarTrig.Maximum)
            {
                trackBarTrig.Value = DALRIVIK.TestItems.OTPItems.UIntOTPTriggerOhm;
            }
            else
            {
                textBoxIntTrig.ForeColor = System.Drawing.Color.Red;
            }
            // Percentages outside 10 to 20 appear only in the text box. A move inside the range
            // raises trackBarDerated_ValueChanged, which has no ReadOTPflag check and so runs
            // during this load.
            if (DALRIVIK.TestItems.OTPItems.UIntOTPDeratedPet >= 10 && DALRIVIK.TestItems.OTPItems.UIntOTPDeratedPet <= 20)
            {
                trackBarDerated.Value = DALRIVIK.TestItems.OTPItems.UIntOTPDeratedPet;
            }
            else
            {
                textBoxderated.Text = DALRIVIK.TestItems.OTPItems.UIntOTPDeratedPet.ToString();
            }

            // These temperatures come from the slider positions.
            uIntRectempValue = Convert.ToInt16(DALRIVIK.TestItems.ClassOtpItem.QueryRToTemp(trackBarRec.Value, true, (byte)0));
            labelIntRec.Text = "(≈" + uIntRectempValue.ToString() + "℃)";
            uIntTrigytempValue = Convert.ToInt16(DALRIVIK.TestItems.ClassOtpItem.QueryRToTemp(trackBarTrig.Value, false, (byte)0));
            labelIntTrig.Text = "(≈" + uIntTrigytempValue.ToString() + "℃)";
            DALRIVIK.TestItems.ClassOtpItem.ReadOTPflag = true;
        }

        /// <summary>
        /// All four series are cleared and rebuilt, so the marker indexes below always address the
        /// same points. Example with recovery 80, trigger 90 and derated 20: series 1 runs (80,1),
        /// (88,1), (90,1), (90,0.75), (90,0.2), and series 3 returns (90,0.2), (80,0.2), (80,0.75),
        /// (80,1).
        /// </summary>
        private void OTPPoint(int IntRecTemp, int IntTrigTemp)
        {
            chartOTP.Series[0].Points.Clear();
            chartOTP.Series[1].Points.Clear();
            chartOTP.Series[2].Points.Clear();
            chartOTP.Series[3].Points.Clear();
            chartOTP.Series[0].Points.AddXY(30, 1);
            chartOTP.Series[0].Points.AddXY(45, 1);
            // Marker images are set only when FileMovePath returns a non-empty path.
            string localurl = CommonClassGrp.ClassChartCruve.FileMovePath("arrow_left-right.png");
            if (localurl != "")
            {
                // Index 1 is (45,1); the recovery point is appended after this.
                chartOTP.Series[0].Points[1].MarkerImage = localurl; 
            }
            chartOTP.Series[0].Points.AddXY(IntRecTemp, 1);
            chartOTP.Series[1].Points.AddXY(IntRecTemp, 1);
            chartOTP.Series[1].Points.AddXY(IntRecTemp + 8, 1);
            chartOTP.Series[1].Points.AddXY(IntTrigTemp, 1);
            chartOTP.Series[1].Points.AddXY(IntTrigTemp, 0.75);
            localurl = CommonClassGrp.ClassChartCruve.FileMovePath("scroll_arrow_down.gif");
            if (localurl != "")
            {
                chartOTP.Series[1].Points[3].MarkerImage = localurl;
            }
            
            // Float division turns derated 20 into 0.2 rather than an integer 0.
            chartOTP.Series[1].Points.AddXY(IntTrigTemp, Convert.ToSingle(trackBarDerated.Value) / 100f);
            chartOTP.Series[2].Points.AddXY(IntTrigTemp, Convert.ToSingle(trackBarDerated.Value) / 100f);
            chartOTP.Series[2].Points.AddXY(125, Convert.ToSingle(trackBarDerated.Value) / 100f);
            chartOTP.Series[2].Points.AddXY(150, Convert.ToSingle(trackBarDerated.Value) / 100f);
            localurl = CommonClassGrp.ClassChartCruve.FileMovePath("arrow_left-right.png");
            if (localurl != "")
            {
                chartOTP.Series[2].Points[1].MarkerImage = localurl;
            }
            chartOTP.Series[3].Points.AddXY(IntTrigTemp, Convert.ToSingle(trackBarDerated.Value) / 100f);
            chartOTP.Series[3].Points.AddXY(IntRecTemp, Convert.ToSingle(trackBarDerated.Value) / 100f);
            chartOTP.Series[3].Points.AddXY(IntRecTemp, 0.75);
            chartOTP.Series[3].Points.AddXY(IntRecTemp, 1);

            localurl = CommonClassGrp.ClassChartCruve.FileMovePath("scroll_arrow_up.gif");
            if (localurl != "")
            {
                chartOTP.Series[3].Points[2].MarkerImage = localurl;
            }
        }

        /// <summary>
        /// Returns early while inputs are being filled or when bReadLEDflag is false. Exceptions
        /// are swallowed, so a failure leaves OTPItems and the chart unchanged past that point.
        /// </summary>
        private void trackBarRec_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if ((!CommonClassGrp.GlobalClass.bReadLEDflag) || (DALRIVIK.TestItems.ClassOtpItem.ReadOTPflag == false))
                {
                    return;
                }
                // Recovery moves pass 0 to CompareExpExtTmpValue, and trigger moves pass 1.
                DALRIVIK.TestItems.ClassOtpItem.TrackCopyValue(trackBarRec, trackBarTrig, (byte)0);
                if (DALRIVIK.TestItems.ClassOtpItem.ReadOTPflag && CommonClassGrp.GlobalClass.bReadLEDflag)
                {
                    DALRIVIK.TestItems.ClassOtpItem.CompareExpExtTmpValue(ref trackBarRec, ref trackBarTrig, (byte)0, 0);
                }
                // This raises textBoxIntRec_TextChanged, which at most assigns the slider the
                // value it already holds.
                textBoxIntRec.Text = trackBarRec.Value.ToString();

                DALRIVIK.TestItems.ClassOtpItem.TrackCopyValue(trackBarRec, trackBarTrig, (byte)0);
                DALRIVIK.TestItems.OTPItems.UIntOTPRecoveryOhm = trackBarRec.Value;
                // The label, the stored temperature and the chart all use
                // ClassOtpItem.ExpRevTempValue and ExpTrigTempValue rather than a conversion done
                // here.
                labelIntRec.Text = "(≈" + DALRIVIK.TestItems.ClassOtpItem.ExpRevTempValue.ToString() + "℃)";
                DALRIVIK.TestItems.OTPItems.UIntOTPRecoveryTemp = DALRIVIK.TestItems.ClassOtpItem.ExpRevTempValue;
                OTPPoint(DALRIVIK.TestItems.ClassOtpItem.ExpRevTempValue, DALRIVIK.TestItems.ClassOtpItem.ExpTrigTempValue);
            }
            catch
            {
                ;
            }
        }
        private void textBoxIntRec_TextChanged(object sender, EventArgs e)
        {
            if (textBoxIntRec.Text == "")
            {
                return;
            }

            if ((!CommonClassGrp.GlobalClass.bReadLEDflag) || (DALRIVIK.TestItems.ClassOtpItem.ReadOTPflag == false))
            {
                return;
            }

            try
            {
                int gatevalue = 10;      //恢复控制点与内部过温保护点温差
                if (DALRIVIK.TestItems.ClassOtpItem.IntGateValue == 9)
                {
                    if (!CommonClassGrp.GlobalClass.bReadLEDflag)
                    {
                        gatevalue = DALRIVIK.TestItems.ClassOtpItem.IntGateValue;
                    }
                }
                textBoxIntRec.ForeColor = System.Drawing.Color.Black;
                // Text that Convert.ToInt32 rejects, such as pasted letters, lands in the catch
                // and turns the box red; the KeyPress filter only stops typed keys.
                int tmp = Convert.ToInt32(textBoxIntRec.Text);
                DALRIVIK.TestItems.ClassOtpItem.TextExpExtCopyValue(textBoxIntRec, textBoxIntTrig, 0);

                int intTrigTemp = Convert.ToInt16(DALRIVIK.TestItems.ClassOtpItem.QueryRToTemp(iteminfo.UIntOtpTrigyOhm, true, (byte)0));
                int intRecTemp = Convert.ToInt16(DALRIVIK.TestItems.ClassOtpItem.QueryRToTemp(tmp, true, (byte)0));

                if (!CommonClassGrp.GlobalClass.bReadLEDflag)
                {
                    if (intRecTemp >= 50)
                    {
                        trackBarRec.Value = tmp;
                    }
                    else
                    {
                        textBoxIntRec.ForeColor = System.Drawing.Color.Red;
                    }
                }
                else
                {
                    // Accepted recovery temperatures run from 50 up to gatevalue below the default
                    // trigger temperature; for example, a default of 100 with gatevalue 10 accepts
                    // 50 to 90. Rejected text turns red and the slider stays put.
                    if ((intRecTemp <= (intTrigTemp - gatevalue)) && (intRecTemp >= 50))
                    {
                        trackBarRec.Value = tmp;
                    }
                    else
                    {
                        textBoxIntRec.ForeColor = System.Drawing.Color.Red;
                    }
                }

                labelIntRec.Text = "(≈" + DALRIVIK.TestItems.ClassOtpItem.ExpRevTempValue.ToString() + "℃)";
                DALRIVIK.TestItems.OTPItems.UIntOTPRecoveryTemp = DALRIVIK.TestItems.ClassOtpItem.ExpRevTempValue;
            }
            catch
            {
                textBoxIntRec.ForeColor = System.Drawing.Color.Red;
            }
        }
        private void trackBarTrig_ValueChanged(object sender, EventArgs e)
        {
            if (!CommonClassGrp.GlobalClass.bReadLEDflag || (DALRIVIK.TestItems.ClassOtpItem.ReadOTPflag == false))
            {
                return;
            }
            // The slider is held at or above the item's default trigger resistance, and then below
            // a cap that depends on IntGateValue.
            if (CommonClassGrp.GlobalClass.bReadLEDflag && (trackBarTrig.Value < iteminfo.UIntOtpTrigyOhm))
            {
                trackBarTrig.Value = iteminfo.UIntOtpTrigyOhm;
            }
            if (DALRIVIK.TestItems.ClassOtpItem.IntGateValue == 9)
            {
                if(trackBarTrig.Value > 25055)
                {
                    trackBarTrig.Value = 25055;
                }
            }
            else
            {
                if (trackBarTrig.Value > 24152)
                {
                    trackBarTrig.Value = 24152;
                }
            }
            DALRIVIK.TestItems.ClassOtpItem.TrackCopyValue(trackBarRec, trackBarTrig, (byte)0);
            if (DALRIVIK.TestItems.ClassOtpItem.ReadOTPflag && CommonClassGrp.GlobalClass.bReadLEDflag)
            {
                DALRIVIK.TestItems.ClassOtpItem.CompareExpExtTmpValue(ref trackBarRec, ref trackBarTrig, 1, 0);
            }
            DALRIVIK.TestItems.ClassOtpItem.TrackCopyValue(trackBarRec, trackBarTrig, (byte)0);

            DALRIVIK.TestItems.OTPItems.UIntOTPTriggerOhm = trackBarTrig.Value;
            labelIntTrig.Text = "(≈" + DALRIVIK.TestItems.ClassOtpItem.ExpTrigTempValue.ToString() + "℃)";
            // This raises textBoxIntTrig_TextChanged, which checks the value against the default
            // trigger temperature.
            textBoxIntTrig.Text = trackBarTrig.Value.ToString();
            DALRIVIK.TestItems.OTPItems.UIntOTPTriggerTemp = DALRIVIK.TestItems.ClassOtpItem.ExpTrigTempValue;
            OTPPoint(DALRIVIK.TestItems.ClassOtpItem.ExpRevTempValue, DALRIVIK.TestItems.ClassOtpItem.ExpTrigTempValue);
        }
        private void textBoxIntTrig_TextChanged(object sender, EventArgs e)
        {
            if (textBoxIntTrig.Text == "")
            {
                return;
            }
            if ((!CommonClassGrp.GlobalClass.bReadLEDflag) || (DALRIVIK.TestItems.ClassOtpItem.ReadOTPflag == false))
            {
                return;
            }
            // gatevalue here is the lowest accepted trigger temperature: 60, or 58 or 59 when
            // IntGateValue is 8 or 9.
            ushort gatevalue = 60;
            if (DALRIVIK.TestItems.ClassOtpItem.IntGateValue == 8)
            {
                gatevalue = 58;
            }
            else if (DALRIVIK.TestItems.ClassOtpItem.IntGateValue == 9)
            {
                gatevalue = 59;
            }
            try
            {
                textBoxIntTrig.ForeColor = System.Drawing.Color.Black;
                // Text that Convert.ToInt32 rejects, or a number the slider cannot hold, lands
                // in the catch and turns the box red.
                int tmp = Convert.ToInt32(textBoxIntTrig.Text);
                DALRIVIK.TestItems.ClassOtpItem.TextExpExtCopyValue(textBoxIntRec, textBoxIntTrig, 0);
                int intTrigTemp = Convert.ToInt16(DALRIVIK.TestItems.ClassOtpItem.QueryRToTemp(iteminfo.UIntOtpTrigyOhm, false, (byte)0));
                int intTestinTemp = Convert.ToInt16(DALRIVIK.TestItems.ClassOtpItem.QueryRToTemp(tmp, false, (byte)0));

                if (!CommonClassGrp.GlobalClass.bReadLEDflag)
                {
                    trackBarTrig.Value = tmp;
                }
                else
                {
                    // Temperatures from gatevalue to the default trigger temperature inclusive are
                    // accepted; for example, with IntGateValue 8 and a default of 100, 58 to 100
                    // move the slider.
                    if ((intTestinTemp <= intTrigTemp) && (intTestinTemp >= gatevalue))
                    {
                        trackBarTrig.Value = tmp;
                    }
                    else
                    {
                        textBoxIntTrig.ForeColor = System.Drawing.Color.Red;
                    }
                }
                labelIntTrig.Text = "(≈" + DALRIVIK.TestItems.ClassOtpItem.ExpTrigTempValue.ToString() + "℃)";
                DALRIVIK.TestItems.OTPItems.UIntOTPTriggerTemp = DALRIVIK.TestItems.ClassOtpItem.ExpTrigTempValue;
            }
            catch
            {
                textBoxIntTrig.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// This handler has no ReadOTPflag or bReadLEDflag check, so it also runs when
        /// PaseOTPDataToUI moves the slider.
        /// </summary>
        private void trackBarDerated_ValueChanged(object sender, EventArgs e)
        {
            textBoxderated.Text = trackBarDerated.Value.ToString();
            DALRIVIK.TestItems.OTPItems.UIntOTPDeratedPet = trackBarDerated.Value;
            // The recovery and trigger points are taken from the sliders as they stand now.
            OTPPoint(Convert.ToInt16(DALRIVIK.TestItems.ClassOtpItem.QueryRToTemp(trackBarRec.Value, true, (byte)0)),
                Convert.ToInt16(DALRIVIK.TestItems.ClassOtpItem.QueryRToTemp(trackBarTrig.Value, false, (byte)0)));
        }

        /// <summary>
        /// All three text boxes share this KeyPress handler, which lets through only digits and
        /// backspace (char 8), so a minus sign or decimal point cannot be typed.
        /// </summary>
        private void textBoxIntRec_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
    }
}
