namespace DALRIVIK
{
    partial class FormMidShift
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMidShift));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButCaculator = new System.Windows.Forms.RadioButton();
            this.radioButManually = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxCalSet = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpLongSec = new System.Windows.Forms.NumericUpDown();
            this.numericUpLatSec = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpLongMin = new System.Windows.Forms.NumericUpDown();
            this.numericUpLatMin = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpLongDeg = new System.Windows.Forms.NumericUpDown();
            this.numericUpLatDeg = new System.Windows.Forms.NumericUpDown();
            this.checkBxDaylt = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpTimZone = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDnTimSft = new System.Windows.Forms.NumericUpDown();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBoxCalSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpLongSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpLatSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpLongMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpLatMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpLongDeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpLatDeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpTimZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnTimSft)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButCaculator);
            this.groupBox1.Controls.Add(this.radioButManually);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButCaculator
            // 
            resources.ApplyResources(this.radioButCaculator, "radioButCaculator");
            this.radioButCaculator.Name = "radioButCaculator";
            this.radioButCaculator.UseVisualStyleBackColor = true;
            this.radioButCaculator.CheckedChanged += new System.EventHandler(this.radioButCaculator_CheckedChanged);
            // 
            // radioButManually
            // 
            resources.ApplyResources(this.radioButManually, "radioButManually");
            this.radioButManually.Checked = true;
            this.radioButManually.Name = "radioButManually";
            this.radioButManually.TabStop = true;
            this.radioButManually.UseVisualStyleBackColor = true;
            this.radioButManually.CheckedChanged += new System.EventHandler(this.radioButManually_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBoxCalSet
            // 
            this.groupBoxCalSet.Controls.Add(this.label10);
            this.groupBoxCalSet.Controls.Add(this.label9);
            this.groupBoxCalSet.Controls.Add(this.numericUpLongSec);
            this.groupBoxCalSet.Controls.Add(this.numericUpLatSec);
            this.groupBoxCalSet.Controls.Add(this.label8);
            this.groupBoxCalSet.Controls.Add(this.label7);
            this.groupBoxCalSet.Controls.Add(this.numericUpLongMin);
            this.groupBoxCalSet.Controls.Add(this.numericUpLatMin);
            this.groupBoxCalSet.Controls.Add(this.label6);
            this.groupBoxCalSet.Controls.Add(this.label5);
            this.groupBoxCalSet.Controls.Add(this.numericUpLongDeg);
            this.groupBoxCalSet.Controls.Add(this.numericUpLatDeg);
            this.groupBoxCalSet.Controls.Add(this.checkBxDaylt);
            this.groupBoxCalSet.Controls.Add(this.label4);
            this.groupBoxCalSet.Controls.Add(this.label3);
            this.groupBoxCalSet.Controls.Add(this.numericUpTimZone);
            this.groupBoxCalSet.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBoxCalSet, "groupBoxCalSet");
            this.groupBoxCalSet.Name = "groupBoxCalSet";
            this.groupBoxCalSet.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // numericUpLongSec
            // 
            resources.ApplyResources(this.numericUpLongSec, "numericUpLongSec");
            this.numericUpLongSec.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpLongSec.Name = "numericUpLongSec";
            this.numericUpLongSec.ValueChanged += new System.EventHandler(this.numericUpTimZone_ValueChanged);
            this.numericUpLongSec.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpLongSec_KeyUp);
            // 
            // numericUpLatSec
            // 
            resources.ApplyResources(this.numericUpLatSec, "numericUpLatSec");
            this.numericUpLatSec.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpLatSec.Name = "numericUpLatSec";
            this.numericUpLatSec.ValueChanged += new System.EventHandler(this.numericUpTimZone_ValueChanged);
            this.numericUpLatSec.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpLatSec_KeyUp);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // numericUpLongMin
            // 
            resources.ApplyResources(this.numericUpLongMin, "numericUpLongMin");
            this.numericUpLongMin.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpLongMin.Name = "numericUpLongMin";
            this.numericUpLongMin.ValueChanged += new System.EventHandler(this.numericUpTimZone_ValueChanged);
            this.numericUpLongMin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpLongMin_KeyUp);
            // 
            // numericUpLatMin
            // 
            resources.ApplyResources(this.numericUpLatMin, "numericUpLatMin");
            this.numericUpLatMin.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpLatMin.Name = "numericUpLatMin";
            this.numericUpLatMin.ValueChanged += new System.EventHandler(this.numericUpTimZone_ValueChanged);
            this.numericUpLatMin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpLatMin_KeyUp);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // numericUpLongDeg
            // 
            resources.ApplyResources(this.numericUpLongDeg, "numericUpLongDeg");
            this.numericUpLongDeg.Maximum = new decimal(new int[] {
            179,
            0,
            0,
            0});
            this.numericUpLongDeg.Minimum = new decimal(new int[] {
            179,
            0,
            0,
            -2147483648});
            this.numericUpLongDeg.Name = "numericUpLongDeg";
            this.numericUpLongDeg.ValueChanged += new System.EventHandler(this.numericUpTimZone_ValueChanged);
            this.numericUpLongDeg.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpLongDeg_KeyUp);
            // 
            // numericUpLatDeg
            // 
            resources.ApplyResources(this.numericUpLatDeg, "numericUpLatDeg");
            this.numericUpLatDeg.Maximum = new decimal(new int[] {
            89,
            0,
            0,
            0});
            this.numericUpLatDeg.Minimum = new decimal(new int[] {
            89,
            0,
            0,
            -2147483648});
            this.numericUpLatDeg.Name = "numericUpLatDeg";
            this.numericUpLatDeg.ValueChanged += new System.EventHandler(this.numericUpTimZone_ValueChanged);
            this.numericUpLatDeg.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpLatDeg_KeyUp);
            // 
            // checkBxDaylt
            // 
            resources.ApplyResources(this.checkBxDaylt, "checkBxDaylt");
            this.checkBxDaylt.Name = "checkBxDaylt";
            this.checkBxDaylt.UseVisualStyleBackColor = true;
            this.checkBxDaylt.CheckedChanged += new System.EventHandler(this.checkBxDaylt_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // numericUpTimZone
            // 
            resources.ApplyResources(this.numericUpTimZone, "numericUpTimZone");
            this.numericUpTimZone.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpTimZone.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.numericUpTimZone.Name = "numericUpTimZone";
            this.numericUpTimZone.ValueChanged += new System.EventHandler(this.numericUpTimZone_ValueChanged);
            this.numericUpTimZone.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpTimZone_KeyUp);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numericUpDnTimSft
            // 
            resources.ApplyResources(this.numericUpDnTimSft, "numericUpDnTimSft");
            this.numericUpDnTimSft.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDnTimSft.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            -2147483648});
            this.numericUpDnTimSft.Name = "numericUpDnTimSft";
            this.numericUpDnTimSft.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDnTimSft_KeyUp);
            // 
            // butOK
            // 
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.Name = "butOK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // FormMidShift
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.numericUpDnTimSft);
            this.Controls.Add(this.groupBoxCalSet);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormMidShift";
            this.Load += new System.EventHandler(this.FormMidShift_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxCalSet.ResumeLayout(false);
            this.groupBoxCalSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpLongSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpLatSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpLongMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpLatMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpLongDeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpLatDeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpTimZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnTimSft)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButCaculator;
        private System.Windows.Forms.RadioButton radioButManually;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBoxCalSet;
        private System.Windows.Forms.NumericUpDown numericUpLongSec;
        private System.Windows.Forms.NumericUpDown numericUpLatSec;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpLongMin;
        private System.Windows.Forms.NumericUpDown numericUpLatMin;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpLongDeg;
        private System.Windows.Forms.NumericUpDown numericUpLatDeg;
        private System.Windows.Forms.CheckBox checkBxDaylt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpTimZone;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDnTimSft;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
    }
}
