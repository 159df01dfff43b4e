/*
 * Lets the user set the output current of up to four channels and shows the operating curve of one
 * channel at a time. setItemConditions is the entry point. It stores the per-channel
 * ItemSeriesInfo array, shows as many channel groups as entry 0's UMulCount, fills each combo box
 * with preset currents, restores the Modify check states and writes the stored currents back into
 * the combo boxes. Each combo's TextChanged handler passes the text and that channel's spinner to
 * ClassICurrent.CurrentLimit, stores an accepted value in CurrentMULItem.UCurrentArrayMul and
 * redraws the channel picked by the Curve buttons. SetPercentageCurrent rounds the stored currents
 * to whole percents, and LimitChannelMULCur checks the checked channels before their values are
 * used. CurrentMULItem is reached through its type name, so every handler reads and writes the
 * same shared values, and iteminfo must be set before any combo text changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CommonClassGrp;
using CommonDB;
using DALRIVIK.TestItems;
using CommonLanguage;

namespace DALRIVIK.UControl
{
    /// <summary>
    /// Settings panel for up to four output channels. Each channel has a combo box holding the
    /// current in amps, a percent spinner, a Modify check box and a Curve button. Accepted values
    /// go into CurrentMULItem, and the chart shows the curve of one chosen channel at a time.
    /// </summary>
    public class UControlMulCur : UserControl
    {
        /// <summary>
        /// Builds the controls and wires the handlers without running any of them, because
        /// InitializeComponent sets each control's starting value before it subscribes that
        /// control's event. iteminfo stays null until setItemConditions runs.
        /// </summary>
        public UControlMulCur()
        {
            InitializeComponent();
        }

        #region 变量定义

        /// <summary>
        /// Per-channel driver data, index 0 to 3 for CH1 to CH4. Only setItemConditions assigns it.
        /// The channel count for every channel is read from entry 0's UMulCount, so the array must
        /// hold at least that many entries before any handler runs.
        /// </summary>
        ItemSeriesInfo[] iteminfo;

        /// <summary>
        /// Filled by ChartCurDraw through ref and copied into the voltage text boxes. They keep the
        /// values of the last drawn channel.
        /// </summary>
        private string uMaxVot = "";
        private string uOperVot = "";
        //输出电流参数
        //Mch1 Display
        private bool IsCH1Enter;
        /// <summary>
        /// Like IsCH1Enter, each flag is passed by ref to both CurrentLimit and numericUpDownSet of
        /// its channel, so a channel's combo box and spinner share one flag.
        /// </summary>
        private bool IsCH2Enter;
        private bool IsCH3Enter;
        private bool IsCH4Enter;

        //0---CH1
        //1---CH2
        //2---CH3
        //3---CH4
        private int uCurCurveFlag = 0;
        /// <summary>
        /// Setting the flag does not redraw; the chart changes only at the next CurrentCurveDisplay
        /// call. Values other than 1, 2 or 3 draw CH1.
        /// </summary>
        public int UCurCurveFlag
        {
            // There is no range check, so a negative or large value is kept and returned by the
            // getter unchanged.
            set
            {
                uCurCurveFlag = value;
            }
            get
            {
                return uCurCurveFlag;
            }
        }
        #endregion




        #region 系统函数
        /// <summary>
        /// Runs once when the control first loads, after InitializeComponent has added the chart
        /// area, the three series and the two titles. The chart is passed by ref to
        /// ChartConCurrentInit.
        /// </summary>
        private void UControlMulCur_Load(object sender, EventArgs e)
        {
            ClassChartCruve.ChartConCurrentInit(ref chartMulCur);
        }
        /// <summary>
        /// Titles[0], docked top-left, serves as the Y-axis caption, and Titles[1], the designer
        /// heading, is blanked. Both indexes rely on the two titles added in InitializeComponent.
        /// </summary>
        public void SetChartTitle()
        {
            chartMulCur.Titles[0].Text = TransCtr.Translate(@"Voltage(V)");
            // The designer leaves the X-axis title empty, so this call is what gives the axis its
            // caption.
            chartMulCur.ChartAreas[0].AxisX.Title = TransCtr.Translate(@"Current(A)");
            chartMulCur.Titles[1].Text = @"";

        }
        #region 多通道 资源管理
        /// <summary>
        /// Overwrites every caption set in the designer, including the CH3 group box, whose
        /// designer text names CH1. It also resets the chart titles.
        /// </summary>
        public void ApplyResource()
        {
            //多通道
            groupBxCH1Cur.Text = TransCtr.ReturnString("CH1 Output Current", "CH1 输出电流");
            groupBxCH2Cur.Text = TransCtr.ReturnString("CH2 Output Current","CH2 输出电流");
            groupBxCH3Cur.Text = TransCtr.ReturnString("CH3 Output Current", "CH3 输出电流");
            groupBxCH4Cur.Text = TransCtr.ReturnString("CH4 Output Current", "CH4 输出电流");
            // All four channel labels get the same caption, and label4 in the read-out box below
            // gets it too.
            labelCH1Current.Text = TransCtr.ReturnString("Set Current", "输出电流值");
            labelCH2Current.Text = TransCtr.ReturnString("Set Current", "输出电流值");
            labelCH3Current.Text = TransCtr.ReturnString("Set Current", "输出电流值");
            labelCH4Current.Text = TransCtr.ReturnString("Set Current", "输出电流值");

            // The four Curve buttons share one caption, and so do the four Modify boxes below
            // them.
            buttonCH1Curve.Text = TransCtr.ReturnString("Curve", "曲线");
            buttonCH2Curve.Text = TransCtr.ReturnString("Curve", "曲线");
            buttonCH3Curve.Text = TransCtr.ReturnString("Curve", "曲线");
            buttonCH4Curve.Text = TransCtr.ReturnString("Curve", "曲线");
            checkBxCH1Mdy.Text = TransCtr.ReturnString("Modify", "修改");
            checkBxCH2Mdy.Text = TransCtr.ReturnString("Modify", "修改");
            checkBxCH3Mdy.Text = TransCtr.ReturnString("Modify", "修改");
            checkBxCH4Mdy.Text = TransCtr.ReturnString("Modify", "修改");



            // groupBox3 is the read-out box inside the chart group, and its labels sit beside the
            // text boxes that CurrentCurveDisplay fills.
            groupBox3.Text = TransCtr.ReturnString("Output", "输出电流");
            label4.Text = TransCtr.ReturnString("Set Current", "输出电流值");
            label51.Text = TransCtr.ReturnString("Max Voltage", "最大电压");
            label53.Text = TransCtr.ReturnString("Min Operational Voltage", "最小工作电压");
            label50.Text = TransCtr.ReturnString("Driver Max Current", "最大电流");

            // Because the chart captions are reset here, each later call to ApplyResource renews
            // them as well.
            SetChartTitle();
        }
        #endregion

        #endregion




        #region 电流条件设置

        /// <summary>
        /// 加载驱动参数
        /// </summary>
        public void setItemConditions(ItemSeriesInfo[] iteminfotmp)
        {
            // This assignment must come first, because the combo Text assignments below raise
            // TextChanged and those handlers read iteminfo.
            iteminfo = iteminfotmp;

            //电流显示
            UIDisplayCurrent();

            // CheckedChanged fires only when the state actually changes. Its handlers then enable
            // or disable the channel's combo box and spinner.
            checkBxCH1Mdy.Checked = CurrentMULItem.BWriteMulCurCH1En;
            checkBxCH2Mdy.Checked = CurrentMULItem.BWriteMulCurCH2En;
            checkBxCH3Mdy.Checked = CurrentMULItem.BWriteMulCurCH3En;
            checkBxCH4Mdy.Checked = CurrentMULItem.BWriteMulCurCH4En;

            // Runs after UIDisplayCurrent, so the preset lists already exist when the stored
            // currents are written into the combo text.
            LoadCurrentInit();

            // Called last, so the translated captions replace the designer texts.
            ApplyResource();
        }
        /// <summary>
        /// Reads CH1's combo text, each channel's UCHPower and the CH2 to CH4 ratios from
        /// ClassPowerTrandItem. From these it builds a power-weighted total and a slash-separated
        /// list of the names of the channels that have a positive ratio.
        /// </summary>
        private void SetChOutDisplay()
        {
            // The block runs only when BPwtFlexible is not 1.
            if (ClassPowerTrandItem.BPwtFlexible!=1)   
            {
                // Bit mask of the channels with a positive ratio to CH1: bit 0 for CH2, bit 1 for
                // CH3, bit 2 for CH4. For example, ratios on CH2 and CH4 only give 1 + 4 = 5 and
                // the names "Ch2/Ch4".
                byte count = 0;
                if (ClassPowerTrandItem.UI2toI1 > 0)
                {
                    count++;
                }
                if (ClassPowerTrandItem.UI3toI1 > 0)
                {
                    count += 2;
                }
                if (ClassPowerTrandItem.UI4toI1 > 0)
                {
                    count += 4;
                }
                // All four iteminfo entries are read, so four entries must exist whenever any
                // ratio is positive. The combCh1MaxCur text must also parse as a number.
                if (count > 0)
                {
                    double imax1 = Convert.ToDouble(this.combCh1MaxCur.Text);
                    // UCHPower is read for every channel. A channel whose ratio is zero adds
                    // nothing to the sum, but its entry must still exist.
                    double chpwcurct1=iteminfo[0].UCHPower;
                    double chpwcurct2=iteminfo[1].UCHPower;
                    double chpwcurct3 = iteminfo[2].UCHPower;
                    double chpwcurct4 = iteminfo[3].UCHPower;
                    // Power-weighted sum of the ratios against CH1's power, with the ratios taken
                    // as percentages. Example: powers 10, 5, 0, 0 and UI2toI1 = 40 give 5 × 40 /
                    // (100 × 10) = 0.2. With CH1's power at zero, the double division yields
                    // Infinity or NaN rather than throwing.
                    double i2out = (chpwcurct2 * ClassPowerTrandItem.UI2toI1
                        + chpwcurct3*ClassPowerTrandItem.UI3toI1
                        + chpwcurct4*ClassPowerTrandItem.UI4toI1)/(100.0*chpwcurct1);
                    string strtmp="";
                    // Each later name gets a leading slash only when an earlier one is already in
                    // the string.
                    if ((count &0x01)==0x01)
                    {
                       // CH2 is tested first, so its name never needs a leading slash.
                       strtmp+=TransCtr.ReturnString("Ch2","通道2");
                    }
                    if((count&0x02)==0x02)
                    {
                        if (strtmp=="")
                        {
                             strtmp += TransCtr.ReturnString("Ch3", "通道3");
                        }
                        else
                        {
                            strtmp += TransCtr.ReturnString("/Ch3", "/通道3");
                        }
                       
                    }
                    if((count&0x04)==0x04)
                    {
                       if (strtmp == "")
                       {
                           strtmp += TransCtr.ReturnString("Ch4", "通道4");
                       }
                       else
                       {
                           strtmp += TransCtr.ReturnString("/Ch4", "/通道4");
                       }

                    }
                }
            }

        }
        



        #endregion

        #region 公共函数
        #region 驱动原始参数
        /// <summary>
        /// 专用于加载初始化多通道设置参数
        /// </summary>
        private void LoadCurrentInit()
        {
            #region CH1
            // Writing Text raises combCh1MaxCur_TextChanged, which checks the value and stores it
            // back into UCurrentArrayMul[0].
            this.combCh1MaxCur.Text = CurrentMULItem.UCurrentArrayMul[0].ToString("0.000");
            // The spinner works in percent of the driver maximum, so its floor is the channel's
            // limit percentage. If the new Minimum is above the current Value, NumericUpDown
            // raises Value to it and ValueChanged fires.
            this.numericUpDnCH1Cur.Minimum = (decimal)iteminfo[0].ULimitCurPct;
            #endregion

            #region CH2
            // Channels past UMulCount keep whatever text and minimum they had before.
            if (iteminfo[0].UMulCount >= 2)
            {
                // Uses the same steps as CH1 with index 1. The Text assignment raises
                // combCh2MaxCur_TextChanged, and the new Minimum can raise
                // numericUpDnCH2Cur_ValueChanged.
                this.combCh2MaxCur.Text = CurrentMULItem.UCurrentArrayMul[1].ToString("0.000");
                this.numericUpDnCH2Cur.Minimum = (decimal)iteminfo[1].ULimitCurPct;
            }
            #endregion

            #region CH3
            if (iteminfo[0].UMulCount >= 3)
            {
                this.combCh3MaxCur.Text = CurrentMULItem.UCurrentArrayMul[2].ToString("0.000");
                this.numericUpDnCH3Cur.Minimum = (decimal)iteminfo[2].ULimitCurPct;
            }
            #endregion


            #region CH4
            if (iteminfo[0].UMulCount >= 4)
            {
                // This method reads index 3 of UCurrentArrayMul and iteminfo only when UMulCount
                // is at least 4, so for fewer channels shorter arrays are enough here.
                this.combCh4MaxCur.Text = CurrentMULItem.UCurrentArrayMul[3].ToString("0.000");
                this.numericUpDnCH4Cur.Minimum = (decimal)iteminfo[3].ULimitCurPct;
            }
            #endregion
    
        }
        /// <summary>
        /// 输出电流显示
        /// </summary>
        private void UIDisplayCurrent()
        {
            //1通道
            this.groupBxCH1Cur.Visible = true;
            #region 多通道 多路选择
            // Only UMulCount of entry 0 decides how many channel groups show. CH1 is always shown.
            if (iteminfo[0].UMulCount >= 2)
            {
                
                // A hidden group keeps its controls and their handlers. Hiding it does not clear
                // the values that LimitChannelMULCur or SetPercentageCurrent might read, although
                // both of those also check UMulCount.
                this.groupBxCH2Cur.Visible = true;
            }
            else
            {
                this.groupBxCH2Cur.Visible = false;
            }
            if (iteminfo[0].UMulCount >= 3)
            {

                this.groupBxCH3Cur.Visible = true;
            }
            else
            {
                this.groupBxCH3Cur.Visible = false;
            }

            if (iteminfo[0].UMulCount >= 4)
            {

                this.groupBxCH4Cur.Visible = true;
            }
            else
            {
                this.groupBxCH4Cur.Visible = false;
            }
            #endregion



            #region 电流百分比下拉框内容初始
            // InitCurrent uses the same UMulCount tests, so the groups hidden above keep whatever
            // preset lists they had before.
            InitCurrent();
            #endregion
        }
        /// <summary>
        /// 多通道电流设置
        /// </summary>
        private void InitCurrent()
        {
            #region CH1
            // Each list starts with the stored current, followed by 100 % down to 50 % of the
            // driver maximum in 10 % steps. Entries are compared as "0.000" strings, so a preset
            // equal to the stored value is not repeated. Example: driver maximum 2.0 A and stored
            // 1.600 give 1.600, 2.000, 1.800, 1.400, 1.200, 1.000.
            combCh1MaxCur.Items.Clear();
            // The stored current is always the first item, even when it lies outside the 50 % to
            // 100 % preset range.
            combCh1MaxCur.Items.Add(CurrentMULItem.UCurrentArrayMul[0].ToString("0.000"));

            // This array is declared in the CH1 block and reused by the CH2 to CH4 blocks below.
            double[] PercentageCriList = new double[] { 1.0, 0.9, 0.8, 0.7, 0.6, 0.5 };
            for (int i = 0; i < PercentageCriList.Length; i++)
            {
                // Example: a 1.5 A driver gives 1.500, 1.350, 1.200, 1.050, 0.900 and 0.750, after
                // each product is formatted to three decimals.
                double tmp = iteminfo[0].UDriverCurA * PercentageCriList[i];

                string strtmp = tmp.ToString("0.000");
                if (!(combCh1MaxCur.Items.Contains(strtmp)))
                {
                    combCh1MaxCur.Items.Add(strtmp);
                }
                // Pending window messages are processed between additions, so other event handlers
                // may run while the list is still being filled.
                Application.DoEvents();
            }
            #endregion
            #region CH2
            // CH2 to CH4 are filled only when UMulCount of entry 0 reaches them. Otherwise their
            // item lists are neither cleared nor refilled.
            if (iteminfo[0].UMulCount >= 2)
            {
                combCh2MaxCur.Items.Clear();
                combCh2MaxCur.Items.Add(CurrentMULItem.UCurrentArrayMul[1].ToString("0.000"));
                for (int i = 0; i < PercentageCriList.Length; i++)
                {
                    double tmp = iteminfo[1].UDriverCurA * PercentageCriList[i];

                    string strtmp = tmp.ToString("0.000");
                    if (!(combCh2MaxCur.Items.Contains(strtmp)))
                    {
                        combCh2MaxCur.Items.Add(strtmp);
                    }

                    Application.DoEvents();
                }
            }
            #endregion
            #region CH3
            if (iteminfo[0].UMulCount >= 3)
            {
                combCh3MaxCur.Items.Clear();
                combCh3MaxCur.Items.Add(CurrentMULItem.UCurrentArrayMul[2].ToString("0.000"));
                for (int i = 0; i < PercentageCriList.Length; i++)
                {
                    double tmp = iteminfo[2].UDriverCurA * PercentageCriList[i];

                    string strtmp = tmp.ToString("0.000");
                    if (!(combCh3MaxCur.Items.Contains(strtmp)))
                    {
                        combCh3MaxCur.Items.Add(strtmp);
                    }
                    Application.DoEvents();
                }
            }
            #endregion

            #region CH4
            if (iteminfo[0].UMulCount >= 4)
            {
                combCh4MaxCur.Items.Clear();
                combCh4MaxCur.Items.Add(CurrentMULItem.UCurrentArrayMul[3].ToString("0.000"));
                for (int i = 0; i < PercentageCriList.Length; i++)
                {
                    // CH4 computes the preset inline instead of through tmp, and the resulting
                    // string is the same.
                    string strtmp = (iteminfo[3].UDriverCurA * PercentageCriList[i]).ToString("0.000");
                    if (!(combCh4MaxCur.Items.Contains(strtmp)))
                    {
                        combCh4MaxCur.Items.Add(strtmp);
                    }
                    Application.DoEvents();
                }
            }
            #endregion
            

        }
        #endregion    
        /// <summary>
        /// 0-CH1
        /// 1-CH2
        /// 2-CH3
        /// 3-CH4
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCH1Curve_Click(object sender, EventArgs e)
        {
            // The flag is set before drawing. Later TextChanged redraws from any channel then keep
            // showing CH1 until another Curve button is pressed.
            uCurCurveFlag = 0;
            CurrentCurveDisplay();
        }
        //CH2
        private void buttonCH2Curve_Click(object sender, EventArgs e)
        {
            // Flag 1 selects the CH2 branch in CurrentCurveDisplay.
            uCurCurveFlag = 1;
            CurrentCurveDisplay();
        }
        //CH3
        private void buttonCH3Curve_Click(object sender, EventArgs e)
        {
            // Flag 2 selects the CH3 branch in CurrentCurveDisplay.
            uCurCurveFlag = 2;
            CurrentCurveDisplay();
        }
        /// <summary>
        /// Picking a list entry also changes Text, so combCh1MaxCur_TextChanged runs as well.
        /// </summary>
        private void combCh1MaxCur_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The red colour set by LimitChannelMULCur stays until the user opens the list or
            // picks an entry; typing alone does not reset it.
            combCh1MaxCur.ForeColor = Color.Black;
        }
        private void combCh2MaxCur_SelectedIndexChanged(object sender, EventArgs e)
        {
            combCh2MaxCur.ForeColor = Color.Black;
        }
        private void combCh3MaxCur_SelectedIndexChanged(object sender, EventArgs e)
        {
            combCh3MaxCur.ForeColor = Color.Black;
        }
        private void combCh1MaxCur_DropDown(object sender, EventArgs e)
        {
            combCh1MaxCur.ForeColor = Color.Black;
        }
        private void combCh2MaxCur_DropDown(object sender, EventArgs e)
        {
            combCh2MaxCur.ForeColor = Color.Black;
        }
        private void combCh3MaxCur_DropDown(object sender, EventArgs e)
        {
            combCh3MaxCur.ForeColor = Color.Black;
        }
        /// <summary>
        /// 多通道电流选择框 选择过滤
        /// 范围：0-9
        /// 小数点：只能1个
        /// 小数点后 3位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void combCh1MaxCur_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The same handler is attached to all four combo boxes, so it works only through
            // sender.
            string combText = ((ComboBox)sender).SelectedText.ToString();
            // When the whole text is selected, it is cleared first so the typed key replaces it
            // and the checks below see an empty field.
            if (combText == ((ComboBox)sender).Text)
            {
                ((ComboBox)sender).Text = "";//清空combo
            }
            #region 选择过滤

            //除数字
            if (((e.KeyChar < '0') || (e.KeyChar > '9')))
            {
                //并非Backspace
                if (e.KeyChar > 31)
                {
                    //判断.是否存在
                    if (e.KeyChar == '.')
                    {
                        // A second decimal point is refused.
                        if (((ComboBox)sender).Text.Trim().IndexOf('.') > -1)
                        {
                            // Setting Handled to true discards the key before the control inserts
                            // it, so neither Text nor TextChanged is affected.
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        // Any other printable character, letters included, is refused.
                        e.Handled = true;
                    }
                }
                else//并非Backspace
                {
                    // Control characters below 32, such as Backspace, always pass.
                    e.Handled = false;
                }

            }
            else//除数字
            {
                //只能3位小数
                if ((((ComboBox)sender).Text.Trim().IndexOf('.') > -1)
                     && (((ComboBox)sender).Text.Trim().Substring(
                     ((ComboBox)sender).Text.Trim().IndexOf('.') + 1).Length >= 3))//判断小数点后位数
                {
                    // A digit is refused once three digits follow the point. The whole text is
                    // counted, whatever the caret position.
                    e.Handled = true;
                }
            }
            #endregion
        }

        /// <summary>
        /// Fires on every keystroke and on each assignment to Text in code, including those in
        /// LoadCurrentInit and SetPercentageCurrent. While the user types, each partial text such
        /// as "1." goes through CurrentLimit.
        /// </summary>
        private void combCh1MaxCur_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // CurrentLimit returns an empty string when the text is accepted. Any other result
                // leaves both the stored current and the chart as they were.
                string cmret = ClassICurrent.CurrentLimit(iteminfo[0], ref IsCH1Enter, ref combCh1MaxCur, ref numericUpDnCH1Cur);
                if (cmret != "")
                {
                    return;
                }
                // The accepted current is stored before the redraw, so a channel whose text
                // cannot be drawn does not lose it.
                CurrentMULItem.UCurrentArrayMul[0] = Convert.ToDouble(combCh1MaxCur.Text);
                // Redraws the channel chosen by uCurCurveFlag, which may be a different channel
                // from this combo box.
                CurrentCurveDisplay();//更新图标
            }
            catch
            {

            }
        }
        /// <summary>
        /// 输出电流曲线显示
        /// </summary>
        private void CurrentCurveDisplay()
        {
            // Each branch draws from the chosen channel's combo text, not from UCurrentArrayMul. A
            // channel whose text CurrentLimit turned down is still drawn with that text.
            if (uCurCurveFlag == 1)
            {
                // The caption of the group around the chart names the channel whose curve is
                // drawn.
                groupBxChannleName.Text = @"CH2";
                textBoxSetMaxCur.Text = combCh2MaxCur.Text;
                // The driver maximum uses the default double ToString, unlike the "0.000" strings
                // in the combo boxes, so 2.0 shows as "2".
                textBoxDriverMaxCur.Text = iteminfo[1].UDriverCurA.ToString();
                double Cur = iteminfo[1].UDriverCurA * iteminfo[1].ULimitCurPct / 100;

                // ChartCurDraw fills uMaxVot and uOperVot, which are shown right after.
                ClassChartCruve.ChartCurDraw(iteminfo[1],
                    Convert.ToDouble(combCh2MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);

                textBoxMaxVol.Text = uMaxVot;
                textBoxOperVol.Text = uOperVot;
            }
            else if (uCurCurveFlag == 2)
            {
                groupBxChannleName.Text = @"CH3";
                textBoxSetMaxCur.Text = combCh3MaxCur.Text;
                textBoxDriverMaxCur.Text = iteminfo[2].UDriverCurA.ToString();
                double Cur = iteminfo[2].UDriverCurA * iteminfo[2].ULimitCurPct / 100;

                ClassChartCruve.ChartCurDraw(iteminfo[2],
                    Convert.ToDouble(combCh3MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);

                textBoxMaxVol.Text = uMaxVot;
                textBoxOperVol.Text = uOperVot;
            }
            else if (uCurCurveFlag == 3)
            {
                groupBxChannleName.Text = @"CH4";
                textBoxSetMaxCur.Text = combCh4MaxCur.Text;
                textBoxDriverMaxCur.Text = iteminfo[3].UDriverCurA.ToString();
                double Cur = iteminfo[3].UDriverCurA * iteminfo[3].ULimitCurPct / 100;

                ClassChartCruve.ChartCurDraw(iteminfo[3],
                    Convert.ToDouble(combCh4MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);

                textBoxMaxVol.Text = uMaxVot;
                textBoxOperVol.Text = uOperVot;
            }
            else
            {
                // Also reached with flag 0, which is the starting value, so before any Curve
                // button is pressed the chart shows CH1.
                groupBxChannleName.Text = @"CH1";
                textBoxSetMaxCur.Text = combCh1MaxCur.Text;
                textBoxDriverMaxCur.Text = iteminfo[0].UDriverCurA.ToString();
                double Cur = iteminfo[0].UDriverCurA * iteminfo[0].ULimitCurPct / 100;
                ClassChartCruve.ChartCurDraw(iteminfo[0],
                    Convert.ToDouble(combCh1MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);

                textBoxMaxVol.Text = uMaxVot;
                textBoxOperVol.Text = uOperVot;
            }
        }

        /// <summary>
        /// Uses the same steps as the CH1 handler with index 1, IsCH2Enter and the CH2 controls.
        /// </summary>
        private void combCh2MaxCur_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string cmret = ClassICurrent.CurrentLimit(iteminfo[1], ref IsCH2Enter, ref combCh2MaxCur, ref numericUpDnCH2Cur);
                if (cmret != "")
                {
                    return;
                }
                CurrentMULItem.UCurrentArrayMul[1] = Convert.ToDouble(combCh2MaxCur.Text);

                CurrentCurveDisplay();//更新图标
            }
            catch
            {

            }
        }

        /// <summary>
        /// Uses the same steps as the CH1 handler with index 2, IsCH3Enter and the CH3 controls.
        /// </summary>
        private void combCh3MaxCur_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string cmret = ClassICurrent.CurrentLimit(iteminfo[2], ref IsCH3Enter, ref combCh3MaxCur, ref numericUpDnCH3Cur);
                if (cmret != "")
                {
                    return;
                }
                CurrentMULItem.UCurrentArrayMul[2] = Convert.ToDouble(combCh3MaxCur.Text);

                CurrentCurveDisplay();//更新图标
            }
            catch
            {

            }
        }
        private void numericUpDnCH1Cur_ValueChanged(object sender, EventArgs e)
        {
            // Passes the same IsCH1Enter flag and the same two controls as
            // combCh1MaxCur_TextChanged.
            bool bret = ClassICurrent.numericUpDownSet(iteminfo[0], ref IsCH1Enter, ref combCh1MaxCur, ref numericUpDnCH1Cur);
        }

        /// <summary>
        /// Shares IsCH2Enter and the CH2 controls with combCh2MaxCur_TextChanged.
        /// </summary>
        private void numericUpDnCH2Cur_ValueChanged(object sender, EventArgs e)
        {
            bool bret = ClassICurrent.numericUpDownSet(iteminfo[1], ref IsCH2Enter, ref combCh2MaxCur, ref numericUpDnCH2Cur);
        }
        /// <summary>
        /// Shares IsCH3Enter and the CH3 controls with combCh3MaxCur_TextChanged.
        /// </summary>
        private void numericUpDnCH3Cur_ValueChanged(object sender, EventArgs e)
        {
            bool bret = ClassICurrent.numericUpDownSet(iteminfo[2], ref IsCH3Enter, ref combCh3MaxCur, ref numericUpDnCH3Cur);
        }
        private void checkBxCH1Mdy_CheckedChanged(object sender, EventArgs e)
        {

            // The check state is stored in CurrentMULItem and also enables or disables the combo
            // box and spinner. SetPercentageCurrent and LimitChannelMULCur skip unchecked
            // channels.
            DALRIVIK.TestItems.CurrentMULItem.BWriteMulCurCH1En = checkBxCH1Mdy.Checked;

            // A disabled combo box or spinner cannot be changed by the user. Code can still set
            // its Text and Minimum, and TextChanged still fires when it does.
            this.combCh1MaxCur.Enabled = checkBxCH1Mdy.Checked;
            this.numericUpDnCH1Cur.Enabled = checkBxCH1Mdy.Checked;
        }

        private void checkBxCH2Mdy_CheckedChanged(object sender, EventArgs e)
        {

            // Uses the same steps as the CH1 handler, writing the CH2 enable flag and switching
            // the CH2 controls.
            DALRIVIK.TestItems.CurrentMULItem.BWriteMulCurCH2En = checkBxCH2Mdy.Checked;

            this.combCh2MaxCur.Enabled = checkBxCH2Mdy.Checked;
            this.numericUpDnCH2Cur.Enabled = checkBxCH2Mdy.Checked;
        }

        private void checkBxCH3Mdy_CheckedChanged(object sender, EventArgs e)
        {

            // Uses the same steps as the CH1 handler for CH3.
            DALRIVIK.TestItems.CurrentMULItem.BWriteMulCurCH3En = checkBxCH3Mdy.Checked;

            this.combCh3MaxCur.Enabled = checkBxCH3Mdy.Checked;
            this.numericUpDnCH3Cur.Enabled = checkBxCH3Mdy.Checked;
        }


        /// <summary>
        /// 领取百分比 多路输出电流
        /// </summary>
        public void SetPercentageCurrent()
        {
            //驱动流程序
            #region 多路输出程序
            if (checkBxCH1Mdy.Checked)
            {
                // Rounds the stored current to a whole percent of the driver maximum; adding 0.5
                // before the int cast rounds to nearest for positive values. The result is turned
                // back into amps, 0.005 is added, and it is written as text. That raises
                // TextChanged, which stores it again if CurrentLimit accepts it. Example: driver
                // 2.0 A, stored 1.234 A: 61.7 + 0.5 = 62.2, cast to 62, giving 1.24 + 0.005 and
                // the text "1.245".
                double Percentage = CurrentMULItem.UCurrentArrayMul[0] / iteminfo[0].UDriverCurA * 100 + 0.5;
                // The cast truncates, so adding 0.5 first rounds half up. A stored current of 0
                // gives 0.5, which truncates to 0, and the text becomes "0.005".
                combCh1MaxCur.Text = ((iteminfo[0].UDriverCurA * ((int)Percentage) / 100) + 0.005).ToString("0.000");
            }
            #region 多通道 电流设置及驱动
            // Channels 2 to 4 are rounded only when UMulCount of entry 0 reaches them and their
            // Modify box is checked.
            if (iteminfo[0].UMulCount >= 2)
            {
                if (checkBxCH2Mdy.Checked)
                {
                    // CH2 to CH4 repeat CH1's rounding against their own driver maximum. Example:
                    // a 1.5 A driver with 0.8 A stored gives 53.33 + 0.5, truncated to 53, then
                    // 0.795 + 0.005 and the text "0.800".
                    double Percentage = CurrentMULItem.UCurrentArrayMul[1] / iteminfo[1].UDriverCurA * 100 + 0.5;
                    combCh2MaxCur.Text = ((iteminfo[1].UDriverCurA * ((int)Percentage) / 100) + 0.005).ToString("0.000");
                }
            }
            if (iteminfo[0].UMulCount >= 3)
            {
                if (checkBxCH3Mdy.Checked)
                {
                    double Percentage = CurrentMULItem.UCurrentArrayMul[2] / iteminfo[2].UDriverCurA * 100 + 0.5;
                    combCh3MaxCur.Text = ((iteminfo[2].UDriverCurA * ((int)Percentage) / 100) + 0.005).ToString("0.000");
                }
            }

            if (iteminfo[0].UMulCount >= 4)
            {
                if (checkBxCH4Mdy.Checked)
                {
                    double Percentage = CurrentMULItem.UCurrentArrayMul[3] / iteminfo[3].UDriverCurA * 100 + 0.5;
                    combCh4MaxCur.Text = ((iteminfo[3].UDriverCurA * ((int)Percentage) / 100) + 0.005).ToString("0.000");
                }
            }
            #endregion

            #endregion
        }
        /// <summary>
        /// 多通道电流控制 校验
        /// </summary>
        /// <returns></returns>
        public string LimitChannelMULCur()
        {
            // Returns an empty string when every checked channel passes. Otherwise it returns the
            // message for the first channel that fails, and later channels are not checked.
            // Unchecked channels, and channels past UMulCount, are skipped.
            string uLimitstr = "";
            // ioutTmp and perCur are reused by every channel block, and each block assigns them
            // before reading.
            double ioutTmp;
            int    perCur;
            #region CH1 多通道输出电流设定
            if (checkBxCH1Mdy.Checked)
            {
                // Empty text gets the error message but is not coloured red, unlike text that
                // fails InputCombox.
                if (combCh1MaxCur.Text == "")
                {
                    uLimitstr = TransCtr.ReturnString(@"The 'Set Current' of channel 1 setting is error!", "通道1电流值设置错误");
                }
                else if (!ClassICurrent.InputCombox(combCh1MaxCur))
                {
                    combCh1MaxCur.ForeColor = Color.Red;
                    uLimitstr = TransCtr.ReturnString(@"The 'Set Current' of channel 1 setting is error!", "通道1电流值设置错误");
                }
                if (uLimitstr != "")
                {
                    return uLimitstr;
                }
                //电流较小、电压正确选择
                ioutTmp = Convert.ToDouble(combCh1MaxCur.Text);
                // Rounds to the nearest whole percent of the driver maximum. For example, 0.14 A
                // on a 2.0 A driver gives 7.0 + 0.5, cast to 7.
                perCur = (int)(ioutTmp / iteminfo[0].UDriverCurA * 100 + 0.5);
                // The low-limit check is skipped when ISClient is "ALL".
                if (GlobalClass.ISClient != "ALL")
                {
                    // Only percentages from 0 up to one below ULimitCurPct are reported as too
                    // low. Example: a 10 % limit on a 2.0 A driver gives the range text
                    // "0.20A(10%)~2.00A(100%)".
                    if ((0 <= perCur) && (perCur < iteminfo[0].ULimitCurPct))
                    {
                        // The red colour stays until the channel's DropDown or
                        // SelectedIndexChanged handler resets it to black.
                        combCh1MaxCur.ForeColor = Color.Red;
                        // Example: ULimitCurPct 20 on a 1.5 A driver gives 0.3 A, and the message
                        // ends with "0.30A(20%)~1.50A(100%)". A negative percent is not reported
                        // by this check.
                        double temp = iteminfo[0].ULimitCurPct * iteminfo[0].UDriverCurA / 100;
                        uLimitstr = TransCtr.ReturnString(@"The 'Set Current' of channel 1 setting is too low. Please choose a setting in the range of ", "通道1电流值设置范围:")
                            + temp.ToString("0.00") + "A(" + iteminfo[0].ULimitCurPct.ToString() + "%)~" + iteminfo[0].UDriverCurA.ToString("0.00") + "A(100%)";
                    }
                }
            }
            #endregion

            #region 多控选择
            // When UMulCount is below 2, none of the CH2 to CH4 blocks run, and a too-low CH1
            // message reaches the final return instead.
            if (iteminfo[0].UMulCount >= 2)
            {
                #region CH2 多通道输出电流设定
                // The CH1 message is returned before CH2 is looked at.
                if (uLimitstr != "")
                {
                    return uLimitstr;
                }
                if (checkBxCH2Mdy.Checked)
                {
                    if (combCh2MaxCur.Text == "")
                    {
                        uLimitstr = TransCtr.ReturnString(@"The 'Set Current' of channel 2 setting is error!", "通道2电流值设置错误");
                    }
                    else if (!ClassICurrent.InputCombox(combCh2MaxCur))
                    {
                        combCh2MaxCur.ForeColor = Color.Red;
                        uLimitstr = TransCtr.ReturnString(@"The 'Set Current' of channel 2 setting is error!", "通道2电流值设置错误");
                    }
                    if (uLimitstr != "")
                    {
                        return uLimitstr;
                    }
                    //电流较小、电压正确选择

                    ioutTmp = Convert.ToDouble(combCh2MaxCur.Text);
                    // Uses the same rounding as CH1, against CH2's driver maximum.
                    perCur = (int)(ioutTmp / iteminfo[1].UDriverCurA * 100 + 0.5);
                    if (GlobalClass.ISClient != "ALL")//非调试员
                    {
                        if ((0 <= perCur) && (perCur < iteminfo[1].ULimitCurPct))
                        {
                            combCh2MaxCur.ForeColor = Color.Red;
                            double temp = iteminfo[1].ULimitCurPct * iteminfo[1].UDriverCurA / 100;
                            uLimitstr = TransCtr.ReturnString(@"The 'Set Current' of channel 2 setting is too low. Please choose a setting in the range of ", "通道2电流值设置范围:")
                                + temp.ToString("0.00") + "A(" + iteminfo[1].ULimitCurPct.ToString() + "%)~" + iteminfo[1].UDriverCurA.ToString("0.00") + "A(100%)";
                        }
                    }
                }
                #endregion
            }
            if (iteminfo[0].UMulCount >= 3)
            {
                #region CH3 多通道输出电流设定
                if (uLimitstr != "")
                {
                    return uLimitstr;
                }
                if (checkBxCH3Mdy.Checked)
                {
                    if (combCh3MaxCur.Text == "")
                    {
                        uLimitstr = TransCtr.ReturnString(@"The 'Set Current' of channel 3 setting is error!", "通道3电流值设置错误");
                    }
                    else if (!ClassICurrent.InputCombox(combCh3MaxCur))
                    {
                        combCh3MaxCur.ForeColor = Color.Red;
                        uLimitstr = TransCtr.ReturnString(@"The 'Set Current' of channel 3 setting is error!", "通道3电流值设置错误");
                    }
                    if (uLimitstr != "")
                    {
                        return uLimitstr;
                    }
                    //电流较小、电压正确选择

                    ioutTmp = Convert.ToDouble(combCh3MaxCur.Text);
                    // Uses the same rounding as CH1, against CH3's driver maximum.
                    perCur = (int)(ioutTmp / iteminfo[2].UDriverCurA * 100 + 0.5);
                    if (GlobalClass.ISClient != "ALL")//非调试员
                    {
                        if ((0 <= perCur) && (perCur < iteminfo[2].ULimitCurPct))
                        {
                            combCh3MaxCur.ForeColor = Color.Red;
                            double temp = iteminfo[2].ULimitCurPct * iteminfo[2].UDriverCurA / 100;
                            uLimitstr = TransCtr.ReturnString(@"The 'Set Current' of channel 3 setting is too low. Please choose a setting in the range of ", "通道3电流值设置范围:")
                                + temp.ToString("0.00") + "A(" + iteminfo[2].ULimitCurPct.ToString() + "%)~" + iteminfo[2].UDriverCurA.ToString("0.00") + "A(100%)";
                        }
                    }
                }
                #endregion
            }
            #endregion

            #region CH4 多通道输出电流设定
            // Follows the same pattern as CH2 and CH3. A too-low CH4 message has no later block to
            // return it, so it leaves through the final return.
            if (iteminfo[0].UMulCount >= 4)
            {
                if (uLimitstr != "")
                {
                    return uLimitstr;
                }
                if (checkBxCH4Mdy.Checked)
                {
                    if (combCh4MaxCur.Text == "")
                    {
                        uLimitstr = TransCtr.ReturnString(@"The 'Set Current' of channel 4 setting is error!", "通道4电流值设置错误");
                    }
                    else if (!ClassICurrent.InputCombox(combCh4MaxCur))
                    {
                        combCh4MaxCur.ForeColor = Color.Red;
                        uLimitstr = TransCtr.ReturnString(@"The 'Set Current' of channel 4 setting is error!", "通道4电流值设置错误");
                    }
                    if (uLimitstr != "")
                    {
                        return uLimitstr;
                    }
                    //电流较小、电压正确选择

                    ioutTmp = Convert.ToDouble(combCh4MaxCur.Text);
                    // Uses the same rounding as CH1, against CH4's driver maximum.
                    perCur = (int)(ioutTmp / iteminfo[3].UDriverCurA * 100 + 0.5);
                    if (GlobalClass.ISClient != "ALL")//非调试员
                    {
                        if ((0 <= perCur) && (perCur < iteminfo[3].ULimitCurPct))
                        {
                            combCh4MaxCur.ForeColor = Color.Red;
                            double temp = iteminfo[3].ULimitCurPct * iteminfo[3].UDriverCurA / 100;
                            uLimitstr = TransCtr.ReturnString(@"The 'Set Current' of channel 4 setting is too low. Please choose a setting in the range of ", "通道4电流值设置范围:")
                                + temp.ToString("0.00") + "A(" + iteminfo[3].ULimitCurPct.ToString() + "%)~" + iteminfo[3].UDriverCurA.ToString("0.00") + "A(100%)";
                        }
                    }
                }
            }
            #endregion
            // Holds a message here only when the last channel tested was too low. An earlier
            // too-low message is returned at the start of the next block that runs.
            return uLimitstr;
        }

        private void buttonCH4Curve_Click(object sender, EventArgs e)
        {
            // Flag 3 selects the CH4 branch in CurrentCurveDisplay.
            uCurCurveFlag = 3;
            CurrentCurveDisplay();
        }

        private void checkBxCH4Mdy_CheckedChanged(object sender, EventArgs e)
        {

            // Uses the same steps as the CH1 to CH3 handlers, writing the CH4 enable flag and
            // switching the CH4 controls.
            DALRIVIK.TestItems.CurrentMULItem.BWriteMulCurCH4En = checkBxCH4Mdy.Checked;

            this.combCh4MaxCur.Enabled = checkBxCH4Mdy.Checked;
            this.numericUpDnCH4Cur.Enabled = checkBxCH4Mdy.Checked;
        }

        private void combCh4MaxCur_DropDown(object sender, EventArgs e)
        {
            combCh4MaxCur.ForeColor = Color.Black;
        }

        private void combCh4MaxCur_SelectedIndexChanged(object sender, EventArgs e)
        {
            combCh4MaxCur.ForeColor = Color.Black;
        }

        /// <summary>
        /// Uses the same steps as the CH1 handler with index 3, IsCH4Enter and the CH4 controls, so
        /// it stores into UCurrentArrayMul[3].
        /// </summary>
        private void combCh4MaxCur_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string cmret = ClassICurrent.CurrentLimit(iteminfo[3], ref IsCH4Enter, ref combCh4MaxCur, ref numericUpDnCH4Cur);
                if (cmret != "")
                {
                    return;
                }
                CurrentMULItem.UCurrentArrayMul[3] = Convert.ToDouble(combCh4MaxCur.Text);
                CurrentCurveDisplay();//更新图标
            }
            catch
            {

            }
        }

        private void numericUpDnCH4Cur_ValueChanged(object sender, EventArgs e)
        {
            // Shares IsCH4Enter and the CH4 controls with combCh4MaxCur_TextChanged.
            bool bret = ClassICurrent.numericUpDownSet(iteminfo[3], ref IsCH4Enter, ref combCh4MaxCur, ref numericUpDnCH4Cur);
        }
        #endregion
        #region 窗体设计
        /// <summary>
        /// Disposes the container only when one was assigned. The child controls are disposed by
        /// base.Dispose through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and the Dispose check
        /// skips it.
        /// </summary>
        IContainer components = null;


        #region 界面
        /// <summary>
        /// Holds the read-out box and the chart. CurrentCurveDisplay rewrites its caption to the
        /// channel being drawn.
        /// </summary>
        private GroupBox groupBxChannleName;
        private GroupBox groupBox3;
        private Label label58;
        /// <summary>
        /// Starts with Minimum 7 and Value 100 from the designer. LoadCurrentInit later replaces
        /// Minimum with the channel's ULimitCurPct.
        /// </summary>
        private NumericUpDown numericUpDnCH1Cur;
        private Label label57;
        private Label label20;
        private Label label56;
        /// <summary>
        /// Its TextChanged, DropDown and SelectedIndexChanged handlers are specific to CH1, and its
        /// KeyPress handler is shared with the other three combo boxes.
        /// </summary>
        private ComboBox combCh1MaxCur;
        private Label label55;
        private Label label4;
        private TextBox textBoxOperVol;
        private Label label50;
        /// <summary>
        /// Starts hidden, next to the hidden label52, and no method here writes to it.
        /// </summary>
        private TextBox textBoxRecVol;
        private Label label53;
        private TextBox textBoxMaxVol;
        private Label label51;
        private TextBox textBoxDriverMaxCur;
        private Label label52;
        /// <summary>
        /// InitializeComponent gives it one area named "Default", three line series and two titles.
        /// SetChartTitle depends on the order of those titles.
        /// </summary>
        private Chart chartMulCur;
        /// <summary>
        /// Always visible. UIDisplayCurrent shows or hides only the CH2 to CH4 groups.
        /// </summary>
        private GroupBox groupBxCH1Cur;
        private Label label1;
        private TextBox textBoxSetMaxCur;
        private Label labelCH1Current;
        private Button buttonCH1Curve;
        /// <summary>
        /// Starts checked. setItemConditions overwrites it from CurrentMULItem.BWriteMulCurCH1En.
        /// </summary>
        private CheckBox checkBxCH1Mdy;
        private GroupBox groupBxCH2Cur;
        private Label labelCH2Current;
        private Button buttonCH2Curve;
        private CheckBox checkBxCH2Mdy;
        private NumericUpDown numericUpDnCH2Cur;
        private ComboBox combCh2MaxCur;
        private Label label5;
        private GroupBox groupBxCH3Cur;
        private Label labelCH3Current;
        private Button buttonCH3Curve;
        private CheckBox checkBxCH3Mdy;
        private NumericUpDown numericUpDnCH3Cur;
        private ComboBox combCh3MaxCur;
        private Label label7;
        private GroupBox groupBxCH4Cur;
        private Label labelCH4Current;
        private Button buttonCH4Curve;
        private CheckBox checkBxCH4Mdy;
        private NumericUpDown numericUpDnCH4Cur;
        private ComboBox combCh4MaxCur;
        private Label label3;
        #endregion
        /// <summary>
        /// Creates and lays out every control and wires the handlers. Each Modify box is set to
        /// checked before its CheckedChanged handler is attached, so the handler first runs in
        /// setItemConditions, and only for channels whose stored flag is false. Each spinner
        /// likewise gets Value 100 before ValueChanged is attached. All four combo boxes use
        /// combCh1MaxCur_KeyPress, which works through sender.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.groupBxChannleName = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxSetMaxCur = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxOperVol = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.textBoxRecVol = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.textBoxMaxVol = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.textBoxDriverMaxCur = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.chartMulCur = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.numericUpDnCH1Cur = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.combCh1MaxCur = new System.Windows.Forms.ComboBox();
            this.groupBxCH1Cur = new System.Windows.Forms.GroupBox();
            this.labelCH1Current = new System.Windows.Forms.Label();
            this.buttonCH1Curve = new System.Windows.Forms.Button();
            this.checkBxCH1Mdy = new System.Windows.Forms.CheckBox();
            this.groupBxCH2Cur = new System.Windows.Forms.GroupBox();
            this.labelCH2Current = new System.Windows.Forms.Label();
            this.buttonCH2Curve = new System.Windows.Forms.Button();
            this.checkBxCH2Mdy = new System.Windows.Forms.CheckBox();
            this.numericUpDnCH2Cur = new System.Windows.Forms.NumericUpDown();
            this.combCh2MaxCur = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBxCH3Cur = new System.Windows.Forms.GroupBox();
            this.labelCH3Current = new System.Windows.Forms.Label();
            this.buttonCH3Curve = new System.Windows.Forms.Button();
            this.checkBxCH3Mdy = new System.Windows.Forms.CheckBox();
            this.numericUpDnCH3Cur = new System.Windows.Forms.NumericUpDown();
            this.combCh3MaxCur = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBxCH4Cur = new System.Windows.Forms.GroupBox();
            this.labelCH4Current = new System.Windows.Forms.Label();
            this.buttonCH4Curve = new System.Windows.Forms.Button();
            this.checkBxCH4Mdy = new System.Windows.Forms.CheckBox();
            this.numericUpDnCH4Cur = new System.Windows.Forms.NumericUpDown();
            this.combCh4MaxCur = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBxChannleName.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartMulCur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH1Cur)).BeginInit();
            this.groupBxCH1Cur.SuspendLayout();
            this.groupBxCH2Cur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH2Cur)).BeginInit();
            this.groupBxCH3Cur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH3Cur)).BeginInit();
            this.groupBxCH4Cur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH4Cur)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBxChannleName
            // 
            this.groupBxChannleName.Controls.Add(this.groupBox3);
            this.groupBxChannleName.Controls.Add(this.chartMulCur);
            this.groupBxChannleName.Location = new System.Drawing.Point(231, 27);
            this.groupBxChannleName.Name = "groupBxChannleName";
            this.groupBxChannleName.Size = new System.Drawing.Size(536, 516);
            this.groupBxChannleName.TabIndex = 0;
            this.groupBxChannleName.TabStop = false;
            this.groupBxChannleName.Text = "CH1";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.textBoxSetMaxCur);
            this.groupBox3.Controls.Add(this.label58);
            this.groupBox3.Controls.Add(this.label57);
            this.groupBox3.Controls.Add(this.label56);
            this.groupBox3.Controls.Add(this.label55);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.textBoxOperVol);
            this.groupBox3.Controls.Add(this.label50);
            this.groupBox3.Controls.Add(this.textBoxRecVol);
            this.groupBox3.Controls.Add(this.label53);
            this.groupBox3.Controls.Add(this.textBoxMaxVol);
            this.groupBox3.Controls.Add(this.label51);
            this.groupBox3.Controls.Add(this.textBoxDriverMaxCur);
            this.groupBox3.Controls.Add(this.label52);
            this.groupBox3.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox3.Location = new System.Drawing.Point(22, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(343, 178);
            this.groupBox3.TabIndex = 50;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Output";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F);
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(263, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 15);
            this.label1.TabIndex = 21;
            this.label1.Text = "A";
            // 
            // textBoxSetMaxCur
            // 
            this.textBoxSetMaxCur.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxSetMaxCur.Enabled = false;
            this.textBoxSetMaxCur.Location = new System.Drawing.Point(196, 25);
            this.textBoxSetMaxCur.Name = "textBoxSetMaxCur";
            this.textBoxSetMaxCur.ReadOnly = true;
            this.textBoxSetMaxCur.Size = new System.Drawing.Size(61, 21);
            this.textBoxSetMaxCur.TabIndex = 20;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("Arial", 9F);
            this.label58.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label58.Location = new System.Drawing.Point(263, 142);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(14, 15);
            this.label58.TabIndex = 19;
            this.label58.Text = "A";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("Arial", 9F);
            this.label57.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label57.Location = new System.Drawing.Point(263, 104);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(14, 15);
            this.label57.TabIndex = 18;
            this.label57.Text = "V";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("Arial", 9F);
            this.label56.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label56.Location = new System.Drawing.Point(263, 66);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(14, 15);
            this.label56.TabIndex = 17;
            this.label56.Text = "V";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Arial", 9F);
            this.label55.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label55.Location = new System.Drawing.Point(247, 198);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(14, 15);
            this.label55.TabIndex = 16;
            this.label55.Text = "A";
            this.label55.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F);
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(23, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 15);
            this.label4.TabIndex = 2;
            this.label4.Text = "Set Current";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBoxOperVol
            // 
            this.textBoxOperVol.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxOperVol.Enabled = false;
            this.textBoxOperVol.Location = new System.Drawing.Point(196, 101);
            this.textBoxOperVol.Name = "textBoxOperVol";
            this.textBoxOperVol.ReadOnly = true;
            this.textBoxOperVol.Size = new System.Drawing.Size(61, 21);
            this.textBoxOperVol.TabIndex = 7;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label50.Location = new System.Drawing.Point(23, 142);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(107, 15);
            this.label50.TabIndex = 0;
            this.label50.Text = "Driver Max Current";
            // 
            // textBoxRecVol
            // 
            this.textBoxRecVol.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxRecVol.Location = new System.Drawing.Point(190, 202);
            this.textBoxRecVol.Name = "textBoxRecVol";
            this.textBoxRecVol.ReadOnly = true;
            this.textBoxRecVol.Size = new System.Drawing.Size(54, 21);
            this.textBoxRecVol.TabIndex = 5;
            this.textBoxRecVol.Visible = false;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label53.Location = new System.Drawing.Point(23, 104);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(136, 15);
            this.label53.TabIndex = 6;
            this.label53.Text = "Min Operational Voltage";
            // 
            // textBoxMaxVol
            // 
            this.textBoxMaxVol.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxMaxVol.Enabled = false;
            this.textBoxMaxVol.Location = new System.Drawing.Point(196, 63);
            this.textBoxMaxVol.Name = "textBoxMaxVol";
            this.textBoxMaxVol.ReadOnly = true;
            this.textBoxMaxVol.Size = new System.Drawing.Size(61, 21);
            this.textBoxMaxVol.TabIndex = 3;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label51.Location = new System.Drawing.Point(23, 66);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(71, 15);
            this.label51.TabIndex = 2;
            this.label51.Text = "Max Voltage";
            // 
            // textBoxDriverMaxCur
            // 
            this.textBoxDriverMaxCur.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxDriverMaxCur.Enabled = false;
            this.textBoxDriverMaxCur.Location = new System.Drawing.Point(196, 139);
            this.textBoxDriverMaxCur.Name = "textBoxDriverMaxCur";
            this.textBoxDriverMaxCur.ReadOnly = true;
            this.textBoxDriverMaxCur.Size = new System.Drawing.Size(61, 21);
            this.textBoxDriverMaxCur.TabIndex = 1;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label52.Location = new System.Drawing.Point(13, 204);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(144, 15);
            this.label52.TabIndex = 4;
            this.label52.Text = "Recommend Min Voltage";
            this.label52.Visible = false;
            // 
            // chartMulCur
            // 
            this.chartMulCur.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartMulCur.BackColor = System.Drawing.Color.Transparent;
            this.chartMulCur.BorderlineColor = System.Drawing.Color.Black;
            this.chartMulCur.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.chartMulCur.BorderlineWidth = 0;
            chartArea1.Area3DStyle.Inclination = 40;
            chartArea1.Area3DStyle.IsClustered = true;
            chartArea1.Area3DStyle.IsRightAngleAxes = false;
            chartArea1.Area3DStyle.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.Realistic;
            chartArea1.Area3DStyle.Perspective = 9;
            chartArea1.Area3DStyle.Rotation = 25;
            chartArea1.Area3DStyle.WallWidth = 3;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.BackColor = System.Drawing.Color.OldLace;
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea1.BackSecondaryColor = System.Drawing.Color.White;
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 82.81575F;
            chartArea1.InnerPlotPosition.Width = 86.56848F;
            chartArea1.InnerPlotPosition.X = 8F;
            chartArea1.InnerPlotPosition.Y = 4.27245F;
            chartArea1.Name = "Default";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 86.01627F;
            chartArea1.Position.Width = 94F;
            chartArea1.Position.X = 1F;
            chartArea1.Position.Y = 10.98374F;
            chartArea1.ShadowColor = System.Drawing.Color.Transparent;
            this.chartMulCur.ChartAreas.Add(chartArea1);
            this.chartMulCur.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            legend1.Alignment = System.Drawing.StringAlignment.Far;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.BackHatchStyle = System.Windows.Forms.DataVisualization.Charting.ChartHatchStyle.BackwardDiagonal;
            legend1.BackImageAlignment = System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Top;
            legend1.BorderColor = System.Drawing.Color.Transparent;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Enabled = false;
            legend1.Font = new System.Drawing.Font("Arial", 9F);
            legend1.IsEquallySpacedItems = true;
            legend1.IsTextAutoFit = false;
            legend1.Name = "Default";
            legend1.ShadowColor = System.Drawing.Color.White;
            legend1.TitleFont = new System.Drawing.Font("Arial", 8.25F);
            this.chartMulCur.Legends.Add(legend1);
            this.chartMulCur.Location = new System.Drawing.Point(4, 200);
            this.chartMulCur.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chartMulCur.Name = "chartMulCur";
            series1.BorderColor = System.Drawing.Color.DarkGray;
            series1.BorderWidth = 2;
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(65)))), ((int)(((byte)(140)))), ((int)(((byte)(240)))));
            series1.Legend = "Default";
            series1.MarkerSize = 4;
            series1.Name = "Series1";
            series1.ShadowColor = System.Drawing.Color.White;
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            series2.BorderWidth = 2;
            series2.ChartArea = "Default";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Salmon;
            series2.Legend = "Default";
            series2.MarkerSize = 4;
            series2.Name = "Series2";
            series2.ShadowColor = System.Drawing.Color.White;
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series3.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            series3.BorderWidth = 2;
            series3.ChartArea = "Default";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.Gray;
            series3.Legend = "Default";
            series3.Name = "Series3";
            this.chartMulCur.Series.Add(series1);
            this.chartMulCur.Series.Add(series2);
            this.chartMulCur.Series.Add(series3);
            this.chartMulCur.Size = new System.Drawing.Size(538, 312);
            this.chartMulCur.TabIndex = 51;
            title1.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title1.DockingOffset = 1;
            title1.Name = "Title1";
            title1.Text = "Voltage(V)";
            title2.BackImageAlignment = System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Center;
            title2.DockingOffset = -2;
            title2.Name = "Title2";
            title2.Position.Auto = false;
            title2.Position.Height = 4.310691F;
            title2.Position.Width = 94F;
            title2.Position.X = 3F;
            title2.Position.Y = 4F;
            title2.Text = "Driver Output Operating Region";
            this.chartMulCur.Titles.Add(title1);
            this.chartMulCur.Titles.Add(title2);
            // 
            // numericUpDnCH1Cur
            // 
            this.numericUpDnCH1Cur.Location = new System.Drawing.Point(153, 62);
            this.numericUpDnCH1Cur.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDnCH1Cur.Name = "numericUpDnCH1Cur";
            this.numericUpDnCH1Cur.Size = new System.Drawing.Size(16, 21);
            this.numericUpDnCH1Cur.TabIndex = 17;
            this.numericUpDnCH1Cur.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDnCH1Cur.ValueChanged += new System.EventHandler(this.numericUpDnCH1Cur_ValueChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Arial", 9F);
            this.label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label20.Location = new System.Drawing.Point(172, 65);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(14, 15);
            this.label20.TabIndex = 15;
            this.label20.Text = "A";
            // 
            // combCh1MaxCur
            // 
            this.combCh1MaxCur.BackColor = System.Drawing.SystemColors.Window;
            this.combCh1MaxCur.FormattingEnabled = true;
            this.combCh1MaxCur.Location = new System.Drawing.Point(86, 61);
            this.combCh1MaxCur.Name = "combCh1MaxCur";
            this.combCh1MaxCur.Size = new System.Drawing.Size(67, 23);
            this.combCh1MaxCur.TabIndex = 48;
            this.combCh1MaxCur.DropDown += new System.EventHandler(this.combCh1MaxCur_DropDown);
            this.combCh1MaxCur.SelectedIndexChanged += new System.EventHandler(this.combCh1MaxCur_SelectedIndexChanged);
            this.combCh1MaxCur.TextChanged += new System.EventHandler(this.combCh1MaxCur_TextChanged);
            this.combCh1MaxCur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.combCh1MaxCur_KeyPress);
            // 
            // groupBxCH1Cur
            // 
            this.groupBxCH1Cur.Controls.Add(this.labelCH1Current);
            this.groupBxCH1Cur.Controls.Add(this.buttonCH1Curve);
            this.groupBxCH1Cur.Controls.Add(this.checkBxCH1Mdy);
            this.groupBxCH1Cur.Controls.Add(this.numericUpDnCH1Cur);
            this.groupBxCH1Cur.Controls.Add(this.combCh1MaxCur);
            this.groupBxCH1Cur.Controls.Add(this.label20);
            this.groupBxCH1Cur.Location = new System.Drawing.Point(15, 27);
            this.groupBxCH1Cur.Name = "groupBxCH1Cur";
            this.groupBxCH1Cur.Size = new System.Drawing.Size(200, 100);
            this.groupBxCH1Cur.TabIndex = 1;
            this.groupBxCH1Cur.TabStop = false;
            this.groupBxCH1Cur.Text = "CH1 Output Current";
            // 
            // labelCH1Current
            // 
            this.labelCH1Current.AutoSize = true;
            this.labelCH1Current.Font = new System.Drawing.Font("Arial", 9F);
            this.labelCH1Current.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCH1Current.Location = new System.Drawing.Point(12, 65);
            this.labelCH1Current.Name = "labelCH1Current";
            this.labelCH1Current.Size = new System.Drawing.Size(69, 15);
            this.labelCH1Current.TabIndex = 50;
            this.labelCH1Current.Text = "Set Current";
            this.labelCH1Current.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonCH1Curve
            // 
            this.buttonCH1Curve.Location = new System.Drawing.Point(86, 26);
            this.buttonCH1Curve.Name = "buttonCH1Curve";
            this.buttonCH1Curve.Size = new System.Drawing.Size(67, 23);
            this.buttonCH1Curve.TabIndex = 49;
            this.buttonCH1Curve.Text = "Curve";
            this.buttonCH1Curve.UseVisualStyleBackColor = true;
            this.buttonCH1Curve.Click += new System.EventHandler(this.buttonCH1Curve_Click);
            // 
            // checkBxCH1Mdy
            // 
            this.checkBxCH1Mdy.AutoSize = true;
            this.checkBxCH1Mdy.Checked = true;
            this.checkBxCH1Mdy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBxCH1Mdy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBxCH1Mdy.Location = new System.Drawing.Point(12, 28);
            this.checkBxCH1Mdy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBxCH1Mdy.Name = "checkBxCH1Mdy";
            this.checkBxCH1Mdy.Size = new System.Drawing.Size(60, 19);
            this.checkBxCH1Mdy.TabIndex = 48;
            this.checkBxCH1Mdy.Text = "Modify";
            this.checkBxCH1Mdy.UseVisualStyleBackColor = true;
            this.checkBxCH1Mdy.CheckedChanged += new System.EventHandler(this.checkBxCH1Mdy_CheckedChanged);
            // 
            // groupBxCH2Cur
            // 
            this.groupBxCH2Cur.Controls.Add(this.labelCH2Current);
            this.groupBxCH2Cur.Controls.Add(this.buttonCH2Curve);
            this.groupBxCH2Cur.Controls.Add(this.checkBxCH2Mdy);
            this.groupBxCH2Cur.Controls.Add(this.numericUpDnCH2Cur);
            this.groupBxCH2Cur.Controls.Add(this.combCh2MaxCur);
            this.groupBxCH2Cur.Controls.Add(this.label5);
            this.groupBxCH2Cur.Location = new System.Drawing.Point(15, 133);
            this.groupBxCH2Cur.Name = "groupBxCH2Cur";
            this.groupBxCH2Cur.Size = new System.Drawing.Size(200, 100);
            this.groupBxCH2Cur.TabIndex = 2;
            this.groupBxCH2Cur.TabStop = false;
            this.groupBxCH2Cur.Text = "CH2 Output Current";
            // 
            // labelCH2Current
            // 
            this.labelCH2Current.AutoSize = true;
            this.labelCH2Current.Font = new System.Drawing.Font("Arial", 9F);
            this.labelCH2Current.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCH2Current.Location = new System.Drawing.Point(12, 63);
            this.labelCH2Current.Name = "labelCH2Current";
            this.labelCH2Current.Size = new System.Drawing.Size(69, 15);
            this.labelCH2Current.TabIndex = 50;
            this.labelCH2Current.Text = "Set Current";
            this.labelCH2Current.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonCH2Curve
            // 
            this.buttonCH2Curve.Location = new System.Drawing.Point(86, 24);
            this.buttonCH2Curve.Name = "buttonCH2Curve";
            this.buttonCH2Curve.Size = new System.Drawing.Size(67, 23);
            this.buttonCH2Curve.TabIndex = 49;
            this.buttonCH2Curve.Text = "Curve";
            this.buttonCH2Curve.UseVisualStyleBackColor = true;
            this.buttonCH2Curve.Click += new System.EventHandler(this.buttonCH2Curve_Click);
            // 
            // checkBxCH2Mdy
            // 
            this.checkBxCH2Mdy.AutoSize = true;
            this.checkBxCH2Mdy.Checked = true;
            this.checkBxCH2Mdy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBxCH2Mdy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBxCH2Mdy.Location = new System.Drawing.Point(12, 26);
            this.checkBxCH2Mdy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBxCH2Mdy.Name = "checkBxCH2Mdy";
            this.checkBxCH2Mdy.Size = new System.Drawing.Size(60, 19);
            this.checkBxCH2Mdy.TabIndex = 48;
            this.checkBxCH2Mdy.Text = "Modify";
            this.checkBxCH2Mdy.UseVisualStyleBackColor = true;
            this.checkBxCH2Mdy.CheckedChanged += new System.EventHandler(this.checkBxCH2Mdy_CheckedChanged);
            // 
            // numericUpDnCH2Cur
            // 
            this.numericUpDnCH2Cur.Location = new System.Drawing.Point(153, 60);
            this.numericUpDnCH2Cur.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDnCH2Cur.Name = "numericUpDnCH2Cur";
            this.numericUpDnCH2Cur.Size = new System.Drawing.Size(16, 21);
            this.numericUpDnCH2Cur.TabIndex = 17;
            this.numericUpDnCH2Cur.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDnCH2Cur.ValueChanged += new System.EventHandler(this.numericUpDnCH2Cur_ValueChanged);
            // 
            // combCh2MaxCur
            // 
            this.combCh2MaxCur.BackColor = System.Drawing.SystemColors.Window;
            this.combCh2MaxCur.FormattingEnabled = true;
            this.combCh2MaxCur.Location = new System.Drawing.Point(86, 59);
            this.combCh2MaxCur.Name = "combCh2MaxCur";
            this.combCh2MaxCur.Size = new System.Drawing.Size(67, 23);
            this.combCh2MaxCur.TabIndex = 48;
            this.combCh2MaxCur.DropDown += new System.EventHandler(this.combCh2MaxCur_DropDown);
            this.combCh2MaxCur.SelectedIndexChanged += new System.EventHandler(this.combCh2MaxCur_SelectedIndexChanged);
            this.combCh2MaxCur.TextChanged += new System.EventHandler(this.combCh2MaxCur_TextChanged);
            this.combCh2MaxCur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.combCh1MaxCur_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9F);
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(172, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 15);
            this.label5.TabIndex = 15;
            this.label5.Text = "A";
            // 
            // groupBxCH3Cur
            // 
            this.groupBxCH3Cur.Controls.Add(this.labelCH3Current);
            this.groupBxCH3Cur.Controls.Add(this.buttonCH3Curve);
            this.groupBxCH3Cur.Controls.Add(this.checkBxCH3Mdy);
            this.groupBxCH3Cur.Controls.Add(this.numericUpDnCH3Cur);
            this.groupBxCH3Cur.Controls.Add(this.combCh3MaxCur);
            this.groupBxCH3Cur.Controls.Add(this.label7);
            this.groupBxCH3Cur.Location = new System.Drawing.Point(15, 239);
            this.groupBxCH3Cur.Name = "groupBxCH3Cur";
            this.groupBxCH3Cur.Size = new System.Drawing.Size(200, 100);
            this.groupBxCH3Cur.TabIndex = 3;
            this.groupBxCH3Cur.TabStop = false;
            this.groupBxCH3Cur.Text = "CH1 Output Current";
            // 
            // labelCH3Current
            // 
            this.labelCH3Current.AutoSize = true;
            this.labelCH3Current.Font = new System.Drawing.Font("Arial", 9F);
            this.labelCH3Current.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCH3Current.Location = new System.Drawing.Point(12, 63);
            this.labelCH3Current.Name = "labelCH3Current";
            this.labelCH3Current.Size = new System.Drawing.Size(69, 15);
            this.labelCH3Current.TabIndex = 50;
            this.labelCH3Current.Text = "Set Current";
            this.labelCH3Current.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonCH3Curve
            // 
            this.buttonCH3Curve.Location = new System.Drawing.Point(86, 24);
            this.buttonCH3Curve.Name = "buttonCH3Curve";
            this.buttonCH3Curve.Size = new System.Drawing.Size(67, 23);
            this.buttonCH3Curve.TabIndex = 49;
            this.buttonCH3Curve.Text = "Curve";
            this.buttonCH3Curve.UseVisualStyleBackColor = true;
            this.buttonCH3Curve.Click += new System.EventHandler(this.buttonCH3Curve_Click);
            // 
            // checkBxCH3Mdy
            // 
            this.checkBxCH3Mdy.AutoSize = true;
            this.checkBxCH3Mdy.Checked = true;
            this.checkBxCH3Mdy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBxCH3Mdy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBxCH3Mdy.Location = new System.Drawing.Point(12, 26);
            this.checkBxCH3Mdy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBxCH3Mdy.Name = "checkBxCH3Mdy";
            this.checkBxCH3Mdy.Size = new System.Drawing.Size(60, 19);
            this.checkBxCH3Mdy.TabIndex = 48;
            this.checkBxCH3Mdy.Text = "Modify";
            this.checkBxCH3Mdy.UseVisualStyleBackColor = true;
            this.checkBxCH3Mdy.CheckedChanged += new System.EventHandler(this.checkBxCH3Mdy_CheckedChanged);
            // 
            // numericUpDnCH3Cur
            // 
            this.numericUpDnCH3Cur.Location = new System.Drawing.Point(153, 60);
            this.numericUpDnCH3Cur.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDnCH3Cur.Name = "numericUpDnCH3Cur";
            this.numericUpDnCH3Cur.Size = new System.Drawing.Size(16, 21);
            this.numericUpDnCH3Cur.TabIndex = 17;
            this.numericUpDnCH3Cur.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDnCH3Cur.ValueChanged += new System.EventHandler(this.numericUpDnCH3Cur_ValueChanged);
            // 
            // combCh3MaxCur
            // 
            this.combCh3MaxCur.BackColor = System.Drawing.SystemColors.Window;
            this.combCh3MaxCur.FormattingEnabled = true;
            this.combCh3MaxCur.Location = new System.Drawing.Point(86, 59);
            this.combCh3MaxCur.Name = "combCh3MaxCur";
            this.combCh3MaxCur.Size = new System.Drawing.Size(67, 23);
            this.combCh3MaxCur.TabIndex = 48;
            this.combCh3MaxCur.DropDown += new System.EventHandler(this.combCh3MaxCur_DropDown);
            this.combCh3MaxCur.SelectedIndexChanged += new System.EventHandler(this.combCh3MaxCur_SelectedIndexChanged);
            this.combCh3MaxCur.TextChanged += new System.EventHandler(this.combCh3MaxCur_TextChanged);
            this.combCh3MaxCur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.combCh1MaxCur_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9F);
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(172, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 15);
            this.label7.TabIndex = 15;
            this.label7.Text = "A";
            // 
            // groupBxCH4Cur
            // 
            this.groupBxCH4Cur.Controls.Add(this.labelCH4Current);
            this.groupBxCH4Cur.Controls.Add(this.buttonCH4Curve);
            this.groupBxCH4Cur.Controls.Add(this.checkBxCH4Mdy);
            this.groupBxCH4Cur.Controls.Add(this.numericUpDnCH4Cur);
            this.groupBxCH4Cur.Controls.Add(this.combCh4MaxCur);
            this.groupBxCH4Cur.Controls.Add(this.label3);
            this.groupBxCH4Cur.Location = new System.Drawing.Point(15, 343);
            this.groupBxCH4Cur.Name = "groupBxCH4Cur";
            this.groupBxCH4Cur.Size = new System.Drawing.Size(200, 100);
            this.groupBxCH4Cur.TabIndex = 5;
            this.groupBxCH4Cur.TabStop = false;
            this.groupBxCH4Cur.Text = "CH4 Output Current";
            // 
            // labelCH4Current
            // 
            this.labelCH4Current.AutoSize = true;
            this.labelCH4Current.Font = new System.Drawing.Font("Arial", 9F);
            this.labelCH4Current.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCH4Current.Location = new System.Drawing.Point(12, 63);
            this.labelCH4Current.Name = "labelCH4Current";
            this.labelCH4Current.Size = new System.Drawing.Size(69, 15);
            this.labelCH4Current.TabIndex = 50;
            this.labelCH4Current.Text = "Set Current";
            this.labelCH4Current.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonCH4Curve
            // 
            this.buttonCH4Curve.Location = new System.Drawing.Point(86, 24);
            this.buttonCH4Curve.Name = "buttonCH4Curve";
            this.buttonCH4Curve.Size = new System.Drawing.Size(67, 23);
            this.buttonCH4Curve.TabIndex = 49;
            this.buttonCH4Curve.Text = "Curve";
            this.buttonCH4Curve.UseVisualStyleBackColor = true;
            this.buttonCH4Curve.Click += new System.EventHandler(this.buttonCH4Curve_Click);
            // 
            // checkBxCH4Mdy
            // 
            this.checkBxCH4Mdy.AutoSize = true;
            this.checkBxCH4Mdy.Checked = true;
            this.checkBxCH4Mdy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBxCH4Mdy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBxCH4Mdy.Location = new System.Drawing.Point(12, 26);
            this.checkBxCH4Mdy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBxCH4Mdy.Name = "checkBxCH4Mdy";
            this.checkBxCH4Mdy.Size = new System.Drawing.Size(60, 19);
            this.checkBxCH4Mdy.TabIndex = 48;
            this.checkBxCH4Mdy.Text = "Modify";
            this.checkBxCH4Mdy.UseVisualStyleBackColor = true;
            this.checkBxCH4Mdy.CheckedChanged += new System.EventHandler(this.checkBxCH4Mdy_CheckedChanged);
            // 
            // numericUpDnCH4Cur
            // 
            this.numericUpDnCH4Cur.Location = new System.Drawing.Point(153, 60);
            this.numericUpDnCH4Cur.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDnCH4Cur.Name = "numericUpDnCH4Cur";
            this.numericUpDnCH4Cur.Size = new System.Drawing.Size(16, 21);
            this.numericUpDnCH4Cur.TabIndex = 17;
            this.numericUpDnCH4Cur.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDnCH4Cur.ValueChanged += new System.EventHandler(this.numericUpDnCH4Cur_ValueChanged);
            // 
            // combCh4MaxCur
            // 
            this.combCh4MaxCur.BackColor = System.Drawing.SystemColors.Window;
            this.combCh4MaxCur.FormattingEnabled = true;
            this.combCh4MaxCur.Location = new System.Drawing.Point(86, 59);
            this.combCh4MaxCur.Name = "combCh4MaxCur";
            this.combCh4MaxCur.Size = new System.Drawing.Size(67, 23);
            this.combCh4MaxCur.TabIndex = 48;
            this.combCh4MaxCur.DropDown += new System.EventHandler(this.combCh4MaxCur_DropDown);
            this.combCh4MaxCur.SelectedIndexChanged += new System.EventHandler(this.combCh4MaxCur_SelectedIndexChanged);
            this.combCh4MaxCur.TextChanged += new System.EventHandler(this.combCh4MaxCur_TextChanged);
            this.combCh4MaxCur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.combCh1MaxCur_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F);
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(172, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 15);
            this.label3.TabIndex = 15;
            this.label3.Text = "A";
            // 
            // UControlMulCur
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBxCH4Cur);
            this.Controls.Add(this.groupBxCH3Cur);
            this.Controls.Add(this.groupBxCH2Cur);
            this.Controls.Add(this.groupBxCH1Cur);
            this.Controls.Add(this.groupBxChannleName);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "UControlMulCur";
            this.Size = new System.Drawing.Size(831, 596);
            this.Load += new System.EventHandler(this.UControlMulCur_Load);
            this.groupBxChannleName.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartMulCur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH1Cur)).EndInit();
            this.groupBxCH1Cur.ResumeLayout(false);
            this.groupBxCH1Cur.PerformLayout();
            this.groupBxCH2Cur.ResumeLayout(false);
            this.groupBxCH2Cur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH2Cur)).EndInit();
            this.groupBxCH3Cur.ResumeLayout(false);
            this.groupBxCH3Cur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH3Cur)).EndInit();
            this.groupBxCH4Cur.ResumeLayout(false);
            this.groupBxCH4Cur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH4Cur)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
