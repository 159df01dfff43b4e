/*
 * Lets the user set the time shift kept in the static ClassTimeShift, either typed in directly or
 * computed from latitude, longitude, time zone and daylight saving. On load, InitFormSetting
 * copies ClassTimeShift into the controls and picks the mode. The two radio buttons switch which
 * controls are enabled, set the range of numericUpDnTimSft and zero every input. Any change to the
 * coordinate, zone or daylight controls calls CalTimeShift, which rewrites numericUpDnTimSft from
 * ClassTimeShift.GetMidpointOffset. OK checks the range and writes all controls back through
 * SaveFormSetting; Cancel closes without writing.
 */
using System;
using System.Windows.Forms;
using CommonLanguage;
using CommonClassGrp;

namespace DALRIVIK
{
    public partial class FormMidShift : Form
    {
        public FormMidShift()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Manual mode makes the shift box editable, locks the calculator inputs and limits the
        /// shift to ±240, the same bounds butOK_Click enforces.
        /// </summary>
        private void radioButManually_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButManually.Checked)
            {
                
                // Zeroed before the range is narrowed, so the current value is already inside
                // -240..240.
                numericUpDnTimSft.Value = 0;

                numericUpDnTimSft.Enabled = true;

                groupBoxCalSet.Enabled = false;

                numericUpDnTimSft.Minimum = -240;

                numericUpDnTimSft.Maximum = 240;

                // Zeroing the inputs fires their ValueChanged handlers, so CalTimeShift can run
                // again while this handler is still executing.
                ClearFormSetting();
            }
        }

        /// <summary>
        /// Calculator mode makes the shift box read-only output and widens it to ±2000 so that a
        /// computed value fits, because assigning a NumericUpDown Value outside Minimum..Maximum
        /// throws.
        /// </summary>
        private void radioButCaculator_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButCaculator.Checked)
            {
                
                numericUpDnTimSft.Value = 0;

                numericUpDnTimSft.Enabled = false;

                groupBoxCalSet.Enabled = true;

                numericUpDnTimSft.Minimum = -2000;

                numericUpDnTimSft.Maximum = 2000;

                ClearFormSetting();
            }
            else
            {
                // Unchecking the calculator button also locks the group;
                // radioButManually_CheckedChanged handles the rest of the switch.
                groupBoxCalSet.Enabled = false;
            }
        }

        /// <summary>
        /// Shared ValueChanged handler that the designer attaches to the time zone box and all six
        /// latitude/longitude boxes, so any edit recomputes the shift.
        /// </summary>
        private void numericUpTimZone_ValueChanged(object sender, EventArgs e)
        {
            CalTimeShift();
        }

        /// <summary>
        /// Computes the shift from the values already stored in ClassTimeShift rather than from the
        /// controls, so InitFormSetting can check the stored shift before any control is loaded.
        /// </summary>
        private int CalTimeReadShift()
        {
            double latTotalDeg = ClassTimeShift.uLatDegree
                                 + (1.0 * ClassTimeShift.uLatMinute / 60)
                                 + (1.0 * ClassTimeShift.uLatSecond / 3600);
            // For a negative degree the minutes and seconds are subtracted, so -33° 30' 0" gives
            // -33.5 and not -32.5.
            if (ClassTimeShift.uLatDegree < 0)
            {
                latTotalDeg = ClassTimeShift.uLatDegree
                                   - (1.0 * ClassTimeShift.uLatMinute / 60)
                                   - (1.0 * ClassTimeShift.uLatSecond / 3600);
            }

            double longTotalDeg = ClassTimeShift.uLongDegree
                                  + (1.0 * ClassTimeShift.uLongMinute / 60)
                                  + (1.0 * ClassTimeShift.uLongSecond / 3600);
            if (ClassTimeShift.uLongDegree < 0)
            {
                longTotalDeg = ClassTimeShift.uLongDegree
                                   - (1.0 * ClassTimeShift.uLongMinute / 60)
                                   - (1.0 * ClassTimeShift.uLongSecond / 3600);
            }

            bool useDaylight = false;
            if (ClassTimeShift.bDaylight)
            {
                useDaylight = true;
            }

            int timeZone = Convert.ToInt32(ClassTimeShift.uTimeUTC);

            double midShift = ClassTimeShift.GetMidpointOffset(false, useDaylight, timeZone, longTotalDeg, latTotalDeg);

            // Scaled by 24×60 and truncated toward zero, whereas CalTimeShift adds 0.5 before its
            // cast.
            int retVal = (int)(midShift * 24 * 60);

            return retVal;
        }

        /// <summary>
        /// Same computation as CalTimeReadShift, but it reads the controls and writes the result
        /// straight into numericUpDnTimSft.
        /// </summary>
        private void CalTimeShift()
        {
            // Value is decimal, so 30 / 60 gives 0.5 with no integer truncation.
            double latTotalDeg = (double)(numericUpLatDeg.Value
                                          + (numericUpLatMin.Value / 60)
                                          + (numericUpLatSec.Value / 3600));
            if (numericUpLatDeg.Value < 0)
            {
                latTotalDeg = (double)(numericUpLatDeg.Value
                                       - (numericUpLatMin.Value / 60)
                                       - (numericUpLatSec.Value / 3600));
            }

            double longTotalDeg = (double)(numericUpLongDeg.Value
                                           + (numericUpLongMin.Value / 60)
                                           + (numericUpLongSec.Value / 3600));
            if (numericUpLongDeg.Value < 0)
            {
                longTotalDeg = (double)(numericUpLongDeg.Value
                                        - (numericUpLongMin.Value / 60)
                                        - (numericUpLongSec.Value / 3600));
            }

            bool useDaylight = false;
            if (checkBxDaylt.Checked)
            {
                useDaylight = true;
            }

            int timeZone = Convert.ToInt32(numericUpTimZone.Value);

            double midShift = ClassTimeShift.GetMidpointOffset(false, useDaylight, timeZone, longTotalDeg, latTotalDeg);

            // Adding 0.5 and then casting rounds half-up for positive results, so 18.5 becomes 19.
            // For negative results the cast truncates toward zero, so -18.7 becomes -18.2 and then
            // -18.
            numericUpDnTimSft.Value = (decimal)(int)(midShift * 24 * 60 + 0.5);
        }

        private void FormMidShift_Load(object sender, EventArgs e)
        {
            InitFormSetting();
        }

        /// <summary>
        /// Loads ClassTimeShift into the controls and selects the mode.
        /// </summary>
        private void InitFormSetting()
        {
            int realTimeShift = CalTimeReadShift();
            // A stored shift more than 15 away from the one recomputed from the stored coordinates
            // is treated as a manual entry, so manual mode is forced. The flag stays set in
            // ClassTimeShift even if the form is later cancelled.
            if (Math.Abs(ClassTimeShift.uTimeShift - realTimeShift) > 15)
            {
                ClassTimeShift.bEntManual = true;
            }

            // The radio buttons are set before the values below, so any reset their CheckedChanged
            // handlers perform happens first and does not wipe the loaded values.
            radioButManually.Checked = ClassTimeShift.bEntManual;
            radioButCaculator.Checked = !ClassTimeShift.bEntManual;

            numericUpDnTimSft.Enabled = ClassTimeShift.bEntManual;
            groupBoxCalSet.Enabled = radioButCaculator.Checked;

            numericUpTimZone.Value = ClassTimeShift.uTimeUTC;

            numericUpLatDeg.Value = ClassTimeShift.uLatDegree;
            numericUpLatMin.Value = ClassTimeShift.uLatMinute;
            numericUpLatSec.Value = ClassTimeShift.uLatSecond;
            numericUpLongDeg.Value = ClassTimeShift.uLongDegree;
            numericUpLongMin.Value = ClassTimeShift.uLongMinute;
            numericUpLongSec.Value = ClassTimeShift.uLongSecond;

            numericUpTimZone.Value = ClassTimeShift.uTimeUTC;
            checkBxDaylt.Checked = ClassTimeShift.bDaylight;

            // Assigned last because each earlier Value or Checked assignment that changes a
            // control fires CalTimeShift, which overwrites numericUpDnTimSft.
            numericUpDnTimSft.Value = ClassTimeShift.uTimeShift;
        }

        /// <summary>
        /// Copies every control into ClassTimeShift; it is called only from butOK_Click, after the
        /// range check passes.
        /// </summary>
        private void SaveFormSetting()
        {
            ClassTimeShift.bEntManual = radioButManually.Checked;
            
            ClassTimeShift.uTimeUTC = (int)numericUpTimZone.Value;

            ClassTimeShift.uLatDegree = (int)numericUpLatDeg.Value;
            ClassTimeShift.uLatMinute = (int)numericUpLatMin.Value;
            ClassTimeShift.uLatSecond = (int)numericUpLatSec.Value;

            ClassTimeShift.uLongDegree = (int)numericUpLongDeg.Value;
            ClassTimeShift.uLongMinute = (int)numericUpLongMin.Value;
            ClassTimeShift.uLongSecond = (int)numericUpLongSec.Value;

            ClassTimeShift.uTimeUTC = (int)numericUpTimZone.Value;
            ClassTimeShift.bDaylight = checkBxDaylt.Checked;

            ClassTimeShift.uTimeShift = (int)numericUpDnTimSft.Value;
        }

        /// <summary>
        /// Resets the shift and all calculator inputs to zero and clears daylight saving; it runs
        /// on each mode switch.
        /// </summary>
        private void ClearFormSetting()
        {
            numericUpDnTimSft.Value = 0;
            numericUpTimZone.Value = 0;

            numericUpLatDeg.Value = 0;
            numericUpLatMin.Value = 0;
            numericUpLatSec.Value = 0;
            numericUpLongDeg.Value = 0;
            numericUpLongMin.Value = 0;
            numericUpLongSec.Value = 0;

            numericUpTimZone.Value = 0;
            checkBxDaylt.Checked = false;
        }

        /// <summary>
        /// A shift outside ±240 shows a translated message and keeps the form open. Any exception
        /// skips saving, but the form still closes.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(numericUpDnTimSft.Text))
                {/*如果是空值就赋为0*/
                    numericUpDnTimSft.Value = 0;
                }

                // The check applies in both modes, so a calculated shift beyond ±240 also blocks
                // saving.
                if (numericUpDnTimSft.Value < -240
                    || numericUpDnTimSft.Value > 240)
                {
                    MessageBox.Show(TransCtr.Translate("The time shift must be between -240 and 240!"));
                    return;
                }         
              
                //只有输入框无误的才执行以下语句
                SaveFormSetting();
            }
            catch
            {
            }
            
            this.Close();
        }

        /// <summary>
        /// Typed-value clamping runs only while the box is editable, that is, in manual mode; the
        /// coordinate and zone handlers below check for calculator mode instead.
        /// </summary>
        private void numericUpDnTimSft_KeyUp(object sender, KeyEventArgs e)
        {
            if (radioButManually.Checked)
            {
                KeyUpIN(ref numericUpDnTimSft);
            }
        }

        private void numericUpTimZone_KeyUp(object sender, KeyEventArgs e)
        {
            if (radioButCaculator.Checked)
            {
                KeyUpIN(ref numericUpTimZone);
            }
        }

        /// <summary>
        /// Pulls Value back inside Minimum..Maximum; for a seconds box with Maximum 59, a Value of
        /// 75 would become 59.
        /// </summary>
        private void KeyUpIN(ref NumericUpDown numDwn)
        {
            //解决数值大于Maximum或者小于Minimum时还可以输入符合要求的数值
            if (numDwn.Value > numDwn.Maximum)
            {
                numDwn.Value = numDwn.Maximum;
            }

            if (numDwn.Value < numDwn.Minimum)
            {
                numDwn.Value = numDwn.Minimum;
            }
        }

        private void numericUpLatDeg_KeyUp(object sender, KeyEventArgs e)
        {
            if (radioButCaculator.Checked)
            {
                KeyUpIN(ref numericUpLatDeg);
            }
        }

        private void numericUpLatMin_KeyUp(object sender, KeyEventArgs e)
        {
            if (radioButCaculator.Checked)
            {
                KeyUpIN(ref numericUpLatMin);
            }
        }

        private void numericUpLatSec_KeyUp(object sender, KeyEventArgs e)
        {
            if (radioButCaculator.Checked)
            {
                KeyUpIN(ref numericUpLatSec);
            }
        }

        private void numericUpLongDeg_KeyUp(object sender, KeyEventArgs e)
        {
            if (radioButCaculator.Checked)
            {
                KeyUpIN(ref numericUpLongDeg);
            }
        }

        private void numericUpLongMin_KeyUp(object sender, KeyEventArgs e)
        {
            if (radioButCaculator.Checked)
            {
                KeyUpIN(ref numericUpLongMin);
            }
        }

        private void numericUpLongSec_KeyUp(object sender, KeyEventArgs e)
        {
            if (radioButCaculator.Checked)
            {
                KeyUpIN(ref numericUpLongSec);
            }
        }

        /// <summary>
        /// Closes without calling SaveFormSetting; only bEntManual may already have been changed by
        /// InitFormSetting.
        /// </summary>
        private void butCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Daylight saving is one of the inputs to GetMidpointOffset, so toggling it recomputes the
        /// shift.
        /// </summary>
        private void checkBxDaylt_CheckedChanged(object sender, EventArgs e)
        {
            CalTimeShift();
        }
    }
}
