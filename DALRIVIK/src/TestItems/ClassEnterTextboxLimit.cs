/*
 * Clamps numeric text typed into a TextBox and mirrors it into a paired NumericUpDown. The
 * bIsTextEnter flag is raised around each programmatic Value assignment, and LitMinMax and
 * LimitInfoNumer return at once while it is set, so they leave the box alone during that
 * assignment. LimitMaxMinNumer and LitMinMax use the fixed range 90 to 480; the other methods use
 * a maximum passed in by the caller. Only upper limits are enforced on the text, and a low value
 * in LimitMaxMinNumer is only shown in red.
 */
using CommonClassGrp;
using System;
using System.Numerics;
using System.Windows.Forms;

namespace DALRIVIK.TestItems
{
    public class ClassEnterTextboxLimit
    {
        /// <summary>
        /// 是否输入文字状态
        /// </summary>
        public bool bIsTextEnter;

        #region UP/Down限制
        public void LimitUISet(ref TextBox TxtEnter,BigInteger LimtValue)
        {

            TxtEnter.ForeColor = System.Drawing.Color.Black;
            //限制输入值小于等于系列支持最大值
            if (TxtEnter.Text != "")
            {
                // Spaces are removed first, so "1 024" parses as 1024, and BigInteger allows
                // limits beyond Int64. With limit 255 and text 300, the box is reset to 255.
                BigInteger  value = BigInteger.Parse(TxtEnter.Text.Replace(" ", ""));
                if (value > LimtValue)
                {
                    TxtEnter.Text = LimtValue.ToString();
                }
            }
        }

        #region 亮度函数

        public void LimitLumInfo(ref TextBox TxtEnter, ref NumericUpDown EnterNum, int LimValue)
        {

            if (TxtEnter.Text != "")
            {

                int value = Convert.ToInt32(TxtEnter.Text);
                if (value > LimValue)
                {
                    TxtEnter.Text = LimValue.ToString();
                    value = LimValue;
                }
                ///初始化时间UP/Down的最大值,最小值和初始化值
                bIsTextEnter = true;
                // The finally clears the flag even if Value rejects the number, for example one
                // outside the control's Minimum or Maximum, so later calls are not blocked.
                try
                {
                    EnterNum.Value = value;
                }
                finally
                {
                    bIsTextEnter = false;
                }
            }

        }
        #endregion

        #region 功率跟踪函数
        public void LimitMaxMinNumer(ref TextBox TxtEnter, ref NumericUpDown EnterNum)
        {

            TxtEnter.ForeColor = System.Drawing.Color.Black;
            //限制输入值小于等于系列支持最大值
            if (TxtEnter.Text != "")
            {
                int value = Convert.ToInt32(TxtEnter.Text);
                if (value > 480)
                {
                    // If bIsReadDevFlag is false, the text keeps the oversized entry and only the
                    // control is capped: text 500 stays 500 while Value becomes 480.
                    if (ClassCommParameters.bIsReadDevFlag)
                    {
                        TxtEnter.Text = "480";
                    }
                    value = 480;
                }
                else if (value < 90)//提示低于最低范围
                {
                    // Values under 90 are still passed to the control below; the red colour is the
                    // only signal.
                    TxtEnter.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    TxtEnter.ForeColor = System.Drawing.Color.Black;
                }
                ///初始化时间UP/Down的最大值,最小值和初始化值
                bIsTextEnter = true;
                try
                {
                    EnterNum.Value = value;
                }
                finally
                {
                    bIsTextEnter = false;
                }
            }
        }
        #endregion

        #region 时间函数
        public void LitMinMax(ref TextBox TxtEnter, ref NumericUpDown EnterNum)
        {
            //限制输入值小于等于系列支持最大值
            if (bIsTextEnter)
            {
                return;
            }
            // A control value below 90 is raised to 90, and the method stops there without looking
            // at the text.
            if (EnterNum.Value < 90)
            {
                EnterNum.Value = 90;
                return;
            }
            
           
            bIsTextEnter = false;
            if (TxtEnter.Text != "")
            {
                // Text above 480 caps the control at 480 and text below 90 is left alone. Text
                // from 90 to 480 is replaced by the control's current Value, so the box shows the
                // number the control holds.
                int value = Convert.ToInt32(TxtEnter.Text);
                if (value > 480)
                {
                    if (bIsTextEnter)
                    {
                        TxtEnter.Text = "480";
                    }
                    EnterNum.Value = 480;
                    return;
                }
                else if (value < 90)
                {
                    return;
                }
                TxtEnter.Text = EnterNum.Value.ToString();
            }
        }
        #endregion

        /// <summary>
        /// 输入页面限制
        /// </summary>
        /// <param name="TxtEnter">文本框</param>
        /// <param name="EnterNum">numerial ud控件</param>
        /// <param name="LimValue">系列限制值</param>
        public void LimitInfoNumer(ref TextBox TxtEnter, ref NumericUpDown EnterNum, int LimValue)
        {

            //限制输入值小于等于系列支持最大值
            if (bIsTextEnter)
            {
                return;
            }
            bIsTextEnter = false;
            if (TxtEnter.Text != "")
            {
                // Above the limit, the control is capped and the text is rewritten only when
                // bIsReadDevFlag is set. Otherwise the text is overwritten with the control's
                // Value.
                int value = Convert.ToInt32(TxtEnter.Text);
                if (value > LimValue)
                {
                    if (ClassCommParameters.bIsReadDevFlag)
                    {
                        TxtEnter.Text = LimValue.ToString();
                    }
                     
                    EnterNum.Value = LimValue;
                    return;
                }
                TxtEnter.Text = EnterNum.Value.ToString();
            }
        }
        #endregion
    }
}
