/*
 * Edits the power-on dimming levels of up to four channels and the boot fade and hold settings,
 * keeping the widgets and two shared settings holders, PowerOnLevelItems and InitialBootSetItems,
 * in step. setItemConditions must run first: it stores the channel-count info, hides and resizes
 * rows, loads the stored values into the widgets, then applies translated text. From then on each
 * checkbox, slider, numeric and text handler writes its value straight back into those holders, so
 * loading values into the widgets also triggers writes. Each channel's text box and slider drive
 * each other: text parsed into 0..200 moves the slider, and the slider's ValueChanged rewrites the
 * text and stores the level as a byte.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DALRIVIK.TestItems;
using CSharpWin;
using CommonLanguage;
using CommonClassGrp;

namespace DALRIVIK
{
    public partial class UControlTenDim : UserControl
    {
        /// <summary>
        /// Set by setItemConditions; only its UMulCount, the channel count, is read here, so it
        /// must be assigned before InitUI runs.
        /// </summary>
        ItemSeriesInfo iteminfo;

        public UControlTenDim()
        {
            InitializeComponent();
            // These groups start disabled and are enabled only by the CheckedChanged handlers of
            // checkModifyFdTim and checkBxModifyDim. Those handlers fire only when Checked
            // actually changes, so loading a false flag leaves the groups disabled.
            groupBoxFdTim.Enabled = false;
            groupBxHold.Enabled = false;
            groupBxDimLevelSet.Enabled = false;
        }
        /// <summary>
        /// 设置通道与调光通道类型
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void setItemConditions(ItemSeriesInfo tmpInfo)
        {
            // The order matters: InitUI needs iteminfo, PaseDataToUI fills widgets whose handlers
            // rely on the layout, and ApplyResource overwrites all texts last.
            iteminfo = tmpInfo;
            InitUI();
            PaseDataToUI();
            ApplyResource();
            // ApplyResource has just written the per-channel wording, so a single-channel item
            // gets its first row relabelled afterwards; swapping these steps would leave the
            // "Channel 1" wording on a one-channel item.
            if (iteminfo.UMulCount == 1)
            {
                checkBxEnCH1Power.Text = TransCtr.ReturnString("Enable Power On Level", "使能上电调光等级");
                labelCH1DimLev.Text = TransCtr.ReturnString("Setting Value", "设定值");
            }
            else
            {
                checkBxEnCH1Power.Text = TransCtr.ReturnString("Enable CH1 Power On Level", "使能通道1上电调光等级");
                labelCH1DimLev.Text = TransCtr.ReturnString("Channel 1", "通道1");
            }
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitUI()
        {
            // Counts other than 1 to 4 match no branch and keep the designer layout with all four
            // rows visible at full size.
            if (iteminfo.UMulCount == 1)    //单通道
            {
                checkBxEnCH2Power.Visible = false;
                trackBarExCH2Power.Visible = false;
                labelCH2DimLev.Visible = false;
                textBxCH2PowerOnLevel.Visible = false;
                checkBxEnCH3Power.Visible = false;
                trackBarExCH3Power.Visible = false;
                labelCH3DimLev.Visible = false;
                textBxCH3PowerOnLevel.Visible = false;
                checkBxEnCH4Power.Visible = false;
                trackBarExCH4Power.Visible = false;
                labelCH4DimLev.Visible = false;
                textBxCH4PowerOnLevel.Visible = false;

                // Shrinks both boxes so the outer group ends below the last visible row instead of
                // keeping the space of the hidden rows.
                groupBxDimLevelSet.Size = new System.Drawing.Size(697, 88);
                groupBxPDimONWm.Size = new System.Drawing.Size(732, 155);
            }
            else if (iteminfo.UMulCount == 2)   //双通道
            {
                checkBxEnCH2Power.Visible = true;
                trackBarExCH2Power.Visible = true;
                labelCH2DimLev.Visible = true;
                textBxCH2PowerOnLevel.Visible = true;

                checkBxEnCH3Power.Visible = false;
                trackBarExCH3Power.Visible = false;
                labelCH3DimLev.Visible = false;
                textBxCH3PowerOnLevel.Visible = false;

                checkBxEnCH4Power.Visible = false;
                trackBarExCH4Power.Visible = false;
                labelCH4DimLev.Visible = false;
                textBxCH4PowerOnLevel.Visible = false;

                groupBxDimLevelSet.Size = new System.Drawing.Size(697, 141);
                groupBxPDimONWm.Size = new System.Drawing.Size(732, 223);
            }
            else if (iteminfo.UMulCount == 3)   //三通道
            {
                checkBxEnCH2Power.Visible = true;
                trackBarExCH2Power.Visible = true;
                labelCH2DimLev.Visible = true;
                textBxCH2PowerOnLevel.Visible = true;

                checkBxEnCH3Power.Visible = true;
                trackBarExCH3Power.Visible = true;
                labelCH3DimLev.Visible = true;
                textBxCH3PowerOnLevel.Visible = true;

                checkBxEnCH4Power.Visible = false;
                trackBarExCH4Power.Visible = false;
                labelCH4DimLev.Visible = false;
                textBxCH4PowerOnLevel.Visible = false;

                groupBxDimLevelSet.Size = new System.Drawing.Size(697, 181);
                groupBxPDimONWm.Size = new System.Drawing.Size(732, 248);
            }
            else if (iteminfo.UMulCount == 4)   //四通道
            {
                checkBxEnCH2Power.Visible = true;
                trackBarExCH2Power.Visible = true;
                labelCH2DimLev.Visible = true;
                textBxCH2PowerOnLevel.Visible = true;

                checkBxEnCH3Power.Visible = true;
                trackBarExCH3Power.Visible = true;
                labelCH3DimLev.Visible = true;
                textBxCH3PowerOnLevel.Visible = true;

                checkBxEnCH4Power.Visible = true;
                trackBarExCH4Power.Visible = true;
                labelCH4DimLev.Visible = true;
                textBxCH4PowerOnLevel.Visible = true;
                groupBxDimLevelSet.Size = new System.Drawing.Size(697, 224);
                groupBxPDimONWm.Size = new System.Drawing.Size(732, 297);
            }
        }
        /// <summary>
        /// 将各个通道的数据转换显示到界面
        /// </summary>
        private void PaseDataToUI()
        {
            // Setting Checked fires the matching CheckedChanged handlers, which write the same
            // flags back and enable or disable controls. The channel checkboxes are set before the
            // texts, so their 255-to-200 rule sees whatever text the box already holds, "200" on a
            // fresh control.
            checkBxModifyDim.Checked = PowerOnLevelItems.BPowerOnLevelMdf;
            checkBxEnCH1Power.Checked = PowerOnLevelItems.BPowerOnEnCH1;
            checkBxEnCH2Power.Checked = PowerOnLevelItems.BPowerOnEnCH2;
            checkBxEnCH3Power.Checked = PowerOnLevelItems.BPowerOnEnCH3;
            checkBxEnCH4Power.Checked = PowerOnLevelItems.BPowerOnEnCH4;

            // Levels above 200 do not fit the slider, whose Maximum is 200, so only the text is
            // set; TextChanged then shows it in red and leaves the slider and stored value
            // untouched. For example a stored 255 shows a red "255" while the slider keeps its
            // previous position.
            if (PowerOnLevelItems.UPowerOnLevelCH1 == 255)
            {
                textBxCH1PowerOnLevel.Text = "255";
            }
            else if (PowerOnLevelItems.UPowerOnLevelCH1 > 200)
            {
                textBxCH1PowerOnLevel.Text = PowerOnLevelItems.UPowerOnLevelCH1.ToString();
            }
            else
            {
                // For 0..200 the slider moves first; if its value changes, its ValueChanged
                // rewrites the text and stores the same level, and the text set next then re-syncs
                // the slider with no further change.
                trackBarExCH1Power.Value = PowerOnLevelItems.UPowerOnLevelCH1;
                textBxCH1PowerOnLevel.Text = PowerOnLevelItems.UPowerOnLevelCH1.ToString();
            }
            if (PowerOnLevelItems.UPowerOnLevelCH2 == 255)
            {
                textBxCH2PowerOnLevel.Text = "255";
            }
            else if (PowerOnLevelItems.UPowerOnLevelCH2 > 200)
            {
                textBxCH2PowerOnLevel.Text = PowerOnLevelItems.UPowerOnLevelCH2.ToString();
            }
            else
            {
                trackBarExCH2Power.Value = PowerOnLevelItems.UPowerOnLevelCH2;
                textBxCH2PowerOnLevel.Text = PowerOnLevelItems.UPowerOnLevelCH2.ToString();
            }
            if (PowerOnLevelItems.UPowerOnLevelCH3 == 255)
            {
                textBxCH3PowerOnLevel.Text = "255";
            }
            else if (PowerOnLevelItems.UPowerOnLevelCH3 > 200)
            {
                textBxCH3PowerOnLevel.Text = PowerOnLevelItems.UPowerOnLevelCH3.ToString();
            }
            else
            {
                trackBarExCH3Power.Value = PowerOnLevelItems.UPowerOnLevelCH3;
                textBxCH3PowerOnLevel.Text = PowerOnLevelItems.UPowerOnLevelCH3.ToString();
            }
            if (PowerOnLevelItems.UPowerOnLevelCH4 == 255)
            {
                textBxCH4PowerOnLevel.Text = "255";
            }
            else if (PowerOnLevelItems.UPowerOnLevelCH4 > 200)
            {
                textBxCH4PowerOnLevel.Text = PowerOnLevelItems.UPowerOnLevelCH4.ToString();
            }
            else
            {
                trackBarExCH4Power.Value = PowerOnLevelItems.UPowerOnLevelCH4;
                textBxCH4PowerOnLevel.Text = PowerOnLevelItems.UPowerOnLevelCH4.ToString();
            }

            checkModifyFdTim.Checked = InitialBootSetItems.BInitSetFlag;
            checkEnFadeTim.Checked = InitialBootSetItems.BInitFadeTimeEn;
            // NumericUpDown throws when Value lies outside Minimum..Maximum, so the stored fade
            // time must be 0..120 and the hold time 0..255. With fade enabled, a fade time of 0 is
            // raised to 3 by numFadeTime_ValueChanged, which also stores the 3.
            numFadeTime.Value = InitialBootSetItems.UFadeTimeValue;
            numericUpDnHoldTime.Value = InitialBootSetItems.UHoldTimeValue;

            // numericUpDnHoldDim keeps the default Maximum of 100, so larger stored values are
            // skipped instead of assigned; the control keeps its previous value and the stored
            // value is not rewritten.
            if (InitialBootSetItems.UHoldDimValue <= 100)
            {
                numericUpDnHoldDim.Value = InitialBootSetItems.UHoldDimValue;
            }
        }

        /// <summary>
        /// 资源翻译
        /// </summary>
        public void ApplyResource()
        {
            // Being public, this can be called again after setItemConditions; it always writes the
            // multi-channel CH1 wording, so a later call undoes the single-channel labels set
            // there.
            groupBoxDim.Text = TransCtr.ReturnString("Dimming Mode", "调光模式");
            radioButtonDigitalDim.Text = TransCtr.ReturnString("Digital Dimming", "数字调光");

            groupBxPDimONWm.Text = TransCtr.ReturnString("Power On Level", "上电调光等级");
            checkBxModifyDim.Text = TransCtr.ReturnString("Modify Power On Level", "修改上电调光等级");
            checkBxEnCH1Power.Text = TransCtr.ReturnString("Enable CH1 Power On Level", "使能通道1上电调光等级");
            labelCH1DimLev.Text = TransCtr.ReturnString("Channel 1", "通道1");
            checkBxEnCH2Power.Text = TransCtr.ReturnString("Enable CH2 Power On Level", "使能通道2上电调光等级");
            labelCH2DimLev.Text = TransCtr.ReturnString("Channel 2", "通道2");
            checkBxEnCH3Power.Text = TransCtr.ReturnString("Enable CH3 Power On Level", "使能通道3上电调光等级");
            labelCH3DimLev.Text = TransCtr.ReturnString("Channel 3", "通道3");
            checkBxEnCH4Power.Text = TransCtr.ReturnString("Enable CH4 Power On Level", "使能通道4上电调光等级");
            labelCH4DimLev.Text = TransCtr.ReturnString("Channel 4", "通道4");

            //开机时间&亮度
            checkModifyFdTim.Text = TransCtr.Translate("Fade/Hold Time Setting");
            groupBoxFdTim.Text = TransCtr.Translate("Fade Time");
            checkEnFadeTim.Text = TransCtr.Translate("Enable Fade");
            groupBxHold.Text = TransCtr.Translate("Hold time");
            labelholdtime.Text = TransCtr.Translate("Initial Hold");
            labelHoldDim.Text = TransCtr.Translate("Initial Dimming");
        }

        private void textBxCH1PowerOnLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// 限制范围并联动滚动条与显示TEXT
        /// </summary>
        /// <param name="txtValue"></param>
        /// <param name="trackBarValue"></param>
        private void SetTextUIDisplay(ref TextBox txtValue, ref TrackBarEx trackBarValue)
        {
            // Empty text is left as typed, without recolouring or moving the slider, so clearing
            // the box keeps the previous level and colour.
            if (txtValue.Text == "")
                return;

            txtValue.ForeColor = Color.Black;
            short tmp;
            // Text that is not a short or lies outside 0..200 is shown in red and not applied;
            // "255", "-1" or "abc" all leave the slider and the stored level unchanged.
            if (!short.TryParse(txtValue.Text, out tmp) || tmp > 200 || tmp < 0)
            {
                txtValue.ForeColor = Color.Red;
                return;
            }
            // Moving the slider fires its ValueChanged, which stores the level and rewrites the
            // text in plain form, so "050" becomes "50" and this method runs once more with no
            // further change. If the slider already holds tmp, no event fires and nothing new is
            // stored.
            trackBarValue.Value = tmp;
        }
        /// <summary>
        ///界面开机时间修改复选框事件
        /// </summary>
        private void checkModifyFdTim_CheckedChanged(object sender, EventArgs e)
        {
            // Both the fade and hold groups follow this one checkbox; setFastMode then applies the
            // fade-enable rules before the flag is stored.
            groupBoxFdTim.Enabled = checkModifyFdTim.Checked;
            groupBxHold.Enabled = checkModifyFdTim.Checked;
            setFastMode();
            InitialBootSetItems.BInitSetFlag = checkModifyFdTim.Checked;
        }
        /// <summary>
        /// 设置快速模式
        /// </summary>
        private void setFastMode()
        {
            // A fade time of 0 is not kept while fade is enabled; it is raised to 3, the designer
            // default.
            if (checkEnFadeTim.Checked && numFadeTime.Value == 0)
            {
                numFadeTime.Value = 3;
            }
            // When fade is enabled but the section checkbox is off, numFadeTime keeps its current
            // Enabled state; its parent group is disabled in that case anyway.
            if (checkEnFadeTim.Checked && checkModifyFdTim.Checked)
            {
                numFadeTime.Enabled = true;
                SetFastSlowDim();
            }
            else if (!checkEnFadeTim.Checked)
            {
                numFadeTime.Enabled = false;
            }
        }
        /// <summary>
        /// 根据界面值设置快速渐变
        /// </summary>
        private void SetFastSlowDim()
        {
            // Repeats the zero check so numFadeTime_ValueChanged enforces it on every edit, not
            // only when a checkbox changes.
            if (checkEnFadeTim.Checked && numFadeTime.Value == 0)
            {
                numFadeTime.Value = 3;
            }
        }

        private void checkEnFadeTim_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored before setFastMode, which may move numFadeTime and so store a new
            // fade time through its ValueChanged.
            InitialBootSetItems.BInitFadeTimeEn = checkEnFadeTim.Checked;
            setFastMode();
        }

        private void numFadeTime_ValueChanged(object sender, EventArgs e)
        {
            // Runs before storing: if the new value is 0 with fade enabled, SetFastSlowDim sets 3,
            // the nested ValueChanged stores 3, and the next line then stores 3 again.
            SetFastSlowDim();
            InitialBootSetItems.UFadeTimeValue = (int)numFadeTime.Value;
        }

        private void numericUpDnHoldTime_ValueChanged(object sender, EventArgs e)
        {
            // The control's range 0..255 bounds the stored hold time.
            InitialBootSetItems.UHoldTimeValue = (int)numericUpDnHoldTime.Value;
        }

        private void numericUpDnHoldDim_ValueChanged(object sender, EventArgs e)
        {
            // The default range 0..100 bounds the stored hold dimming value.
            InitialBootSetItems.UHoldDimValue = (int)numericUpDnHoldDim.Value;
        }
        /// <summary>
        /// 修改上电调光等级界面事件
        /// </summary>
        private void checkBxModifyDim_CheckedChanged(object sender, EventArgs e)
        {
            // Re-applies each channel's enable state because the per-channel handlers run only
            // when their own checkbox changes; a channel's slider and text stay off while its
            // checkbox is clear, even inside an enabled group.
            groupBxDimLevelSet.Enabled = checkBxModifyDim.Checked;
            trackBarExCH1Power.Enabled = checkBxEnCH1Power.Checked;
            textBxCH1PowerOnLevel.Enabled = checkBxEnCH1Power.Checked;
            trackBarExCH2Power.Enabled = checkBxEnCH2Power.Checked;
            textBxCH2PowerOnLevel.Enabled = checkBxEnCH2Power.Checked;
            trackBarExCH3Power.Enabled = checkBxEnCH3Power.Checked;
            textBxCH3PowerOnLevel.Enabled = checkBxEnCH3Power.Checked;
            trackBarExCH4Power.Enabled = checkBxEnCH4Power.Checked;
            textBxCH4PowerOnLevel.Enabled = checkBxEnCH4Power.Checked;
            PowerOnLevelItems.BPowerOnLevelMdf = checkBxModifyDim.Checked;
        }
        /// <summary>
        /// 使能CH1上电调光等级复选框界面事件
        /// </summary>
        private void checkBxEnCH1Power_CheckedChanged(object sender, EventArgs e)
        {
            short tmp;
            // By precedence this reads (Checked & non-empty) && ..., so short.TryParse runs only
            // on checked, non-empty text. Enabling a channel whose text shows 255 sets it to 200,
            // the slider's top. The new text also reaches the slider through TextChanged.
            if (checkBxEnCH1Power.Checked & textBxCH1PowerOnLevel.Text != "" && short.TryParse(textBxCH1PowerOnLevel.Text, out tmp) && tmp == 255)
            {
                textBxCH1PowerOnLevel.Text = "200";
                PowerOnLevelItems.UPowerOnLevelCH1 = 200;
            }
            // Enabled follows this checkbox regardless of checkBxModifyDim; the disabled outer
            // group still blocks input while that one is off.
            trackBarExCH1Power.Enabled = checkBxEnCH1Power.Checked;
            textBxCH1PowerOnLevel.Enabled = checkBxEnCH1Power.Checked;
            PowerOnLevelItems.BPowerOnEnCH1 = checkBxEnCH1Power.Checked;
        }

        /// <summary>
        /// 使能CH2上电调光等级复选框界面事件
        /// </summary>
        private void checkBxEnCH2Power_CheckedChanged(object sender, EventArgs e)
        {
            short tmp;
            // Same rule as CH1: enabling the channel while its text reads 255 resets both the text
            // and the stored level to 200.
            if (checkBxEnCH2Power.Checked & textBxCH2PowerOnLevel.Text != "" && short.TryParse(textBxCH2PowerOnLevel.Text, out tmp) && tmp == 255)
            {
                textBxCH2PowerOnLevel.Text = "200";
                PowerOnLevelItems.UPowerOnLevelCH2 = 200;
            }
            // Enabled follows this checkbox regardless of checkBxModifyDim; the disabled outer
            // group still blocks input while that one is off.
            trackBarExCH2Power.Enabled = checkBxEnCH2Power.Checked;
            textBxCH2PowerOnLevel.Enabled = checkBxEnCH2Power.Checked;
            PowerOnLevelItems.BPowerOnEnCH2 = checkBxEnCH2Power.Checked;
        }
        /// <summary>
        /// 使能CH3上电调光等级复选框界面事件
        /// </summary>
        private void checkBxEnCH3Power_CheckedChanged(object sender, EventArgs e)
        {
            short tmp;
            // Same rule as CH1: enabling with a text of 255 replaces it with 200 in the box and in
            // the stored level.
            if (checkBxEnCH3Power.Checked & textBxCH3PowerOnLevel.Text != "" && short.TryParse(textBxCH3PowerOnLevel.Text, out tmp) && tmp == 255)
            {
                textBxCH3PowerOnLevel.Text = "200";
                PowerOnLevelItems.UPowerOnLevelCH3 = 200;
            }
            trackBarExCH3Power.Enabled = checkBxEnCH3Power.Checked;
            textBxCH3PowerOnLevel.Enabled = checkBxEnCH3Power.Checked;
            PowerOnLevelItems.BPowerOnEnCH3 = checkBxEnCH3Power.Checked;
        }

        /// <summary>
        /// 使能CH4上电调光等级复选框界面事件
        /// </summary>
        private void checkBxEnCH4Power_CheckedChanged(object sender, EventArgs e)
        {
            short tmp;
            // Same rule as CH1: a 255 text becomes 200 when the channel is enabled, and the new
            // text moves the slider through TextChanged.
            if (checkBxEnCH4Power.Checked & textBxCH4PowerOnLevel.Text != "" && short.TryParse(textBxCH4PowerOnLevel.Text, out tmp) && tmp == 255)
            {
                textBxCH4PowerOnLevel.Text = "200";
                PowerOnLevelItems.UPowerOnLevelCH4 = 200;
            }
            trackBarExCH4Power.Enabled = checkBxEnCH4Power.Checked;
            textBxCH4PowerOnLevel.Enabled = checkBxEnCH4Power.Checked;
            PowerOnLevelItems.BPowerOnEnCH4 = checkBxEnCH4Power.Checked;
        }

        private void trackBarExCH1Power_ValueChanged(object sender, EventArgs e)
        {
            // Writing the text fires TextChanged, which parses the same number and sets the slider
            // to the value it already has, so the exchange stops there.
            textBxCH1PowerOnLevel.Text = Convert.ToInt16(trackBarExCH1Power.Value).ToString();

            // The slider's range is 0..200, so the byte cast keeps the value and the stored level
            // matches the text written just above.
            PowerOnLevelItems.UPowerOnLevelCH1 = (byte)trackBarExCH1Power.Value;
        }

        private void trackBarExCH2Power_ValueChanged(object sender, EventArgs e)
        {
            // Same exchange as CH1: the text write re-enters through TextChanged without changing
            // the slider again.
            textBxCH2PowerOnLevel.Text = Convert.ToInt16(trackBarExCH2Power.Value).ToString();

            PowerOnLevelItems.UPowerOnLevelCH2 = (byte)trackBarExCH2Power.Value;
        }

        private void trackBarExCH3Power_ValueChanged(object sender, EventArgs e)
        {
            textBxCH3PowerOnLevel.Text = Convert.ToInt16(trackBarExCH3Power.Value).ToString();

            PowerOnLevelItems.UPowerOnLevelCH3 = (byte)trackBarExCH3Power.Value;
        }

        private void trackBarExCH4Power_ValueChanged(object sender, EventArgs e)
        {
            // Same exchange as CH1; the 0..200 range keeps the byte cast exact.
            textBxCH4PowerOnLevel.Text = Convert.ToInt16(trackBarExCH4Power.Value).ToString();
            PowerOnLevelItems.UPowerOnLevelCH4 = (byte)trackBarExCH4Power.Value;
        }

        /// <summary>
        /// 文本与滚动条值联动
        /// </summary>
        private void textBxCH1PowerOnLevel_TextChanged(object sender, EventArgs e)
        {
            // Passes the fields by reference; SetTextUIDisplay only reads and updates the controls
            // and never replaces them.
            SetTextUIDisplay(ref this.textBxCH1PowerOnLevel, ref this.trackBarExCH1Power);
        }

        private void textBxCH2PowerOnLevel_TextChanged(object sender, EventArgs e)
        {
            SetTextUIDisplay(ref this.textBxCH2PowerOnLevel, ref this.trackBarExCH2Power);
        }

        private void textBxCH3PowerOnLevel_TextChanged(object sender, EventArgs e)
        {
            SetTextUIDisplay(ref this.textBxCH3PowerOnLevel, ref this.trackBarExCH3Power);
        }

        private void textBxCH4PowerOnLevel_TextChanged(object sender, EventArgs e)
        {
            SetTextUIDisplay(ref this.textBxCH4PowerOnLevel, ref this.trackBarExCH4Power);
        }

    }
}
