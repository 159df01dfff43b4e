namespace DALRIVIK.UControl
{
    partial class UControlDMXDimMode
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UControlDMXDimMode));
            this.checkDimmodeEn = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButtonDMX = new System.Windows.Forms.RadioButton();
            this.radioButtonTim = new System.Windows.Forms.RadioButton();
            this.panelprotocolSet = new System.Windows.Forms.Panel();
            this.groupBoxOutFormat = new System.Windows.Forms.GroupBox();
            this.radioButton1DMX = new System.Windows.Forms.RadioButton();
            this.radioButtonNDMX = new System.Windows.Forms.RadioButton();
            this.checkBoxOutFormatSet = new System.Windows.Forms.CheckBox();
            this.panelMinDim = new System.Windows.Forms.Panel();
            this.groupBox4.SuspendLayout();
            this.panelprotocolSet.SuspendLayout();
            this.groupBoxOutFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkDimmodeEn
            // 
            resources.ApplyResources(this.checkDimmodeEn, "checkDimmodeEn");
            this.checkDimmodeEn.Checked = true;
            this.checkDimmodeEn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkDimmodeEn.Name = "checkDimmodeEn";
            this.checkDimmodeEn.UseVisualStyleBackColor = true;
            this.checkDimmodeEn.CheckedChanged += new System.EventHandler(this.checkDimmodeEn_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButtonDMX);
            this.groupBox4.Controls.Add(this.radioButtonTim);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // radioButtonDMX
            // 
            this.radioButtonDMX.Checked = true;
            resources.ApplyResources(this.radioButtonDMX, "radioButtonDMX");
            this.radioButtonDMX.Name = "radioButtonDMX";
            this.radioButtonDMX.TabStop = true;
            this.radioButtonDMX.UseVisualStyleBackColor = true;
            this.radioButtonDMX.CheckedChanged += new System.EventHandler(this.radioButtonDMX_CheckedChanged);
            // 
            // radioButtonTim
            // 
            resources.ApplyResources(this.radioButtonTim, "radioButtonTim");
            this.radioButtonTim.Name = "radioButtonTim";
            this.radioButtonTim.UseVisualStyleBackColor = true;
            this.radioButtonTim.CheckedChanged += new System.EventHandler(this.radioButtonTim_CheckedChanged);
            // 
            // panelprotocolSet
            // 
            this.panelprotocolSet.Controls.Add(this.groupBoxOutFormat);
            this.panelprotocolSet.Controls.Add(this.checkBoxOutFormatSet);
            resources.ApplyResources(this.panelprotocolSet, "panelprotocolSet");
            this.panelprotocolSet.Name = "panelprotocolSet";
            // 
            // groupBoxOutFormat
            // 
            this.groupBoxOutFormat.Controls.Add(this.radioButton1DMX);
            this.groupBoxOutFormat.Controls.Add(this.radioButtonNDMX);
            resources.ApplyResources(this.groupBoxOutFormat, "groupBoxOutFormat");
            this.groupBoxOutFormat.Name = "groupBoxOutFormat";
            this.groupBoxOutFormat.TabStop = false;
            // 
            // radioButton1DMX
            // 
            this.radioButton1DMX.Checked = true;
            resources.ApplyResources(this.radioButton1DMX, "radioButton1DMX");
            this.radioButton1DMX.Name = "radioButton1DMX";
            this.radioButton1DMX.TabStop = true;
            this.radioButton1DMX.UseVisualStyleBackColor = true;
            this.radioButton1DMX.CheckedChanged += new System.EventHandler(this.radioButton1DMX_CheckedChanged);
            // 
            // radioButtonNDMX
            // 
            resources.ApplyResources(this.radioButtonNDMX, "radioButtonNDMX");
            this.radioButtonNDMX.Name = "radioButtonNDMX";
            this.radioButtonNDMX.UseVisualStyleBackColor = true;
            this.radioButtonNDMX.CheckedChanged += new System.EventHandler(this.radioButtonNDMX_CheckedChanged);
            // 
            // checkBoxOutFormatSet
            // 
            resources.ApplyResources(this.checkBoxOutFormatSet, "checkBoxOutFormatSet");
            this.checkBoxOutFormatSet.Name = "checkBoxOutFormatSet";
            this.checkBoxOutFormatSet.UseVisualStyleBackColor = true;
            this.checkBoxOutFormatSet.CheckedChanged += new System.EventHandler(this.checkBoxOutFormatSet_CheckedChanged);
            // 
            // panelMinDim
            // 
            resources.ApplyResources(this.panelMinDim, "panelMinDim");
            this.panelMinDim.Name = "panelMinDim";
            // 
            // UControlDMXDimMode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelMinDim);
            this.Controls.Add(this.panelprotocolSet);
            this.Controls.Add(this.checkDimmodeEn);
            this.Controls.Add(this.groupBox4);
            resources.ApplyResources(this, "$this");
            this.Name = "UControlDMXDimMode";
            this.groupBox4.ResumeLayout(false);
            this.panelprotocolSet.ResumeLayout(false);
            this.panelprotocolSet.PerformLayout();
            this.groupBoxOutFormat.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkDimmodeEn;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioButtonDMX;
        private System.Windows.Forms.RadioButton radioButtonTim;
        private System.Windows.Forms.Panel panelprotocolSet;
        private System.Windows.Forms.GroupBox groupBoxOutFormat;
        private System.Windows.Forms.RadioButton radioButton1DMX;
        private System.Windows.Forms.RadioButton radioButtonNDMX;
        private System.Windows.Forms.CheckBox checkBoxOutFormatSet;
        private System.Windows.Forms.Panel panelMinDim;
    }
}
