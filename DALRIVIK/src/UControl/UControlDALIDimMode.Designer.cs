namespace DALRIVIK.UControl
{
    partial class UControlDALIDimMode
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UControlDALIDimMode));
            this.checkDimmodeEn = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButtonDALI = new System.Windows.Forms.RadioButton();
            this.radioButtonTim = new System.Windows.Forms.RadioButton();
            this.groupBoxOutFormat = new System.Windows.Forms.GroupBox();
            this.radioButton1DT6 = new System.Windows.Forms.RadioButton();
            this.radioButtonNDT6 = new System.Windows.Forms.RadioButton();
            this.panelprotocolSet = new System.Windows.Forms.Panel();
            this.checkBoxOutFormatSet = new System.Windows.Forms.CheckBox();
            this.panelMinDim = new System.Windows.Forms.Panel();
            this.labelTimerNote = new System.Windows.Forms.Label();
            this.groupBox4.SuspendLayout();
            this.groupBoxOutFormat.SuspendLayout();
            this.panelprotocolSet.SuspendLayout();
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
            this.groupBox4.Controls.Add(this.radioButtonDALI);
            this.groupBox4.Controls.Add(this.radioButtonTim);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // radioButtonDALI
            // 
            this.radioButtonDALI.Checked = true;
            resources.ApplyResources(this.radioButtonDALI, "radioButtonDALI");
            this.radioButtonDALI.Name = "radioButtonDALI";
            this.radioButtonDALI.TabStop = true;
            this.radioButtonDALI.UseVisualStyleBackColor = true;
            this.radioButtonDALI.CheckedChanged += new System.EventHandler(this.radioButtonDALI_CheckedChanged);
            // 
            // radioButtonTim
            // 
            resources.ApplyResources(this.radioButtonTim, "radioButtonTim");
            this.radioButtonTim.Name = "radioButtonTim";
            this.radioButtonTim.UseVisualStyleBackColor = true;
            this.radioButtonTim.CheckedChanged += new System.EventHandler(this.radioButtonTim_CheckedChanged);
            // 
            // groupBoxOutFormat
            // 
            this.groupBoxOutFormat.Controls.Add(this.radioButton1DT6);
            this.groupBoxOutFormat.Controls.Add(this.radioButtonNDT6);
            resources.ApplyResources(this.groupBoxOutFormat, "groupBoxOutFormat");
            this.groupBoxOutFormat.Name = "groupBoxOutFormat";
            this.groupBoxOutFormat.TabStop = false;
            // 
            // radioButton1DT6
            // 
            this.radioButton1DT6.Checked = true;
            resources.ApplyResources(this.radioButton1DT6, "radioButton1DT6");
            this.radioButton1DT6.Name = "radioButton1DT6";
            this.radioButton1DT6.TabStop = true;
            this.radioButton1DT6.UseVisualStyleBackColor = true;
            this.radioButton1DT6.CheckedChanged += new System.EventHandler(this.radioButton1DT6_CheckedChanged);
            // 
            // radioButtonNDT6
            // 
            resources.ApplyResources(this.radioButtonNDT6, "radioButtonNDT6");
            this.radioButtonNDT6.Name = "radioButtonNDT6";
            this.radioButtonNDT6.UseVisualStyleBackColor = true;
            this.radioButtonNDT6.CheckedChanged += new System.EventHandler(this.radioButtonNDT6_CheckedChanged);
            // 
            // panelprotocolSet
            // 
            this.panelprotocolSet.Controls.Add(this.groupBoxOutFormat);
            this.panelprotocolSet.Controls.Add(this.checkBoxOutFormatSet);
            resources.ApplyResources(this.panelprotocolSet, "panelprotocolSet");
            this.panelprotocolSet.Name = "panelprotocolSet";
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
            // labelTimerNote
            // 
            resources.ApplyResources(this.labelTimerNote, "labelTimerNote");
            this.labelTimerNote.Name = "labelTimerNote";
            // 
            // UControlDALIDimMode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelTimerNote);
            this.Controls.Add(this.panelMinDim);
            this.Controls.Add(this.panelprotocolSet);
            this.Controls.Add(this.checkDimmodeEn);
            this.Controls.Add(this.groupBox4);
            resources.ApplyResources(this, "$this");
            this.Name = "UControlDALIDimMode";
            this.groupBox4.ResumeLayout(false);
            this.groupBoxOutFormat.ResumeLayout(false);
            this.panelprotocolSet.ResumeLayout(false);
            this.panelprotocolSet.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox checkDimmodeEn;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioButtonDALI;
        private System.Windows.Forms.RadioButton radioButtonTim;
        private System.Windows.Forms.GroupBox groupBoxOutFormat;
        private System.Windows.Forms.RadioButton radioButton1DT6;
        private System.Windows.Forms.RadioButton radioButtonNDT6;
        private System.Windows.Forms.Panel panelprotocolSet;
        private System.Windows.Forms.CheckBox checkBoxOutFormatSet;
        private System.Windows.Forms.Panel panelMinDim;
        private System.Windows.Forms.Label labelTimerNote;
    }
}
