/*
 * Edits the output current of up to five driver channels and draws the operating window of one
 * selected channel on chartMulCur. setItemConditions is the entry point. It stores the
 * ItemSeriesInfo array, lays out the channel groups, fills each current dropdown and loads stored
 * values from CurrentMULItem and ClassPowerTrandItem. It then draws CH1. A current edit is checked
 * by a ClassICurrent helper, written back into CurrentMULItem.UCurrentArrayMul and redrawn through
 * CurrentCurveDisplay, whose channel is chosen by uCurCurveFlag. The power transfer checkbox and
 * its two radios switch ClassPowerTrandItem.BFlexEnable and BPwtFlexible, rearrange the CH1 group
 * and rescale the CH1 current by the ratio USeriesPower / UCHPower. Most handlers and public
 * methods index iteminfo, so setItemConditions has to run before them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonClassGrp;
using CommonLanguage;
using DALRIVIK.TestItems;
namespace DALRIVIK.UControl
{
    public partial class UControlNCUMulCur : UserControl
    {
        /// <summary>
        /// One entry per channel. Entry 0 also carries the channel count UMulCount, the feature
        /// list LstTenVauxFuntInfoCfg and the power figures used for CH1 and power transfer. Only
        /// setItemConditions assigns it, and it needs at least UMulCount entries.
        /// </summary>
        private ItemSeriesInfo[] iteminfo;
        /// <summary>
        /// Per-channel flag passed by ref to the ClassICurrent helpers from both the combo
        /// TextChanged handler and the spinner ValueChanged handler of the same channel, so those
        /// two handlers share it. Only the helpers read or change it.
        /// </summary>
        private bool IsCH1Enter = false;
        /// <summary>
        /// Same shared flag for the CH1 auxiliary row, used by combCh1AUXMaxCur and
        /// numericUpDnCH1AuxCur.
        /// </summary>
        private bool IsAuxCH1Enter= false;
        private bool IsCH2Enter = false;
        private bool IsCH3Enter = false;
        private bool IsCH4Enter = false;
        private bool IsCH5Enter = false;
        /// <summary>
        /// CurrentCurveDisplay maps 1, 2, 3 and 4 to CH2 through CH5 and every other value to CH1.
        /// The five Operation Window buttons set 0 to 4, and setItemConditions resets it to 0.
        /// </summary>
        private int uCurCurveFlag = 0;
        /// <summary>
        /// 0 CH1 curve
        /// 1 ch2 curve
        /// 2 CH3 curve
        /// </summary>
        public int UCurCurveFlag
        {
            get { return uCurCurveFlag; }
            // Setting the flag does not redraw. The new channel appears at the next
            // CurrentCurveDisplay, which runs after an accepted current edit or an Operation
            // Window click.
            set{uCurCurveFlag = value;}
        }

        /// <summary>
        /// Filled by ref by the ClassChartCruve draw methods and copied into textBoxMaxVol and
        /// textBoxOperVol after every draw.
        /// </summary>
        private String uMaxVot="";
        private String uOperVot="";
        /// <summary>
        /// True only while setItemConditions loads stored values. SetPowerTran and
        /// checkBoxPowerEn_CheckedChanged test it, so the check changes made during loading neither
        /// rescale the CH1 current nor force the transfer mode back to 1.
        /// </summary>
        private bool IsReadPara = false;
        /// <summary>
        /// CH1 current read from the combo by EnablefixCur just before it is scaled up. The initial
        /// 2.1 is replaced on the first call.
        /// </summary>
        private double uMaxFixbleCurrentCur = 2.1;
        /// <summary>
        /// One tooltip instance, reused by every hover over the power transfer picture.
        /// </summary>
        ToolTip tooltippowertrnf = new ToolTip();
        /// <summary>
        /// Hold the last tooltip text built by pictureBxPowerTranf_MouseHover for each language.
        /// </summary>
        string sipEn = "";
        string sipCn = "";
        public UControlNCUMulCur()
        {
            // Designer layout first, because the next lines change controls it creates.
            InitializeComponent();
            // Keeps the CH1 current combo out of the Tab order.
            combCh1MaxCur.TabStop = false;
            // The power transfer group starts hidden. checkBoxPowerEn_CheckedChanged shows it only
            // while the checkbox is checked.
            groupBxPowerTSel.Visible = false;
        }

        private void UControlMulCur_Load(object sender, EventArgs e)
        {
            // Fixed height for the current settings column. InitPowerTransferUI and SetTradDisplay
            // change it later to 550 or 500.
            groupBoxCurHeader.Size = new Size(225,545);
            // ClassChartCruve receives the chart by ref to set up its styling before any curve is
            // drawn on it.
            ClassChartCruve.ChartConCurrentInit(ref chartMulCur);
            label4.Focus();

        }

        /// <summary>
        /// Translates the Y title and the X axis title. Title 1 is blanked, which removes the
        /// "Driver Output Operating Region" text set in the designer.
        /// </summary>
        public void SetChartTitle()
        {
            chartMulCur.Titles[0].Text = TransCtr.Translate("Voltage(V)");
            chartMulCur.ChartAreas[0].AxisX.Title = TransCtr.Translate("Current(A)");
            chartMulCur.Titles[1].Text = "";
        }
        /// <summary>
        /// Chooses the CH1 label pair from the same rule as ApplyResource, but without its null
        /// guard, so iteminfo must already be set. checkBoxPowerEn_CheckedChanged calls it so the
        /// labels follow the checkbox at once.
        /// </summary>
        public void UIFontDisplay()
        {
            // With feature "2054" listed and power transfer on, the main row is worded for the
            // other channels being off and the header names the CH1 maximum current. Otherwise the
            // single-current wording is used.
            if (iteminfo[0].LstTenVauxFuntInfoCfg.Contains("2054") && checkBoxPowerEn.Checked == true)
            {
                labelCH1Current.Text = TransCtr.ReturnString("CH2/3/4 OFF", "CH2/3/4 不工作时");
                labelCH1UI.Text = TransCtr.ReturnString("CH1 Maximum Current", "CH1 最大电流");
            }
            else
            {
                labelCH1Current.Text = TransCtr.ReturnString("Set Current", "设置电流值");
                labelCH1UI.Text = TransCtr.ReturnString("Maximum current after Power Transfer", "功率转移后的最大电流");
            }
        }

        /// <summary>
        /// Sets every visible text through TransCtr.ReturnString, which picks the English or
        /// Chinese string of each pair. The three header fonts are rebuilt at 11.75 pixels bold. It
        /// ends by retitling the chart through SetChartTitle.
        /// </summary>
        public void ApplyResource()
        {
            labelChatHeader.Text = TransCtr.ReturnString("Operation Window of CH1", "CH1的工作区域");
            labelChatHeader.Font = new Font("Arial", 11.75f, FontStyle.Bold, GraphicsUnit.Pixel, (byte)0);
            labelCurHeader.Text = TransCtr.ReturnString("Output Current Setting", "输出电流设置");
            labelCurHeader.Font = new Font("Arial", 11.75f, FontStyle.Bold, GraphicsUnit.Pixel, (byte)0);
            // ApplyResource may run before setItemConditions. In that case only the CH1 main label
            // is reset and labelCH1UI keeps its current text.
            if (iteminfo != null)
            {
                if (iteminfo[0].LstTenVauxFuntInfoCfg.Contains("2054") && checkBoxPowerEn.Checked == true)
                {
                    labelCH1Current.Text = TransCtr.ReturnString("CH2/3/4 OFF", "CH2/3/4不工作时");
                    labelCH1UI.Text = TransCtr.ReturnString("CH1 Maximum Current", "CH1 最大电流");
                }
                else
                {
                    labelCH1Current.Text = TransCtr.ReturnString("Set Current", "设置电流值");
                    labelCH1UI.Text = TransCtr.ReturnString("Maximum current after Power Transfer", "功率转移后的最大电流");
                }
            }
            else
            {
                labelCH1Current.Text = TransCtr.ReturnString("Set Current", "设置电流值");
            }
            // Always translated, although the auxiliary row is shown only in the two-row layout of
            // InitPowerTransferUI.
            labelCH1AUXCurrent.Text = TransCtr.ReturnString("CH2/3/4 ON", "CH2/3/4工作时");
            labelCH2Current.Text = TransCtr.ReturnString("Set Current", "设置电流值");
            labelCH3Current.Text = TransCtr.ReturnString("Set Current", "设置电流值");
            labelCH4Current.Text = TransCtr.ReturnString("Set Current", "设置电流值");
            labelCH5Current.Text = TransCtr.ReturnString("Set Current", "设置电流值");
            buttonCH1Curve.Text = TransCtr.ReturnString("Operation Window", "工作区域");
            buttonCH2Curve.Text = TransCtr.ReturnString("Operation Window", "工作区域");
            buttonCH3Curve.Text = TransCtr.ReturnString("Operation Window", "工作区域");
            buttonCH4Curve.Text = TransCtr.ReturnString("Operation Window", "工作区域");
            buttonCH5Curve.Text = TransCtr.ReturnString("Operation Window", "工作区域");
            checkBxCH1Mdy.Text = TransCtr.ReturnString("Modify", "修改");
            checkBxCH2Mdy.Text = TransCtr.ReturnString("Modify", "修改");
            checkBxCH3Mdy.Text = TransCtr.ReturnString("Modify", "修改");
            checkBxCH4Mdy.Text = TransCtr.ReturnString("Modify", "修改");
            checkBxCH5Mdy.Text = TransCtr.ReturnString("Modify", "修改");
            groupBox3.Text = TransCtr.ReturnString("Output", "输出电流");
            label4.Text = TransCtr.ReturnString("Set Current", "输出电流值");
            label51.Text = TransCtr.ReturnString("Max Voltage", "最大电压");
            label53.Text = TransCtr.ReturnString("Min Operational Voltage", "最小工作电压");
            label50.Text = TransCtr.ReturnString("Driver Max Current", "最大电流");
            labelGrpTranf.Text = TransCtr.ReturnString("Power Transfer Setting", "功率转移设置");
            labelGrpTranf.Font = new Font("Arial", 11.75f, FontStyle.Bold, GraphicsUnit.Pixel, (byte)0);
            radioPwtFlexible.Text = TransCtr.ReturnString("Output Power Transfer", "输出功率转移");
            radioButInputPowerTrans.Text = TransCtr.ReturnString("Input Power Limit", "输入限功率");
            checkBoxPowerEn.Text = TransCtr.ReturnString("Enable Power Transfer ", "使能功率转移");
            SetChartTitle();
        }

        /// <summary>
        /// Loads one test item into the control. The order matters: layout and dropdown lists come
        /// first, then spinner ranges, then stored values, then labels and the first drawing.
        /// </summary>
        public void setItemConditions(ItemSeriesInfo[] iteminfotmp)
        {
            try
            {
                iteminfo = iteminfotmp;
                // Lays out for the current radio state before any values are loaded, so the CH1
                // row positions exist when the texts are written.
                InitPowerTransferUI(radioPwtFlexible.Checked);
                // Sets group visibility from UMulCount and rebuilds the dropdown lists, which
                // LoadCurrentInit then overwrites with the stored texts.
                UIDisplayCurrent();
                // Each assignment that changes the check state fires the channel's CheckedChanged
                // handler. That handler writes the same flag back into CurrentMULItem and enables
                // or disables the channel's combo and spinner.
                checkBxCH1Mdy.Checked = CurrentMULItem.BWriteMulCurCH1En;
                checkBxCH2Mdy.Checked = CurrentMULItem.BWriteMulCurCH2En;
                checkBxCH3Mdy.Checked = CurrentMULItem.BWriteMulCurCH3En;
                checkBxCH4Mdy.Checked = CurrentMULItem.BWriteMulCurCH4En;
                checkBxCH5Mdy.Checked = CurrentMULItem.BWriteMulCurCH5En;
                // The target total power is bounded from UCHPower to USeriesPower. If a new bound
                // moves the spinner Value, numericUpDown1_ValueChanged fires and stores it.
                // PaseDataToUI clamps the stored target against these bounds later.
                numericUpDownTargetPw.Minimum = (Decimal)iteminfo[0].UCHPower;
                numericUpDownTargetPw.Maximum = (Decimal)iteminfo[0].USeriesPower;


                // The input power limit spans half of UInputPowerMax up to UInputPowerMax. For
                // example, 1800 gives a range of 900 to 1800.
                numericUpDnInputTrans.Minimum = (Decimal)(iteminfo[0].UInputPowerMax / 2);
                numericUpDnInputTrans.Maximum = (Decimal)(iteminfo[0].UInputPowerMax);
                // Stays true across LoadCurrentInit, PaseDataToUI and the checkbox assignment. The
                // handlers they trigger then keep the stored mode and current instead of
                // recomputing them.
                IsReadPara = true;
                LoadCurrentInit();
                PaseDataToUI();
                // Fires checkBoxPowerEn_CheckedChanged only if the state actually changes. With
                // IsReadPara set, that handler skips EnablefixCur and keeps the stored
                // BPwtFlexible.
                checkBoxPowerEn.Checked = ClassPowerTrandItem.BFlexEnable;
                IsReadPara = false;
                // Runs after the checkbox is settled, because the CH1 labels it picks depend on
                // that state.
                ApplyResource();
                uCurCurveFlag = 0;
                // Every load starts by showing the CH1 operating window.
                CurrentCurveDisplay();
              
            }
            catch (Exception errinof)
            {
                // Any exception during loading is shown as its full text, and the control keeps
                // whatever steps had completed before it.
                MessageBox.Show(errinof.ToString());
                return;
            }
        }
        /// <summary>
        /// flag tells whether a transfer mode is in use; callers pass radio states. Only when
        /// feature "2054" is listed and flag is true does CH1 get the two-row layout with the
        /// auxiliary current row.
        /// </summary>
        private void InitPowerTransferUI(bool flag)
        {
            if(iteminfo[0].LstTenVauxFuntInfoCfg.Contains("2052") == true)//输入功率不可用
            {
                radioButInputPowerTrans.Visible = true;
            }
            else
            {
                // Without feature "2052" both the input limit radio and its power panel are
                // hidden, so only output power transfer can be chosen.
                radioButInputPowerTrans.Visible = false;
                panelInputTrans.Visible = false;
            }
            if(iteminfo[0].LstTenVauxFuntInfoCfg.Contains("2054") == true)
            {
                
                if (flag == true)
                {
                    // Two-row layout: the CH1 group is 158 px tall. The main row sits at y 90 and
                    // the auxiliary row at y 120.
                    groupBxCH1Cur.Size = new Size(205, 158);
                    labelCH1Current.Location = new Point(2, 90);
                    labelCH1Current.Size = new Size(98, 20);
                    combCh1MaxCur.Size = new Size(60, 23);
                    combCh1MaxCur.Location = new Point(102, 89);
                    numericUpDnCH1Cur.Location = new Point(162, 90);
                    label20.Location = new Point(180, 93);
                    labelCH1AUXCurrent.Visible = true;
                    labelCH1UI.Visible = true;
                    combCh1AUXMaxCur.Visible = true;
                    numericUpDnCH1AuxCur.Visible = true;
                    label9.Visible = true;

                    labelCH1AUXCurrent.Location = new Point(2, 120);
                    combCh1AUXMaxCur.Location = new Point(102, 119);
                    numericUpDnCH1AuxCur.Location = new Point(162, 121);
                    label9.Location = new Point(180, 124);
                    // CH2 to CH5 groups are stacked 90 px apart, starting below the taller CH1
                    // group.
                    groupBxCH2Cur.Location = new Point(10, 181);
                    groupBxCH3Cur.Location = new Point(10, 271);
                    groupBxCH4Cur.Location = new Point(10, 361);
                    groupBxCH5Cur.Location = new Point(10, 451);
                    groupBoxCurHeader.Size = new Size(225,550);
                    

                }
                else
                {
                    // Single-row layout: the CH1 group is 132 px tall, the CH2 to CH5 groups start
                    // at y 164, and the auxiliary row is hidden.
                    groupBxCH1Cur.Size = new Size(200, 132);
                    labelCH1Current.Location = new Point(2, 95);
                    labelCH1Current.Size = new Size(77, 20);
                    combCh1MaxCur.Size = new Size(67, 23);
                    combCh1MaxCur.Location = new Point(84, 93);
                    numericUpDnCH1Cur.Location = new Point(151, 95);

                    groupBxCH2Cur.Location = new Point(11, 164);
                    groupBxCH3Cur.Location = new Point(11, 254);
                    groupBxCH4Cur.Location = new Point(11, 344);
                    groupBxCH5Cur.Location = new Point(11, 434);
                    label20.Location = new Point(170, 97);
                    labelCH1AUXCurrent.Visible = false;
                    combCh1AUXMaxCur.Visible = false;
                    numericUpDnCH1AuxCur.Visible = false;
                    label9.Visible = false;
                }

            }
            else 
            {
                // Same single-row layout whenever feature "2054" is absent, whatever flag says.
                groupBxCH1Cur.Size = new Size(200, 132);
                labelCH1Current.Location = new Point(2, 95);
                labelCH1Current.Size = new Size(77, 20);
                combCh1MaxCur.Size = new Size(67, 23);
                combCh1MaxCur.Location = new Point(84, 93);
                numericUpDnCH1Cur.Location = new Point(151, 95);

                groupBxCH2Cur.Location = new Point(11, 164);
                groupBxCH3Cur.Location = new Point(11, 254);
                groupBxCH4Cur.Location = new Point(11, 344);
                groupBxCH5Cur.Location = new Point(11, 434);
                label20.Location = new Point(170, 97);
                labelCH1AUXCurrent.Visible = false;
                combCh1AUXMaxCur.Visible = false;
                numericUpDnCH1AuxCur.Visible = false;
                label9.Visible = false;
            }


        }
        /// <summary>
        /// Shows the target power panel and the CH1 header label used while power transfer is
        /// active.
        /// </summary>
        private void SetFlexibleDisplay()
        {
            panelTranfer.Visible = true;
            labelCH1UI.Visible = true;
        }
        private void SetChOutDisplay()
        {

            if (ClassPowerTrandItem.BPwtFlexible == 1 || ClassPowerTrandItem.BPwtFlexible ==2)
            {
                if (ClassPowerTrandItem.BFlexEnable == true)
                {
                    double powerset = iteminfo[0].UCHPower;
                    double st = Convert.ToDouble(combCh1MaxCur.Text);
                }
            }
        }
        private void SetTranbeforeCur()
        {
            double powerset = iteminfo[0].UCHPower;
        }

        /// <summary>
        /// Scales the CH1 current up when power transfer is switched on. With combo "1.500",
        /// UDriverCurA 2.1, USeriesPower 1200 and UCHPower 900, UMaxFixbleCur becomes 2.8 and the
        /// combo shows "2.000".
        /// </summary>
        private void EnablefixCur()
        {
            uMaxFixbleCurrentCur = Convert.ToDouble(combCh1MaxCur.Text);
            double powerset = iteminfo[0].UCHPower;
            // Transfer ceiling: the driver maximum current scaled by USeriesPower / UCHPower,
            // rounded to three decimals on the next line.
            double tmpl = iteminfo[0].UDriverCurA * iteminfo[0].USeriesPower / powerset;
            CurrentMULItem.UMaxFixbleCur = Math.Round(tmpl, 3);
            // A nonzero UPowerTransferMaxCurA from the item replaces the computed ceiling.
            if (iteminfo[0].UPowerTransferMaxCurA != 0)
            {
                CurrentMULItem.UMaxFixbleCur = iteminfo[0].UPowerTransferMaxCurA;
            }
            // UMaxFixbleCur is set before this text is written. The TextChanged handler that the
            // write fires checks the text against the new ceiling.
            utranvalue = uMaxFixbleCurrentCur * iteminfo[0].USeriesPower / powerset;
            combCh1MaxCur.Text = utranvalue.ToString("0.000");

            // The auxiliary row gets the same scaled current.
            combCh1AUXMaxCur.Text = utranvalue.ToString("0.000");

        }
        /// <summary>
        /// Plain layout with power transfer off. CH1 has a single row in a 97 px group, CH2 to CH5
        /// start at y 129 with 90 px spacing, and the column is 500 px tall.
        /// </summary>
        private void SetTradDisplay()
        {
            panelTranfer.Visible = false;
            labelCH1UI.Visible = false;

            labelCH1Current.Size = new Size(77, 20);
            labelCH1Current.Location = new Point(5, 63);
            combCh1MaxCur.Location = new Point(85, 61);
            numericUpDnCH1Cur.Location = new Point(152, 62);
            label20.Location = new Point(170, 65);


            groupBxCH1Cur.Size = new Size(200, 97);
            groupBxCH2Cur.Location = new Point(11, 129);
            groupBxCH3Cur.Location = new Point(11, 219);
            groupBxCH4Cur.Location = new Point(11, 309);
            groupBxCH5Cur.Location = new Point(11, 399);
            groupBoxCurHeader.Size = new Size(225, 500);
        }
        /// <summary>
        /// Moves the stored power transfer state into the controls. It selects the mode radio,
        /// derives the pre-transfer CH1 current and clamps both power targets into their spinner
        /// ranges.
        /// </summary>
        private void PaseDataToUI()
        {
            // With transfer off, the pre-transfer current is simply the stored CH1 current.
            if(ClassPowerTrandItem.BFlexEnable == false)
            {
                CurrentMULItem.UCurrentFixbleBefore = CurrentMULItem.UCurrentArrayMul[0];
                
            }

            // Modes 1 and 2 are the two transfer modes. Any other value is shown with the plain
            // layout.
            if(ClassPowerTrandItem.BPwtFlexible == 1 || ClassPowerTrandItem.BPwtFlexible == 2)
            {
                if(ClassPowerTrandItem.BFlexEnable == true)
                {
                    if(ClassPowerTrandItem.BPwtFlexible == 1)
                    {
                        radioPwtFlexible.Checked = true;
                    }
                    else if(iteminfo[0].LstTenVauxFuntInfoCfg.Contains("2052") == false)
                    {
                        ClassPowerTrandItem.BPwtFlexible = 1;
                        radioPwtFlexible.Checked = true;
                    }
                    else
                    {
                        // Checking this radio fires radioButInputPowerTrans_CheckedChanged, which
                        // sets mode 2 and calls SetPowerTran. IsReadPara is true at this point, so
                        // no current is rescaled.
                        radioButInputPowerTrans.Checked = true;
                    }
                    SetFlexibleDisplay();
                    double powerset = iteminfo[0].UCHPower;
                    
                    // Undoes the transfer scaling. A stored 2.0 A with UCHPower 900 and
                    // USeriesPower 1200 gives 2.0 × 900 / 1200 = 1.5 A before transfer.
                    double childCur = ((CurrentMULItem.UCurrentArrayMul[0] * powerset) / iteminfo[0].USeriesPower);
                    CurrentMULItem.UCurrentFixbleBefore = childCur;

                }
                else
                {
                    
                    // Transfer is configured but off. Both CH1 combos show the pre-transfer
                    // current, and each write fires that combo's TextChanged handler.
                    SetTradDisplay();
                    combCh1MaxCur.Text = CurrentMULItem.UCurrentFixbleBefore.ToString("0.000");
                    
                    combCh1AUXMaxCur.Text = CurrentMULItem.UCurrentFixbleBefore.ToString("0.000");

                }
              
            }
            else
            {
                // No transfer mode is set, so the same plain display is used.
                SetTradDisplay();
                combCh1MaxCur.Text = CurrentMULItem.UCurrentFixbleBefore.ToString("0.000");
                combCh1AUXMaxCur.Text = CurrentMULItem.UCurrentFixbleBefore.ToString("0.000");
            }
            // Panel visibility follows the radios on every path, including when the group is
            // hidden.
            panelInputTrans.Visible = radioButInputPowerTrans.Checked;
            panelTranfer.Visible = radioPwtFlexible.Checked;
            // The stored target is raised to at least UCHPower and then clamped into the spinner
            // range, so the saved value matches what is shown. A stored 0 with UCHPower 900
            // becomes 900.
            if (ClassPowerTrandItem.UTargetPwValue < iteminfo[0].UCHPower)
            {
                ClassPowerTrandItem.UTargetPwValue = iteminfo[0].UCHPower;
            }
            if ((Decimal)ClassPowerTrandItem.UTargetPwValue < numericUpDownTargetPw.Minimum)
            {
                // The cast truncates the decimal bound to a whole number of watts.
                ClassPowerTrandItem.UTargetPwValue = (int)numericUpDownTargetPw.Minimum;
            }
            if ((Decimal)ClassPowerTrandItem.UTargetPwValue > numericUpDownTargetPw.Maximum)
            {
                ClassPowerTrandItem.UTargetPwValue = (int)numericUpDownTargetPw.Maximum;
            }
            // Writing Value fires numericUpDown1_ValueChanged when the value differs, which stores
            // it back.
            numericUpDownTargetPw.Value = (Decimal)ClassPowerTrandItem.UTargetPwValue;

            // Same clamp for the input limit. With UCHPower 900 and UInputPowerMax 1800, a stored
            // 500 is raised to 900 and then stays inside 900 to 1800.
            if (ClassPowerTrandItem.UInputTargetPwValue < iteminfo[0].UCHPower)
            {
                ClassPowerTrandItem.UInputTargetPwValue = iteminfo[0].UCHPower;
            }
            if ((Decimal)ClassPowerTrandItem.UInputTargetPwValue < numericUpDnInputTrans.Minimum)
            {
                ClassPowerTrandItem.UInputTargetPwValue = (int)numericUpDnInputTrans.Minimum;
            }
            if ((Decimal)ClassPowerTrandItem.UInputTargetPwValue > numericUpDnInputTrans.Maximum)
            {
                ClassPowerTrandItem.UInputTargetPwValue = (int)numericUpDnInputTrans.Maximum;
            }
            numericUpDnInputTrans.Value = (Decimal)ClassPowerTrandItem.UInputTargetPwValue; 
        }
        /// <summary>
        /// Fires both when the radio is checked and when it is cleared, so the layout and panels
        /// are redone in both cases.
        /// </summary>
        private void radioPwtFlexible_CheckedChanged(object sender, EventArgs e)
        {
            InitPowerTransferUI(radioPwtFlexible.Checked);
                // When cleared, the output transfer panel and the CH1 header label are hidden.
                labelCH1UI.Visible = radioPwtFlexible.Checked;
                panelTranfer.Visible = radioPwtFlexible.Checked;
                if (radioPwtFlexible.Checked)
                {
                    // Mode 1 is output power transfer. The input limit radio sets mode 2 in its
                    // own handler.
                    ClassPowerTrandItem.BPwtFlexible = 1;
                    SetFlexibleDisplay();
                }
            // Applies the checkbox state on top of the new radio choice.
            SetPowerTran();
        }

        /// <summary>
        /// Stores the target total power whenever the spinner changes.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // Values above USeriesPower are pulled back to it before being stored.
            if (numericUpDownTargetPw.Value > (decimal)iteminfo[0].USeriesPower)
            {
                numericUpDownTargetPw.Value = (decimal)iteminfo[0].USeriesPower;
            }
            // The cast drops any fraction before the value is stored as whole watts.
            ClassPowerTrandItem.UTargetPwValue = (int)(numericUpDownTargetPw.Value);
        }

        /// <summary>
        /// Shows stored currents in the combos and sets each spinner's minimum to that channel's
        /// ULimitCurPct. Writing a combo's text fires its TextChanged handler, which stores the
        /// value only if the helper check accepts it.
        /// </summary>
        private void LoadCurrentInit()
        {
            combCh1MaxCur.Text = CurrentMULItem.UCurrentArrayMul[0].ToString("0.000");
            numericUpDnCH1Cur.Minimum = (decimal)iteminfo[0].ULimitCurPct;

            combCh1AUXMaxCur.Text = CurrentMULItem.UCurrentArrayAuxMul.ToString("0.000");
            numericUpDnCH1AuxCur.Minimum = (decimal)iteminfo[0].ULimitCurPct;
            // Channels beyond UMulCount are left untouched. Each handled channel n needs
            // iteminfo[n-1] and UCurrentArrayMul[n-1].
            if (iteminfo[0].UMulCount >= 2)
            {
                combCh2MaxCur.Text = CurrentMULItem.UCurrentArrayMul[1].ToString("0.000");
                numericUpDnCH2Cur.Minimum = (decimal)iteminfo[1].ULimitCurPct;
            }
            if (iteminfo[0].UMulCount >= 3)
            {
                combCh3MaxCur.Text =CurrentMULItem.UCurrentArrayMul[2].ToString("0.000");

                numericUpDnCH3Cur.Minimum = (decimal)iteminfo[2].ULimitCurPct;
            }
            if (iteminfo[0].UMulCount >= 4)
            {
                combCh4MaxCur.Text = CurrentMULItem.UCurrentArrayMul[3].ToString("0.000");

                numericUpDnCH4Cur.Minimum = (decimal)iteminfo[3].ULimitCurPct;
            }
            if (iteminfo[0].UMulCount >= 5)
            {
                combCh5MaxCur.Text = CurrentMULItem.UCurrentArrayMul[4].ToString("0.000");
                numericUpDnCH5Cur.Minimum = (decimal)iteminfo[4].ULimitCurPct;
            }
          
        }
        
        /// <summary>
        /// CH1 is always shown and channel n only when UMulCount ≥ n. With UMulCount 3, CH1 to CH3
        /// are visible and CH4 and CH5 are hidden.
        /// </summary>
        private void UIDisplayCurrent()
        {
            groupBxCH1Cur.Visible = true;
            if(iteminfo[0].UMulCount >= 2)
            {
                groupBxCH2Cur.Visible = true;
            }
            else
            {
                groupBxCH2Cur.Visible =false;
            }

            if (iteminfo[0].UMulCount >= 3)
            {
                groupBxCH3Cur.Visible = true;
            }
            else
            {
                groupBxCH3Cur.Visible = false;
            }
            if (iteminfo[0].UMulCount >= 4)
            {
                groupBxCH4Cur.Visible = true;
            }
            else
            {
                groupBxCH4Cur.Visible = false;
            }
            if (iteminfo[0].UMulCount >= 5)
            {
                groupBxCH5Cur.Visible = true;
            }
            else
            {
                groupBxCH5Cur.Visible = false;
            }
            // Rebuilds the dropdown lists for the visible channels.
            InitCurrent();
        }
        /// <summary>
        /// 初始化电流值下拉菜单
        /// </summary>
        private void InitCurrent()
        {
            // Fractions of the driver maximum current offered in every dropdown.
            double[] TmpData = { 1.0, 0.9, 0.8, 0.7, 0.6, 0.5 };

            String temps;
            combCh1MaxCur.Items.Clear();
            // The stored current is listed first. The six multiples follow, skipping any text
            // already present. With UDriverCurA 2.1 and a stored "1.890", the list is 1.890,
            // 2.100, 1.680, 1.470, 1.260, 1.050.
            combCh1MaxCur.Items.Add(CurrentMULItem.UCurrentArrayMul[0].ToString("0.000"));
            for (int i = 0; i < TmpData.Length; i++)
            {
                temps = (iteminfo[0].UDriverCurA * TmpData[i]).ToString("0.000");
                if (!combCh1MaxCur.Items.Contains(temps))
                {
                    combCh1MaxCur.Items.Add(temps);
                }
                // Processes pending window messages after each item, so other events can run while
                // the list is being filled.
                Application.DoEvents();
            }


            combCh1AUXMaxCur.Items.Clear();
            // The auxiliary list uses CH1's driver current, with the stored auxiliary current
            // first.
            combCh1AUXMaxCur.Items.Add(CurrentMULItem.UCurrentArrayAuxMul.ToString("0.000"));
            for (int i = 0; i < TmpData.Length; i++)
            {
                temps = (iteminfo[0].UDriverCurA * TmpData[i]).ToString("0.000");
                if (!combCh1AUXMaxCur.Items.Contains(temps))
                {
                    combCh1AUXMaxCur.Items.Add(temps);
                }
                Application.DoEvents();
            }
            if (iteminfo[0].UMulCount >= 2)
            {
                combCh2MaxCur.Items.Clear();
                combCh2MaxCur.Items.Add(CurrentMULItem.UCurrentArrayMul[1].ToString("0.000"));

                for (int i = 0; i < TmpData.Length; i++)
                {
                    temps = (iteminfo[1].UDriverCurA * TmpData[i]).ToString("0.000");
                    if (!combCh2MaxCur.Items.Contains(temps))
                    {
                        combCh2MaxCur.Items.Add(temps);
                    }
                    Application.DoEvents();
                }
            }
            if (iteminfo[0].UMulCount >= 3)
            {
                combCh3MaxCur.Items.Clear();
                combCh3MaxCur.Items.Add(CurrentMULItem.UCurrentArrayMul[2].ToString("0.000"));
                for (int i = 0; i < TmpData.Length; i++)
                {
                    temps = (iteminfo[2].UDriverCurA * TmpData[i]).ToString("0.000");
                    if (!combCh3MaxCur.Items.Contains(temps))
                    {
                        combCh3MaxCur.Items.Add(temps);
                    }
                    Application.DoEvents();
                }
            }
            if (iteminfo[0].UMulCount >= 4)
            {
                combCh4MaxCur.Items.Clear();
                combCh4MaxCur.Items.Add(CurrentMULItem.UCurrentArrayMul[3].ToString("0.000"));
                for (int i = 0; i < TmpData.Length; i++)
                {
                    temps = (iteminfo[3].UDriverCurA * TmpData[i]).ToString("0.000");
                    if (!combCh4MaxCur.Items.Contains(temps))
                    {
                        combCh4MaxCur.Items.Add(temps);
                    }
                    Application.DoEvents();
                }
            }

            if (iteminfo[0].UMulCount >= 5)
            {
                combCh5MaxCur.Items.Clear();
                combCh5MaxCur.Items.Add(CurrentMULItem.UCurrentArrayMul[4].ToString("0.000"));
                for (int i = 0; i < TmpData.Length; i++)
                {
                    temps = (iteminfo[4].UDriverCurA * TmpData[i]).ToString("0.000");
                    if (!combCh5MaxCur.Items.Contains(temps))
                    {
                        combCh5MaxCur.Items.Add(temps);
                    }
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Each Operation Window button selects its channel and redraws at once. The CH2 to CH5
        /// buttons use the values 1 to 4.
        /// </summary>
        private void buttonCH1Curve_Click(object sender, EventArgs e)
        {
            uCurCurveFlag = 0;
            CurrentCurveDisplay();
        }

        private void buttonCH2Curve_Click(object sender, EventArgs e)
        {
            uCurCurveFlag = 1;
            CurrentCurveDisplay();
        }

        private void buttonCH3Curve_Click(object sender, EventArgs e)
        {
            uCurCurveFlag = 2;
            CurrentCurveDisplay();
        }

        /// <summary>
        /// Picking a list item or opening the list resets the text color to black, clearing the red
        /// that LimitChannelMULCur sets on a rejected value.
        /// </summary>
        private void combCh1MaxCur_SelectedIndexChanged(object sender, EventArgs e)
        {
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
        /// Shared key filter, wired to all five channel combos and the CH1 auxiliary combo. It
        /// allows only a decimal current with at most three decimals.
        /// </summary>
        private void combCh1MaxCur_KeyPress(object sender, KeyPressEventArgs e)
        {
            // If the whole text is selected, it is cleared so the typed key replaces it. With
            // empty text the comparison also holds and nothing changes.
            if (((ComboBox)sender).SelectedText.ToString() == ((ComboBox)sender).Text)
            {
                ((ComboBox)sender).Text = "";
            }

            // Accepted keys are digits, control characters (code 31 or below, such as Backspace)
            // and a single '.'.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar <= 31 || e.KeyChar == '.')
            {

                if (e.KeyChar == '.')
                {
                    // A second decimal point is rejected.
                    if (((ComboBox)sender).Text.Trim().IndexOf('.') > -1)
                    {
                        e.Handled = true;
                        return;
                    }
                }

            }
            else
            {
                e.Handled = true;
                return;
            }

            // Control keys are always let through before the decimal count check, so Backspace
            // still works on "1.234".
            if (e.KeyChar <= 31)
            {
                e.Handled = false;
                return;
            }

            // The count uses the whole text, not the caret position. "1.23" accepts '4', but
            // "1.234" rejects any further digit because three decimals are already present.
            if (((ComboBox)sender).Text.Trim().IndexOf('.') > -1)
            {
                if (((ComboBox)sender).Text.Trim().Substring(((ComboBox)sender).Text.Trim().IndexOf('.') + 1).Length >= 3)
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        //电流改变时，联动事件,更新电流值的下限=自定义的最低比例，设置CH1电流比例为新设置值
        private void combCh1MaxCur_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string TmpStr;
                // While power transfer is active (mode 1 or 2 with BFlexEnable), CH1 is checked
                // against the raised ceiling UMaxFixbleCur. Otherwise the plain CurrentLimit check
                // against iteminfo[0] is used.
                if (ClassPowerTrandItem.BPwtFlexible == 1 || ClassPowerTrandItem.BPwtFlexible == 2)
                {
                    if (ClassPowerTrandItem.BFlexEnable == true)
                    {
                        TmpStr = ClassICurrent.CurrentLimitfixle(iteminfo[0], CurrentMULItem.UMaxFixbleCur, ref IsCH1Enter, ref combCh1MaxCur, ref numericUpDnCH1Cur);
                        // A non-empty string from a helper means the text was rejected. The
                        // handler returns before storing the value or redrawing.
                        if (TmpStr != "")
                        {
                            return;
                        }
                        SetTranbeforeCur();
                    }
                    else
                    {
                        TmpStr = ClassICurrent.CurrentLimit(iteminfo[0], ref IsCH1Enter, ref combCh1MaxCur, ref numericUpDnCH1Cur);
                        if (TmpStr != "")
                        {
                            return;
                        }
                    }
                }
                else
                {
                    TmpStr = ClassICurrent.CurrentLimit(iteminfo[0], ref IsCH1Enter, ref combCh1MaxCur, ref numericUpDnCH1Cur);
                    if (TmpStr != "")
                    {
                        return;
                    }
                }

                // The value is stored before the chart is redrawn, so a channel whose text
                // cannot be drawn does not lose the CH1 current.
                CurrentMULItem.UCurrentArrayMul[0] = Convert.ToDouble(combCh1MaxCur.Text);
                SetChOutDisplay();
                // Redraws whichever channel uCurCurveFlag selects, so editing CH1 while CH3 is
                // shown redraws CH3.
                CurrentCurveDisplay();
            }
            catch
            {
            }

        }

        private void CurrentCurveDisplay()
        {
            if (uCurCurveFlag == 1)
            {
                labelChatHeader.Text = TransCtr.ReturnString("Operation Window of CH2", "CH2的工作区域");
                textBoxSetMaxCur.Text = combCh2MaxCur.Text;
                textBoxDriverMaxCur.Text = iteminfo[1].UDriverCurA.ToString();
                // For CH2 to CH5 only, the square drawing is used when power transfer is checked
                // and iteminfo[0].UAUXCurPlot is exactly 1.0.
                if (checkBoxPowerEn.Checked == true && iteminfo[0].UAUXCurPlot == 1.0)
                {
                    ClassChartCruve.ChartSquareCurDraw(iteminfo[1], Convert.ToDouble(combCh2MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);
                }
                else
                {
                    if (ClassPowerTrandItem.BPwtFlexible == 1 || ClassPowerTrandItem.BPwtFlexible == 2)
                    {
                        if (ClassPowerTrandItem.BFlexEnable == true)
                        {
                            // The flexible drawing for CH2 to CH5 uses the channel's own
                            // UDriverCurA as the ceiling. Only CH1 uses the raised transfer
                            // ceiling.
                            ClassChartCruve.ChartFlexibleCurDraw(iteminfo[1], iteminfo[1].UDriverCurA, Convert.ToDouble(combCh2MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);
                        }
                        else
                        {
                            ClassChartCruve.ChartCurDraw(iteminfo[1], Convert.ToDouble(combCh2MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);
                        }
                    }
                    else
                    {
                        ClassChartCruve.ChartCurDraw(iteminfo[1], Convert.ToDouble(combCh2MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);
                    }

                }

                // uMaxVot and uOperVot were just filled by the draw call.
                textBoxMaxVol.Text = uMaxVot.ToString();
                textBoxOperVol.Text = uOperVot.ToString();
            }
            else if (uCurCurveFlag == 2)
            {
                labelChatHeader.Text = TransCtr.ReturnString("Operation Window of CH3", "CH3的工作区域");
                textBoxSetMaxCur.Text = combCh3MaxCur.Text;
                textBoxDriverMaxCur.Text = iteminfo[2].UDriverCurA.ToString();
                if (checkBoxPowerEn.Checked == true && iteminfo[0].UAUXCurPlot == 1.0)
                {
                    ClassChartCruve.ChartSquareCurDraw(iteminfo[2], Convert.ToDouble(combCh3MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);
                }
                else
                {
                    if (ClassPowerTrandItem.BPwtFlexible == 1 || ClassPowerTrandItem.BPwtFlexible == 2)
                    {
                        if (ClassPowerTrandItem.BFlexEnable == true)
                        {
                            ClassChartCruve.ChartFlexibleCurDraw(iteminfo[2], iteminfo[2].UDriverCurA, Convert.ToDouble(combCh3MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);
                        }
                        else
                        {
                            ClassChartCruve.ChartCurDraw(iteminfo[2], Convert.ToDouble(combCh3MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);
                        }
                    }
                    else
                    {
                        ClassChartCruve.ChartCurDraw(iteminfo[2], Convert.ToDouble(combCh3MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);
                    }

                }
                textBoxMaxVol.Text = uMaxVot.ToString();
                textBoxOperVol.Text = uOperVot.ToString();
            }
            else if (uCurCurveFlag == 3)
            {
                labelChatHeader.Text = TransCtr.ReturnString("Operation Window of CH4", "CH4的工作区域");
                textBoxSetMaxCur.Text = combCh4MaxCur.Text;
                textBoxDriverMaxCur.Text = iteminfo[3].UDriverCurA.ToString();
                if (checkBoxPowerEn.Checked == true && iteminfo[0].UAUXCurPlot == 1.0)
                {
                    ClassChartCruve.ChartSquareCurDraw(iteminfo[3], Convert.ToDouble(combCh4MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);
                }
                else
                {
                    if (ClassPowerTrandItem.BPwtFlexible == 1 || ClassPowerTrandItem.BPwtFlexible == 2)
                    {
                        if (ClassPowerTrandItem.BFlexEnable == true)
                        {
                            ClassChartCruve.ChartFlexibleCurDraw(iteminfo[3], iteminfo[3].UDriverCurA, Convert.ToDouble(combCh4MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);
                        }
                        else
                        {
                            ClassChartCruve.ChartCurDraw(iteminfo[3], Convert.ToDouble(combCh4MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);
                        }
                    }
                    else
                    {
                        ClassChartCruve.ChartCurDraw(iteminfo[3], Convert.ToDouble(combCh4MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);
                    }

                }
                textBoxMaxVol.Text = uMaxVot.ToString();
                textBoxOperVol.Text = uOperVot.ToString();
            }
            else if (uCurCurveFlag == 4)
            {
                labelChatHeader.Text = TransCtr.ReturnString("Operation Window of CH5", "CH5的工作区域");
                textBoxSetMaxCur.Text = combCh5MaxCur.Text;
                textBoxDriverMaxCur.Text = iteminfo[4].UDriverCurA.ToString();
                if (checkBoxPowerEn.Checked == true && iteminfo[0].UAUXCurPlot == 1.0)
                {
                    ClassChartCruve.ChartSquareCurDraw(iteminfo[4], Convert.ToDouble(combCh5MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);
                }
                else
                {
                    if (ClassPowerTrandItem.BPwtFlexible == 1 || ClassPowerTrandItem.BPwtFlexible == 2)
                    {
                        if (ClassPowerTrandItem.BFlexEnable == true)
                        {
                            ClassChartCruve.ChartFlexibleCurDraw(iteminfo[4], iteminfo[4].UDriverCurA, Convert.ToDouble(combCh5MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);
                        }
                        else
                        {
                            ClassChartCruve.ChartCurDraw(iteminfo[4], Convert.ToDouble(combCh5MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);
                        }
                    }
                    else
                    {
                        ClassChartCruve.ChartCurDraw(iteminfo[4], Convert.ToDouble(combCh5MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);
                    }

                }
                textBoxMaxVol.Text = uMaxVot.ToString();
                textBoxOperVol.Text = uOperVot.ToString();
            }
            else
            {
                labelChatHeader.Text = TransCtr.ReturnString("Operation Window of CH1", "CH1的工作区域");
                // For CH1 under active transfer, the driver maximum shown and drawn is
                // UMaxFixbleCur, formatted to three decimals. The method returns here.
                if(ClassPowerTrandItem.BPwtFlexible == 1 || ClassPowerTrandItem.BPwtFlexible == 2)
                {
                    if(ClassPowerTrandItem.BFlexEnable == true)
                    {
                        textBoxSetMaxCur.Text = combCh1MaxCur.Text;
                        textBoxDriverMaxCur.Text = CurrentMULItem.UMaxFixbleCur.ToString("0.000");
                        ClassChartCruve.ChartFlexibleCurDraw(iteminfo[0], CurrentMULItem.UMaxFixbleCur, Convert.ToDouble(combCh1MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);
                        textBoxMaxVol.Text = uMaxVot.ToString();
                        textBoxOperVol.Text = uOperVot.ToString();
                        return;
                    }
                }
                // CH1 without transfer shows the item's own driver maximum and uses the plain
                // drawing.
                textBoxSetMaxCur.Text = combCh1MaxCur.Text;
                textBoxDriverMaxCur.Text = iteminfo[0].UDriverCurA.ToString();
  
                    ClassChartCruve.ChartCurDraw(iteminfo[0], Convert.ToDouble(combCh1MaxCur.Text), ref uMaxVot, ref uOperVot, ref chartMulCur);
     
                textBoxMaxVol.Text = uMaxVot.ToString();
                textBoxOperVol.Text = uOperVot.ToString();
            }

        }

        /// <summary>
        /// CH2 always uses the plain CurrentLimit check, whatever the transfer mode.
        /// </summary>
        private void combCh2MaxCur_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string ret2;

                ret2 = ClassICurrent.CurrentLimit(iteminfo[1], ref  IsCH2Enter, ref combCh2MaxCur, ref numericUpDnCH2Cur);
                if (ret2 != "")
                {
                    return;
                }
                // Stored in slot 1 only after the check passes, then redrawn for the selected
                // channel.
                CurrentMULItem.UCurrentArrayMul[1] = Convert.ToDouble(combCh2MaxCur.Text);
                CurrentCurveDisplay();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same flow for CH3, stored in slot 2.
        /// </summary>
        private void combCh3MaxCur_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string ret3;
                ret3 = ClassICurrent.CurrentLimit(iteminfo[2], ref IsCH3Enter, ref combCh3MaxCur, ref numericUpDnCH3Cur);
                if (ret3 != "")
                {
                    return;
                }

                CurrentMULItem.UCurrentArrayMul[2] = Convert.ToDouble(combCh3MaxCur.Text);
                CurrentCurveDisplay();

            }
            catch
            {
            }

        }

        /// <summary>
        /// Uses the same helper choice as combCh1MaxCur_TextChanged, so the spinner and the text
        /// follow the same ceiling.
        /// </summary>
        private void numericUpDnCH1Cur_ValueChanged(object sender, EventArgs e)
        {
            bool isTrue;
            if (ClassPowerTrandItem.BPwtFlexible == 1 || ClassPowerTrandItem.BPwtFlexible == 2)
            {
                if (ClassPowerTrandItem.BFlexEnable == true)
                {
                    isTrue = ClassICurrent.numericUpDownSetFixble(iteminfo[0], CurrentMULItem.UMaxFixbleCur, ref IsCH1Enter, ref combCh1MaxCur, ref numericUpDnCH1Cur);
                    if (!isTrue)
                    {
                        return;
                    }
                }
                else
                {
                    isTrue = ClassICurrent.numericUpDownSet(iteminfo[0], ref IsCH1Enter, ref combCh1MaxCur, ref numericUpDnCH1Cur);
                }
            }
            else
            {
                isTrue = ClassICurrent.numericUpDownSet(iteminfo[0], ref IsCH1Enter, ref combCh1MaxCur, ref numericUpDnCH1Cur);
            }
        }

        /// <summary>
        /// CH2 to CH5 spinners always use the plain numericUpDownSet helper with their own item and
        /// shared flag.
        /// </summary>
        private void numericUpDnCH2Cur_ValueChanged(object sender, EventArgs e)
        {
            bool isTrue = ClassICurrent.numericUpDownSet(iteminfo[1],ref IsCH2Enter, ref combCh2MaxCur, ref numericUpDnCH2Cur);
        }

        private void numericUpDnCH3Cur_ValueChanged(object sender, EventArgs e)
        {
            bool isTrue = ClassICurrent.numericUpDownSet(iteminfo[2], ref IsCH3Enter, ref combCh3MaxCur, ref numericUpDnCH3Cur);
        }

        /// <summary>
        /// The Modify box saves the write flag into CurrentMULItem and locks or unlocks the
        /// channel's combo and spinner. Locked channels are skipped by SetPercentageCurrent and
        /// LimitChannelMULCur.
        /// </summary>
        private void checkBxCH1Mdy_CheckedChanged(object sender, EventArgs e)
        {
            CurrentMULItem.BWriteMulCurCH1En = checkBxCH1Mdy.Checked;
            combCh1MaxCur.Enabled = checkBxCH1Mdy.Checked;
            numericUpDnCH1Cur.Enabled = checkBxCH1Mdy.Checked;

        }

        private void checkBxCH2Mdy_CheckedChanged(object sender, EventArgs e)
        {
            CurrentMULItem.BWriteMulCurCH2En = checkBxCH2Mdy.Checked;
            combCh2MaxCur.Enabled = checkBxCH2Mdy.Checked;
            numericUpDnCH2Cur.Enabled = checkBxCH2Mdy.Checked;
        }

        private void checkBxCH3Mdy_CheckedChanged(object sender, EventArgs e)
        {
            CurrentMULItem.BWriteMulCurCH3En = checkBxCH3Mdy.Checked;
            combCh3MaxCur.Enabled = checkBxCH3Mdy.Checked;
            numericUpDnCH3Cur.Enabled = checkBxCH3Mdy.Checked;
        }

        /// <summary>
        /// Snaps each modifiable channel's current to a whole percent of its driver maximum. For
        /// 1.234 A on a 2.1 A driver: 58.76 % + 0.5 truncates to 59, then 2.1 × 59 / 100 = 1.239,
        /// plus 0.005 shows "1.244".
        /// </summary>
        public void SetPercentageCurrent()
        {
            double t1;
            if (checkBxCH1Mdy.Checked)
            {
                t1 = (CurrentMULItem.UCurrentArrayMul[0] / iteminfo[0].UDriverCurA * 100 + 0.5);
                // The cast truncates after the +0.5, giving a rounded percent. The +0.005 is added
                // before formatting to three decimals.
                combCh1MaxCur.Text = ((iteminfo[0].UDriverCurA * (Int32)(t1)) / 100 + 0.005).ToString("0.000");
            }
            double t2;

            // Channels beyond UMulCount or with Modify cleared keep their current.
            if (iteminfo[0].UMulCount >= 2 && checkBxCH2Mdy.Checked)
            {
                t2 = (CurrentMULItem.UCurrentArrayMul[1] / iteminfo[1].UDriverCurA * 100 + 0.5);
                combCh2MaxCur.Text = ((iteminfo[1].UDriverCurA * (Int32)(t2)) / 100 + 0.005).ToString("0.000");
            }
            double t3;
            if (iteminfo[0].UMulCount >= 3 && checkBxCH3Mdy.Checked)
            {
                t3 = (CurrentMULItem.UCurrentArrayMul[2] / iteminfo[2].UDriverCurA * 100 + 0.5);
                combCh3MaxCur.Text = ((iteminfo[2].UDriverCurA * (Int32)(t3)) / 100 + 0.005).ToString("0.000");
            }
            double t4;
            if (iteminfo[0].UMulCount >= 4 && checkBxCH4Mdy.Checked)
            {
                t4 = (CurrentMULItem.UCurrentArrayMul[3] / iteminfo[3].UDriverCurA * 100 + 0.5);
                combCh4MaxCur.Text = ((iteminfo[3].UDriverCurA * (Int32)(t4)) / 100 + 0.005).ToString("0.000");
            }
            double t5;
            if (iteminfo[0].UMulCount >= 5 && checkBxCH5Mdy.Checked)
            {
                t5 = (CurrentMULItem.UCurrentArrayMul[4] / iteminfo[4].UDriverCurA * 100 + 0.5);
                combCh5MaxCur.Text = ((iteminfo[4].UDriverCurA * (Int32)(t5)) / 100 + 0.005).ToString("0.000");
            }
        }

        /// <summary>
        /// Validates the modifiable channels in order and returns the first error message, or an
        /// empty string when all pass. A failing combo is turned red.
        /// </summary>
        public String LimitChannelMULCur()
        {
            String Sret = "";
            if (checkBxCH1Mdy.Checked)
            {
                // Empty text, or text that ClassICurrent.InputCombox rejects, is reported as a
                // setting error before any number is parsed.
                if (combCh1MaxCur.Text == "")
                {
                    Sret = TransCtr.ReturnString("The 'Set Current' of channel 1 setting is error!", "通道1电流值设置错误");
                }
                else if (ClassICurrent.InputCombox(combCh1MaxCur) == false)
                {
                    combCh1MaxCur.ForeColor = Color.Red;
                    Sret = TransCtr.ReturnString("The 'Set Current' of channel 1 setting is error!", "通道1电流值设置错误");
                }
                if (Sret != "")
                {
                    return Sret;
                }
                double st0 = Convert.ToDouble(combCh1MaxCur.Text);
                // Rounded percent of the driver maximum. "0.500" on a 2.1 A driver gives 23.8 +
                // 0.5, truncated to 24.
                int itm0 = (Int32)(st0 / iteminfo[0].UDriverCurA * 100 + 0.5);
                // Unless ISClient is "ALL", a percent from 0 up to but not including ULimitCurPct
                // is too low. With ULimitCurPct 30, the message gives the range
                // 0.63A(30%)~2.10A(100%).
                if (CommonClassGrp.GlobalClass.ISClient != "ALL" && 0 <= itm0 && itm0 < iteminfo[0].ULimitCurPct)
                {
                    combCh1MaxCur.ForeColor = Color.Red;
                    Double tTemp = iteminfo[0].ULimitCurPct * iteminfo[0].UDriverCurA / 100;
                    Sret = TransCtr.ReturnString("The 'Set Current' of channel 1 setting is too low. Please choose a setting in the range of ", "通道1电流值设置范围:") + tTemp.ToString("0.00") + "A(" + iteminfo[0].ULimitCurPct.ToString() + "%)~" + iteminfo[0].UDriverCurA.ToString("0.00") + "A(100%)";
                }
            }
            // An earlier channel's error is returned before the next channel is checked.
            if (iteminfo[0].UMulCount >= 2)
            {
                if (Sret != "")
                {
                    return Sret;
                }
                if (checkBxCH2Mdy.Checked)
                {

                    if (combCh2MaxCur.Text == "")
                    {
                        Sret = TransCtr.ReturnString("The 'Set Current' of channel 2 setting is error!", "通道2电流值设置错误");
                    }
                    else if (ClassICurrent.InputCombox(combCh2MaxCur) == false)
                    {
                        combCh2MaxCur.ForeColor = Color.Red;
                        Sret = TransCtr.ReturnString("The 'Set Current' of channel 2 setting is error!", "通道2电流值设置错误");
                    }
                    if (Sret != "")
                    {
                        return Sret;
                    }
                    double st1 = Convert.ToDouble(combCh2MaxCur.Text);
                    int itm1 = (Int32)(st1 / iteminfo[1].UDriverCurA * 100 + 0.5);
                    if (CommonClassGrp.GlobalClass.ISClient != "ALL" && 0 <= itm1 && itm1 < iteminfo[1].ULimitCurPct)
                    {
                        combCh2MaxCur.ForeColor = Color.Red;
                        Double tTemp = iteminfo[1].ULimitCurPct * iteminfo[1].UDriverCurA / 100;
                        Sret = TransCtr.ReturnString("The 'Set Current' of channel 2 setting is too low. Please choose a setting in the range of ", "通道2电流值设置范围:") + tTemp.ToString("0.00") + "A(" + iteminfo[1].ULimitCurPct.ToString() + "%)~" + iteminfo[1].UDriverCurA.ToString("0.00") + "A(100%)";

                    }
                }
            }
            if (iteminfo[0].UMulCount >= 3)
            {
                if (Sret != "")
                {
                    return Sret;
                }

                if (checkBxCH3Mdy.Checked)
                {
                    if (combCh3MaxCur.Text == "")
                    {
                        Sret = TransCtr.ReturnString("The 'Set Current' of channel 3 setting is error!", "通道3电流值设置错误");
                    }
                    else if (ClassICurrent.InputCombox(combCh3MaxCur) == false)
                    {
                        combCh3MaxCur.ForeColor = Color.Red;
                        Sret = TransCtr.ReturnString("The 'Set Current' of channel 3 setting is error!", "通道3电流值设置错误");
                    }
                    if (Sret != "")
                    {
                        return Sret;
                    }
                    double st2 = Convert.ToDouble(combCh3MaxCur.Text);
                    int itm2 = (Int32)(st2 / iteminfo[2].UDriverCurA * 100 + 0.5);
                    if (CommonClassGrp.GlobalClass.ISClient != "ALL" && 0 <= itm2 && itm2 < iteminfo[2].ULimitCurPct)
                    {
                        combCh3MaxCur.ForeColor = Color.Red;
                        Double tTemp = iteminfo[2].ULimitCurPct * iteminfo[2].UDriverCurA / 100;
                        Sret = TransCtr.ReturnString("The 'Set Current' of channel 3 setting is too low. Please choose a setting in the range of ", "通道3电流值设置范围:") + tTemp.ToString("0.00") + "A(" + iteminfo[2].ULimitCurPct.ToString() + "%)~" + iteminfo[2].UDriverCurA.ToString("0.00") + "A(100%)";

                    }
                }
            }
            if (iteminfo[0].UMulCount >= 4)
            {
                if (Sret != "")
                {
                    return Sret;
                }

                if (checkBxCH4Mdy.Checked)
                {
                    if (combCh4MaxCur.Text == "")
                    {
                        Sret = TransCtr.ReturnString("The 'Set Current' of channel 4 setting is error!", "通道4电流值设置错误");
                    }
                    else if (ClassICurrent.InputCombox(combCh4MaxCur) == false)
                    {
                        combCh4MaxCur.ForeColor = Color.Red;
                        Sret = TransCtr.ReturnString("The 'Set Current' of channel 4 setting is error!", "通道4电流值设置错误");
                    }
                    if (Sret != "")
                    {
                        return Sret;
                    }
                    double st3 = Convert.ToDouble(combCh4MaxCur.Text);
                    int itm3 = (Int32)(st3 / iteminfo[3].UDriverCurA * 100 + 0.5);
                    if (CommonClassGrp.GlobalClass.ISClient != "ALL" && 0 <= itm3 && itm3 < iteminfo[3].ULimitCurPct)
                    {
                        combCh4MaxCur.ForeColor = Color.Red;
                        Double tTemp = iteminfo[3].ULimitCurPct * iteminfo[3].UDriverCurA / 100;
                        Sret = TransCtr.ReturnString("The 'Set Current' of channel 4 setting is too low. Please choose a setting in the range of ", "通道4电流值设置范围:") + tTemp.ToString("0.00") + "A(" + iteminfo[3].ULimitCurPct.ToString() + "%)~" + iteminfo[3].UDriverCurA.ToString("0.00") + "A(100%)";

                    }
                }
            }
            if (iteminfo[0].UMulCount >= 5)
            {
                if (Sret != "")
                {
                    return Sret;
                }

                if (checkBxCH5Mdy.Checked)
                {
                    if (combCh5MaxCur.Text == "")
                    {
                        Sret = TransCtr.ReturnString("The 'Set Current' of channel 5 setting is error!", "通道5电流值设置错误");
                    }
                    else if (ClassICurrent.InputCombox(combCh5MaxCur) == false)
                    {
                        combCh5MaxCur.ForeColor = Color.Red;
                        Sret = TransCtr.ReturnString("The 'Set Current' of channel 5 setting is error!", "通道5电流值设置错误");
                    }
                    if (Sret != "")
                    {
                        return Sret;
                    }
                    double st3 = Convert.ToDouble(combCh5MaxCur.Text);
                    int itm3 = (Int32)(st3 / iteminfo[4].UDriverCurA * 100 + 0.5);
                    if (CommonClassGrp.GlobalClass.ISClient != "ALL" && 0 <= itm3 && itm3 < iteminfo[4].ULimitCurPct)
                    {
                        combCh5MaxCur.ForeColor = Color.Red;
                        Double tTemp = iteminfo[4].ULimitCurPct * iteminfo[4].UDriverCurA / 100;
                        Sret = TransCtr.ReturnString("The 'Set Current' of channel 5 setting is too low. Please choose a setting in the range of ", "通道5电流值设置范围:") + tTemp.ToString("0.00") + "A(" + iteminfo[4].ULimitCurPct.ToString() + "%)~" + iteminfo[4].UDriverCurA.ToString("0.00") + "A(100%)";

                    }
                }
            }
            return Sret;
        }

        /// <summary>
        /// Flag 3 draws CH4.
        /// </summary>
        private void buttonCH4Curve_Click(object sender, EventArgs e)
        {
            uCurCurveFlag = 3;
            CurrentCurveDisplay();
        }

        private void checkBxCH4Mdy_CheckedChanged(object sender, EventArgs e)
        {
            CurrentMULItem.BWriteMulCurCH4En = checkBxCH4Mdy.Checked;
            combCh4MaxCur.Enabled = checkBxCH4Mdy.Checked;
            numericUpDnCH4Cur.Enabled = checkBxCH4Mdy.Checked;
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
        /// Same flow as CH2, stored in slot 3.
        /// </summary>
        private void combCh4MaxCur_TextChanged(object sender, EventArgs e)
        {
            String ret4;
            try
            {
                ret4 = ClassICurrent.CurrentLimit(iteminfo[3], ref IsCH4Enter, ref combCh4MaxCur, ref numericUpDnCH4Cur);
                if (ret4 != "")
                {
                    return;
                }

                CurrentMULItem.UCurrentArrayMul[3] = Convert.ToDouble(combCh4MaxCur.Text);
                CurrentCurveDisplay();
            }
            catch
            {

            }
        }

        private void numericUpDnCH4Cur_ValueChanged(object sender, EventArgs e)
        {
            bool isTrue = ClassICurrent.numericUpDownSet(iteminfo[3], ref IsCH4Enter, ref combCh4MaxCur, ref numericUpDnCH4Cur);
        }

        private void textBoxMaxVol_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBoxCH1TranCurValue_TextChanged(object sender, EventArgs e)
        {
            if (ClassPowerTrandItem.BPwtFlexible == 0)
            {
            }

        }
        /// <summary>
        /// Builds the tooltip from the current target total power. Languageflag 1 selects the
        /// Chinese text and any other value the English text.
        /// </summary>
        private void pictureBxPowerTranf_MouseHover(object sender, EventArgs e)
        {
            if (TransCtr.Languageflag == 1)
            {
                sipCn = "最大总输出功率\r\n Ptotal=Pch1+Pch2+Pch3+Pch4 为 " + numericUpDownTargetPw.Value.ToString() + "W"
                    + "\r\n 功率转移后:\r\n Pch1=Ptotal–Pch2–Pch3–Pch4";
                tooltippowertrnf.Show(sipCn, pictureBxPowerTranf);
            }
            else
            {
                {
                    sipEn = "Maximum TOTAL output Power \r\n Ptotal=Pch1+Pch2+Pch3+Pch4 Setting：" + numericUpDownTargetPw.Value.ToString() +"W"
                     + "\r\n During Power Transfer:\r\n Pch1=Ptotal–Pch2–Pch3–Pch4"; ;
                    tooltippowertrnf.Show(sipEn, pictureBxPowerTranf);
                }
            }
        }
        /// <summary>
        /// Fires on both check and uncheck. Checking selects mode 2 and redoes the layout as a
        /// transfer mode.
        /// </summary>
        private void radioButInputPowerTrans_CheckedChanged(object sender, EventArgs e)
        {
            labelCH1UI.Visible = radioButInputPowerTrans.Checked;
            panelInputTrans.Visible = radioButInputPowerTrans.Checked;
            if (radioButInputPowerTrans.Checked)
            {
                ClassPowerTrandItem.BPwtFlexible = 2;
                InitPowerTransferUI(radioButInputPowerTrans.Checked);
            }
            SetPowerTran();
        }
        /// <summary>
        /// Set to 0 by SetPowerTran when transfer is turned off.
        /// </summary>
        private int lstselopt = 1;
        /// <summary>
        /// Last scaled CH1 current computed by EnablefixCur.
        /// </summary>
        private double utranvalue = 2.1;
        /// <summary>
        /// 设置功率转移参数
        /// </summary>
        private void SetPowerTran()
        {
            
            // Transfer off: switch to the plain layout and, outside loading, scale the CH1 current
            // back down to its pre-transfer value.
            if (checkBoxPowerEn.Checked == false)
            {
                lstselopt = 0;
                SetTradDisplay();
                if (IsReadPara == false)
                {
                    double powerset = iteminfo[0].UCHPower;
                    // Inverse of EnablefixCur. A CH1 current of 2.0 A with UCHPower 900 and
                    // USeriesPower 1200 becomes 1.5 A.
                    double childCur = (CurrentMULItem.UCurrentArrayMul[0] * powerset) / iteminfo[0].USeriesPower;
                    CurrentMULItem.UCurrentFixbleBefore = childCur;

                    // Writing the text fires combCh1MaxCur_TextChanged, which checks, stores and
                    // redraws the new value.
                    combCh1MaxCur.Text = CurrentMULItem.UCurrentFixbleBefore.ToString("0.000");
                    // Read back from the three-decimal text, so the stored value equals the one
                    // shown.
                    CurrentMULItem.UCurrentFixbleBefore = Convert.ToDouble(combCh1MaxCur.Text);
                }
            }
            else   
            {
                // Transfer on: redo the CH1 layout, two-row if either mode radio is selected.
                InitPowerTransferUI(radioPwtFlexible.Checked || radioButInputPowerTrans.Checked);
            }
        }

        private void numericUpDnInputTrans_ValueChanged(object sender, EventArgs e)
        {
            // Values above UInputPowerMax are pulled back before being stored.
            if (numericUpDnInputTrans.Value > (decimal)iteminfo[0].UInputPowerMax)
            {
                numericUpDnInputTrans.Value = (decimal)iteminfo[0].UInputPowerMax;
            }
            ClassPowerTrandItem.UInputTargetPwValue = (Int32)(numericUpDnInputTrans.Value);
        }

        private void combCh1AUXMaxCur_SelectedIndexChanged(object sender, EventArgs e)
        {
            combCh1AUXMaxCur.ForeColor = Color.Black;
        }
        private void combCh1AUXMaxCur_DropDown(object sender, EventArgs e)
        {
            combCh1AUXMaxCur.ForeColor = Color.Black;
        }
        /// <summary>
        /// The auxiliary row uses the raised ceiling only in mode 1, without testing BFlexEnable.
        /// In mode 2 it uses the plain check. It stores the value but does not redraw the chart.
        /// </summary>
        private void combCh1AUXMaxCur_TextChanged(object sender, EventArgs e)
        {
            string ret1;
            try
            {
                if (ClassPowerTrandItem.BPwtFlexible == 1)
                {
                    ret1 = ClassICurrent.CurrentLimitfixle(iteminfo[0],CurrentMULItem.UMaxFixbleCur, ref IsAuxCH1Enter, ref combCh1AUXMaxCur, ref numericUpDnCH1AuxCur);
                    if (ret1 != "")
                    {
                        return;
                    }
                    SetTranbeforeCur();
                }
                else
                {
                    ret1 = ClassICurrent.CurrentLimit(iteminfo[0], ref IsAuxCH1Enter, ref combCh1AUXMaxCur, ref numericUpDnCH1AuxCur);
                    if (ret1 != "")
                    {
                        return;
                    }
                }
                CurrentMULItem.UCurrentArrayAuxMul = Convert.ToDouble(combCh1AUXMaxCur.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Spinner for the auxiliary row, with the same mode 1 rule as its text handler.
        /// </summary>
        private void numericUpDnCH1AuxCur_ValueChanged(object sender, EventArgs e)
        {
            bool isTrue;
            if (ClassPowerTrandItem.BPwtFlexible == 1)
            {
                isTrue = ClassICurrent.numericUpDownSetFixble(iteminfo[0],CurrentMULItem.UMaxFixbleCur, ref IsAuxCH1Enter, ref combCh1AUXMaxCur, ref numericUpDnCH1AuxCur);
                if (!isTrue)
                {
                    return;
                }
            }
            else
            {
                isTrue = ClassICurrent.numericUpDownSet(iteminfo[0], ref IsAuxCH1Enter, ref combCh1AUXMaxCur, ref numericUpDnCH1AuxCur);
            }


        }
        /// <summary>
        /// Turns power transfer on or off. It shows the setting group, stores BFlexEnable and keeps
        /// the CH1 header label in step with the checkbox.
        /// </summary>
        private void checkBoxPowerEn_CheckedChanged(object sender, EventArgs e)
        {
            groupBxPowerTSel.Visible = checkBoxPowerEn.Checked;
            // Set before EnablefixCur runs, so the CH1 text it writes is checked against the
            // transfer ceiling.
            ClassPowerTrandItem.BFlexEnable = checkBoxPowerEn.Checked;
            labelCH1UI.Visible = checkBoxPowerEn.Checked;
            if (checkBoxPowerEn.Checked == true)
            {
                panelTranfer.Visible = radioPwtFlexible.Checked;
                panelInputTrans.Visible = radioButInputPowerTrans.Checked;
                // Outside loading, switching on always starts in output power transfer and scales
                // the CH1 current up. During loading, the stored mode and current are kept.
                if (IsReadPara == false)
                {
                    ClassPowerTrandItem.BPwtFlexible = 1;
                    radioPwtFlexible.Checked = true;
                    EnablefixCur();
                }
            }
            // Updates the CH1 labels, then applies the layout and the downscaling for the new
            // state.
            UIFontDisplay();
            SetPowerTran();
            // Runs the CH1 text handler directly, so the current is rechecked under the new mode
            // and the chart is redrawn even if the text did not change.
            combCh1MaxCur_TextChanged(sender, e);
        }

        /// <summary>
        /// Flag 4 draws CH5.
        /// </summary>
        private void buttonCH5Curve_Click(object sender, EventArgs e)
        {
            uCurCurveFlag = 4;
            CurrentCurveDisplay();
        }

        private void combCh5MaxCur_DropDown(object sender, EventArgs e)
        {
            combCh5MaxCur.ForeColor = Color.Black;
        }

        private void combCh5MaxCur_SelectedIndexChanged(object sender, EventArgs e)
        {
            combCh5MaxCur.ForeColor = Color.Black;
        }

        /// <summary>
        /// Same flow as CH2, stored in slot 4 with iteminfo[4].
        /// </summary>
        private void combCh5MaxCur_TextChanged(object sender, EventArgs e)
        {
            String ret4;
            try
            {
                ret4 = ClassICurrent.CurrentLimit(iteminfo[4], ref IsCH5Enter, ref combCh5MaxCur, ref numericUpDnCH5Cur);
                if (ret4 != "")
                {
                    return;
                }
                CurrentMULItem.UCurrentArrayMul[4] = Convert.ToDouble(combCh5MaxCur.Text);
                CurrentCurveDisplay();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same Modify rule as the other channels, for CH5.
        /// </summary>
        private void checkBxCH5Mdy_CheckedChanged(object sender, EventArgs e)
        {
            CurrentMULItem.BWriteMulCurCH5En = checkBxCH5Mdy.Checked;
            combCh5MaxCur.Enabled = checkBxCH5Mdy.Checked;
            numericUpDnCH5Cur.Enabled = checkBxCH5Mdy.Checked;
        }

        /// <summary>
        /// CH5 spinner, plain helper with iteminfo[4].
        /// </summary>
        private void numericUpDnCH5Cur_ValueChanged(object sender, EventArgs e)
        {
            bool isTrue = ClassICurrent.numericUpDownSet(iteminfo[4], ref IsCH5Enter, ref combCh5MaxCur, ref numericUpDnCH5Cur);
        }

       
      
    }
}
