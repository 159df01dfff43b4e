/*
 * Edits the channel 1 hot-plug voltage settings kept as statics in HotPlugVolSetItems and
 * NonStandardItems. There are two voltages, threshold and overload, and each is shown in an
 * editable combo box paired with a NumericUpDown that holds the same voltage in tenths of a volt.
 * Editing either control updates the other, and valid combo text is written straight back to the
 * current-value arrays. Two check boxes drive BWriteFunEn and BHotPlugFlag and enable or disable
 * the voltage group. setItemConditions loads the statics into the controls and then applies the
 * translated captions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DALRIVIK.TestItems;
using CommonClassGrp;
using CommonLanguage;

namespace DALRIVIK.UControl
{
    public class UCHotVotSet : UserControl
    {
        private IContainer components;
        private CheckBox checkBxModifyVolPTCH1;
        private GroupBox groupBxVoltageCH1;
        private Label label112;
        private Label label111;
        private NumericUpDown numUpDnVolCapCH1;
        private ComboBox comboBxVolCapCH1;
        private NumericUpDown numUpDnNoLdVolCH1;
        private ComboBox comboBxNoLdVolCH1;
        private Label labelVolCapCH1;
        private Label labelThredVolCH1;
        private ItemSeriesInfo itemtmp;
        private CheckBox checkBoxEnHotVolCH1;

        /// <summary>
        /// The hot-plug box and the voltage group stay disabled until the modify box is checked.
        /// </summary>
        public UCHotVotSet()
        {
            InitializeComponent();
            groupBxVoltageCH1.Enabled = false;
            checkBoxEnHotVolCH1.Enabled = false;
        }

        private void InitializeComponent()
        {
            this.checkBxModifyVolPTCH1 = new System.Windows.Forms.CheckBox();
            this.groupBxVoltageCH1 = new System.Windows.Forms.GroupBox();
            this.label112 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.numUpDnVolCapCH1 = new System.Windows.Forms.NumericUpDown();
            this.comboBxVolCapCH1 = new System.Windows.Forms.ComboBox();
            this.numUpDnNoLdVolCH1 = new System.Windows.Forms.NumericUpDown();
            this.comboBxNoLdVolCH1 = new System.Windows.Forms.ComboBox();
            this.labelVolCapCH1 = new System.Windows.Forms.Label();
            this.labelThredVolCH1 = new System.Windows.Forms.Label();
            this.checkBoxEnHotVolCH1 = new System.Windows.Forms.CheckBox();
            this.groupBxVoltageCH1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnVolCapCH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnNoLdVolCH1)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBxModifyVolPTCH1
            // 
            this.checkBxModifyVolPTCH1.AutoSize = true;
            this.checkBxModifyVolPTCH1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBxModifyVolPTCH1.Location = new System.Drawing.Point(22, 22);
            this.checkBxModifyVolPTCH1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBxModifyVolPTCH1.Name = "checkBxModifyVolPTCH1";
            this.checkBxModifyVolPTCH1.Size = new System.Drawing.Size(103, 19);
            this.checkBxModifyVolPTCH1.TabIndex = 45;
            this.checkBxModifyVolPTCH1.Text = "Modify Voltage";
            this.checkBxModifyVolPTCH1.UseVisualStyleBackColor = true;
            this.checkBxModifyVolPTCH1.CheckedChanged += new System.EventHandler(this.checkBxModifyVolPTCH1_CheckedChanged);
            // 
            // groupBxVoltageCH1
            // 
            this.groupBxVoltageCH1.Controls.Add(this.label112);
            this.groupBxVoltageCH1.Controls.Add(this.label111);
            this.groupBxVoltageCH1.Controls.Add(this.numUpDnVolCapCH1);
            this.groupBxVoltageCH1.Controls.Add(this.comboBxVolCapCH1);
            this.groupBxVoltageCH1.Controls.Add(this.numUpDnNoLdVolCH1);
            this.groupBxVoltageCH1.Controls.Add(this.comboBxNoLdVolCH1);
            this.groupBxVoltageCH1.Controls.Add(this.labelVolCapCH1);
            this.groupBxVoltageCH1.Controls.Add(this.labelThredVolCH1);
            this.groupBxVoltageCH1.Location = new System.Drawing.Point(22, 92);
            this.groupBxVoltageCH1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBxVoltageCH1.Name = "groupBxVoltageCH1";
            this.groupBxVoltageCH1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBxVoltageCH1.Size = new System.Drawing.Size(270, 98);
            this.groupBxVoltageCH1.TabIndex = 46;
            this.groupBxVoltageCH1.TabStop = false;
            this.groupBxVoltageCH1.Text = "LED Protection Voltage Setting";
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label112.Location = new System.Drawing.Point(236, 63);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(14, 15);
            this.label112.TabIndex = 23;
            this.label112.Text = "V";
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label111.Location = new System.Drawing.Point(236, 29);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(14, 15);
            this.label111.TabIndex = 22;
            this.label111.Text = "V";
            // 
            // numUpDnVolCapCH1
            // 
            this.numUpDnVolCapCH1.Location = new System.Drawing.Point(217, 60);
            this.numUpDnVolCapCH1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numUpDnVolCapCH1.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUpDnVolCapCH1.Name = "numUpDnVolCapCH1";
            this.numUpDnVolCapCH1.Size = new System.Drawing.Size(19, 21);
            this.numUpDnVolCapCH1.TabIndex = 21;
            this.numUpDnVolCapCH1.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numUpDnVolCapCH1.ValueChanged += new System.EventHandler(this.numUpDnVolCapCH1_ValueChanged);
            // 
            // comboBxVolCapCH1
            // 
            this.comboBxVolCapCH1.BackColor = System.Drawing.SystemColors.Window;
            this.comboBxVolCapCH1.FormattingEnabled = true;
            this.comboBxVolCapCH1.Location = new System.Drawing.Point(150, 59);
            this.comboBxVolCapCH1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBxVolCapCH1.Name = "comboBxVolCapCH1";
            this.comboBxVolCapCH1.Size = new System.Drawing.Size(67, 23);
            this.comboBxVolCapCH1.TabIndex = 20;
            this.comboBxVolCapCH1.TextChanged += new System.EventHandler(this.comboBxVolCapCH1_TextChanged);
            // 
            // numUpDnNoLdVolCH1
            // 
            this.numUpDnNoLdVolCH1.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numUpDnNoLdVolCH1.Location = new System.Drawing.Point(217, 26);
            this.numUpDnNoLdVolCH1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numUpDnNoLdVolCH1.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUpDnNoLdVolCH1.Name = "numUpDnNoLdVolCH1";
            this.numUpDnNoLdVolCH1.Size = new System.Drawing.Size(19, 21);
            this.numUpDnNoLdVolCH1.TabIndex = 19;
            this.numUpDnNoLdVolCH1.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numUpDnNoLdVolCH1.ValueChanged += new System.EventHandler(this.numUpDnNoLdVolCH1_ValueChanged);
            // 
            // comboBxNoLdVolCH1
            // 
            this.comboBxNoLdVolCH1.BackColor = System.Drawing.SystemColors.Window;
            this.comboBxNoLdVolCH1.FormattingEnabled = true;
            this.comboBxNoLdVolCH1.Location = new System.Drawing.Point(150, 25);
            this.comboBxNoLdVolCH1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBxNoLdVolCH1.Name = "comboBxNoLdVolCH1";
            this.comboBxNoLdVolCH1.Size = new System.Drawing.Size(67, 23);
            this.comboBxNoLdVolCH1.TabIndex = 18;
            this.comboBxNoLdVolCH1.TextChanged += new System.EventHandler(this.comboBxNoLdVolCH1_TextChanged);
            // 
            // labelVolCapCH1
            // 
            this.labelVolCapCH1.AutoSize = true;
            this.labelVolCapCH1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVolCapCH1.Location = new System.Drawing.Point(10, 63);
            this.labelVolCapCH1.Name = "labelVolCapCH1";
            this.labelVolCapCH1.Size = new System.Drawing.Size(126, 15);
            this.labelVolCapCH1.TabIndex = 1;
            this.labelVolCapCH1.Text = "LED Overload Voltage";
            // 
            // labelThredVolCH1
            // 
            this.labelThredVolCH1.AutoSize = true;
            this.labelThredVolCH1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelThredVolCH1.Location = new System.Drawing.Point(10, 29);
            this.labelThredVolCH1.Name = "labelThredVolCH1";
            this.labelThredVolCH1.Size = new System.Drawing.Size(133, 15);
            this.labelThredVolCH1.TabIndex = 0;
            this.labelThredVolCH1.Text = "LED Threshold Voltage";
            // 
            // checkBoxEnHotVolCH1
            // 
            this.checkBoxEnHotVolCH1.AutoSize = true;
            this.checkBoxEnHotVolCH1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxEnHotVolCH1.Location = new System.Drawing.Point(22, 52);
            this.checkBoxEnHotVolCH1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxEnHotVolCH1.Name = "checkBoxEnHotVolCH1";
            this.checkBoxEnHotVolCH1.Size = new System.Drawing.Size(139, 19);
            this.checkBoxEnHotVolCH1.TabIndex = 49;
            this.checkBoxEnHotVolCH1.Text = "Enable Hot-plugging";
            this.checkBoxEnHotVolCH1.UseVisualStyleBackColor = true;
            this.checkBoxEnHotVolCH1.CheckedChanged += new System.EventHandler(this.checkBoxEnHotVolCH1_CheckedChanged);
            // 
            // UCHotVotSet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBxVoltageCH1);
            this.Controls.Add(this.checkBoxEnHotVolCH1);
            this.Controls.Add(this.checkBxModifyVolPTCH1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "UCHotVotSet";
            this.Size = new System.Drawing.Size(812, 495);
            this.groupBxVoltageCH1.ResumeLayout(false);
            this.groupBxVoltageCH1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnVolCapCH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnNoLdVolCH1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void setItemConditions(ItemSeriesInfo tmpInfo)
        {
            PaseDataToUI();
            ApplyResource();
        }

        /// <summary>
        /// The spinner ranges are the volt limits times ten, to match the tenths scale; for
        /// example, limits of 7.0 to 60.0 V give 70 to 600. A current value outside that range is
        /// not put into the spinner, and its combo text turns red. An in-range Value raises
        /// ValueChanged, which rewrites the combo text with one decimal.
        /// </summary>
        private void PaseDataToUI()
        {
            comboBxNoLdVolCH1.ForeColor = Color.Black;

            numUpDnNoLdVolCH1.Maximum = (decimal)(HotPlugVolSetItems.UThresholdVolMaxArray[0] * 10);
            numUpDnNoLdVolCH1.Minimum = (decimal)(HotPlugVolSetItems.UThresholdVolMinArray[0] * 10);

            numUpDnVolCapCH1.Maximum = (decimal)(HotPlugVolSetItems.UOverloadVolMaxArray[0] * 10);
            numUpDnVolCapCH1.Minimum = (decimal)(HotPlugVolSetItems.UOverloadVolMinArray[0] * 10);

            // Setting Checked raises the CheckedChanged handlers when the value actually changes.
            // Those handlers copy the value back to the statics and set the enabled states.
            checkBxModifyVolPTCH1.Checked = HotPlugVolSetItems.BWriteFunEn;
            checkBoxEnHotVolCH1.Checked = NonStandardItems.BHotPlugFlag;

            comboBxNoLdVolCH1.Text = HotPlugVolSetItems.UThresholdVolCurrentArray[0].ToString();
            decimal num = (decimal)(HotPlugVolSetItems.UThresholdVolCurrentArray[0] * 10);
            if (num <= numUpDnNoLdVolCH1.Maximum && num >= numUpDnNoLdVolCH1.Minimum)
                numUpDnNoLdVolCH1.Value = num;
            else
                comboBxNoLdVolCH1.ForeColor = Color.Red;

            comboBxVolCapCH1.Text = HotPlugVolSetItems.UOverloadVolCurrentArray[0].ToString();
            num = (decimal)(HotPlugVolSetItems.UOverloadVolCurrentArray[0] * 10);
            if (num <= numUpDnVolCapCH1.Maximum && num >= numUpDnVolCapCH1.Minimum)
                numUpDnVolCapCH1.Value = num;
            else
                comboBxVolCapCH1.ForeColor = Color.Red;
        }

        public void ApplyResource()
        {

            checkBxModifyVolPTCH1.Text = TransCtr.Translate("Modify Voltage");
            checkBoxEnHotVolCH1.Text = TransCtr.Translate("Enable Hot-plugging");
            groupBxVoltageCH1.Text = TransCtr.Translate("LED Protection Voltage Setting");
            labelThredVolCH1.Text = TransCtr.Translate("LED Threshold Voltage");
            labelVolCapCH1.Text = TransCtr.Translate("LED Overload Voltage");
        }

        /// <summary>
        /// 判断输入格式是否正常
        /// </summary>
        public bool InputCombox(ComboBox Combox)
        {
            // Only the dot layout is checked here. More than one dot, or a trailing dot, fails, so
            // "12." and "1.2.3" are rejected while ".5" and "abc" pass.
            bool tmpdata = true;
            if (Combox.Text.Contains("."))
            {
                string[] strData = Combox.Text.Split('.');
                if (strData.Length > 2)
                {
                    tmpdata = false;
                    return tmpdata;
                }
                else if (strData.Length == 2 && strData[1] == "")
                {
                    tmpdata = false;
                    return tmpdata;
                }
            }
            return tmpdata;
        }

        /// <summary>
        /// Validates the combo text against the threshold limits (volflag 0) or the overload limits
        /// (volflag 1), then snaps it to the spinner's step and writes both controls. A parse
        /// failure or any other exception returns false without recoloring the text.
        /// </summary>
        public bool ComboxNoVolSet(ref ComboBox combVol, ref NumericUpDown numBVol, Int32 volflag)
        {
            try
            {
                if (combVol.Text == "")
                {
                    return false;
                }

                if (!InputCombox(combVol))
                {
                    combVol.ForeColor = Color.Red;
                    return false;
                }

                combVol.SelectionStart = combVol.Text.Length;
                combVol.ForeColor = Color.Black;
                double tmp = Convert.ToDouble(combVol.Text);
                double maxVol = (double)HotPlugVolSetItems.UThresholdVolMaxArray[0];
                double minVol = (double)HotPlugVolSetItems.UThresholdVolMinArray[0];
                if (volflag == 0)
                {
                    maxVol = (double)HotPlugVolSetItems.UThresholdVolMaxArray[0];
                    minVol = (double)HotPlugVolSetItems.UThresholdVolMinArray[0];
                }
                else if (volflag == 1)
                {
                    maxVol = (double)HotPlugVolSetItems.UOverloadVolMaxArray[0];
                    minVol = (double)HotPlugVolSetItems.UOverloadVolMinArray[0];
                }
                if (tmp > maxVol || tmp < minVol)
                {
                    combVol.ForeColor = Color.Red;
                    return false;
                }

                // With step 2, the value is truncated to an even number of tenths: 12.35 V gives
                // 123.5 / 2 = 61 after the cast, then 122 tenths and the text "12.2". Otherwise,
                // 12.35 V truncates to 123 tenths and the text "12.3".
                if (numBVol.Increment == 2)
                {
                    Int32 tmpindex = (Int32)(tmp * 10 / 2);
                    Int32 tmpCV = tmpindex * 2;
                    combVol.Text = (tmpCV / 10.0).ToString();
                    numBVol.Value = tmpCV;
                }
                else
                {
                    Int32 tmpCV = (Int32)(tmp * 10);
                    combVol.Text = (tmpCV / 10.0).ToString();
                    numBVol.Value = tmpCV;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Only text that passes ComboxNoVolSet reaches UThresholdVolCurrentArray[0]; rejected text
        /// leaves the stored value as it was.
        /// </summary>
        private void comboBxNoLdVolCH1_TextChanged(object sender, EventArgs e)
        {
            Boolean flag = ComboxNoVolSet(ref comboBxNoLdVolCH1, ref numUpDnNoLdVolCH1, 0);
            if (flag)
                HotPlugVolSetItems.UThresholdVolCurrentArray[0] = Convert.ToDouble(comboBxNoLdVolCH1.Text);
        }

        private void comboBxVolCapCH1_TextChanged(object sender, EventArgs e)
        {
            Boolean flag = ComboxNoVolSet(ref comboBxVolCapCH1, ref numUpDnVolCapCH1, 1);
            if (flag)
                HotPlugVolSetItems.UOverloadVolCurrentArray[0] = Convert.ToDouble(comboBxVolCapCH1.Text);
        }

        /// <summary>
        /// Converts tenths back to volts, so 122 gives "12.2". Setting that text raises the combo
        /// box's TextChanged handler.
        /// </summary>
        private void numUpDnNoLdVolCH1_ValueChanged(object sender, EventArgs e)
        {
            comboBxNoLdVolCH1.Text = (numUpDnNoLdVolCH1.Value / 10).ToString("0.0");
        }

        private void numUpDnVolCapCH1_ValueChanged(object sender, EventArgs e)
        {
            comboBxVolCapCH1.Text = (numUpDnVolCapCH1.Value / 10).ToString("0.0");
        }

        private void checkBxModifyVolPTCH1_CheckedChanged(object sender, EventArgs e)
        {
            HotPlugVolSetItems.BWriteFunEn = checkBxModifyVolPTCH1.Checked;
            checkBoxEnHotVolCH1.Enabled = checkBxModifyVolPTCH1.Checked;
            groupBxVoltageCH1.Enabled = checkBxModifyVolPTCH1.Checked;
        }

        /// <summary>
        /// The group's enabled state follows whichever of the two check boxes changed last.
        /// </summary>
        private void checkBoxEnHotVolCH1_CheckedChanged(object sender, EventArgs e)
        {
            NonStandardItems.BHotPlugFlag = checkBoxEnHotVolCH1.Checked;
            groupBxVoltageCH1.Enabled = NonStandardItems.BHotPlugFlag;
        }
    }
}
