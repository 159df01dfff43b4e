namespace DALRIVIK
{
    partial class UControlEOL
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UControlEOL));
            CSharpWin.TrackBarColorTable trackBarColorTable1 = new CSharpWin.TrackBarColorTable();
            this.pictureBxEoL = new System.Windows.Forms.PictureBox();
            this.groupBoxEOLSw = new System.Windows.Forms.GroupBox();
            this.radioButtonOff = new System.Windows.Forms.RadioButton();
            this.radioButtonOn = new System.Windows.Forms.RadioButton();
            this.checkBoxEolEn = new System.Windows.Forms.CheckBox();
            this.groupBoxEolSet = new System.Windows.Forms.GroupBox();
            this.label74 = new System.Windows.Forms.Label();
            this.textBoxEOL = new System.Windows.Forms.TextBox();
            this.trackBarEol = new CSharpWin.TrackBarEx();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBxEoL)).BeginInit();
            this.groupBoxEOLSw.SuspendLayout();
            this.groupBoxEolSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarEol)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBxEoL
            // 
            this.pictureBxEoL.Image = ((System.Drawing.Image)(resources.GetObject("pictureBxEoL.Image")));
            this.pictureBxEoL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBxEoL.Location = new System.Drawing.Point(251, 70);
            this.pictureBxEoL.Name = "pictureBxEoL";
            this.pictureBxEoL.Size = new System.Drawing.Size(30, 35);
            this.pictureBxEoL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBxEoL.TabIndex = 78;
            this.pictureBxEoL.TabStop = false;
            this.pictureBxEoL.MouseHover += new System.EventHandler(this.pictureBxEoL_MouseHover);
            // 
            // groupBoxEOLSw
            // 
            this.groupBoxEOLSw.Controls.Add(this.radioButtonOff);
            this.groupBoxEOLSw.Controls.Add(this.radioButtonOn);
            this.groupBoxEOLSw.Location = new System.Drawing.Point(23, 63);
            this.groupBoxEOLSw.Name = "groupBoxEOLSw";
            this.groupBoxEOLSw.Size = new System.Drawing.Size(223, 90);
            this.groupBoxEOLSw.TabIndex = 77;
            this.groupBoxEOLSw.TabStop = false;
            this.groupBoxEOLSw.Text = "End of Life Indicator";
            // 
            // radioButtonOff
            // 
            this.radioButtonOff.AutoSize = true;
            this.radioButtonOff.Checked = true;
            this.radioButtonOff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonOff.Location = new System.Drawing.Point(24, 54);
            this.radioButtonOff.Name = "radioButtonOff";
            this.radioButtonOff.Size = new System.Drawing.Size(68, 19);
            this.radioButtonOff.TabIndex = 1;
            this.radioButtonOff.TabStop = true;
            this.radioButtonOff.Text = "Disable";
            this.radioButtonOff.UseVisualStyleBackColor = true;
            this.radioButtonOff.CheckedChanged += new System.EventHandler(this.radioButtonOff_CheckedChanged);
            // 
            // radioButtonOn
            // 
            this.radioButtonOn.AutoSize = true;
            this.radioButtonOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonOn.Location = new System.Drawing.Point(24, 24);
            this.radioButtonOn.Name = "radioButtonOn";
            this.radioButtonOn.Size = new System.Drawing.Size(64, 19);
            this.radioButtonOn.TabIndex = 0;
            this.radioButtonOn.Text = "Enable";
            this.radioButtonOn.UseVisualStyleBackColor = true;
            this.radioButtonOn.CheckedChanged += new System.EventHandler(this.radioButtonOn_CheckedChanged);
            // 
            // checkBoxEolEn
            // 
            this.checkBoxEolEn.AutoSize = true;
            this.checkBoxEolEn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxEolEn.Location = new System.Drawing.Point(23, 32);
            this.checkBoxEolEn.Name = "checkBoxEolEn";
            this.checkBoxEolEn.Size = new System.Drawing.Size(87, 19);
            this.checkBoxEolEn.TabIndex = 75;
            this.checkBoxEolEn.Text = "Modify EOL";
            this.checkBoxEolEn.UseVisualStyleBackColor = true;
            this.checkBoxEolEn.CheckedChanged += new System.EventHandler(this.checkBoxEolEn_CheckedChanged);
            // 
            // groupBoxEolSet
            // 
            this.groupBoxEolSet.Controls.Add(this.label74);
            this.groupBoxEolSet.Controls.Add(this.textBoxEOL);
            this.groupBoxEolSet.Controls.Add(this.trackBarEol);
            this.groupBoxEolSet.Location = new System.Drawing.Point(23, 159);
            this.groupBoxEolSet.Name = "groupBoxEolSet";
            this.groupBoxEolSet.Size = new System.Drawing.Size(735, 56);
            this.groupBoxEolSet.TabIndex = 76;
            this.groupBoxEolSet.TabStop = false;
            this.groupBoxEolSet.Text = "End of Life";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label74.Location = new System.Drawing.Point(706, 25);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(22, 15);
            this.label74.TabIndex = 72;
            this.label74.Text = "Kh";
            // 
            // textBoxEOL
            // 
            this.textBoxEOL.Location = new System.Drawing.Point(662, 23);
            this.textBoxEOL.MaxLength = 5;
            this.textBoxEOL.Name = "textBoxEOL";
            this.textBoxEOL.Size = new System.Drawing.Size(38, 21);
            this.textBoxEOL.TabIndex = 70;
            this.textBoxEOL.Text = "64";
            this.textBoxEOL.TextChanged += new System.EventHandler(this.textBoxEOL_TextChanged);
            // 
            // trackBarEol
            // 
            this.trackBarEol.AutoSize = false;
            this.trackBarEol.BackColor = System.Drawing.Color.White;
            this.trackBarEol.ColorTable = trackBarColorTable1;
            this.trackBarEol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.trackBarEol.Location = new System.Drawing.Point(12, 24);
            this.trackBarEol.Maximum = 127;
            this.trackBarEol.Name = "trackBarEol";
            this.trackBarEol.Size = new System.Drawing.Size(644, 23);
            this.trackBarEol.TabIndex = 71;
            this.trackBarEol.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarEol.Value = 64;
            this.trackBarEol.ValueChanged += new System.EventHandler(this.trackBarEol_ValueChanged);
            // 
            // UControlEOL
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pictureBxEoL);
            this.Controls.Add(this.groupBoxEOLSw);
            this.Controls.Add(this.checkBoxEolEn);
            this.Controls.Add(this.groupBoxEolSet);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "UControlEOL";
            this.Size = new System.Drawing.Size(784, 544);
            this.Load += new System.EventHandler(this.UControlEOL_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBxEoL)).EndInit();
            this.groupBoxEOLSw.ResumeLayout(false);
            this.groupBoxEOLSw.PerformLayout();
            this.groupBoxEolSet.ResumeLayout(false);
            this.groupBoxEolSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarEol)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBxEoL;
        private System.Windows.Forms.GroupBox groupBoxEOLSw;
        private System.Windows.Forms.RadioButton radioButtonOff;
        private System.Windows.Forms.RadioButton radioButtonOn;
        private System.Windows.Forms.CheckBox checkBoxEolEn;
        private System.Windows.Forms.GroupBox groupBoxEolSet;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.TextBox textBoxEOL;
        private CSharpWin.TrackBarEx trackBarEol;
    }
}
