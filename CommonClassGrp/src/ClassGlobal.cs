/*
 * Keeps a trackbar level, a percentage spinner and a current-amps combo box consistent for a
 * lighting driver setting. GClassTime snaps dim levels near the ends of the 0 to 100 scale to 0,
 * 10 or 100. ClassICurrent turns typed amps into a percentage of a maximum current (CurrentLimit
 * uses the item's UDriverCurA, CurrentLimitfixle a supplied maximum) and turns the percentage back
 * into amps (numericUpDownSet and numericUpDownSetFixble). The IsEnter flag, passed by reference
 * both ways, is true while a percentage is being written from the text, so the reverse conversion
 * called with the same flag declines and the controls do not rewrite each other. In ClassICurrent,
 * bad input comes back as "Invalid input" or false rather than as an exception.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CommonClassGrp
{
    public class GClassTime
    {
        /// <summary>
        /// 过热数据处理
        /// </summary>
        public void LimitColdDim(int DimLevel, ref TrackBar TrackColdDim, ref int ColdDimValue)
        {
            // A zero level forces both the bar and the stored value to 0; the checks below still
            // run but leave 0 alone, since both ranges exclude it.
            if (DimLevel == 0)
            {
                TrackColdDim.Value = 0;
                ColdDimValue = 0;
            } 
            // Values strictly between 0 and 10 snap up to 10, e.g. 4 becomes 10; 10 through 90
            // pass unchanged.
            if (TrackColdDim.Value < 10 && TrackColdDim.Value > 0)
            {
                TrackColdDim.Value = 10;
                ColdDimValue = 10;
            }
            // Values 91 to 99 snap to 100, so the bar never rests just short of full.
            if ((TrackColdDim.Value > 90) && (TrackColdDim.Value < 100))
            {
                TrackColdDim.Value = 100;
                ColdDimValue = 100;
            }
        }
        /// <summary>
        /// 过热发送数据处理
        /// </summary>
        public void SetColdWramDim(int timeDim,int cHanelDim,ref double synDim)
        {
            // Either level below 10 zeroes the output; otherwise synDim keeps the caller's value
            // unless the channel level is 91 to 99, which raises it to 100.
            if (cHanelDim < 10 || timeDim < 10)
            {
                synDim = 0;
                return;
            }
            if ((cHanelDim < 100) && (cHanelDim > 90))
            {
                synDim = 100;
            }
        }
    }

    public static class ClassICurrent
    {
        /// <summary>
        /// 灯光类型为FIXED时的设置请求
        /// </summary>
        public static string CurrentLimitfixle(ItemSeriesInfo item, double uFixMaxCur, ref bool IsEnter,
            ref ComboBox ComBoxCur, ref NumericUpDown numericUpDownMaxCur)
        {
            string str = "";
            try
            {
                // The spinner range ULimitCurPct to 100 matches the clamp applied to Dim below, so
                // the later Value assignment stays in range.
                numericUpDownMaxCur.Minimum = (decimal)item.ULimitCurPct;
                numericUpDownMaxCur.Maximum = 100;
                
                // Keeps the caret at the end of the text, which may be rewritten below when a
                // leading zero is added or the value is clamped.
                ComBoxCur.SelectionStart = ComBoxCur.Text.Length;
                ComBoxCur.ForeColor = Color.Black;
                if (ComBoxCur.Text == "")
                {
                    str = "Invalid input";
                    return str;
                }
                if (!InputCombox(ComBoxCur))
                {
                    ComBoxCur.ForeColor = Color.Red;
                    str = "Invalid input";
                    return str;
                }
                // A lone "." is rejected, while ".5" is rewritten to "0.5" before parsing.
                string[] strs = ComBoxCur.Text.Split('.');
                if (strs.Length > 1)
                {
                    if (strs[0] == "" && strs[1] == "")
                    {
                        str = "Invalid input";
                        return str;
                    }
                    else if (strs[0] == "" && strs[1] != "")
                    {
                        ComBoxCur.Text = "0" + ComBoxCur.Text;
                    }
                }
                double dMaxCur = uFixMaxCur;
                // Non-numeric text throws here and the catch reports it as invalid.
                double dcurNow= Convert.ToDouble(ComBoxCur.Text);
                // Adding 0.5 before the int cast rounds to the nearest percent: 0.7 A of a 2.0 A
                // maximum gives about 35.5 and so 35.
                int Dim = (int)((dcurNow / dMaxCur) * 100 + 0.5);
                
                if (Convert.ToDouble(ComBoxCur.Text) > uFixMaxCur)
                {
                    // Only the text is clamped to the maximum; Dim was computed from the unclamped
                    // value and is clamped on its own below, e.g. 3.0 A of 2.0 A gives 150 and
                    // then 100.
                    ComBoxCur.Text = uFixMaxCur.ToString("0.000");
                }
                if (Dim < item.ULimitCurPct)
                {
                    Dim = item.ULimitCurPct;
                }
                else if (Dim > 100)
                {
                    Dim = 100;
                }
                // IsEnter is true only while Value is assigned, so numericUpDownSet or
                // numericUpDownSetFixble, called with this flag during that assignment, returns
                // false without rewriting the text.
                IsEnter = true;
                numericUpDownMaxCur.Value = (decimal)Dim;
                IsEnter = false;
            }
            catch
            {
                str = "Invalid input";
            }
            return str;
        }
        /// <summary>
        /// 灯光类型不为FIXED时的设置请求
        /// </summary>
        public static string CurrentLimit(ItemSeriesInfo item, ref bool IsEnter,
            ref ComboBox ComBoxCur, ref NumericUpDown numericUpDownMaxCur)
        {
            string str = "";
            try
            {
                numericUpDownMaxCur.Minimum = (decimal)item.ULimitCurPct;
                numericUpDownMaxCur.Maximum = 100;

                ComBoxCur.SelectionStart = ComBoxCur.Text.Length;
                ComBoxCur.ForeColor = Color.Black;
                if (ComBoxCur.Text == "")
                {
                    str = "Invalid input";
                    return str;
                }
                if (!InputCombox(ComBoxCur))
                {
                    ComBoxCur.ForeColor = Color.Red;
                    str = "Invalid input";
                    return str;
                }
                string[] strs = ComBoxCur.Text.Split('.');
                if (strs.Length > 1)
                {
                    if (strs[0] == "" && strs[1] == "")
                    {
                        str = "Invalid input";
                        return str;
                    }
                    else if (strs[0] == "" && strs[1] != "")
                    {
                        ComBoxCur.Text = "0" + ComBoxCur.Text;
                    }
                }
                // Same steps as CurrentLimitfixle, except that the maximum is the item's
                // UDriverCurA.
                double dMaxCur = item.UDriverCurA;
                double dcurNow = Convert.ToDouble(ComBoxCur.Text);
                int Dim = (int)((dcurNow / dMaxCur) * 100 + 0.5);

                
                if (Convert.ToDouble(ComBoxCur.Text) > item.UDriverCurA)
                {
                    ComBoxCur.Text = item.UDriverCurA.ToString("0.000");
                }
                if (Dim < item.ULimitCurPct)
                {
                    Dim = item.ULimitCurPct;
                }
                else if (Dim > 100)
                {
                    Dim = 100;
                }
                IsEnter = true;
                numericUpDownMaxCur.Value = (decimal)Dim;
                IsEnter = false;
            }
            catch
            {
                str = "Invalid input";
            }
            return str;
        }
        /// <summary>
        /// 限制电流输入框
        /// </summary>
        public static bool numericUpDownSet(ItemSeriesInfo item, ref bool IsEnter,
            ref ComboBox ComBoxCur, ref NumericUpDown numericUpDownMaxCur)
        {
            bool isSave = true;
            try
            {
                int intLimit = 100;
                // True only while CurrentLimit or CurrentLimitfixle is setting Value; returning
                // false keeps the text from being rewritten from a percentage that was just
                // derived from it.
                if (IsEnter)
                {
                    isSave = false;
                    return isSave;
                }
                IsEnter = false;
                double curNow = Convert.ToDouble(ComBoxCur.Text);
                // Zero amps with the spinner at its minimum is left as it is, so the text is not
                // replaced by the current for the minimum percentage.
                if (curNow == 0 && numericUpDownMaxCur.Value == (decimal)item.ULimitCurPct)
                {
                    isSave = false;
                    return isSave;
                }
                if (numericUpDownMaxCur.Value > intLimit)
                {
                    numericUpDownMaxCur.Value = intLimit;
                    isSave = false;
                    return isSave;
                }
                // Converts the percentage back to amps, rounded to three places: 50 with
                // UDriverCurA 0.7 gives 0.35, shown as "0.350". True is returned only when this
                // rewrite happens.
                double Cur = Math.Round(((double)numericUpDownMaxCur.Value * item.UDriverCurA) / 100, 3);
                ComBoxCur.Text = Cur.ToString("0.000");
            }
            catch
            {
                isSave = false;
            }
            return isSave;
        }
        /// <summary>
        /// 限制电流输入框Fix类型
        /// </summary>
        public static bool numericUpDownSetFixble(ItemSeriesInfo item, double uMaxFixble, ref bool IsEnter,
           ref ComboBox ComBoxCur, ref NumericUpDown numericUpDownMaxCur)
        {
            bool isSave = true;
            try
            {
                int intLimit = 100;
                if (IsEnter)
                {
                    isSave = false;
                    return isSave;
                }
                IsEnter = false;
                double curNow = Convert.ToDouble(ComBoxCur.Text);
                if (curNow == 0 && numericUpDownMaxCur.Value == (decimal)item.ULimitCurPct)
                {
                    isSave = false;
                    return isSave;
                }
                if (numericUpDownMaxCur.Value > intLimit)
                {
                    numericUpDownMaxCur.Value = intLimit;
                    isSave = false;
                    return isSave;
                }
                // Same as numericUpDownSet, but scaled by the supplied uMaxFixble instead of
                // UDriverCurA.
                double Cur = Math.Round(((double)numericUpDownMaxCur.Value * uMaxFixble) / 100, 3);
                ComBoxCur.Text = Cur.ToString("0.000");
            }
            catch
            {
                isSave = false;
            }
            return isSave;
        }
        /// <summary>
        /// 输入数值判断
        /// </summary>
        public static bool InputCombox(ComboBox Combox)
        {
            bool isTure = true;
            if (Combox.Text.Contains("."))
            {
                string[] DotIndex = Combox.Text.Split('.');
                if (DotIndex.Length > 2)
                {
                    isTure = false;
                }
            }
            return isTure;
        }
    }
}
