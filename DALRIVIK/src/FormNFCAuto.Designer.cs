namespace DALRIVIK
{
    partial class FormNFCAuto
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNFCAuto));
            this.buttonStop = new System.Windows.Forms.Button();
            this.textBoxResult = new System.Windows.Forms.TextBox();
            this.updateProBar = new System.Windows.Forms.ProgressBar();
            this.labelPro = new System.Windows.Forms.Label();
            this.labelUI = new System.Windows.Forms.Label();
            this.labfaildCut = new System.Windows.Forms.Label();
            this.labsucCut = new System.Windows.Forms.Label();
            this.labFaild = new System.Windows.Forms.Label();
            this.labSuc = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(96, 88);
            this.buttonStop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(85, 33);
            this.buttonStop.TabIndex = 1;
            this.buttonStop.Text = "OK";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // textBoxResult
            // 
            this.textBoxResult.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxResult.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxResult.Font = new System.Drawing.Font("Times New Roman", 10.65F);
            this.textBoxResult.ForeColor = System.Drawing.Color.White;
            this.textBoxResult.Location = new System.Drawing.Point(24, 20);
            this.textBoxResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxResult.Multiline = true;
            this.textBoxResult.Name = "textBoxResult";
            this.textBoxResult.ReadOnly = true;
            this.textBoxResult.Size = new System.Drawing.Size(272, 28);
            this.textBoxResult.TabIndex = 20;
            this.textBoxResult.Text = "text1";
            this.textBoxResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // updateProBar
            // 
            this.updateProBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.updateProBar.Location = new System.Drawing.Point(3, 98);
            this.updateProBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.updateProBar.Name = "updateProBar";
            this.updateProBar.Size = new System.Drawing.Size(315, 30);
            this.updateProBar.Step = 1;
            this.updateProBar.TabIndex = 10;
            // 
            // labelPro
            // 
            this.labelPro.AutoSize = true;
            this.labelPro.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelPro.Location = new System.Drawing.Point(5, 79);
            this.labelPro.Name = "labelPro";
            this.labelPro.Size = new System.Drawing.Size(41, 15);
            this.labelPro.TabIndex = 0;
            this.labelPro.Text = "label2";
            // 
            // labelUI
            // 
            this.labelUI.Font = new System.Drawing.Font("Arial", 11.25F);
            this.labelUI.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelUI.Location = new System.Drawing.Point(21, 33);
            this.labelUI.Name = "labelUI";
            this.labelUI.Size = new System.Drawing.Size(252, 26);
            this.labelUI.TabIndex = 11;
            this.labelUI.Text = "Communication,please wait...";
            // 
            // labfaildCut
            // 
            this.labfaildCut.ForeColor = System.Drawing.Color.White;
            this.labfaildCut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labfaildCut.Location = new System.Drawing.Point(258, 108);
            this.labfaildCut.Name = "labfaildCut";
            this.labfaildCut.Size = new System.Drawing.Size(40, 15);
            this.labfaildCut.TabIndex = 24;
            this.labfaildCut.Text = "label6";
            this.labfaildCut.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labsucCut
            // 
            this.labsucCut.ForeColor = System.Drawing.Color.White;
            this.labsucCut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labsucCut.Location = new System.Drawing.Point(258, 77);
            this.labsucCut.Name = "labsucCut";
            this.labsucCut.Size = new System.Drawing.Size(40, 15);
            this.labsucCut.TabIndex = 23;
            this.labsucCut.Text = "label5";
            this.labsucCut.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labFaild
            // 
            this.labFaild.ForeColor = System.Drawing.Color.White;
            this.labFaild.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labFaild.Location = new System.Drawing.Point(192, 108);
            this.labFaild.Name = "labFaild";
            this.labFaild.Size = new System.Drawing.Size(62, 18);
            this.labFaild.TabIndex = 22;
            this.labFaild.Text = "Failure: ";
            this.labFaild.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labSuc
            // 
            this.labSuc.ForeColor = System.Drawing.Color.White;
            this.labSuc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labSuc.Location = new System.Drawing.Point(192, 77);
            this.labSuc.Name = "labSuc";
            this.labSuc.Size = new System.Drawing.Size(62, 18);
            this.labSuc.TabIndex = 21;
            this.labSuc.Text = "Success: ";
            this.labSuc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FormNFCAuto
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(321, 138);
            this.ControlBox = false;
            this.Controls.Add(this.labfaildCut);
            this.Controls.Add(this.labsucCut);
            this.Controls.Add(this.labFaild);
            this.Controls.Add(this.labSuc);
            this.Controls.Add(this.textBoxResult);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.labelUI);
            this.Controls.Add(this.labelPro);
            this.Controls.Add(this.updateProBar);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNFCAuto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Programming";
            this.Load += new System.EventHandler(this.FormNFCAuto_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.TextBox textBoxResult;
        public System.Windows.Forms.ProgressBar updateProBar;
        private System.Windows.Forms.Label labelPro;
        private System.Windows.Forms.Label labelUI;
        private System.Windows.Forms.Label labfaildCut;
        private System.Windows.Forms.Label labsucCut;
        private System.Windows.Forms.Label labFaild;
        private System.Windows.Forms.Label labSuc;
    }
}
