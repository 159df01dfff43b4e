/*
 * Edits a sixteen-point OLC curve, pairing a current percentage with a time for each point, keeps
 * the shared OLCItems arrays and flags in step with the text boxes, and plots the curve on the
 * chart. The constructor maps the designer text boxes into two indexed arrays, fills in default
 * values and locks editing. setItemConditions then picks the time limit and loads the values
 * stored in OLCItems. Every edit goes through a TextChanged handler, which validates and redraws
 * through EnterTxtOLCChart or EnterTxtOLCChart2 and UpdateChartSettings, then writes the parsed
 * value back into OLCItems. LimitOLCValue is the full check a caller runs, returning an empty
 * string when the curve passes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CommonClassGrp;
using DALRIVIK.TestItems;
using CommonLanguage;

namespace DALRIVIK
{
    public partial class UControlOLC : UserControl
    {
        /// <summary>
        /// Item passed to setItemConditions; only its UExtOLCIdf value is read here, to choose the
        /// time limit.
        /// </summary>
        private ItemSeriesInfo itemtmp;
        /// <summary>
        /// Current percentages; index i holds point i+1 and lines up with the same index in
        /// OLCtxtoxHours.
        /// </summary>
        private TextBox[] OLCtxtboxPer = new TextBox[16]; //光照电流
        /// <summary>
        /// Times for the sixteen points, shown in the column labelled Time(Kh).
        /// </summary>
        private TextBox[] OLCtxtoxHours = new TextBox[16]; //OLC硬件时间

        /// <summary>
        /// One tooltip shared by every box; UpdateChartSettings clears it with RemoveAll before
        /// each check.
        /// </summary>
        private ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Highest time any point may take. It starts at 64 and is set to 120 or 64 in
        /// setItemConditions, and it supplies both the range check and the "0~limit" hint text.
        /// </summary>
        private int OlcTimeLim = 64;
        /// <summary>
        /// Set by EnterTxtOLCChart2 to true when the last accepted time was 40 or less. The axis
        /// range in UpdateChartSettings is taken from the sixteenth time, not from this flag.
        /// </summary>
        private bool ISlim = true;

        public UControlOLC()
        {
            // InitializeComponent must run first, because RelevanceUI reads the designer fields
            // and the TextChanged handlers are attached there.
            InitializeComponent();
            // Setting the default texts here already fires the TextChanged handlers, so
            // constructing the control writes the default curve into OLCItems.UOLCCurrentArray and
            // UOLCTimeArray.
            RelevanceUI();
            ClassChatInit.InitChartSettingsOLC(ref this.chart1);
            // Editing starts locked and is unlocked only through checkBoxOLCModify or
            // setItemConditions.
            SetUIEn(false);
        }
        public  void setItemConditions(ItemSeriesInfo tmpInfo)
        {
            // The limit has to be chosen before PaseDataToUI runs. Loading the time boxes fires
            // EnterTxtOLCChart2, which clamps against OlcTimeLim, so with a limit of 64 a stored
            // time of 100 would be rewritten to 64 and saved back that way.
            itemtmp = tmpInfo;
            
            // Editing is unlocked from the stored modify flag before the values load. PaseDataToUI
            // may change it again through the checkbox handlers.
            SetUIEn(OLCItems.BOLCModify);
            if (itemtmp.UExtOLCIdf == 1)
            {
                OlcTimeLim = 120;
            }
            else
            {
                OlcTimeLim = 64;
            }
            PaseDataToUI();
            ApplyResource();
        }
        /// <summary>
        /// Locks or unlocks the default button, the reset checkbox and all thirty-two curve boxes
        /// together. The boxes are also covered by the group box's Enabled state, but each one is
        /// set explicitly as well.
        /// </summary>
        void SetUIEn(bool flag)
        {
            buttonOLCdefault.Enabled = flag;
            checkBoxClearOLC.Enabled = flag;
            groupBoxOLCPara.Enabled = flag;
            for (int i = 0; i < 16; i++)
            {
                OLCtxtboxPer[i].Enabled = flag;
                OLCtxtoxHours[i].Enabled = flag;
            }
        }
        /// <summary>
        /// Retranslates the captions. The two column labels use ReturnString with an English and a
        /// Chinese text, while the other captions use Translate.
        /// </summary>
        public void ApplyResource()
        {
            CheckOLCEn.Text = TransCtr.Translate("Enable OLC"); ;
            checkBoxOLCModify.Text = TransCtr.Translate("Modify OLC Curve"); ;

            label40.Text = TransCtr.Translate("OLC RunningTime"); ;
            checkBoxClearOLC.Text = TransCtr.Translate("Reset Times");
            buttonOLCdefault.Text = TransCtr.Translate("Default");
            

            label18.Text = TransCtr.ReturnString("Current(%)", "电流(%)");
            label19.Text = TransCtr.ReturnString("Time(Kh)", "时间(Kh)");

          
        }
     
        /// <summary>
        /// Fills both arrays in column order so that index 0 to 15 runs from the leftmost box to
        /// the rightmost. Every loop in this class depends on that order.
        /// </summary>
        private void RelevanceUI()
        {
            //关联光照电流UI
            OLCtxtboxPer[0] = textBoxOlcCur1;
            OLCtxtboxPer[1] = textBoxOlcCur2;
            OLCtxtboxPer[2] = textBoxOlcCur3;
            OLCtxtboxPer[3] = textBoxOlcCur4;
            OLCtxtboxPer[4] = textBoxOlcCur5;
            OLCtxtboxPer[5] = textBoxOlcCur6;
            OLCtxtboxPer[6] = textBoxOlcCur7;
            OLCtxtboxPer[7] = textBoxOlcCur8;
            OLCtxtboxPer[8] = textBoxOlcCur9;
            OLCtxtboxPer[9] = textBoxOlcCur10;
            OLCtxtboxPer[10] = textBoxOlcCur11;
            OLCtxtboxPer[11] = textBoxOlcCur12;
            OLCtxtboxPer[12] = textBoxOlcCur13;
            OLCtxtboxPer[13] = textBoxOlcCur14;
            OLCtxtboxPer[14] = textBoxOlcCur15;
            OLCtxtboxPer[15] = textBoxOlcCur16;

            //关联OLC光照时间UI
            OLCtxtoxHours[0] = textBoxOlcTime1;
            OLCtxtoxHours[1] = textBoxOlcTime2;
            OLCtxtoxHours[2] = textBoxOlcTime3;
            OLCtxtoxHours[3] = textBoxOlcTime4;
            OLCtxtoxHours[4] = textBoxOlcTime5;
            OLCtxtoxHours[5] = textBoxOlcTime6;
            OLCtxtoxHours[6] = textBoxOlcTime7;
            OLCtxtoxHours[7] = textBoxOlcTime8;
            OLCtxtoxHours[8] = textBoxOlcTime9;
            OLCtxtoxHours[9] = textBoxOlcTime10;
            OLCtxtoxHours[10] = textBoxOlcTime11;
            OLCtxtoxHours[11] = textBoxOlcTime12;
            OLCtxtoxHours[12] = textBoxOlcTime13;
            OLCtxtoxHours[13] = textBoxOlcTime14;
            OLCtxtoxHours[14] = textBoxOlcTime15;
            OLCtxtoxHours[15] = textBoxOlcTime16;

            // OLC界面默认参数
            InitOLCSetting();
        }
        /// <summary>
        /// Default curve. Indices 0 to 10 get currents 80 to 90 and indices 11 to 15 get 92, 94,
        /// 96, 98 and 100. Times are 8 + 2*i, which runs 8, 10, ... up to 38 for i = 15.
        /// </summary>
        private void InitOLCSetting()
        {
            // OLC界面默认参数9月7日修改
            for (int i = 0; i < 11; i++)
            {
                // For example, i = 3 gives "83".
                OLCtxtboxPer[i].Text = (80 + i).ToString();
            }
            OLCtxtboxPer[11].Text = "92";
            OLCtxtboxPer[12].Text = "94";
            OLCtxtboxPer[13].Text = "96";
            OLCtxtboxPer[14].Text = "98";
            OLCtxtboxPer[15].Text = "100";
            // OLC界面默认参数9月7日修改
            for (int i = 0; i < this.OLCtxtoxHours.Length; i++)
            {
                // Each assignment fires textBoxOlcTimeN_TextChanged, which stores the value into
                // OLCItems and redraws the chart. A partly rewritten curve can briefly fail the
                // order checks until the last box is set.
                OLCtxtoxHours[i].Text = (8 + (i * 2)).ToString();
            }
        }
        #region OLC界面消息

        /// <summary>
        ///OLC部分
        /// </summary>    
        private void CheckOLCEn_CheckedChanged(object sender, EventArgs e)
        {
            // Turning OLC off also clears and disables the modify checkbox. Its handler then
            // relocks editing and stores false in OLCItems.BOLCModify.
            OLCItems.BOLCEnable = CheckOLCEn.Checked;
            checkBoxOLCModify.Enabled = CheckOLCEn.Checked;
            if (!CheckOLCEn.Checked)
            {
                checkBoxOLCModify.Checked = false;
            }
        }
        private void checkBoxOLCModify_CheckedChanged(object sender, EventArgs e)
        {
            // Both the lock state and the stored modify flag follow the checkbox, so any code that
            // sets Checked also changes OLCItems.BOLCModify.
            SetUIEn(this.checkBoxOLCModify.Checked);
            OLCItems.BOLCModify = checkBoxOLCModify.Checked;
        }
        /// <summary>
        /// 图表参数更新
        /// </summary>
        private void UpdateChartSettings(bool ISEnable)
        {
            // Any parse failure leaves the chart as it was, because the catch below discards the
            // exception.
            try
            {
                // Tooltips left from the previous check are removed first, so only the first
                // problem found in this pass is shown.
                tooltip.RemoveAll();
                // Checks points from left to right and stops at the first empty or invalid box,
                // leaving that box red. The chart is redrawn only when all sixteen points pass.
                for (int i = 0; i < 16; i++)
                {
                    OLCtxtoxHours[i].ForeColor = Color.Black;
                    OLCtxtboxPer[i].ForeColor = Color.Black;
                    if (OLCtxtoxHours[i].Text == "" || OLCtxtboxPer[i].Text == "")
                    {
                        // Leaves the chart unchanged while any box is still empty, for example
                        // mid-edit.
                        return;
                    }
                    int strTime = Convert.ToInt16(OLCtxtoxHours[i].Text );
                    int strLntn = Convert.ToInt16(OLCtxtboxPer[i].Text ); ;
                    // Times above the limit are marked red. The hint is shown only while editing
                    // is unlocked; otherwise it is hidden.
                    if (strTime > OlcTimeLim)
                    {
                        if (checkBoxOLCModify.Checked == true)
                        {
                            tooltip.Show("0~" + OlcTimeLim.ToString(), OLCtxtoxHours[i]);
                        }
                        else
                        {
                            tooltip.Hide(OLCtxtoxHours[i]);
                        }
                        OLCtxtoxHours[i].ForeColor = Color.Red;
                        return;
                    }
                    // Currents must lie in 60..100 inclusive, the same range that EnterTxtOLCChart
                    // and LimitOLCValue use.
                    if (strLntn > 100 || strLntn < 60)
                    {
                        if (checkBoxOLCModify.Checked == true)
                        {
                            tooltip.Show("60~100", OLCtxtboxPer[i]);
                        }
                        else
                        {
                            tooltip.Hide(OLCtxtboxPer[i]);
                        }
                        OLCtxtboxPer[i].ForeColor = Color.Red;
                        return;
                    }
                    // Ordering rule against the next point. When the two currents differ, the next
                    // time must be strictly greater. When they are equal, the next time may be
                    // equal but not smaller. For example, times 10 and 10 fail under currents 80
                    // and 81 but pass under currents 80 and 80.
                    if (i < 15)
                    {
                        this.OLCtxtoxHours[i + 1].ForeColor = Color.Black;
                        // Only the next time is checked for empty here. An empty next current
                        // throws in Convert and ends up in the catch.
                        if (this.OLCtxtoxHours[i + 1].Text == "")
                        {
                            return;
                        }
                        int strLntntmp = Convert.ToInt16(OLCtxtboxPer[i + 1].Text);
                        if (strLntntmp != strLntn)
                        {
                            if (Convert.ToInt16(OLCtxtoxHours[i].Text) > Convert.ToInt16(OLCtxtoxHours[i + 1].Text) || Convert.ToInt16(OLCtxtoxHours[i].Text) == Convert.ToInt16(OLCtxtoxHours[i + 1].Text)) 
                            {
                                this.OLCtxtoxHours[i + 1].ForeColor = Color.Red;
                                return;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (Convert.ToInt16(OLCtxtoxHours[i].Text) > Convert.ToInt16(OLCtxtoxHours[i + 1].Text))
                            {
                                this.OLCtxtoxHours[i + 1].ForeColor = Color.Red;
                                return;
                            }
                        }                        
                    }
                }
                // The X axis range comes from the sixteenth time. 41..64 gives max 64 with step 4,
                // 0..40 gives max 40 with step 2, 65..100 gives max 100 with step 5, and 101..120
                // gives max 120 with step 6. The default last time of 38 therefore gives an axis
                // of 0..40 in steps of 2.
                if (Convert.ToInt16(OLCtxtoxHours[15].Text ) > 40 && Convert.ToInt16(OLCtxtoxHours[15].Text ) <= 64 )
                {
                    chart1.ChartAreas[0].AxisX.Maximum = 64;
                    chart1.ChartAreas[0].AxisX.Interval = 4;
                }
                else if (Convert.ToInt16(OLCtxtoxHours[15].Text ) <= 40)
                {
                    chart1.ChartAreas[0].AxisX.Maximum = 40;
                    chart1.ChartAreas[0].AxisX.Interval = 2;
                }
                else if (Convert.ToInt16(OLCtxtoxHours[15].Text) <= 100)
                {
                    chart1.ChartAreas[0].AxisX.Maximum = 100;
                    chart1.ChartAreas[0].AxisX.Interval = 5;
                }
                else if (Convert.ToInt16(OLCtxtoxHours[15].Text) <= 120)
                {
                    chart1.ChartAreas[0].AxisX.Maximum = 120;
                    chart1.ChartAreas[0].AxisX.Interval = 6;
                }
                
                //重绘图形                
                chart1.Series[0].Points.Clear();
                // The first point carries only the first current, as a fraction: 80 becomes 0.80.
                chart1.Series[0].Points.AddY((float)(Convert.ToDouble(textBoxOlcCur1.Text) / 100));
                // At each of the first fifteen times the loop adds two points, the current before
                // and the current after. The line therefore jumps vertically at each time. With
                // the defaults, time 8 gives (8, 0.80) and then (8, 0.81).
                for (int i = 0; i < 15; i++)
                {
                    chart1.Series[0].Points.AddXY(Convert.ToInt16(OLCtxtoxHours[i].Text), Convert.ToDouble(OLCtxtboxPer[i].Text) / 100);
                    chart1.Series[0].Points.AddXY(Convert.ToInt16(OLCtxtoxHours[i].Text), Convert.ToDouble(OLCtxtboxPer[i + 1].Text) / 100);
                }
                // The last point closes the curve at the sixteenth time with the sixteenth
                // current.
                chart1.Series[0].Points.AddXY(Convert.ToInt16(OLCtxtoxHours[15].Text), Convert.ToDouble(OLCtxtboxPer[15].Text) / 100);
            }
            catch
            { }
        }
        private void UControlOLC_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Writing the defaults fires the sixteen pairs of TextChanged handlers, which store the
        /// values and redraw. The explicit call then redraws once more after all boxes hold their
        /// final values.
        /// </summary>
        private void buttonOLCdefault_Click(object sender, EventArgs e)
        {
            InitOLCSetting();
            UpdateChartSettings(ISlim);
        }
        /// <summary>
        /// Shared by all thirty-two curve boxes. Only digits and backspace (character code 8) get
        /// through. Together with MaxLength 3, typed values stay between 0 and 999, which fits in
        /// Int16.
        /// </summary>
        private void UITextBoxCt1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (Convert.ToInt32(e.KeyChar) == 8))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Checks one time box. An accepted value from 0 to the limit hides the hint and redraws. A
        /// larger value shows the "0~limit" hint and replaces the text with the limit.
        /// </summary>
        private void EnterTxtOLCChart2(TextBox EnterText)
        {
            EnterText.ForeColor = Color.Black;
            if (EnterText.Text == "")
            {
                return;
            }
            int ss = Convert.ToInt16(EnterText.Text);
            if ((0 <= ss) && (ss <= OlcTimeLim))
            {
                if (ss > 40)
                {
                    ISlim = false;
                }
                else
                {
                    ISlim = true;
                }
                tooltip.Hide(EnterText);
                UpdateChartSettings(ISlim);
            }
            else
            {
                tooltip.Show("0~" + OlcTimeLim.ToString(), EnterText);
                // Changing the text fires the box's TextChanged again. The nested call accepts the
                // limit and stores it, so with a limit of 64, typing 99 leaves 64 both in the box
                // and in OLCItems.UOLCTimeArray.
                EnterText.Text = OlcTimeLim.ToString();
                // Keeps the caret at the end after the programmatic replacement.
                EnterText.SelectionStart = EnterText.Text.Length;
            }
        }
        /// <summary>
        /// Checks one current box. Values 60..100 redraw. Values above 100 are replaced with "100",
        /// which re-enters the handler and stores 100. Values below 60 keep their text but turn red
        /// with a "60~100" hint, and no redraw happens.
        /// </summary>
        private void EnterTxtOLCChart(TextBox EnterText)
        {
            EnterText.ForeColor = Color.Black;
            if (EnterText.Text == "")
            {
                return;
            }
            int ss = Convert.ToInt16(EnterText.Text);
            if ((60 <= ss) && (ss <= 100))
            {
                tooltip.Hide(EnterText);
                UpdateChartSettings(ISlim);
            }
            else if ((0 <= ss && ss < 60) || ss > 100)
            {
                if (ss > 100)
                {
                    EnterText.Text = "100";
                    return;
                }
                tooltip.Show("60~100", EnterText);
                // The low value is still stored by the caller. It is LimitOLCValue that rejects it
                // later.
                EnterText.ForeColor = Color.Red;
            }
        }
        /// <summary>
        /// The sixteen current handlers differ only in their box and array index. Empty text is
        /// skipped so that clearing a box does not throw in Convert, and OLCItems keeps the
        /// previous value until a digit is typed.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcCur1.Text == "") { return; }
            EnterTxtOLCChart(textBoxOlcCur1);
            // Stores the box text after checking. When the check replaced the text, this reads the
            // replaced value.
            OLCItems.UOLCCurrentArray[0] = Convert.ToInt16(textBoxOlcCur1.Text);
        }
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcCur2.Text == "") { return; }
            EnterTxtOLCChart(textBoxOlcCur2);
            OLCItems.UOLCCurrentArray[1] = Convert.ToInt16(textBoxOlcCur2.Text);
        }
        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcCur3.Text == "") { return; }
            EnterTxtOLCChart(textBoxOlcCur3);
            OLCItems.UOLCCurrentArray[2] = Convert.ToInt16(textBoxOlcCur3.Text);
        }
        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcCur4.Text == "") { return; }
            EnterTxtOLCChart(textBoxOlcCur4);
            OLCItems.UOLCCurrentArray[3] = Convert.ToInt16(textBoxOlcCur4.Text);
        }
        private void textBox5_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcCur5.Text == "") { return; }
            EnterTxtOLCChart(textBoxOlcCur5);
            OLCItems.UOLCCurrentArray[4] = Convert.ToInt16(textBoxOlcCur5.Text);
        }
        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcCur6.Text == "") { return; }
            EnterTxtOLCChart(textBoxOlcCur6);
            OLCItems.UOLCCurrentArray[5] = Convert.ToInt16(textBoxOlcCur6.Text);
        }
        private void textBox7_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcCur7.Text == "") { return; }
            EnterTxtOLCChart(textBoxOlcCur7);
            OLCItems.UOLCCurrentArray[6] = Convert.ToInt16(textBoxOlcCur7.Text);
        }
        private void textBox8_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcCur8.Text == "") { return; }
            EnterTxtOLCChart(textBoxOlcCur8);
            OLCItems.UOLCCurrentArray[7] = Convert.ToInt16(textBoxOlcCur8.Text);
        }
        private void textBox9_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcCur9.Text == "") { return; }
            EnterTxtOLCChart(textBoxOlcCur9);
            OLCItems.UOLCCurrentArray[8] = Convert.ToInt16(textBoxOlcCur9.Text);
        }
        private void textBox10_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcCur10.Text == "") { return; }
            EnterTxtOLCChart(textBoxOlcCur10);
            OLCItems.UOLCCurrentArray[9] = Convert.ToInt16(textBoxOlcCur10.Text);
        }
        private void textBox11_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcCur11.Text == "") { return; }
            EnterTxtOLCChart(textBoxOlcCur11);
            OLCItems.UOLCCurrentArray[10] = Convert.ToInt16(textBoxOlcCur11.Text);
        }
        private void textBox12_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcCur12.Text == "") { return; }
            EnterTxtOLCChart(textBoxOlcCur12);
            OLCItems.UOLCCurrentArray[11] = Convert.ToInt16(textBoxOlcCur12.Text);
        }
        private void textBox13_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcCur13.Text == "") { return; }
            EnterTxtOLCChart(textBoxOlcCur13);
            OLCItems.UOLCCurrentArray[12] = Convert.ToInt16(textBoxOlcCur13.Text);
        }
        private void textBox14_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcCur14.Text == "") { return; }
            EnterTxtOLCChart(textBoxOlcCur14);
            OLCItems.UOLCCurrentArray[13] = Convert.ToInt16(textBoxOlcCur14.Text);
        }
        private void textBox15_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcCur15.Text == "") { return; }
            EnterTxtOLCChart(textBoxOlcCur15);
            OLCItems.UOLCCurrentArray[14] = Convert.ToInt16(textBoxOlcCur15.Text);
        }
        private void textBox16_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcCur16.Text == "") { return; }
            EnterTxtOLCChart(textBoxOlcCur16);
            OLCItems.UOLCCurrentArray[15] = Convert.ToInt16(textBoxOlcCur16.Text);
        }
        /// <summary>
        /// The sixteen time handlers follow the current handlers but clamp through
        /// EnterTxtOLCChart2 and store into OLCItems.UOLCTimeArray.
        /// </summary>
        private void textBoxOlcTime1_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcTime1.Text == "") { return; }
            EnterTxtOLCChart2(textBoxOlcTime1);
            OLCItems.UOLCTimeArray[0] = Convert.ToInt16(textBoxOlcTime1.Text);
        }
        private void textBoxOlcTime2_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcTime2.Text == "") { return; }
            EnterTxtOLCChart2(textBoxOlcTime2);
            OLCItems.UOLCTimeArray[1] = Convert.ToInt16(textBoxOlcTime2.Text);
        }
        private void textBoxOlcTime3_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcTime3.Text == "") { return; }
            EnterTxtOLCChart2(textBoxOlcTime3);
            OLCItems.UOLCTimeArray[2] = Convert.ToInt16(textBoxOlcTime3.Text);
        }
        private void textBoxOlcTime4_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcTime4.Text == "") { return; }
            EnterTxtOLCChart2(textBoxOlcTime4);
            OLCItems.UOLCTimeArray[3] = Convert.ToInt16(textBoxOlcTime4.Text);
        }
        private void textBoxOlcTime5_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcTime5.Text == "") { return; }
            EnterTxtOLCChart2(textBoxOlcTime5);
            OLCItems.UOLCTimeArray[4] = Convert.ToInt16(textBoxOlcTime5.Text);
        }
        private void textBoxOlcTime6_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcTime6.Text == "") { return; }
            EnterTxtOLCChart2(textBoxOlcTime6);
            OLCItems.UOLCTimeArray[5] = Convert.ToInt16(textBoxOlcTime6.Text);
        }
        private void textBoxOlcTime7_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcTime7.Text == "") { return; }
            EnterTxtOLCChart2(textBoxOlcTime7);
            OLCItems.UOLCTimeArray[6] = Convert.ToInt16(textBoxOlcTime7.Text);
        }
        private void textBoxOlcTime8_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcTime8.Text == "") { return; }
            EnterTxtOLCChart2(textBoxOlcTime8);
            OLCItems.UOLCTimeArray[7] = Convert.ToInt16(textBoxOlcTime8.Text);
        }
        private void textBoxOlcTime9_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcTime9.Text == "") { return; }
            EnterTxtOLCChart2(textBoxOlcTime9);
            OLCItems.UOLCTimeArray[8] = Convert.ToInt16(textBoxOlcTime9.Text);
        }
        private void textBoxOlcTime10_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcTime10.Text == "") { return; }
            EnterTxtOLCChart2(textBoxOlcTime10);
            OLCItems.UOLCTimeArray[9] = Convert.ToInt16(textBoxOlcTime10.Text);
        }
        private void textBoxOlcTime11_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcTime11.Text == "") { return; }
            EnterTxtOLCChart2(textBoxOlcTime11);
            OLCItems.UOLCTimeArray[10] = Convert.ToInt16(textBoxOlcTime11.Text);
        }
        private void textBoxOlcTime12_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcTime12.Text == "") { return; }
            EnterTxtOLCChart2(textBoxOlcTime12);
            OLCItems.UOLCTimeArray[11] = Convert.ToInt16(textBoxOlcTime12.Text);
        }
        private void textBoxOlcTime13_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcTime13.Text == "") { return; }
            EnterTxtOLCChart2(textBoxOlcTime13);
            OLCItems.UOLCTimeArray[12] = Convert.ToInt16(textBoxOlcTime13.Text);
        }
        private void textBoxOlcTime14_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcTime14.Text == "") { return; }
            EnterTxtOLCChart2(textBoxOlcTime14);
            OLCItems.UOLCTimeArray[13] = Convert.ToInt16(textBoxOlcTime14.Text);
        }
        private void textBoxOlcTime15_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcTime15.Text == "") { return; }
            EnterTxtOLCChart2(textBoxOlcTime15);
            OLCItems.UOLCTimeArray[14] = Convert.ToInt16(textBoxOlcTime15.Text);
        }
        private void textBoxOlcTime16_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxOlcTime16.Text == "") { return; }
            EnterTxtOLCChart2(textBoxOlcTime16);
            OLCItems.UOLCTimeArray[15] = Convert.ToInt16(textBoxOlcTime16.Text);
        }
        private void checkBoxClearOLC_CheckedChanged(object sender, EventArgs e)
        {
            // Only records the checkbox state in OLCItems.BClearOLCTimeFlag; nothing else here
            // acts on it.
            OLCItems.BClearOLCTimeFlag = checkBoxClearOLC.Checked;
        }
        #endregion
        /// <summary>
        /// Loads OLCItems into the form. Each assignment fires the TextChanged and CheckedChanged
        /// handlers, so loaded values are clamped, validated and written back into OLCItems as they
        /// arrive.
        /// </summary>
        private void PaseDataToUI()//将OLC结构体值解析到界面
        {
            for (int i = 0; i < 16; i++)
            {
                OLCtxtboxPer[i].Text = OLCItems.UOLCCurrentArray[i].ToString();
                OLCtxtoxHours[i].Text = OLCItems.UOLCTimeArray[i].ToString();
            }
            // When this turns the enable box off, its handler also clears the modify box and
            // stores false in OLCItems.BOLCModify.
            CheckOLCEn.Checked = OLCItems.BOLCEnable;
            // The stored modify flag is shown only while OLC is enabled; otherwise the modify box
            // is forced off.
            if (OLCItems.BOLCEnable)
            {
                checkBoxOLCModify.Checked = OLCItems.BOLCModify;
            }
            else
            {
                checkBoxOLCModify.Checked = false;
            }
            checkBoxOLCModify.Enabled = CheckOLCEn.Checked;
            // A zero hour or minute count shows as a blank box, not as "0".
            if (OLCItems.UOLCTimeUIHour != 0)
            {
                textBoxRunTime.Text = OLCItems.UOLCTimeUIHour.ToString();
            }
            else
            {
                textBoxRunTime.Text = "";
            }
            if (OLCItems.UOLCTimeUIMinute != 0)
            {
                textBoxRuntimeMin.Text = OLCItems.UOLCTimeUIMinute.ToString();
            }
            else
            {
                textBoxRuntimeMin.Text = "";
            }
        }

        /// <summary>
        /// Full check before the curve is used, run only while the modify box is checked; otherwise
        /// the result is an empty string. It returns the first error message found, left to right,
        /// and marks the offending box red. An empty string means every point passed.
        /// </summary>
        public string LimitOLCValue()
        {
            string ss = "";
            try
            {
                if (checkBoxOLCModify.Checked == true)
                {
                    for (int i = 0; i < 16; i++)
                    {
                        OLCtxtboxPer[i].ForeColor = Color.Black;
                        OLCtxtoxHours[i].ForeColor = Color.Black;
                        if (OLCtxtboxPer[i].Text == "")
                        {
                            // Empty current boxes get the current-range message, and empty time
                            // boxes get the ordering message.
                            return TransCtr.ReturnString("OLC Current input range" , "光衰输入电流范围") + " 60%~100%";
                        }
                        if (OLCtxtoxHours[i].Text == "")
                        {
                            return TransCtr.ReturnString("The OLC time input must increase from left to right. Please ensure every value to the left is less than the value to the right.", "光衰时间输入有误") ;
                        }
                        // Only the upper limit is checked for times. For currents both 60 and 100
                        // are checked, matching the live checks in UpdateChartSettings.
                        if (Convert.ToInt16(OLCtxtoxHours[i].Text)> OlcTimeLim)
                        {
                            this.OLCtxtoxHours[i].ForeColor = Color.Red;
                            return TransCtr.ReturnString("OLC Time input range", "光衰时间范围") + " 0~" + OlcTimeLim.ToString();
                        }
                        if (Convert.ToInt16(OLCtxtboxPer[i].Text) < 60)
                        {
                            this.OLCtxtboxPer[i].ForeColor = Color.Red;
                            return TransCtr.ReturnString("OLC Current input range" , "光衰输入电流范围") + " 60%~100%";
                        }
                        if (Convert.ToInt16(OLCtxtboxPer[i].Text ) > 100)
                        {
                            this.OLCtxtboxPer[i].ForeColor = Color.Red;
                            return TransCtr.ReturnString("OLC Current input range", "光衰输入电流范围") + " 60%~100%" ;
                        }
                        // Same ordering rule as the live redraw: a change of current needs a
                        // strictly later time, and an unchanged current allows an equal time. For
                        // example, times 20 and 20 under currents 85 and 90 return the ordering
                        // message and mark the second time red.
                        if (i < 15)
                        {
                            if (OLCtxtboxPer[i + 1].Text == "")
                            {
                                return TransCtr.ReturnString("OLC Current input range" , "光衰输入电流范围") + " 60%~100%";
                            }
                            if (OLCtxtoxHours[i + 1].Text == "")
                            {
                                return TransCtr.ReturnString("The OLC time input must increase from left to right. Please ensure every value to the left is less than the value to the right.", "光衰时间输入有误");
                            }
                            int tmpi = Convert.ToInt16(OLCtxtboxPer[i].Text);
                            int tmpj = Convert.ToInt16(OLCtxtboxPer[i + 1].Text);
                            this.OLCtxtoxHours[i + 1].ForeColor = Color.Black;
                            if (tmpi != tmpj)
                            {
                                if (Convert.ToInt16(OLCtxtoxHours[i].Text) > Convert.ToInt16(OLCtxtoxHours[i + 1].Text) || Convert.ToInt16(OLCtxtoxHours[i].Text) == Convert.ToInt16(OLCtxtoxHours[i + 1].Text))
                                {
                                    this.OLCtxtoxHours[i + 1].ForeColor = Color.Red;
                                    return TransCtr.ReturnString("The OLC time input must increase from left to right.", "光衰时间输入有误");
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                if (Convert.ToInt16(OLCtxtoxHours[i].Text) > Convert.ToInt16(OLCtxtoxHours[i + 1].Text))
                                {
                                    this.OLCtxtoxHours[i + 1].ForeColor = Color.Red;
                                    return TransCtr.ReturnString("The OLC time input must increase from left to right.", "光衰时间输入有误");
                                }
                            }

                        }
                    }
                }
                   
            }
            catch
            { ss = TransCtr.ReturnString("The OLC Data input error!", "光衰数据输入有误!"); }
            // Stays empty unless a box failed to parse and the catch supplied the general
            // input-error message.
            return ss;
        }
    }
}
