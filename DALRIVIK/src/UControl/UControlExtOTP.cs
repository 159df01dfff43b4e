/*
 * A WinForms user control for editing three external over-temperature derating settings kept in
 * static fields of OTPItems: the start-derating resistance, the stop-derating resistance and the
 * derated percentage. Each setting is mirrored between a track bar and a text box, and edits are
 * written back to OTPItems. The start and stop settings also show an approximate temperature
 * computed by ClassOtpItem, and the chart draws the resulting derating curve. setItemConditions
 * must run first, since it stores the item info that the default-restore path reads and then loads
 * the stored values into the controls. While values are loaded, ClassOtpItem.ReadOTPflag is held
 * false, so the change handlers skip their cross-check of the start and stop values.
 */
using System;
using System.Windows.Forms;

namespace DALRIVIK.UControl
{
    public partial class UControlExtOTP : UserControl
    {
        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        private int uExtRectempValue = 80;
        /// <summary>
        /// Last stop-derating temperature computed by PaseOTPDataToUI or ExpLineOTPPoint; 90 until
        /// the first load.
        /// </summary>
        private int uExtTrigytempValue = 90;
        /// <summary>
        /// Per-item defaults and configuration; InitIntParaDefult reads it, so it must be assigned
        /// through setItemConditions before defaults are restored.
        /// </summary>
        private CommonClassGrp.ItemSeriesInfo iteminfo;
        public UControlExtOTP()
        {
            InitializeComponent();

            trackBarExpExtRev.Enabled = true;
            trackBarExpExtRev.Enabled = true;
            trackBarExpExtDerated.Enabled = true;

            textBoxExpExtRev.Enabled = true;
            textBoxExpExtTrig.Enabled = true;
            textBoxExpExtDerated.Enabled = true;
            buttonExpExtOTP.Enabled = true;
            // Applies the shared OTP chart styling; the chart is passed by ref to the common
            // initializer.
            CommonClassGrp.ClassChatInit.InitChartSettingOTP(ref chartExpExt);
        }
        /// <summary>
        /// Only a UExtOtpCFG of 1 changes the static ClassOtpItem flag and table names; any other
        /// value leaves them as they were. The UI is reloaded from OTPItems in either case.
        /// </summary>
        public void setItemConditions(CommonClassGrp.ItemSeriesInfo tmpInfo) {
            this.iteminfo = tmpInfo;
            if (iteminfo.UExtOtpCFG == 1)
            {
                DALRIVIK.TestItems.ClassOtpItem.ExpOtpflag = 1;
                DALRIVIK.TestItems.ClassOtpItem.ExpOtpTabName = "ExtTab1";
                DALRIVIK.TestItems.ClassOtpItem.ExpADOtpTabName = "ExtQuery";
            }
            PaseOTPDataToUI();
        }
        /// <summary>
        /// Pushes the current OTPItems values into the controls. If a value lies outside its track
        /// bar range, the track bar is left where it is and the raw value is shown in red in the
        /// text box instead.
        /// </summary>
        private void PaseOTPDataToUI()
        {  
            DALRIVIK.TestItems.ClassOtpItem.ReadOTPflag = false;
            // Setting Checked raises CheckedChanged only when the state actually changes. If it
            // changes to unchecked, that handler restores the defaults, re-enters this method, and
            // sets ReadOTPflag back to true before this call continues.
            checkBoxExpExtModify.Checked = DALRIVIK.TestItems.OTPItems.BExtOTPModify;

            textBoxExpExtRev.ForeColor = System.Drawing.Color.Black;
            // Setting Text raises the TextChanged handlers, which may move the track bars before
            // the range checks below run.
            textBoxExpExtRev.Text = DALRIVIK.TestItems.OTPItems.UExtOTPStartDeratOhm.ToString();
            textBoxExpExtTrig.Text = DALRIVIK.TestItems.OTPItems.UExtOTPStopDeratOhm.ToString();

            if ((DALRIVIK.TestItems.OTPItems.UExtOTPStartDeratOhm >= trackBarExpExtRev.Minimum)
                    && (DALRIVIK.TestItems.OTPItems.UExtOTPStartDeratOhm <= trackBarExpExtRev.Maximum))
            {
                trackBarExpExtRev.Value = DALRIVIK.TestItems.OTPItems.UExtOTPStartDeratOhm;
            }
            else
            {
                textBoxExpExtRev.ForeColor = System.Drawing.Color.Red;
                textBoxExpExtRev.Text = DALRIVIK.TestItems.OTPItems.UExtOTPStartDeratOhm.ToString();
            }

            textBoxExpExtTrig.ForeColor = System.Drawing.Color.Black;
            if ((DALRIVIK.TestItems.OTPItems.UExtOTPStopDeratOhm >= trackBarExExpExtTrig.Minimum)
                    && (DALRIVIK.TestItems.OTPItems.UExtOTPStopDeratOhm <= trackBarExExpExtTrig.Maximum))
            {
                trackBarExExpExtTrig.Value = DALRIVIK.TestItems.OTPItems.UExtOTPStopDeratOhm;
            }
            else {
                textBoxExpExtTrig.ForeColor = System.Drawing.Color.Red;
                textBoxExpExtTrig.Text = DALRIVIK.TestItems.OTPItems.UExtOTPStopDeratOhm.ToString();
            }

            textBoxExpExtDerated.ForeColor = System.Drawing.Color.Black;
            // The range 10–100 matches the derated track bar's Minimum and Maximum set in the
            // designer.
            if ((DALRIVIK.TestItems.OTPItems.UExtOTPDeratedPet < 10) || (DALRIVIK.TestItems.OTPItems.UExtOTPDeratedPet > 100))
            {
                textBoxExpExtDerated.ForeColor = System.Drawing.Color.Red;
                textBoxExpExtDerated.Text = DALRIVIK.TestItems.OTPItems.UExtOTPDeratedPet.ToString();
            }
            else
            {
                trackBarExpExtDerated.Value = DALRIVIK.TestItems.OTPItems.UExtOTPDeratedPet;
            }

            // 默认主动降额温度值为（80℃）
            uExtRectempValue = Convert.ToInt16(DALRIVIK.TestItems.ClassOtpItem.QueryRToTemp(trackBarExpExtRev.Value, true, 1));
            labelExpExtRev.Text = "(≈" + uExtRectempValue.ToString() + "℃)";

            // 默认最大停止降额温度值（90℃）
            uExtTrigytempValue = Convert.ToInt16(DALRIVIK.TestItems.ClassOtpItem.QueryRToTemp(trackBarExExpExtTrig.Value, false, 1));
            labelExpExtTrig.Text = "(≈" + uExtTrigytempValue.ToString() + "℃)";
            DALRIVIK.TestItems.ClassOtpItem.ReadOTPflag = true;
        }
        /// <summary>
        /// Sets captions through CommonLanguage.TransCtr.ReturnString, passing an English and a
        /// Chinese text for each control.
        /// </summary>
        public void ApplyResource()
        {
            groupBoxExpExt.Text = CommonLanguage.TransCtr.ReturnString("External", "外部温度");
            checkBoxExpExtModify.Text = CommonLanguage.TransCtr.ReturnString("Modify", "修改");
            buttonExpExtOTP.Text = CommonLanguage.TransCtr.ReturnString("Default", "默认值");

            label32.Text = CommonLanguage.TransCtr.ReturnString("Derated", "电流值");
            label62.Text = CommonLanguage.TransCtr.ReturnString("Stop Derating", "停止降额");
            label66.Text = CommonLanguage.TransCtr.ReturnString("Start Derating", "开始降额");
        }
        #endregion

        #region 界面事件
        //修改OTP界面
        private void checkBoxExpExtModify_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored before any defaults are restored, so OTPItems already records
            // that editing is off when the reset runs.
            DALRIVIK.TestItems.OTPItems.BExtOTPModify = checkBoxExpExtModify.Checked;
            if (!checkBoxExpExtModify.Checked)
            {
                //修改调用默认值
                buttonExpExtOTP_Click(sender, e);
            }
            trackBarExpExtRev.Enabled = checkBoxExpExtModify.Checked;
            textBoxExpExtRev.Enabled = checkBoxExpExtModify.Checked;
            trackBarExExpExtTrig.Enabled = checkBoxExpExtModify.Checked;
            textBoxExpExtTrig.Enabled = checkBoxExpExtModify.Checked;
            trackBarExpExtDerated.Enabled = checkBoxExpExtModify.Checked;
            textBoxExpExtDerated.Enabled = checkBoxExpExtModify.Checked;
            buttonExpExtOTP.Enabled = checkBoxExpExtModify.Checked;
        }
        //数值恢复默认
        private void buttonExpExtOTP_Click(object sender, EventArgs e)
        {
            // The colours are reset after the reload, so any red marking that PaseOTPDataToUI sets
            // for out-of-range defaults is cleared.
            InitIntParaDefult();
            textBoxExpExtRev.ForeColor = System.Drawing.Color.Black;
            textBoxExpExtTrig.ForeColor = System.Drawing.Color.Black;
            textBoxExpExtDerated.ForeColor = System.Drawing.Color.Black;
        }
        /// <summary>
        /// Copies the three defaults from iteminfo into OTPItems, then refreshes the UI and the
        /// chart from them.
        /// </summary>
        public void InitIntParaDefult()
        {
            DALRIVIK.TestItems.OTPItems.UExtOTPStartDeratOhm = iteminfo.UExtOtpStartDet;
            DALRIVIK.TestItems.OTPItems.UExtOTPStopDeratOhm = iteminfo.UExtOtpStopDet;
            DALRIVIK.TestItems.OTPItems.UExtOTPDeratedPet = iteminfo.UExtOtpDetPct;
            InitIntotpPara();
        }
        public void InitIntotpPara() 
        {
            // Keeps the cross-check in the change handlers off while the controls are being
            // filled; ReadOTPflag is re-enabled before the chart is redrawn.
            DALRIVIK.TestItems.ClassOtpItem.ReadOTPflag = false;
            PaseOTPDataToUI();
            DALRIVIK.TestItems.ClassOtpItem.ReadOTPflag = true;
            ExpLineOTPPoint();
        }
        //图表实时更新
        public void ExpLineOTPPoint()
        {
            // Only series 0–3 are cleared, and only series 3 is filled here; series 4–6 keep
            // whatever points other code gives them.
            this.chartExpExt.Series[0].Points.Clear();
            this.chartExpExt.Series[1].Points.Clear();
            this.chartExpExt.Series[2].Points.Clear();
            this.chartExpExt.Series[3].Points.Clear();

            // Dividing by 100f keeps the fraction: a value of 60 gives 0.6, where integer division
            // would give 0.
            float derated = DALRIVIK.TestItems.OTPItems.UExtOTPDeratedPet/100f;

            // The curve has four points: full level (1) from 30 up to the start temperature, a
            // slope down to the derated fraction at the stop temperature, then flat to 135. For
            // example, 80 °C, 90 °C and 60% give (30,1), (80,1), (90,0.6), (135,0.6).
            this.chartExpExt.Series[3].Points.AddXY(30, 1);

            uExtRectempValue = Convert.ToInt16(DALRIVIK.TestItems.ClassOtpItem.QueryRToTemp(trackBarExpExtRev.Value, true, 1));
            uExtTrigytempValue = Convert.ToInt16(DALRIVIK.TestItems.ClassOtpItem.QueryRToTemp(trackBarExExpExtTrig.Value, false, 1));
            this.chartExpExt.Series[3].Points.AddXY(uExtRectempValue, 1);
            this.chartExpExt.Series[3].Points.AddXY(uExtTrigytempValue, derated);
            this.chartExpExt.Series[3].Points.AddXY(135, derated);   
        }
        //限制textbox输入，只允许输入数字
        private void textBoxExtRec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only the digits 0–9 (codes 48–57) and backspace (code 8); every other typed
            // key is swallowed. This handler is shared by all three text boxes.
            if (!((e.KeyChar >= (char)48 && e.KeyChar <= (char)57) || e.KeyChar == (char)8))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }
        //改变滑条跟随滑动
        private void trackBarExpExtRev_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Clamps to 19–6228, the same range as the track bar's designer Minimum and
                // Maximum.
                if (trackBarExpExtRev.Value > 6228)
                {
                    trackBarExpExtRev.Value = 6228;
                }
                if (trackBarExpExtRev.Value < 19)
                {
                    trackBarExpExtRev.Value = 19;
                }

                // TrackExpExtCopyValue runs both before and after the optional comparison, so
                // ClassOtpItem sees the pair of track bar values as they stand at each step.
                DALRIVIK.TestItems.ClassOtpItem.TrackExpExtCopyValue(trackBarExpExtRev, trackBarExExpExtTrig);
                if ((DALRIVIK.TestItems.ClassOtpItem.ReadOTPflag) && (CommonClassGrp.GlobalClass.bReadLEDflag))
                {
                    // The comparison runs only when ClassOtpItem.ReadOTPflag and
                    // GlobalClass.bReadLEDflag are both set, and it may change either track bar
                    // through the ref parameters. The 0 here, against 1 in the stop handler,
                    // selects which bar was moved.
                    DALRIVIK.TestItems.ClassOtpItem.CompareExpExtTmpValue(ref trackBarExpExtRev, ref trackBarExExpExtTrig, 0, 1);
                }
                // Writing the text raises textBoxExpExtRev_TextChanged, which can set this track
                // bar again.
                textBoxExpExtRev.Text = trackBarExpExtRev.Value.ToString();
                DALRIVIK.TestItems.ClassOtpItem.TrackExpExtCopyValue(trackBarExpExtRev, trackBarExExpExtTrig);
                DALRIVIK.TestItems.OTPItems.UExtOTPStartDeratOhm = trackBarExpExtRev.Value;

                // The label shows ClassOtpItem.ExpRevTempValue, which ClassOtpItem maintains, not
                // the uExtRectempValue computed in this class.
                labelExpExtRev.Text = "(≈" + DALRIVIK.TestItems.ClassOtpItem.ExpRevTempValue.ToString() + "℃)";
                DALRIVIK.TestItems.OTPItems.UExtOTPStartDeratTempValue = DALRIVIK.TestItems.ClassOtpItem.ExpRevTempValue;
                ExpLineOTPPoint();
            }
            catch
            {
                ;
            }
        }
        private void trackBarExExpExtTrig_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (trackBarExExpExtTrig.Value > 6228)
                {
                    trackBarExExpExtTrig.Value = 6228;
                }
                if (trackBarExpExtRev.Value < 19)
                {
                    trackBarExpExtRev.Value = 19;
                }
                DALRIVIK.TestItems.ClassOtpItem.TrackExpExtCopyValue(trackBarExpExtRev, trackBarExExpExtTrig);
                if ((DALRIVIK.TestItems.ClassOtpItem.ReadOTPflag) && (CommonClassGrp.GlobalClass.bReadLEDflag))
                {
                    // Same flow as the start handler, but the third argument is 1, marking the
                    // stop bar as the one that moved.
                    DALRIVIK.TestItems.ClassOtpItem.CompareExpExtTmpValue(ref trackBarExpExtRev, ref trackBarExExpExtTrig, 1, 1);
                }

                textBoxExpExtTrig.Text = trackBarExExpExtTrig.Value.ToString();
                DALRIVIK.TestItems.ClassOtpItem.TrackExpExtCopyValue(trackBarExpExtRev, trackBarExExpExtTrig);
                DALRIVIK.TestItems.OTPItems.UExtOTPStopDeratOhm = trackBarExExpExtTrig.Value;

                labelExpExtTrig.Text = "(≈" + DALRIVIK.TestItems.ClassOtpItem.ExpTrigTempValue.ToString() + "℃)";
                DALRIVIK.TestItems.OTPItems.UExtOTPStopDeratTempValue = DALRIVIK.TestItems.ClassOtpItem.ExpTrigTempValue;
                ExpLineOTPPoint();
            }
            catch 
            {
                ;
            }
        }
        /// <summary>
        /// Updates the text box, stores the percentage and redraws; no clamping is needed because
        /// the track bar's own range is 10–100.
        /// </summary>
        private void trackBarExpExtDerated_ValueChanged(object sender, EventArgs e)
        {
            textBoxExpExtDerated.Text = trackBarExpExtDerated.Value.ToString();
            DALRIVIK.TestItems.OTPItems.UExtOTPDeratedPet = trackBarExpExtDerated.Value;
            ExpLineOTPPoint();
        }
        //改变输入框跟随输入
        private void textBoxExpExtRev_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty box is ignored, so clearing the text keeps the previous track bar value
                // and colour.
                if (textBoxExpExtRev.Text == "")
                {
                    return;
                }
                textBoxExpExtRev.ForeColor = System.Drawing.Color.Black;
                DALRIVIK.TestItems.ClassOtpItem.TextExpExtCopyValue(textBoxExpExtRev, textBoxExpExtTrig, 1);
                // Without bReadLEDflag, the typed value is range-checked locally and moves the
                // track bar. With bReadLEDflag set, ClassOtpItem.CompareTextRecValue decides, but
                // only once ReadOTPflag is true.
                if (!CommonClassGrp.GlobalClass.bReadLEDflag)
                {
                    // Convert.ToInt16 throws on text above 32767 or on non-digits; the catch below
                    // swallows the exception, leaving the track bar unchanged.
                    int tmpvalue = Convert.ToInt16(textBoxExpExtRev.Text);
                    if ((tmpvalue > 6228) || (tmpvalue < 19))
                    {
                        textBoxExpExtRev.ForeColor = System.Drawing.Color.Red;                       
                        return;
                    }
                    else
                    {
                        trackBarExpExtRev.Value  = tmpvalue;
                    }
                }
                else if (DALRIVIK.TestItems.ClassOtpItem.ReadOTPflag)
                {
                    DALRIVIK.TestItems.ClassOtpItem.CompareTextRecValue(ref textBoxExpExtRev, ref trackBarExpExtRev);
                }

                labelExpExtRev.Text = "(≈" + DALRIVIK.TestItems.ClassOtpItem.ExpRevTempValue.ToString() + "℃)";
                DALRIVIK.TestItems.OTPItems.UExtOTPStartDeratTempValue = DALRIVIK.TestItems.ClassOtpItem.ExpRevTempValue;
            }
            catch
            {
                ;
            }
        }
        private void textBoxExpExtTrig_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBoxExpExtTrig.Text == "")
                {
                    return;
                }
                textBoxExpExtTrig.ForeColor = System.Drawing.Color.Black;
                int tmpvalue = Convert.ToInt16(textBoxExpExtTrig.Text);
                // The stop value is accepted only within 19–3976, and this check runs before
                // either flag path. For example, typing 4000 turns the box red and leaves the
                // track bar unchanged.
                if ((tmpvalue > 3976) || (tmpvalue < 19))
                {
                    textBoxExpExtTrig.ForeColor = System.Drawing.Color.Red; 
                    return;
                }

                DALRIVIK.TestItems.ClassOtpItem.TextExpExtCopyValue(textBoxExpExtRev, textBoxExpExtTrig, 1);
                if (!CommonClassGrp.GlobalClass.bReadLEDflag)
                {            
                    trackBarExExpExtTrig.Value  = tmpvalue;    
                        
                }
                else if (DALRIVIK.TestItems.ClassOtpItem.ReadOTPflag)
                {
                    DALRIVIK.TestItems.ClassOtpItem.CompareExtTextTrigValue(ref textBoxExpExtTrig, ref trackBarExExpExtTrig);
                }

                labelExpExtTrig.Text = "(≈" + DALRIVIK.TestItems.ClassOtpItem.ExpTrigTempValue.ToString() + "℃)";
                DALRIVIK.TestItems.OTPItems.UExtOTPStopDeratTempValue = DALRIVIK.TestItems.ClassOtpItem.ExpTrigTempValue;
            }
            catch
            {
                ;
            }
        }
        /// <summary>
        /// TryParse into a short means that non-numeric text, or text above 32767, only turns the
        /// box red and never throws.
        /// </summary>
        private void textBoxExpExtDerated_TextChanged(object sender, EventArgs e)
        {
            if (textBoxExpExtDerated.Text == "")
            {
                return;
            }
            textBoxExpExtDerated.ForeColor = System.Drawing.Color.Black;
            short parsedvalue;
            if (!short.TryParse(textBoxExpExtDerated.Text, out parsedvalue))
            {
                textBoxExpExtDerated.ForeColor = System.Drawing.Color.Red;
                return;
            }
            int tmpvalue = parsedvalue;
            // When GlobalClass.ISClient is "ALL" (case-insensitive), values above 100 are
            // rewritten to "100" and values under the track bar minimum are marked red. Assigning
            // Text inside this handler raises it again before the outer call continues.
            if (CommonClassGrp.GlobalClass.ISClient.ToUpper() == "ALL")
            {
                //有些worker输入无法退格
                if (tmpvalue > 100)
                {
                    textBoxExpExtDerated.Text = "100";
                }
                tmpvalue = Convert.ToInt16(textBoxExpExtDerated.Text);
                if (tmpvalue < trackBarExpExtDerated.Minimum)
                {
                    textBoxExpExtDerated.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                trackBarExpExtDerated.Value = tmpvalue;
                return;
            }
            // For other clients, 10–100 moves the track bar. For example, typing 150 rewrites the
            // text to "100", and the nested call then sets the bar to 100; typing 5 only turns the
            // box red.
            if ((tmpvalue >= 10) && (tmpvalue <= 100))
            {
                trackBarExpExtDerated.Value = tmpvalue;
            }
            else
            {
                if (tmpvalue > 100) 
                {
                    textBoxExpExtDerated.Text = "100";
                }
                else
                {
                    textBoxExpExtDerated.ForeColor = System.Drawing.Color.Red;
                }                
            }
        }
        #endregion
    }
}
