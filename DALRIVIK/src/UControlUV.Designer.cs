namespace DALRIVIK
{
    partial class UControlUV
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxModifyUV = new System.Windows.Forms.CheckBox();
            this.groupBoxUV = new System.Windows.Forms.GroupBox();
            this.radioButUVVer = new System.Windows.Forms.RadioButton();
            this.radioButNonUV = new System.Windows.Forms.RadioButton();
            this.groupBoxUV.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxModifyUV
            // 
            this.checkBoxModifyUV.AutoSize = true;
            this.checkBoxModifyUV.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxModifyUV.Location = new System.Drawing.Point(23, 32);
            this.checkBoxModifyUV.Name = "checkBoxModifyUV";
            this.checkBoxModifyUV.Size = new System.Drawing.Size(151, 19);
            this.checkBoxModifyUV.TabIndex = 79;
            this.checkBoxModifyUV.Text = "Modify UV/DMX Version";
            this.checkBoxModifyUV.UseVisualStyleBackColor = true;
            this.checkBoxModifyUV.CheckedChanged += new System.EventHandler(this.checkBoxModifyAcRy_CheckedChanged);
            // 
            // groupBoxUV
            // 
            this.groupBoxUV.Controls.Add(this.radioButUVVer);
            this.groupBoxUV.Controls.Add(this.radioButNonUV);
            this.groupBoxUV.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBoxUV.Location = new System.Drawing.Point(23, 63);
            this.groupBoxUV.Name = "groupBoxUV";
            this.groupBoxUV.Size = new System.Drawing.Size(166, 82);
            this.groupBoxUV.TabIndex = 78;
            this.groupBoxUV.TabStop = false;
            this.groupBoxUV.Text = "UV/DMX Switch";
            // 
            // radioButUVVer
            // 
            this.radioButUVVer.AutoSize = true;
            this.radioButUVVer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButUVVer.Location = new System.Drawing.Point(14, 51);
            this.radioButUVVer.Name = "radioButUVVer";
            this.radioButUVVer.Size = new System.Drawing.Size(113, 19);
            this.radioButUVVer.TabIndex = 1;
            this.radioButUVVer.Text = "UV/DMX Version";
            this.radioButUVVer.UseVisualStyleBackColor = true;
            this.radioButUVVer.CheckedChanged += new System.EventHandler(this.radioButACRyOff_CheckedChanged);
            // 
            // radioButNonUV
            // 
            this.radioButNonUV.AutoSize = true;
            this.radioButNonUV.Checked = true;
            this.radioButNonUV.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButNonUV.Location = new System.Drawing.Point(14, 24);
            this.radioButNonUV.Name = "radioButNonUV";
            this.radioButNonUV.Size = new System.Drawing.Size(139, 19);
            this.radioButNonUV.TabIndex = 0;
            this.radioButNonUV.TabStop = true;
            this.radioButNonUV.Text = "Non UV/DMX Version";
            this.radioButNonUV.UseVisualStyleBackColor = true;
            this.radioButNonUV.CheckedChanged += new System.EventHandler(this.radioButACRyOn_CheckedChanged);
            // 
            // UControlUV
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.checkBoxModifyUV);
            this.Controls.Add(this.groupBoxUV);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "UControlUV";
            this.Size = new System.Drawing.Size(784, 544);
            this.groupBoxUV.ResumeLayout(false);
            this.groupBoxUV.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.CheckBox checkBoxModifyUV;
        private System.Windows.Forms.GroupBox groupBoxUV;
        private System.Windows.Forms.RadioButton radioButUVVer;
        private System.Windows.Forms.RadioButton radioButNonUV;
    }
}
