/*
 * Edits the dimming settings of a driver series in a WinForms user control. It covers the dimming
 * mode (adjustable X-Y curve, PWM, timer, digital, old 0-10 V), the X-Y curve with its optional
 * ON/OFF thresholds, airborne voltage, and fade and hold times. setItemConditions is the entry
 * point: it lays out and shows controls according to the feature codes in
 * iteminfo.LstTenVauxFuntInfoCfg, then loads the shared XYDimModeItems, ModeSetItems and
 * InitialBootSetItems into the controls. From then on, each control's event handler writes its
 * value straight back into those same items, and most curve edits end in DrawChart redrawing the
 * curve. The bLoadXYPatameters and IsEnter flags keep the handlers from cross-correcting values
 * while the code itself is writing controls.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Windows.Forms;
using CommonClassGrp;
using DALRIVIK.TestItems;
using DALRIVIK;


namespace DALRIVIK.UControl
{
    public partial class UControlDimSet : UserControl
    {
        /// <summary>
        /// Builds the designer controls, then sets the start state that the designer's event wiring
        /// does not produce on its own.
        /// </summary>
        public UControlDimSet()
        {
            InitializeComponent();
            // The designer checks the 10 % radio before its CheckedChanged handler is attached, so
            // that handler never ran to lock the level box; it is locked here instead.
            numericUpDnDimLelY1.Enabled = false;
            // The fade and hold groups stay disabled until checkModifyFdTim is checked, because
            // only that box's handler enables them.
            groupBoxFdTim.Enabled = false;
            groupBxHold.Enabled = false;
            ClassChatInit.InitChart1SettingXYDim(ref chartXYDim);
            button0TenDim.Focus();
            // Setting the index raises comboBox10VDim_SelectedIndexChanged, which stores logic 0
            // in ModeSetItems and refreshes UCSelDim. That child already exists here because field
            // initializers run before the constructor body.
            comboBox10VDim.SelectedIndex = 0;
        }

        //获取当前系列
        private ItemSeriesInfo iteminfo;

        /// <summary>
        /// Holds the current curve preset. 5 matches no branch in SetUISwitchLogic, so a logic
        /// change made before any preset is known only resets the level and redraws.
        /// </summary>
        int uBtnflag = 5;  //0:0-10V,1:10-0V,2:自定义
        /// <summary>
        /// Mirrors checkBxEnOnOFF and is written only in that box's handler. DrawChart reads this
        /// field, not the box, to decide whether to draw the ON/OFF thresholds.
        /// </summary>
        bool IsONOFFEn = false;
        /// <summary>
        /// Raised while code writes the ON and OFF boxes, so their nested ValueChanged calls skip
        /// the 0.2 V spacing correction instead of recursing.
        /// </summary>
        bool IsEnter = false; //判断是修改了ON或OFF值
        /// <summary>
        /// Every path that raises this flag lowers it again before returning. The X1 handler also
        /// lowers it in its catch, so a failure cannot leave later edits without validation.
        /// </summary>
        bool bLoadXYPatameters = false;//确保加载给定器的UI默认参数时不会触发相关控件的校验SET函数
        /// <summary>
        /// Created once and reused. MinDimSet and DimSelect check the panel's Controls before
        /// adding, so each child is hosted at most once.
        /// </summary>
        UControlMinDim UCMinDim = new UControlMinDim();
        UCSelectNineTen UCSelDim = new UCSelectNineTen();

        /// <summary>
        /// 初始化 调光模式：XY/PWM调光；
        /// </summary>
        public void setItemConditions(ItemSeriesInfo tmpInfo)
        {
            // The call order matters. Visibility comes first, then MinDimSet sets the level
            // Minimum that SetUITransmitValue checks loaded levels against, then the mode radios
            // are set, and the stored values are loaded last. A mode change unchecks the fade
            // modify box, so the loaded fade flag is kept across it. uBtnflag goes back to 5 until
            // the loaded curve sets it.
            iteminfo = tmpInfo;    //把传进来的 tmpInfo值赋给 iteminfo，所以在后面的函数中会使用，tmpInfo是什么平台的信息
            //2019:调光模式设置UI开关，2022:最小输出控制code，2016:0~10V Dimming Select 开关，
            uBtnflag = 5;
            //根据iteminfo.LstTenVauxFuntInfoCfg来显示或隐藏,根据当前系列，
            SwithchSeriesSet();
            // DimSelect and MinDimSet read radioButOldTenDim as it stands before the stored mode
            // is loaded. When PaseDimModeDataToUI later checks that radio, its handler runs both
            // methods again with the loaded mode.
            DimSelect();
            MinDimSet();
            bool bInitSetFlag = InitialBootSetItems.BInitSetFlag;
            PaseDimModeDataToUI();
            InitialBootSetItems.BInitSetFlag = bInitSetFlag;
            SetUITransmitValue();
            // Called directly because CheckedChanged does not fire when the loaded ON/OFF flag
            // equals the box's current state, and then the enable states would not be refreshed.
            SetONOFFEnable(checkBxEnOnOFF.Checked);
            // Runs last so the translated texts replace the resource texts on every control,
            // including those whose visibility was just changed.
            ApplyResource();
        }

        //显示：至小输出控制UI(0x22,0x2017)
        private void SetMinSetUI()
        {
            // The minimum-output panel shows only in old 0-10 V, PWM or digital mode with code
            // 2017; X-Y and timer fall through and hide it. It runs after each mode change and at
            // the end of the code-2017 branch of MinDimSet and the shown branch of DimSelect, so
            // on those paths it settles the panel's visibility.
            if (radioButOldTenDim.Checked || radioBtnPWMDim.Checked || radioButtonDigitalDim.Checked)
            {
                if (iteminfo.LstTenVauxFuntInfoCfg.Contains("2017"))//2017:最小输出的选择开关
                {
                    // Show only makes the child visible; the hosting panel must be made visible as
                    // well for it to appear.
                    UCMinDim.Show();
                    panelMinDim.Visible = true;
                    return;
                }
            }
            panelMinDim.Visible = false;
        }

        //显示：0~10V Dimming Setting (0~10V VA)(for 2016)
        private void SetSelDimSetUI()
        {
            if (radioButOldTenDim.Checked && iteminfo.LstTenVauxFuntInfoCfg.Contains("2016"))
            {
                UCSelDim.Show();
                panelSelectNineTen.Visible = true;
            }
            else
            {
                panelSelectNineTen.Visible = false;
            }
        }

        /// <summary>
        /// 1、根据 iteminfo变量，切换显示特性 调光模式勾选时 的UI 和 数据
        /// 2017 最小输出开关被选 ， 2016 Old 10Vdim/9Vdim 设置
        /// </summary>
        public void SwithchSeriesDimMode()
        {
            // Collects the vertical pixels freed by each hidden row so later rows can move up.
            // Each row's y is its full-layout y minus flag. With every code present, flag stays 0
            // and the X-Y radio sits at y 47; without 2047 it becomes 28 and the X-Y radio moves
            // to 19.
            int flag = 0;
            //2000:调光模式设置total开关，2047:old 1~10 vdim或lutvdim;2001:interdim开关，2003:是否有interdim两组调平值,2006:支持原pwmdim开关
            //2009:支持timer调光模式开关,2007支持digital调光模式开关,2020:是否支持调光速率控制0:slow，FF:fast
            //调光模式
            if (iteminfo.LstTenVauxFuntInfoCfg.Contains("2047"))
            {
                //1S IMX123没有XY DIM设置，但有默认UI，必须要隐藏，因为1V2和IMX123的code一样
                radioButOldTenDim.Visible = true;
                comboBox10VDim.Visible = true;
                labelTenLogic.Visible = true;
            }
            else
            {
                comboBox10VDim.Visible = false;
                radioButOldTenDim.Visible = false;
                labelTenLogic.Visible = false;
                // 28 px is the height of the old 0-10 V row that was just hidden.
                flag += 28;
            }

            if (iteminfo.LstTenVauxFuntInfoCfg.Contains("2001"))
            {
                radioButtnXYDim.Visible = true;
                button0TenDim.Visible = true;
                button1TenDim.Visible = true;
                buttonCustom.Visible = true;
                labelDimmingmode.Visible = true;
                labelSplitVert.Visible = true;
                labelLogic.Visible = true;
                comboBoxDimLogic.Visible = true;
                labelSplitLine.Visible = true;
                // 调整历史位置
                radioButtnXYDim.Location = new System.Drawing.Point(10, 47 - flag);
                // The X-Y block is placed under whatever rows are left above it, using the offset
                // gathered so far.
                button0TenDim.Location = new System.Drawing.Point(10, 76 - flag);
                button1TenDim.Location = new System.Drawing.Point(10, 106 - flag);
                buttonCustom.Location = new System.Drawing.Point(10, 136 - flag);
                labelSplitVert.Location = new System.Drawing.Point(92, 75 - flag);
                labelLogic.Location = new System.Drawing.Point(100, 106 - flag);
                comboBoxDimLogic.Location = new System.Drawing.Point(152, 106 - flag);
            }
            else
            {
                radioButtnXYDim.Visible = false;
                button0TenDim.Visible = false;
                button1TenDim.Visible = false;
                buttonCustom.Visible = false;
                labelDimmingmode.Visible = false;
                labelSplitVert.Visible = false;
                labelLogic.Visible = false;
                comboBoxDimLogic.Visible = false;
                labelSplitLine.Visible = false;

                // 155 px is the height of the whole X-Y block (radio, three preset buttons, logic
                // combo and split lines) that was just hidden.
                flag += 155;
            }

            if (iteminfo.LstTenVauxFuntInfoCfg.Contains("2020"))
            {
                labelDimmingmode.Visible = true;
                comboBoxDimRate.Visible = true;
                // The rate row is placed after the 2047 and 2001 offsets, so it moves up when
                // either block is hidden.
                comboBoxDimRate.Location = new System.Drawing.Point(121, 162 - flag);
                labelDimmingmode.Location = new System.Drawing.Point(5, 164 - flag);
            }
            else
            {
                labelDimmingmode.Visible = false;
                comboBoxDimRate.Visible = false;
            }

            // The split line is positioned even when 2001 hid it, so it keeps a valid place if it
            // is shown later.
            labelSplitLine.Location = new System.Drawing.Point(7, 194 - flag);
            if (iteminfo.LstTenVauxFuntInfoCfg.Contains("2006"))
            {
                radioBtnPWMDim.Visible = true;
                labelPWMLogic.Visible = true;
                comboBoxPWM.Visible = true;
                radioBtnPWMDim.Location = new System.Drawing.Point(10, 205 - flag);
                labelPWMLogic.Location = new System.Drawing.Point(100, 203 - flag);
                comboBoxPWM.Location = new System.Drawing.Point(152, 203 - flag);
            }
            else
            {
                radioBtnPWMDim.Visible = false;
                labelPWMLogic.Visible = false;
                comboBoxPWM.Visible = false;
                flag += 28;
            }

            if (iteminfo.LstTenVauxFuntInfoCfg.Contains("2009"))
            {
                radioButtonTim.Visible = true;
                radioButtonTim.Location = new System.Drawing.Point(10, 205 - flag);
            }
            else
            {
                radioButtonTim.Visible = false;
                flag += 28;
            }

            // These positions are set again after the 2006 and 2009 checks, so they replace the
            // ones set inside those branches and include the timer offset as well.
            radioBtnPWMDim.Location = new System.Drawing.Point(10, 205 - flag);
            labelPWMLogic.Location = new System.Drawing.Point(100, 203 - flag);
            comboBoxPWM.Location = new System.Drawing.Point(152, 203 - flag);
            radioButtonTim.Location = new System.Drawing.Point(10, 233 - flag);
            radioButtonDigitalDim.Location = new System.Drawing.Point(10, 261 - flag);
            // The group height is set twice. This first value ignores the digital row, and the
            // second one below includes its 22 px.
            groupBoxDim.Size = new System.Drawing.Size(201, 287 - flag);
            if (iteminfo.LstTenVauxFuntInfoCfg.Contains("2007"))
            {
                radioButtonDigitalDim.Visible = true;
                radioButtonDigitalDim.Location = new System.Drawing.Point(10, 261 - flag);
            }
            else
            {
                radioButtonDigitalDim.Visible = false;
                flag += 22;
            }
            // Final height of the mode group. With every code present it is 287 px; with none of
            // 2047, 2001, 2006, 2009 and 2007 the offsets add up to 28 + 155 + 28 + 28 + 22 = 261
            // and the group is 26 px tall.
            groupBoxDim.Size = new System.Drawing.Size(201, 287 - flag);

            //控制Fadetime UI的使能，以及原XT终端调光Logic（上下）代码初始化状态
            if (iteminfo.LstTenVauxFuntInfoCfg.Contains("2019"))
            {
                // The fade group appears for every mode except timer. The radios read here hold
                // their state from before loading; later mode changes re-evaluate it through
                // SetFadeTime.
                if (radioButOldTenDim.Checked || radioButtnXYDim.Checked || radioBtnPWMDim.Checked || radioButtonDigitalDim.Checked)
                {
                    int flag1 = 0;
                    groupFadeTim.Visible = true;
                    if(iteminfo.LstTenVauxFuntInfoCfg.Contains("2043"))
                    {
                        groupBxHold.Visible = true;        //2043:lut10v红色aux,holt之间初始化greenaux
                    }
                    else
                    {
                        groupBxHold.Visible = false; 
                        // Without code 2043 the hold sub-group is hidden and its 84 px are
                        // removed, so the fade group shrinks from 196 to 112 px.
                        flag1 += 84;
                    }
                    groupFadeTim.Size = new System.Drawing.Size(201, 196- flag1);
                }
                else
                {
                    groupFadeTim.Visible = false;
                }
            }
            else
            {
                groupFadeTim.Visible = false;
            }
            // The fade group sits below the mode group, and moves up by the same total offset,
            // including the digital row's 22 px.
            groupFadeTim.Location = new System.Drawing.Point(19, 331 - flag);
        }

        //显示或隐藏最小输出控制(0x22,0x2017)
        private void MinDimSet()
        {
            // Sets the lowest level the level box allows and hosts the minimum-output child. Both
            // depend on code 2017 and the chip type.
            if (iteminfo.LstTenVauxFuntInfoCfg.Contains("2017"))
            {
                radioButtnFive.Enabled = true;
                //2S必须调整到5，1: IMX123客户试过了，芯片不行, 3S默认5，为了上下一致，都默认设为5
                if (iteminfo.SCPUCHIP == "2S" || iteminfo.SCPUCHIP == "3S")//软件，调光值多了一位小数点，但终端测试1%没问题　20181203
                {
                    // Raising Minimum above the current value pulls the value up to it. That fires
                    // numericUpDnDimLelY1_ValueChanged, which stores the new level and redraws the
                    // chart.
                    numericUpDnDimLelY1.Minimum = 5;//（存储的最小值仍为1，到时再再数据表示时判断1-5为5），传≥5为10
                }
                else
                {
                    numericUpDnDimLelY1.Minimum = 1;//min：1、5、10
                }
                if (!(radioButtnXYDim.Checked && radioButtonTim.Checked))
                {
                    // This runs on every setItemConditions call and on every old 0-10 V toggle, so
                    // the check keeps the child from being added twice.
                    if (!panelMinDim.Controls.Contains(UCMinDim))
                    {
                        panelMinDim.Controls.Add(UCMinDim);
                    }
                    panelMinDim.Visible = true;
                    // A fixed spot to the right of the mode group; DimSelect places the 0-10 V
                    // selection panel next to it at x 410 when both are shown.
                    panelMinDim.Location = new Point(230, 43) ;
                    // Hands the same series info to the child. SetMinSetUI then decides whether
                    // the panel stays visible for the current mode.
                    UCMinDim.setItemConditions(iteminfo);
                    SetMinSetUI();
                }
                else
                {
                    panelMinDim.Visible = false;
                }
            }
            else
            {
                radioButtnFive.Enabled = false;
                // Without code 2017 no level below 10 % is allowed, so the 5 % preset radio is
                // disabled.
                numericUpDnDimLelY1.Minimum = 10;
                panelMinDim.Visible = false;
            }
        }

        //INTERDIM(0x23,0x2016)
        private void DimSelect()
        {
            // The 0-10 V selection child is shown only for code 2016 while the old 0-10 V mode is
            // checked.
            if (iteminfo.LstTenVauxFuntInfoCfg.Contains("2016")&&radioButOldTenDim.Checked)
            {
                if (!panelSelectNineTen.Controls.Contains(UCSelDim))
                {
                    panelSelectNineTen.Controls.Add(UCSelDim);
                }
                panelSelectNineTen.Visible = true;
                if (iteminfo.LstTenVauxFuntInfoCfg.Contains("2017"))
                {
                    // With code 2017 the minimum-output panel already sits at x 230, so this panel
                    // moves to x 410 to stand beside it.
                    panelSelectNineTen.Location = new Point(410, 43);
                }
                else
                {
                    panelSelectNineTen.Location = new Point(230, 43);
                }
                UCSelDim.setItemConditions(iteminfo);
                SetMinSetUI();
            }
            else
            {
                panelSelectNineTen.Visible = false;
            }
        }

        /// <summary>
        /// 1、根据 iteminfo变量，切换显示特性 Airborne Voltage UI 和 数据
        /// 2044 Airborne Voltage switch ， 2045 Output voltage setting
        /// </summary>
        public void SwithchSeriesSet()
        {
            // The mode-group layout is done first, because the airborne section below does not
            // move anything in it.
            SwithchSeriesDimMode();
            // The output sub-group starts disabled here, and only
            // checkModifyEnAirVol_CheckedChanged enables it.
            groupBxAirVolOut.Enabled = false;
            if (iteminfo.LstTenVauxFuntInfoCfg.Contains("2044"))
            {
                groupBxAirborneVol.Visible = true;

                if (iteminfo.LstTenVauxFuntInfoCfg.Contains("2045"))
                {
                    // Code 2045 adds the voltage row, so both groups are set taller to fit it: 100
                    // and 137 px instead of 72 and 111.
                    SetVotUIDisplay(true);
                    groupBxAirVolOut.Size = new System.Drawing.Size(147, 100);
                    groupBxAirborneVol.Size = new System.Drawing.Size(168, 137);
                }
                else
                {
                    SetVotUIDisplay(false);
                    groupBxAirVolOut.Size = new System.Drawing.Size(147, 72);
                    groupBxAirborneVol.Size = new System.Drawing.Size(168, 111);
                }
            }
            else
            {
                groupBxAirborneVol.Visible = false;
            }
        }

        //读取：发控制码转UI设置的未知值，包含：调光模式设置UI 和 调光曲线设置UI \ 数据加载 \ Airborne Voltage UI
        private void SetUITransmitValue()
        {
            // The items are rebuilt on each call so their texts follow the current language and
            // repeated calls do not add duplicates. Clearing leaves no selection until the index
            // is set further down.
            comboBoxDimRate.Items.Clear();
            comboBoxDimRate.Items.Add(CommonLanguage.TransCtr.ReturnString("Slow", "慢"));
            comboBoxDimRate.Items.Add(CommonLanguage.TransCtr.ReturnString("Fast", "快"));

            // Raised before any control is written, so the handlers store values without
            // cross-correcting. If writing the logic combo below changes its index, its handler
            // skips SetUISwitchLogic while this flag is set.
            bLoadXYPatameters = true;
            // With the flag up, the ON/OFF box's handler only stores the flag, sets the ranges and
            // enables the controls; it does not push default ON/OFF voltages.
            checkBxEnOnOFF.Checked = XYDimModeItems.BONOFFEn;

            // A stored level outside 1..100 is ignored and the box keeps its value. A level below
            // the current Minimum is raised and written back, so the item and the box agree: on a
            // 2S chip with Minimum 5, a stored 1 becomes 5.
            if (XYDimModeItems.UAPointLevel >= 1 && XYDimModeItems.UAPointLevel <= 100)
            {
                if (XYDimModeItems.UAPointLevel < (double)numericUpDnDimLelY1.Minimum)                                                                                                              //增加判断：若读取的最低值小于最小限值，则默认给最小
                {
                    XYDimModeItems.UAPointLevel = (double)numericUpDnDimLelY1.Minimum;
                }

                // The level handler is not gated by the flag, so this assignment also stores the
                // level and redraws.
                numericUpDnDimLelY1.Value = (decimal)XYDimModeItems.UAPointLevel;
            }
            // The preset radio is chosen from the resulting value, for example 7.5 selects Other.
            // The 5 % and 10 % handlers write the same value again and lock the box, while Other
            // unlocks it.
            if (numericUpDnDimLelY1.Value == 5)
            {
                radioButtnFive.Checked = true;
            }
            else if (numericUpDnDimLelY1.Value == 10)
            {
                radioButtnTen.Checked = true;
            }
            else
            {
                radioButOther.Checked = true;
            }

            checkDimmodeEn.Checked = ModeSetItems.BWriteFunEn;

            bLoadXYPatameters = true;

            // Values outside 0..10 V are ignored. Under the flag the X1 and X2 handlers store the
            // values but skip preset detection and ON/OFF correction.
            if (XYDimModeItems.UAPointVol >= 0 && XYDimModeItems.UAPointVol <= 10)
            {
                numericUpDnDimVotX1.Value = (decimal)XYDimModeItems.UAPointVol;
            }

            if (XYDimModeItems.UBPointVol >= 0 && XYDimModeItems.UBPointVol <= 10)
            {
                numericUpDnDimVotX2.Value = (decimal)XYDimModeItems.UBPointVol;
            }
            // The ON/OFF ranges are set for the loaded direction before ON/OFF are read, because
            // the loaded values are only accepted inside those ranges. With X 9 and Y 1, ON may be
            // 0.3..9.5, so a stored ON of 9.6 is skipped and the box keeps its old value.
            LimitONOFFValue();
            // ON and OFF are only loaded when ON/OFF is enabled; otherwise the boxes keep their
            // current values.
            if (XYDimModeItems.BONOFFEn)
            {
                //ON∈【1，97】且 ON＞=触发电压，OFF∈【5，95】且 OFF＞=给到终端的调光电压。因为界面给定值是10V,需要将电压转为X：0~9.5 或 9.5~0
                if (XYDimModeItems.UONPointVol >= (double)numericUpDnON.Minimum && XYDimModeItems.UONPointVol <= (double)numericUpDnON.Maximum)
                {
                    numericUpDnON.Value = (decimal)XYDimModeItems.UONPointVol;
                }

                if (XYDimModeItems.UOFFPointVol >= (double)numericUpDnOff.Minimum && XYDimModeItems.UOFFPointVol <= (double)numericUpDnOff.Maximum)
                {
                    numericUpDnOff.Value = (decimal)XYDimModeItems.UOFFPointVol;
                }
            }

            // Index 0 is Slow and 1 is Fast, the same mapping comboBoxDimRate_SelectedIndexChanged
            // uses when it stores the choice.
            if (XYDimModeItems.BXYDimRateSlow)
            {
                comboBoxDimRate.SelectedIndex = 0;
            }
            else
            {
                comboBoxDimRate.SelectedIndex = 1;
            }

            // Index 0 means positive logic (X below Y). The combo's handler stores this but, with
            // the flag up, does not re-apply a preset.
            if (XYDimModeItems.BXYPosLogic)
            {
                comboBoxDimLogic.SelectedIndex = 0;
            }
            else
            {
                comboBoxDimLogic.SelectedIndex = 1;
            }

            //数据加载
            checkModifyEnAirVol.Checked = XYDimModeItems.BSuspendVolEn;
            // Both radios are written, the second from the inverted flag, so the pair always
            // agrees with the stored value.
            radioBtnMaxOutVol.Checked = XYDimModeItems.BSuspendOutVolMax;
            radioBtnMinOutVol.Checked = !XYDimModeItems.BSuspendOutVolMax;

            // This box's handler enables or disables the fade and hold groups, applies the
            // fade-time rules and writes the flag back.
            checkModifyFdTim.Checked = InitialBootSetItems.BInitSetFlag;
            // The value goes in before the enable box, whose handler forces 3 while the box shows 0.
            numFadeTime.Value = InitialBootSetItems.UFadeTimeValue;
            checkEnFadeTim.Checked = InitialBootSetItems.BInitFadeTimeEn;
            numericUpDnHoldTime.Value = InitialBootSetItems.UHoldTimeValue;
            // The hold-level box has no Maximum set in the designer, so it keeps the NumericUpDown
            // default of 100, and assigning a larger value would throw. The stored value is
            // clamped and written back first.
            if (InitialBootSetItems.UHoldDimValue > 100)
            {
                InitialBootSetItems.UHoldDimValue = 100;
            }
            numericUpDnHoldDim.Value = InitialBootSetItems.UHoldDimValue;
            XYDimModeItems.ParaseDefaultXYMode();
            // The preset flags, as they stand after ParaseDefaultXYMode, choose uBtnflag: 0 with
            // ON/OFF, 1 without, otherwise 2 for custom. The matching button takes focus as the
            // visible mark of the preset.
            if (XYDimModeItems.BTenHaveOnOFF)
            {
                uBtnflag = 0;
                button0TenDim.Focus();
            }
            else if (XYDimModeItems.BTenNOOnOFF)
            {
                uBtnflag = 1;
                button1TenDim.Focus();
            }
            else
            {
                uBtnflag = 2;
                buttonCustom.Focus();
            }

            // The flag is lowered before drawing, so user edits made after loading go through
            // validation again.
            bLoadXYPatameters = false;
            DrawChart();
        }

        //xxxx Dimming Set:control fade time　UI
        private void SetFadeTime()
        {
            // Unchecking this box makes its handler disable the fade and hold groups and clear
            // InitialBootSetItems.BInitSetFlag. So every mode change drops fade editing, and that
            // is why setItemConditions saves and restores the flag around loading.
            checkModifyFdTim.Checked = false;

            // Timer mode never shows the fade group. The other modes show it only with code 2019;
            // the hold sub-group's visibility from the layout pass is left as it is.
            if (radioButtonTim.Checked)
            {
                groupFadeTim.Visible = false;
            }
            else
            {
                groupFadeTim.Visible = iteminfo.LstTenVauxFuntInfoCfg.Contains("2019");
            }
            
        }

        /// <summary>
        /// 发送值设置：1、调光模式设置UI并发送给数据表（IT60,85,89,90,91,92），2、控制Fadetime UI使能
        /// </summary>
        private void SetUImodeValue()
        {
            // Maps the checked radio to a stored mode code: timer 1, digital 2, PWM 3, X-Y 5, old
            // 0-10 V 65. If no radio is checked, the default 5 is stored.
            byte flag = 5;
            ModeSetItems.BTimerMode = false;
            if (radioButtonTim.Checked)
            {
                flag = 1;
                // Timer is also kept as a separate flag, and PaseDimModeDataToUI checks that flag
                // before the numeric code.
                ModeSetItems.BTimerMode = true;
            }
            else if (radioButtonDigitalDim.Checked)
            {
                flag = 2;
            }
            else if (radioBtnPWMDim.Checked)
            {
                flag = 3;
            }
            else if (radioButtnXYDim.Checked)
            {
                flag = 5;
            }
            else if (radioButOldTenDim.Checked)
            {
                flag = 65;
            }
            ModeSetItems.UDimModeValue = flag;
            // The old 0-10 V radio's own handler does not call this method, so code 65 is only
            // recorded when another mode radio's handler runs as it changes at the same time.
            SetFadeTime();
        }

        /// <summary>
        /// 1、读取：发控制码转UI设置的未知值，调光模式设置UI
        /// </summary>
        public void PaseDimModeDataToUI()
        {
            // Turns the stored mode back into a checked radio. The timer flag wins over the code,
            // and an unknown code leaves the radios unchanged. Each radio checked here fires its
            // handler, which stores the mode again and unchecks the fade box through SetFadeTime.
            if (!ModeSetItems.BTimerMode)
            {
                if (ModeSetItems.UDimModeValue == 1)
                {
                    radioButtonTim.Checked = true;
                }
                else if (ModeSetItems.UDimModeValue == 2)
                {
                    radioButtonDigitalDim.Checked = true;
                }
                else if (ModeSetItems.UDimModeValue == 3)
                {
                    radioBtnPWMDim.Checked = true;
                }
                else if (ModeSetItems.UDimModeValue == 5)
                {
                    radioButtnXYDim.Checked = true;
                }
                else if (ModeSetItems.UDimModeValue == 65)
                {
                    radioButOldTenDim.Checked = true;
                }
            }
            else
            {
                radioButtonTim.Checked = true;
            }

            checkDimmodeEn.Checked = ModeSetItems.BWriteFunEn;
            // Each combo index comes straight from a stored byte, and the combo's handler writes
            // the same value back.
            comboBoxPWM.SelectedIndex =ModeSetItems.UPWMLogicValue;
            comboBox10VDim.SelectedIndex = ModeSetItems.UOldTenDimLogicValue;
        }

        /// <summary>
        /// 根据INTER_DIMMING ON/OFF和X-Y之间的差值，选择是否强制限制保存，避免调光电压太接近
        /// </summary>
        /// <returns></returns>
        public string LimitXYDdim(ref bool btipflag)                                                                             //判断是否遵循电压差相差 0.4V 以上
        {
            // An empty return means the curve passes; any text is a message for the caller to
            // show.
            string strlog = "";
            string strtip = CommonLanguage.TransCtr.Translate("The difference in dimming voltage between X-Y and Y points is too small。");
            // The check only applies to X-Y mode on series with code 2001; every other case
            // returns an empty string.
            if (radioButtnXYDim.Checked && iteminfo.LstTenVauxFuntInfoCfg.Contains("2001"))
            {
                // The difference is scaled by 100, so the limit of 400 means 4.00 V between X and
                // Y. For X 1.00 and Y 4.50 this gives 350, which returns the too-small message.
                double ABsubVol = Math.Abs((double)numericUpDnDimVotX1.Value - (double)numericUpDnDimVotX2.Value) * 100;
                // Series with code 2003 accept either direction and are only checked for spacing.
                if (iteminfo.LstTenVauxFuntInfoCfg.Contains("2003"))
                {
                    if (ABsubVol < 400)
                    {
                        strlog = strtip;
                    }
                }
                else
                {
                    // Other series reject negative logic (X above Y). btipflag is only ever set to
                    // true here, so otherwise the caller's own value is left as it was.
                    if (numericUpDnDimVotX1.Value > numericUpDnDimVotX2.Value)
                    {
                        strlog = CommonLanguage.TransCtr.Translate("The 'Adjustable Curve Dimming' of driver does not support negative logic!");
                        btipflag = true;
                    }
                    else
                    {
                        if (ABsubVol < 400)
                        {
                            strlog = strtip;
                        }
                    }
                }
            }
            return strlog;
        }

        private void SetVotUIDisplay(bool flag)
        {
            label10.Visible = flag;
            numericUpDnAirBnVot.Visible = flag;
            label13.Visible = flag;
        }

        /// <summary>
        /// Only enables or disables the ON/OFF controls; their values and ranges are left
        /// unchanged.
        /// </summary>
        private void SetONOFFEnable(bool bcheckEn)
        {
            label9.Enabled = bcheckEn;
            numericUpDnON.Enabled = bcheckEn;
            label11.Enabled = bcheckEn;
            label8.Enabled = bcheckEn;
            numericUpDnOff.Enabled = bcheckEn;
            label12.Enabled = bcheckEn;
        }

        /// <summary>
        /// The same permission flag is written to both item sets. The fade group and the 0-10 V
        /// selection panel are not part of this switch.
        /// </summary>
        private void checkDimmodeEn_CheckedChanged(object sender, EventArgs e)
        {
            XYDimModeItems.BWriteFunEn = checkDimmodeEn.Checked;
            ModeSetItems.BWriteFunEn = checkDimmodeEn.Checked;
            groupBoxDim.Enabled = checkDimmodeEn.Checked;
            groupBxDimLevSet.Enabled = checkDimmodeEn.Checked;
            groupBxDimCurve.Enabled = checkDimmodeEn.Checked;
            groupBoxOnOff.Enabled = checkDimmodeEn.Checked;
            groupBxAirborneVol.Enabled = checkDimmodeEn.Checked;
            panelMinDim.Enabled = checkDimmodeEn.Checked;
        }

        private void UControlDimSet_Load(object sender, EventArgs e)
        {
            // Setting each index fires its handler if the index changes. The logic combo stores
            // positive logic and, with the flag down, runs SetUISwitchLogic with the current
            // uBtnflag; the PWM combo stores logic 0.
            comboBoxDimLogic.SelectedIndex = 0;
            comboBoxPWM.SelectedIndex = 0;
            ClassChatInit.InitChart1SettingXYDim(ref chartXYDim);
            this.DrawChart();
        }
        /// <summary>
        /// Redraws the curve from the current control values. Series[1] is the main level line with
        /// the X and Y labels. Series[0] traces the ON/OFF switching path with arrow markers,
        /// Series[3] draws one extra switching segment, and Series[2] (dashed, circle marker) marks
        /// the X point when the main line does not pass through it.
        /// </summary>
        private void DrawChart()
        {
            try
            {
                string moveup = ClassChartCruve.FileMovePath("scroll_arrow_up.gif");
                string movedown = ClassChartCruve.FileMovePath("scroll_arrow_down.gif");
                // All four series are emptied on each call, so the chart is rebuilt in full rather
                // than updated point by point.
                chartXYDim.Series[0].Points.Clear();
                chartXYDim.Series[1].Points.Clear();
                chartXYDim.Series[2].Points.Clear();
                chartXYDim.Series[3].Points.Clear();
                // A chart custom property that puts the main line's point labels below their
                // points.
                chartXYDim.Series[1]["LabelStyle"] = "Bottom";
                double votX1 = (double)numericUpDnDimVotX1.Value;
                // The level is a fraction of full output. The 5 % and 10 % radios replace the box
                // value with 0.05 or 0.10.
                double dimLevel = (double)numericUpDnDimLelY1.Value / 100;     //调光点的电压值转换成给到芯片的X值
                if (radioButtnFive.Checked)
                {
                    dimLevel = 0.05;
                }
                else if (radioButtnTen.Checked)
                {
                    dimLevel = 0.10;
                }

                double votX2 = (double)numericUpDnDimVotX2.Value;
                double votY2 = 1.00;

                // Slope of the line from X (X1, level) to Y (X2, 100 %). For X 1, Y 9 and level 10
                // % it is (1 − 0.1) / (9 − 1) = 0.1125 per volt. Double division does not throw
                // when X equals Y; exceptions from the chart calls are swallowed by the empty
                // catch and leave a partly drawn chart.
                double Provol = (votY2 - dimLevel) / (votX2 - votX1);
                double votON = 0.7;
                double votOFF = 0.5;
                double OFFVol = 0;
                double ONVol = 0;
                if (IsONOFFEn)
                {
                    votON = (double)numericUpDnON.Value;
                    votOFF = (double)numericUpDnOff.Value;

                    // Extends the same line to get the output at the ON and OFF voltages. With the
                    // slope above, ON 3 and OFF 2 give intercept −0.0125, ONVol 0.325 and OFFVol
                    // 0.2125.
                    double votb = dimLevel - Provol * votX1;
                    ONVol = Provol * votON + votb;
                    OFFVol = Provol * votOFF + votb;
                }

                // Positive logic: output rises with voltage, so the off region is at the low end
                // near 0 V.
                if (votX1 <= votX2)
                {
                    if (!IsONOFFEn)
                    {
                        // Without ON/OFF the line is flat at the level from 0 to X, rises to Y,
                        // then stays at 100 % out to x 12. Its points 1 and 2 carry the X and Y
                        // labels.
                        chartXYDim.Series[1].Points.AddXY(0, dimLevel);
                        chartXYDim.Series[1].Points.AddXY(votX1, dimLevel);
                        chartXYDim.Series[1].Points[1].Font = new Font("Arial", 7.65F, FontStyle.Regular);
                        chartXYDim.Series[1].Points[1].Label = "X(" + votX1.ToString("0.00") + ", " + (dimLevel * 100).ToString("0.0") + "%)";

                        chartXYDim.Series[1].Points.AddXY(votX2, votY2);
                        chartXYDim.Series[1].Points[2].Font = new Font("Arial", 7.65F, FontStyle.Regular);
                        chartXYDim.Series[1].Points[2].Label = "Y(" + votX2.ToString("0.00") + ", " + (votY2 * 100).ToString("0.0") + "%)";

                        chartXYDim.Series[1].Points.AddXY(12, votY2);
                    }
                    else
                    {
                        if (votON <= votX2)
                        {
                            // Both thresholds lie on the rising part, as with X 1, Y 9, ON 3, OFF
                            // 2. The main line starts at (OFF, OFFVol) and never reaches X, so X
                            // is marked on its own in Series[2]. Series[0] runs along the axis to
                            // OFF (down arrow) and rises at ON (up arrow), and Series[3] drops
                            // from the line to the axis at OFF.
                            if (votOFF > votX1)                                                     //X值=(0-votX1-votX2-)votX1
                            {                                                                       //亮度电压ON- votON-votX2-votOFF,X值提前反推
                                chartXYDim.Series[2].Points.AddXY(votX1, dimLevel);
                                chartXYDim.Series[2].Points[0].Font = new Font("Arial", 7.65F, FontStyle.Regular);
                                chartXYDim.Series[2].Points[0].Label = "X(" + votX1.ToString("0.00") + ", " + (dimLevel * 100).ToString("0.0") + "%)";

                                chartXYDim.Series[0].Points.AddXY(0, 0);
                                chartXYDim.Series[0].Points.AddXY(votOFF, 0);
                                chartXYDim.Series[0].Points[1].MarkerImage = movedown;
                                chartXYDim.Series[0].Points.AddXY(votON, 0);
                                chartXYDim.Series[0].Points.AddXY(votON, ONVol);
                                chartXYDim.Series[0].Points[3].MarkerImage = moveup;

                                chartXYDim.Series[3].Points.AddXY(votOFF, OFFVol);
                                chartXYDim.Series[3].Points.AddXY(votOFF, 0);

                                chartXYDim.Series[1].Points.AddXY(votOFF, OFFVol);
                                chartXYDim.Series[1].Points.AddXY(votON, ONVol);
                                chartXYDim.Series[1].Points.AddXY(votX2, votY2);
                                chartXYDim.Series[1].Points.AddXY(12, votY2);
                                chartXYDim.Series[1].Points[2].Font = new Font("Arial", 7.65F, FontStyle.Regular);
                                chartXYDim.Series[1].Points[2].Label = "Y(" + votX2.ToString("0.00") + ", " + (votY2 * 100).ToString("0.0") + "%)";
                            }
                            else if (votOFF <= votX1 && votX1 < votON)
                            {
                                chartXYDim.Series[0].Points.AddXY(0, 0);
                                chartXYDim.Series[0].Points.AddXY(votOFF, 0);
                                chartXYDim.Series[0].Points[1].MarkerImage = movedown;
                                chartXYDim.Series[0].Points.AddXY(votOFF, dimLevel);
                                chartXYDim.Series[0].Points.AddXY(votX1, dimLevel);

                                chartXYDim.Series[3].Points.AddXY(votOFF, 0);
                                chartXYDim.Series[3].Points.AddXY(votON, 0);
                                chartXYDim.Series[3].Points.AddXY(votON, ONVol);
                                chartXYDim.Series[3].Points[2].MarkerImage = moveup;

                                chartXYDim.Series[1].Points.AddXY(votX1, dimLevel);
                                chartXYDim.Series[1].Points[0].Font = new Font("Arial", 7.65F, FontStyle.Regular);
                                chartXYDim.Series[1].Points[0].Label = "X(" + votX1.ToString("0.00") + ", " + (dimLevel * 100).ToString("0.0") + "%)";

                                chartXYDim.Series[1].Points.AddXY(votX2, votY2);
                                chartXYDim.Series[1].Points[1].Font = new Font("Arial", 7.65F, FontStyle.Regular);
                                chartXYDim.Series[1].Points[1].Label = "Y(" + votX2.ToString("0.00") + ", " + (votY2 * 100).ToString("0.0") + "%)";
                                chartXYDim.Series[1].Points.AddXY(12, votY2);
                            }
                            else
                            {
                                // Both thresholds are at or below X, as with the defaults ON 0.7
                                // and OFF 0.5 against X 1. Series[0] draws a rectangle at the
                                // level height between OFF and ON, and the main line starts at ON.
                                chartXYDim.Series[0].Points.AddXY(0, 0);
                                chartXYDim.Series[0].Points.AddXY(votOFF, 0);
                                chartXYDim.Series[0].Points[1].MarkerImage = movedown;
                                chartXYDim.Series[0].Points.AddXY(votOFF, dimLevel);
                                chartXYDim.Series[0].Points.AddXY(votON, dimLevel);
                                chartXYDim.Series[0].Points[3].MarkerImage = moveup;
                                chartXYDim.Series[0].Points.AddXY(votON, 0);
                                chartXYDim.Series[0].Points.AddXY(votOFF, 0);

                                int flag = 0;
                                // The extra point at ON is only added when ON differs from X. flag
                                // shifts the label indexes by one, so X and Y stay labeled: with
                                // ON 0.7 and X 1 the labels land on points 1 and 2. When ON equals
                                // X, the X label is not set.
                                if (votON != votX1)
                                {
                                    chartXYDim.Series[1].Points.AddXY(votON, dimLevel);
                                    flag = 1;
                                }
                                chartXYDim.Series[1].Points.AddXY(votX1, dimLevel);
                                chartXYDim.Series[1].Points.AddXY(votX2, votY2);
                                chartXYDim.Series[1].Points.AddXY(12, votY2);

                                if (votON != votX1)
                                {
                                    chartXYDim.Series[1].Points[flag].Font = new Font("Arial", 7.65F, FontStyle.Regular);
                                    chartXYDim.Series[1].Points[flag].Label = "X(" + votX1.ToString("0.00") + ", " + (dimLevel * 100).ToString("0.0") + "%)";
                                }
                                chartXYDim.Series[1].Points[flag + 1].Font = new Font("Arial", 7.65F, FontStyle.Regular);
                                chartXYDim.Series[1].Points[flag + 1].Label = "Y(" + votX2.ToString("0.00") + ", " + (votY2 * 100).ToString("0.0") + "%)";
                            }
                        }
                        else
                        {
                            // ON above Y: the light jumps straight to full output at ON, so only a
                            // full-height switching rectangle and the 100 % line from ON outward
                            // are drawn.
                            chartXYDim.Series[0].Points.AddXY(0, 0);
                            chartXYDim.Series[0].Points.AddXY(votOFF, 0);
                            chartXYDim.Series[0].Points[1].MarkerImage = movedown;
                            chartXYDim.Series[0].Points.AddXY(votOFF, votY2);
                            chartXYDim.Series[0].Points.AddXY(votON, votY2);
                            chartXYDim.Series[0].Points[3].MarkerImage = moveup;
                            chartXYDim.Series[0].Points.AddXY(votON, 0);

                            chartXYDim.Series[1].Points.AddXY(votON, votY2);
                            chartXYDim.Series[1].Points.AddXY(12, votY2);
                        }
                    }
                }
                else
                {
                    // Negative logic: output falls as voltage rises, so every case is the mirror
                    // image. 100 % is on the low-voltage side and the off region runs toward x 12.
                    if (!IsONOFFEn)
                    {
                        chartXYDim.Series[1].Points.AddXY(0, votY2);
                        chartXYDim.Series[1].Points.AddXY(votX2, votY2);
                        chartXYDim.Series[1].Points[1].Font = new Font("Arial", 7.65F, FontStyle.Regular);
                        chartXYDim.Series[1].Points[1].Label = "Y(" + votX2.ToString("0.00") + ", " + (votY2 * 100).ToString("0.0") + "%)";

                        chartXYDim.Series[1].Points.AddXY(votX1, dimLevel);
                        chartXYDim.Series[1].Points[2].Font = new Font("Arial", 7.65F, FontStyle.Regular);
                        chartXYDim.Series[1].Points[2].Label = "X(" + votX1.ToString("0.00") + ", " + (dimLevel * 100).ToString("0.0") + "%)";

                        // The line stays at the level from X out to x 12.
                        chartXYDim.Series[1].Points.AddXY(12, dimLevel);
                    }
                    else if (votON >= votX2)
                    {
                        // Mirror of the case where both thresholds lie on the sloped part; X is
                        // again marked on its own in Series[2].
                        if (votOFF < votX1)
                        {
                            chartXYDim.Series[2].Points.AddXY(votX1, dimLevel);
                            chartXYDim.Series[2].Points[0].Font = new Font("Arial", 7.65F, FontStyle.Regular);
                            chartXYDim.Series[2].Points[0].Label = "X(" + votX1.ToString("0.00") + ", " + (dimLevel * 100).ToString("0.0") + "%)";

                            // The switching path starts at x 12 because the off region here is on
                            // the high-voltage side.
                            chartXYDim.Series[0].Points.AddXY(12, 0);
                            chartXYDim.Series[0].Points.AddXY(votOFF, 0);
                            chartXYDim.Series[0].Points[1].MarkerImage = movedown;
                            chartXYDim.Series[0].Points.AddXY(votON, 0);
                            chartXYDim.Series[0].Points.AddXY(votON, ONVol);
                            chartXYDim.Series[0].Points[3].MarkerImage = moveup;

                            chartXYDim.Series[3].Points.AddXY(votOFF, OFFVol);
                            chartXYDim.Series[3].Points.AddXY(votOFF, 0);

                            chartXYDim.Series[1].Points.AddXY(votOFF, OFFVol);
                            chartXYDim.Series[1].Points.AddXY(votON, ONVol);
                            chartXYDim.Series[1].Points.AddXY(votX2, votY2);
                            chartXYDim.Series[1].Points.AddXY(0, votY2);
                            chartXYDim.Series[1].Points[2].Font = new Font("Arial", 7.65F, FontStyle.Regular);
                            chartXYDim.Series[1].Points[2].Label = "Y(" + votX2.ToString("0.00") + ", " + (votY2 * 100).ToString("0.0") + "%)";
                        }
                        else if (votOFF >= votX1 && votX1 > votON)
                        {
                            // Mirror of the mixed case: the light turns on at ON on the sloped
                            // line and turns off at OFF from the level part, so Series[3] draws
                            // the turn-off path.
                            chartXYDim.Series[0].Points.AddXY(12, 0);
                            chartXYDim.Series[0].Points.AddXY(votON, 0);
                            chartXYDim.Series[0].Points.AddXY(votON, ONVol);
                            chartXYDim.Series[0].Points[2].MarkerImage = moveup;

                            chartXYDim.Series[3].Points.AddXY(votX1, dimLevel);
                            chartXYDim.Series[3].Points.AddXY(votOFF, dimLevel);
                            chartXYDim.Series[3].Points.AddXY(votOFF, 0);
                            chartXYDim.Series[3].Points[2].MarkerImage = movedown;

                            chartXYDim.Series[1].Points.AddXY(votX1, dimLevel);
                            chartXYDim.Series[1].Points[0].Font = new Font("Arial", 7.65F, FontStyle.Regular);
                            chartXYDim.Series[1].Points[0].Label = "X(" + votX1.ToString("0.00") + ", " + (dimLevel * 100).ToString("0.0") + "%)";

                            chartXYDim.Series[1].Points.AddXY(votX2, votY2);
                            chartXYDim.Series[1].Points[1].Font = new Font("Arial", 7.65F, FontStyle.Regular);
                            chartXYDim.Series[1].Points[1].Label = "Y(" + votX2.ToString("0.00") + ", " + (votY2 * 100).ToString("0.0") + "%)";

                            chartXYDim.Series[1].Points.AddXY(0, votY2);
                        }
                        else
                        {
                            // Both thresholds at or above X: the rectangle at the level height
                            // lies between ON and OFF, with the same label shifting as in the
                            // positive case.
                            chartXYDim.Series[0].Points.AddXY(12, 0);
                            chartXYDim.Series[0].Points.AddXY(votON, 0);
                            chartXYDim.Series[0].Points.AddXY(votON, dimLevel);
                            chartXYDim.Series[0].Points[2].MarkerImage = moveup;
                            chartXYDim.Series[0].Points.AddXY(votOFF, dimLevel);
                            chartXYDim.Series[0].Points.AddXY(votOFF, 0);
                            chartXYDim.Series[0].Points[4].MarkerImage = movedown;

                            int flag = 0;
                            if (votON != votX1)
                            {
                                chartXYDim.Series[1].Points.AddXY(votON, dimLevel);
                                flag = 1;
                            }
                            chartXYDim.Series[1].Points.AddXY(votX1, dimLevel);
                            chartXYDim.Series[1].Points.AddXY(votX2, votY2);
                            chartXYDim.Series[1].Points.AddXY(0, votY2);
                            if (votON != votX1)
                            {
                                chartXYDim.Series[1].Points[flag].Font = new Font("Arial", 7.65F, FontStyle.Regular);
                                chartXYDim.Series[1].Points[flag].Label = "X(" + votX1.ToString("0.00") + ", " + (dimLevel * 100).ToString("0.0") + "%)";
                            }
                            chartXYDim.Series[1].Points[flag + 1].Font = new Font("Arial", 7.65F, FontStyle.Regular);
                            chartXYDim.Series[1].Points[flag + 1].Label = "Y(" + votX2.ToString("0.00") + ", " + (votY2 * 100).ToString("0.0") + "%)";
                        }
                    }
                    else
                    {
                        // ON below Y in negative logic: only the full-output line from 0 to OFF
                        // and the switching rectangle between OFF and ON are drawn, with no X or Y
                        // labels.
                        chartXYDim.Series[1].Points.AddXY(0, votY2);
                        chartXYDim.Series[1].Points.AddXY(votOFF, votY2);

                        chartXYDim.Series[0].Points.AddXY(votOFF, 0);
                        chartXYDim.Series[0].Points.AddXY(votOFF, votY2);
                        chartXYDim.Series[0].Points[1].MarkerImage = moveup;

                        chartXYDim.Series[0].Points.AddXY(votON, votY2);
                        chartXYDim.Series[0].Points.AddXY(votON, 0);
                        chartXYDim.Series[0].Points[3].MarkerImage = movedown;
                    }
                }
            }
            catch
            {

            }
        }

        #region 曲线设置UI
        private void radioButtnFive_CheckedChanged(object sender, EventArgs e)
        {
            // Only acts on being checked; the box is unlocked by radioButOther's handler. The
            // radio is disabled without code 2017, where Minimum is 10.
            if (radioButtnFive.Checked)
            {
                // This write fires the level handler, which stores 5 and redraws.
                numericUpDnDimLelY1.Value = 5;
                numericUpDnDimLelY1.Enabled = false;
            }
        }

        private void radioButtnTen_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtnTen.Checked)
            {
                numericUpDnDimLelY1.Value = 10;
                numericUpDnDimLelY1.Enabled = false;
            }
        }

        private void radioButOther_CheckedChanged(object sender, EventArgs e)
        {
            // This handler runs for both check and uncheck, so the box is unlocked exactly while
            // Other is checked.
            numericUpDnDimLelY1.Enabled = radioButOther.Checked;
        }

        private void numericUpDnDimLelY1_ValueChanged(object sender, EventArgs e)
        {
            // The level handler is not gated by bLoadXYPatameters, so every level change,
            // including those made by code, is stored and redrawn.
            XYDimModeItems.UAPointLevel = (double)numericUpDnDimLelY1.Value;
            DrawChart();
        }

        private void numericUpDnDimVotX1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Preset and direction detection runs first, so the logic combo matches the new X
                // before the value is stored.
                SetXYLogicSelectindex();
                XYDimModeItems.UAPointVol = (double)numericUpDnDimVotX1.Value;
                if (!bLoadXYPatameters)
                {
                    // With ON/OFF enabled, the ON handler re-validates both thresholds against the
                    // new X and Y and redraws; otherwise only a redraw is needed.
                    if (checkBxEnOnOFF.Checked)
                    {
                        numericUpDnON_ValueChanged(sender, e);
                    }
                    else
                    {
                        DrawChart();
                    }
                }
            }
            catch { bLoadXYPatameters = false; }

        }

        private void SetXYLogicSelectindex()
        {
            // Works out which preset the current values match and puts the logic combo in line
            // with the direction of X and Y. It does nothing while the flag is up.
            if (!bLoadXYPatameters)
            {
                if (numericUpDnDimVotX1.Value <= numericUpDnDimVotX2.Value)
                {
                    // The ascending preset is X 1, Y 9, level 10. With ON/OFF at 0.7/0.5 it is
                    // preset 0; with ON/OFF off it is preset 1. For example, ON 0.8 gives custom
                    // (2). The two preset flags are only written when X, Y and level match;
                    // otherwise they keep their old values.
                    if (numericUpDnDimVotX1.Value == 1 && numericUpDnDimVotX2.Value == 9 && numericUpDnDimLelY1.Value == 10)
                    {
                        if (checkBxEnOnOFF.Checked)
                        {
                            XYDimModeItems.BTenNOOnOFF = false;
                            if (numericUpDnON.Value == 0.7M && numericUpDnOff.Value == 0.5M)
                            {

                                uBtnflag = 0;
                                XYDimModeItems.BTenHaveOnOFF = true;
                            }
                            else
                            {
                                uBtnflag = 2;
                                XYDimModeItems.BTenHaveOnOFF = false;
                            }
                        }
                        else
                        {
                            uBtnflag = 1;
                            XYDimModeItems.BTenNOOnOFF = true;
                        }
                    }
                    else
                    {
                        uBtnflag = 2;
                    }

                    // If the index changes, comboBoxDimLogic's handler runs SetUISwitchLogic with
                    // this uBtnflag. That resets the level and re-applies the preset, or reorders
                    // custom values, for the new direction.
                    comboBoxDimLogic.SelectedIndex = 0;
                }
                else
                {
                    // The descending preset mirrors the ascending one: X 9, Y 1, level 10, with
                    // ON/OFF at 9.3/9.5 for preset 0.
                    if (numericUpDnDimVotX1.Value == 9 && numericUpDnDimVotX2.Value == 1 && numericUpDnDimLelY1.Value == 10)
                    {
                        if (checkBxEnOnOFF.Checked)
                        {
                            XYDimModeItems.BTenNOOnOFF = false;
                            if (numericUpDnON.Value == 9.3M && numericUpDnOff.Value == 9.5M)
                            {

                                uBtnflag = 0;
                                XYDimModeItems.BTenHaveOnOFF = true;
                            }
                            else
                            {
                                uBtnflag = 2;
                                XYDimModeItems.BTenHaveOnOFF = false;
                            }
                        }
                        else
                        {
                            uBtnflag = 1;
                            XYDimModeItems.BTenNOOnOFF = true;
                        }
                    }
                    else
                    {
                        uBtnflag = 2;
                    }
                    comboBoxDimLogic.SelectedIndex = 1;
                }
            }
        }

        private void numericUpDnON_ValueChanged(object sender, EventArgs e)
        {
            if (!bLoadXYPatameters)
            {
                // The ranges are set for the current direction first, so the values read below are
                // already inside them.
                LimitONOFFValue();
                if (!IsEnter)                                                                                                   //只有调光电压值发生改变才进行 控件值的调节
                {
                    double dimOn = (double)numericUpDnON.Value;
                    double dimOff = (double)numericUpDnOff.Value;
                    double dimx = (double)numericUpDnDimVotX1.Value;                                                            //获取最新的 调光值
                    double dimy = (double)numericUpDnDimVotX2.Value;                                                            //获取最新的 调光值
                    double ValidOn = dimOn;
                    double ValidOff = dimOff;
                    // Positive logic: ON may not exceed Y, and ON must stay at least 0.2 V above
                    // OFF. For OFF 3 and ON 2, ON becomes 3.2.
                    if (dimx <= dimy)
                    {
                        if (dimOn > dimy)
                        {
                            ValidOn = dimy;
                        }

                        if (ValidOn < ValidOff + 0.2)                                                                    //让给定器On OFF 值保持两者差值大于0.2V
                        {
                            // Near the ends of the range a fixed pair is used instead: 9.7/9.5 at
                            // the top, 0.5/0.3 at the bottom.
                            if (ValidOff + 0.2 > 9.7)
                            {
                                ValidOn = 9.7;
                                ValidOff = 9.5;
                            }
                            else if (ValidOff + 0.2 < 0.5)
                            {
                                ValidOn = 0.5;
                                ValidOff = 0.3;
                            }
                            else
                            {
                                ValidOn = ValidOff + 0.2;
                            }
                        }
                    }
                    else
                    {
                        // Negative logic: ON is raised to at least Y, and OFF must stay at least
                        // 0.2 V above ON, which is done by moving ON down. For Y 1, ON 5 and OFF
                        // 5.1, ON becomes 4.9.
                        if (dimOn < dimy)
                        {
                            ValidOn = dimy;
                        }

                        if (ValidOff < ValidOn + 0.2)                                                                             //让给定器On OFF 值保持两者差值大于0.2V
                        {
                            if (ValidOff - 0.2 > 9.5)
                            {
                                ValidOn = 9.5;
                                ValidOff = 9.7;
                            }
                            else if (ValidOff - 0.2 < 0.3)
                            {
                                ValidOn = 0.3;
                                ValidOff = 0.5;
                            }
                            else
                            {
                                ValidOn = ValidOff - 0.2;
                            }
                        }
                    }

                    // Both guards are raised for the write-back, so the nested ValueChanged calls
                    // skip the correction but still store their values and redraw.
                    IsEnter = true;
                    bLoadXYPatameters = true;
                    numericUpDnON.Value = (decimal)ValidOn;
                    numericUpDnOff.Value = (decimal)ValidOff;
                    IsEnter = false;
                    bLoadXYPatameters = false;
                }
            }
            // ON is stored whether or not a correction ran, including when this is called from the
            // X or Y handler.
            XYDimModeItems.UONPointVol = (double)numericUpDnON.Value;
            DrawChart();
        }

        private void numericUpDnOff_ValueChanged(object sender, EventArgs e)
        {
            if (!bLoadXYPatameters)
            {
                // Same checks as the ON handler, but here OFF is moved to keep the 0.2 V spacing.
                LimitONOFFValue();
                if (!IsEnter)                                                                                                     //只有调光电压值发生改变才进行 控件值的调节
                {
                    double dimOn = (double)numericUpDnON.Value;
                    double dimOff = (double)numericUpDnOff.Value;
                    double dimx = (double)numericUpDnDimVotX1.Value;                                                              //获取最新的 调光值
                    double dimy = (double)numericUpDnDimVotX2.Value;                                                              //获取最新的 调光值
                    double ValidOn = dimOn;
                    double ValidOff = dimOff;
                    if (dimx <= dimy)
                    {
                        // Positive logic: OFF must stay at least 0.2 V below ON. For ON 2 and OFF
                        // 1.9, OFF becomes 1.8.
                        if (ValidOn < ValidOff + 0.2)
                        {
                            // The low-end check is not chained with else. After it sets 0.5/0.3,
                            // the next test fails and OFF is set to ON − 0.2, which is again 0.3.
                            if (ValidOn - 0.2 < 0.3)
                            {
                                ValidOn = 0.5;
                                ValidOff = 0.3;
                            }
                            if (ValidOn - 0.2 > 9.5)
                            {
                                ValidOn = 9.7;
                                ValidOff = 9.5;
                            }
                            else
                            {
                                ValidOff = ValidOn - 0.2;
                            }
                        }
                    }
                    else
                    {
                        // Negative logic: OFF must stay at least 0.2 V above ON. For ON 5 and OFF
                        // 5.1, OFF becomes 5.2. Near the ends the pair 0.3/0.5 or 9.5/9.7 is used.
                        if (ValidOff < ValidOn + 0.2)
                        {
                            if (ValidOn + 0.2 < 0.5)
                            {
                                ValidOff = 0.5;
                                ValidOn = 0.3;
                            }
                            else if (dimOn + 0.2 > 9.7)
                            {
                                ValidOff = 9.7;
                                ValidOn = 9.5;
                            }
                            else
                            {
                                ValidOff = ValidOn + 0.2;
                            }
                        }
                    }

                    IsEnter = true;
                    bLoadXYPatameters = true;
                    numericUpDnON.Value = (decimal)ValidOn;
                    numericUpDnOff.Value = (decimal)ValidOff;
                    IsEnter = false;
                    bLoadXYPatameters = false;
                }
            }
            XYDimModeItems.UOFFPointVol = (double)numericUpDnOff.Value;
            DrawChart();
        }

        private void checkBxEnOnOFF_CheckedChanged(object sender, EventArgs e)
        {
            // The ranges are set for the current direction before the boxes are enabled.
            XYDimModeItems.BONOFFEn = checkBxEnOnOFF.Checked;
            LimitONOFFValue();
            IsEnter = false;
            SetONOFFEnable(checkBxEnOnOFF.Checked);
            IsONOFFEn = checkBxEnOnOFF.Checked;
            if (!bLoadXYPatameters)
            {
                // Turning ON/OFF on by hand resets the thresholds to the defaults for the current
                // direction: 0.7/0.5 when X is at or below Y, 9.3/9.5 otherwise. IsEnter is up, so
                // the ON and OFF handlers store these values without correcting them.
                if (IsONOFFEn)
                {
                    IsEnter = true;
                    double dimx = (double)numericUpDnDimVotX1.Value;    //获取最新的 调光值
                    double dimy = (double)numericUpDnDimVotX2.Value;    //获取最新的 调光值
                    if (dimx <= dimy)
                    {
                        numericUpDnON.Value = 0.7M;
                        numericUpDnOff.Value = 0.5M;
                    }
                    else
                    {
                        numericUpDnON.Value = 9.3M;
                        numericUpDnOff.Value = 9.5M;
                    }
                }

                DrawChart();
            }
            // Lowered again on every path, including loading, so the next user edit of ON or OFF
            // is corrected.
            IsEnter = false;
        }

        private void LimitONOFFValue()
        {
            //ON和OFF限制图表Y轴的最大值和最小值一样
            double dimx = (double)numericUpDnDimVotX1.Value;                                                              //获取最新的 调光值
            double dimy = (double)numericUpDnDimVotX2.Value;                                                              //获取最新的 调光值
            // Sets the allowed ranges by direction: for X at or below Y, ON 0.5..9.7 and OFF
            // 0.3..9.5; otherwise ON 0.3..9.5 and OFF 0.5..9.7. Narrowing a range clamps a value
            // outside it, which fires that box's ValueChanged handler.
            if (dimx <= dimy)
            {
                numericUpDnON.Minimum = 0.5M;
                numericUpDnON.Maximum = 9.7M;
                numericUpDnOff.Minimum = 0.3M;
                numericUpDnOff.Maximum = 9.5M;
            }
            else
            {
                numericUpDnON.Maximum = 9.5M;
                numericUpDnON.Minimum = 0.3M;
                numericUpDnOff.Minimum = 0.5M;
                numericUpDnOff.Maximum = 9.7M;
            }
        }
        #endregion

        #region 调光模式设置UI
        //设置0-10V和10-0V的设置
        //10V Dimming Set
        private void SetUISwitchLogic(int ubutflag)
        {
            // Runs when the logic combo changes outside loading. With the flag up, the X, Y, ON
            // and OFF handlers only store values while this method rewrites them.
            bLoadXYPatameters = true;
            // The level goes back to 10 on 2S and 3S chips and to the box's Minimum on others; the
            // level handler stores it and redraws.
            if (iteminfo.SCPUCHIP == "2S" || iteminfo.SCPUCHIP == "3S")
            {
                numericUpDnDimLelY1.Value = 10;
            }
            else
            {
                numericUpDnDimLelY1.Value = numericUpDnDimLelY1.Minimum; //切换0-10V和10-0V逻辑，默认界面选择为  0V对应调光值10
            }
            // Presets 0 and 1 write the preset pair for the new direction, with ON/OFF on for 0
            // and off for 1. uBtnflag 5 matches no branch, so only the level reset applies.
            if (ubutflag == 0)
            {
                radioButOther.Checked = true;
                checkBxEnOnOFF.Checked = true;
                if (comboBoxDimLogic.SelectedIndex == 0)
                {
                    numericUpDnDimVotX1.Value = 1;
                    numericUpDnDimVotX2.Value = 9;
                    // The guarded handlers skip LimitONOFFValue, so the ranges are set for the new
                    // direction here, before ON and OFF are written.
                    LimitONOFFValue();
                    numericUpDnON.Value = 0.7M;
                    numericUpDnOff.Value = 0.5M;
                }
                else
                {
                    numericUpDnDimVotX1.Value = 9;
                    numericUpDnDimVotX2.Value = 1;
                    LimitONOFFValue();
                    numericUpDnON.Value = 9.3M;
                    numericUpDnOff.Value = 9.5M;
                }
            }
            else if (ubutflag == 1)
            {
                radioButOther.Checked = true;
                checkBxEnOnOFF.Checked = false;
                if (comboBoxDimLogic.SelectedIndex == 0)
                {
                    numericUpDnDimVotX1.Value = 1;
                    numericUpDnDimVotX2.Value = 9;
                    LimitONOFFValue();
                    numericUpDnON.Value = 0.7M;
                    numericUpDnOff.Value = 0.5M;
                }
                else
                {
                    numericUpDnDimVotX1.Value = 9;
                    numericUpDnDimVotX2.Value = 1;
                    LimitONOFFValue();
                    numericUpDnON.Value = 9.3M;
                    numericUpDnOff.Value = 9.5M;
                }
            }
            else if (ubutflag == 2)
            {
                // Custom keeps the user's values and only reorders them. All four are read first
                // because the swaps below overwrite the controls.
                double dimx = (double)numericUpDnDimVotX1.Value;
                double dimy = (double)numericUpDnDimVotX2.Value;
                double dimonvol = (double)numericUpDnON.Value;
                double dimoffvol = (double)numericUpDnOff.Value;
                if (comboBoxDimLogic.SelectedIndex == 0)
                {
                    // Positive logic needs X at or below Y, so X 9 and Y 1 become X 1 and Y 9. ON
                    // and OFF are swapped when OFF is above ON.
                    if (dimx > dimy)
                    {
                        numericUpDnDimVotX1.Value = (decimal)dimy;
                        numericUpDnDimVotX2.Value = (decimal)dimx;
                    }
                    if (checkBxEnOnOFF.Checked)
                    {
                        LimitONOFFValue();
                        if (dimoffvol > dimonvol)
                        {
                            numericUpDnON.Value = (decimal)dimoffvol;
                            numericUpDnOff.Value = (decimal)dimonvol;
                        }
                    }
                }
                else
                {
                    if (dimx < dimy)
                    {
                        numericUpDnDimVotX1.Value = (decimal)dimy;
                        numericUpDnDimVotX2.Value = (decimal)dimx;
                    }
                    if (checkBxEnOnOFF.Checked)
                    {
                        LimitONOFFValue();
                        // Negative logic: when OFF is below ON, the new ON is the old OFF raised
                        // to at least Y, and the new OFF is the old ON raised to at least the new
                        // ON + 0.2. With Y 1, ON 3 and OFF 2 the result is ON 2 and OFF 3; with ON
                        // 0.5 and OFF 0.4 it is ON 1 and OFF 1.2.
                        if (dimoffvol < dimonvol)
                        {
                            if (dimoffvol < (double)numericUpDnDimVotX2.Value)
                            {
                                dimoffvol = (double)numericUpDnDimVotX2.Value;
                                numericUpDnON.Value = (decimal)dimoffvol;
                            }
                            else
                            {
                                numericUpDnON.Value = (decimal)dimoffvol;
                            }

                            if (dimonvol < dimoffvol + 0.2)
                            {
                                dimonvol = dimoffvol + 0.2;
                            }

                            numericUpDnOff.Value = (decimal)dimonvol;
                        }
                    }
                }
            }
            bLoadXYPatameters = false;
            DrawChart();
        }

        //切换曲线设置为给定的三种情况
        private void SetUIXYValue(int ubutflag)
        {
            // Applies the preset picked with a button in the combo's current direction. Under the
            // flag the X and Y handlers skip detection, so neither uBtnflag nor the combo is
            // changed here.
            bLoadXYPatameters = true;
            if (iteminfo.SCPUCHIP == "2S" || iteminfo.SCPUCHIP == "3S")
            {
                numericUpDnDimLelY1.Value = 10;
            }
            else
            {
                numericUpDnDimLelY1.Value = numericUpDnDimLelY1.Minimum; //切换0-10V和10-0V逻辑，默认界面选择为  0V对应调光值10
            }
            
            if (ubutflag == 0)
            {
                radioButOther.Checked = true;
                checkBxEnOnOFF.Checked = true;
                if (comboBoxDimLogic.SelectedIndex == 0)
                {
                    numericUpDnDimVotX1.Value = 1;
                    numericUpDnDimVotX2.Value = 9;
                    numericUpDnON.Value = 0.7M;
                    numericUpDnOff.Value = 0.5M;
                }
                else
                {
                    numericUpDnDimVotX1.Value = 9;
                    numericUpDnDimVotX2.Value = 1;
                    numericUpDnON.Value = 9.3M;
                    numericUpDnOff.Value = 9.5M;
                }
            }
            else if (ubutflag == 1)
            {
                radioButOther.Checked = true;
                checkBxEnOnOFF.Checked = false;
                if (comboBoxDimLogic.SelectedIndex == 0)
                {
                    numericUpDnDimVotX1.Value = 1;
                    numericUpDnDimVotX2.Value = 9;
                    numericUpDnON.Value = 0.7M;
                    numericUpDnOff.Value = 0.5M;
                }
                else
                {
                    numericUpDnDimVotX1.Value = 9;
                    numericUpDnDimVotX2.Value = 1;
                    numericUpDnON.Value = 9.3M;
                    numericUpDnOff.Value = 9.5M;
                }
            }
            else if (ubutflag == 2)
            {
                // The custom preset resets to the full span with ON/OFF off: X 1 and Y 10 for
                // positive logic, 10 and 1 for negative. The ON/OFF defaults are still written so
                // they are ready when ON/OFF is turned on.
                radioButOther.Checked = true;
                checkBxEnOnOFF.Checked = false;
                if (comboBoxDimLogic.SelectedIndex == 0)
                {
                    numericUpDnDimVotX1.Value = 1;
                    numericUpDnDimVotX2.Value = 10;
                    numericUpDnON.Value = 0.7M;
                    numericUpDnOff.Value = 0.5M;
                }
                else
                {
                    numericUpDnDimVotX1.Value = 10;
                    numericUpDnDimVotX2.Value = 1;
                    numericUpDnON.Value = 9.3M;
                    numericUpDnOff.Value = 9.5M;
                }
            }
            bLoadXYPatameters = false;
            DrawChart();
        }

        public void ApplyResource()
        {
            // These texts replace the ones InitializeComponent loaded from resources, following
            // the current language.
            checkDimmodeEn.Text = CommonLanguage.TransCtr.Translate("Modify Dimming Mode");
            groupBoxDim.Text = CommonLanguage.TransCtr.ReturnString("Dimming Mode", "调光模式");
            radioButtnXYDim.Text = CommonLanguage.TransCtr.Translate("Adjustable Dimming Curve");
            buttonCustom.Text = CommonLanguage.TransCtr.Translate("Custom");
            labelLogic.Text = CommonLanguage.TransCtr.Translate("Logic");
            labelPWMLogic.Text = CommonLanguage.TransCtr.Translate("Logic");
            labelTenLogic.Text = CommonLanguage.TransCtr.Translate("Logic");
            labelDimmingmode.Text = CommonLanguage.TransCtr.Translate("Dimming Rate");
            radioButtonTim.Text = CommonLanguage.TransCtr.Translate("Timer");
            radioButtonDigitalDim.Text = CommonLanguage.TransCtr.Translate("Digital Dimming");

            checkModifyFdTim.Text = CommonLanguage.TransCtr.Translate("Fade/Hold Time Setting");
            groupBoxFdTim.Text = CommonLanguage.TransCtr.Translate("Fade Time");
            checkEnFadeTim.Text = CommonLanguage.TransCtr.Translate("Enable Fade");
            groupBxHold.Text = CommonLanguage.TransCtr.Translate("Hold time");
            labelholdtime.Text = CommonLanguage.TransCtr.Translate("Initial Hold");
            labelHoldDim.Text = CommonLanguage.TransCtr.Translate("Initial Dimming");

            groupBxDimLevSet.Text = CommonLanguage.TransCtr.Translate("Dimming Level Setting");
            groupBxDimCurve.Text = CommonLanguage.TransCtr.Translate("Dimming Curve Setting");
            label3.Text = CommonLanguage.TransCtr.Translate("Voltage") + "(V)";
            labelXPoint.Text = "X" + CommonLanguage.TransCtr.Translate("Point");
            labelYPoint.Text = "Y" + CommonLanguage.TransCtr.Translate("Point");

            groupBoxOnOff.Text = CommonLanguage.TransCtr.Translate("Dim-to-Off Setting");
            checkBxEnOnOFF.Text = CommonLanguage.TransCtr.ReturnString("Enable ON/OFF", "使能ON/OFF");

            checkModifyEnAirVol.Text = CommonLanguage.TransCtr.Translate("Enable Airborne Voltage");
            radioBtnMaxOutVol.Text = CommonLanguage.TransCtr.Translate("Maximum Output");
            radioBtnMinOutVol.Text = CommonLanguage.TransCtr.Translate("Minimum Output");
            label10.Text = CommonLanguage.TransCtr.Translate("Voltage");

            // Axis title and chart title fonts are set in pixel units, so their size does not
            // follow the screen DPI.
            chartXYDim.ChartAreas[0].AxisX.TitleFont = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            chartXYDim.ChartAreas[0].AxisX.Title = CommonLanguage.TransCtr.Translate("Dimming Voltage") + "(V)";

            chartXYDim.Titles[0].Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            chartXYDim.Titles[0].Text = CommonLanguage.TransCtr.Translate("Dimming Level") + "(%)";
        }

        private void checkModifyEnAirVol_CheckedChanged(object sender, EventArgs e)
        {
            // The only place the output sub-group is enabled, as SwithchSeriesSet disables it.
            groupBxAirVolOut.Enabled = checkModifyEnAirVol.Checked;
            XYDimModeItems.BSuspendVolEn = checkModifyEnAirVol.Checked;
        }

        private void radioBtnMaxOutVol_CheckedChanged(object sender, EventArgs e)
        {
            // Both output radios write the same flag from opposite sides, so whichever handler
            // runs last leaves the same value.
            XYDimModeItems.BSuspendOutVolMax = radioBtnMaxOutVol.Checked;
        }

        private void radioBtnMinOutVol_CheckedChanged(object sender, EventArgs e)
        {
            XYDimModeItems.BSuspendOutVolMax = !radioBtnMinOutVol.Checked;
        }

        private void button0TenDim_Click(object sender, EventArgs e)
        {
            // The preset is remembered so that a later logic-combo change re-applies it in the new
            // direction through SetUISwitchLogic.
            uBtnflag = 0;
            button0TenDim.Focus();
            //此处做设置
            SetUIXYValue(uBtnflag);
        }

        private void button1TenDim_Click(object sender, EventArgs e)
        {
            uBtnflag = 1;
            button1TenDim.Focus();
            //此处做设置
            SetUIXYValue(uBtnflag);
        }

        private void buttonCustom_Click(object sender, EventArgs e)
        {
            // Same as the other preset buttons; this one does not take focus.
            uBtnflag = 2;
            //此处做设置
            SetUIXYValue(2);
        }

        private void comboBoxDimLogic_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the direction first; outside loading, SetUISwitchLogic then re-applies the
            // remembered preset so the values match the new direction.
            if (comboBoxDimLogic.SelectedIndex == 0)
            {
                XYDimModeItems.BXYPosLogic = true;
            }
            else
            {
                XYDimModeItems.BXYPosLogic = false;
            }
            if (!bLoadXYPatameters)
            {
                SetUISwitchLogic(uBtnflag);
            }
        }

        private void comboBoxDimRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires when SetFastSlowDim forces index 0, which stores Slow.
            if (comboBoxDimRate.SelectedIndex == 0)
            {
                XYDimModeItems.BXYDimRateSlow = true;
            }
            else
            {
                XYDimModeItems.BXYDimRateSlow = false;
            }
        }

        private void checkModifyFdTim_CheckedChanged(object sender, EventArgs e)
        {
            // The fade rules run before the flag is stored, so checking this box may also force
            // the fade time to 3 and lock the rate to Slow.
            groupBoxFdTim.Enabled = checkModifyFdTim.Checked;
            groupBxHold.Enabled = checkModifyFdTim.Checked;
            setFastMode();

            InitialBootSetItems.BInitSetFlag = checkModifyFdTim.Checked;
        }
        //3S电源IC，0.02无fade，初始化fade time须强制为3及以上； 其它IC初始化fade time可为0!!20191125
        private void setFastMode()
        {
            // With fade on, a fade time of 0 is raised to 3. With fade off, the rate combo is
            // unlocked even if a non-zero time is still shown.
            if (checkEnFadeTim.Checked)   //开了
            {
                if (numFadeTime.Value == 0)  //开了但数值=0，默认给3
                {
                    numFadeTime.Value = 3;
                }
                numFadeTime.Enabled = true;
                SetFastSlowDim();
            }
            else
            {
                numFadeTime.Enabled = false;
                comboBoxDimRate.Enabled = true;
                labelDimmingmode.Enabled = true;
            }
        }

        //FadeTime 此项为0时，使能Fast/Slow choice控制
        private void SetFastSlowDim()
        {
            // Any non-zero fade time locks the rate combo to Slow, for example fade 3 stores Slow
            // through the combo's handler. Only a zero time, possible when fade is off, leaves the
            // rate free.
            if ((checkEnFadeTim.Checked) && numFadeTime.Value == 0)   //3S电源IC，0.02无fade，初始化fade time须强制为3及以上
            {
                numFadeTime.Value = 3;
            }

            if (numFadeTime.Value == 0)
            {
                comboBoxDimRate.Enabled = true;
                labelDimmingmode.Enabled = true;
            }
            else
            {
                comboBoxDimRate.Enabled = false;
                labelDimmingmode.Enabled = false;
                comboBoxDimRate.SelectedIndex = 0;
            }
        }

        private void checkEnFadeTim_CheckedChanged(object sender, EventArgs e)
        {
            InitialBootSetItems.BInitFadeTimeEn = checkEnFadeTim.Checked;
            // The flag is stored before the fade rules run, so it matches the box even if the time
            // is then forced to 3.
            setFastMode();
        }

        private void numFadeTime_ValueChanged(object sender, EventArgs e)
        {
            // The rules run first. A forced 3 raises this handler again and stores 3, and the
            // outer call then stores the same value.
            SetFastSlowDim();
            InitialBootSetItems.UFadeTimeValue = (int)numFadeTime.Value;
        }

        private void numericUpDnHoldTime_ValueChanged(object sender, EventArgs e)
        {
            // The designer sets no decimal places on the hold boxes, so the int conversion keeps
            // the whole value.
            InitialBootSetItems.UHoldTimeValue = (int)numericUpDnHoldTime.Value;
        }

        private void numericUpDnHoldDim_ValueChanged(object sender, EventArgs e)
        {
            InitialBootSetItems.UHoldDimValue = (int)numericUpDnHoldDim.Value;
        }
        private void numericUpDnDimVotX2_ValueChanged(object sender, EventArgs e)
        {
            // Same sequence as the X1 handler: detect the preset and direction, store, then
            // re-validate ON/OFF or just redraw. This handler has no try/catch.
            SetXYLogicSelectindex();
            XYDimModeItems.UBPointVol = (double)numericUpDnDimVotX2.Value;
            if (!bLoadXYPatameters)
            {
                if (checkBxEnOnOFF.Checked)
                {
                    numericUpDnON_ValueChanged(sender, e);
                }
                else
                {
                    DrawChart();
                }
            }
        }

        #region 调光模式的UI 切换
        private void radioButtnXYDim_CheckedChanged(object sender, EventArgs e)
        {
            // The X-Y radio's handler also runs when it is unchecked, which hides the curve
            // controls and chart as another mode is chosen.
            SetUImodeValue();
            Dimmodeui(radioButtnXYDim.Checked);
            SetMinSetUI();
        }

        private void Dimmodeui(bool flag)
        {
            // The level, curve and ON/OFF groups and the chart belong to X-Y mode only.
            groupBxDimLevSet.Visible = flag;
            groupBxDimCurve.Visible = flag;
            groupBoxOnOff.Visible = flag;
            chartXYDim.Visible = flag;
        }

        //pwm调光
        private void radioBtnPWMDim_CheckedChanged(object sender, EventArgs e)
        {

            // The other modes record their code, hide the X-Y controls and settle the
            // minimum-output panel in the same way.
            SetUImodeValue();
            Dimmodeui(false);
            SetMinSetUI();
        }

        //timer调光
        private void radioButtonTim_CheckedChanged(object sender, EventArgs e)
        {
            SetUImodeValue();
            Dimmodeui(false);
            SetMinSetUI();
        }

        //digit调光
        private void radioButtonDigitalDim_CheckedChanged(object sender, EventArgs e)
        {
            SetUImodeValue();
            Dimmodeui(false);
            SetMinSetUI();
        }

        private void comboBoxPWM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The PWM logic is stored as the selected index, so item order in the combo decides
            // the stored value.
            ModeSetItems.UPWMLogicValue = (byte)comboBoxPWM.SelectedIndex;
        }
        #endregion

        private void radioButOldTenDim_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both check and uncheck, so the minimum-output and 0-10 V selection panels
            // follow this radio.
            MinDimSet();//0-10V Old Code,需勾选0x17 才全起来, UCTenToOffMode_setItemConditions矫正，
            DimSelect();//interdim  但是此code并不是界面看到的code，所以要隐藏，象征性平台编号，2341加入，
        }
        private void comboBox10VDim_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModeSetItems.UOldTenDimLogicValue = (byte)comboBox10VDim.SelectedIndex;
            // Stores the logic as the selected index and has the hosted 0-10 V selection control
            // refresh its display for it.
            UCSelDim.UIDisplay();//0~10V Dimming Setting (0~10V VA) UI improve
        }
        #endregion
    }
}
