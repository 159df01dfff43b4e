namespace DALRIVIK
{
    partial class UContlDMXInfo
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UContlDMXInfo));
            this.checkBxRWDmxPara = new System.Windows.Forms.CheckBox();
            this.groupBoxPara = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxDriveUID = new System.Windows.Forms.TextBox();
            this.butReadDMXDim = new System.Windows.Forms.Button();
            this.groupBoxPara.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBxRWDmxPara
            // 
            resources.ApplyResources(this.checkBxRWDmxPara, "checkBxRWDmxPara");
            this.checkBxRWDmxPara.Name = "checkBxRWDmxPara";
            this.checkBxRWDmxPara.UseVisualStyleBackColor = true;
            this.checkBxRWDmxPara.CheckedChanged += new System.EventHandler(this.checkBxRWDmxPara_CheckedChanged);
            // 
            // groupBoxPara
            // 
            this.groupBoxPara.Controls.Add(this.label1);
            this.groupBoxPara.Controls.Add(this.textBoxDriveUID);
            resources.ApplyResources(this.groupBoxPara, "groupBoxPara");
            this.groupBoxPara.Name = "groupBoxPara";
            this.groupBoxPara.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxDriveUID
            // 
            resources.ApplyResources(this.textBoxDriveUID, "textBoxDriveUID");
            this.textBoxDriveUID.Name = "textBoxDriveUID";
            // 
            // butReadDMXDim
            // 
            resources.ApplyResources(this.butReadDMXDim, "butReadDMXDim");
            this.butReadDMXDim.Name = "butReadDMXDim";
            this.butReadDMXDim.UseVisualStyleBackColor = true;
            this.butReadDMXDim.Click += new System.EventHandler(this.butReadDMXDim_Click);
            // 
            // UContlDMXInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.butReadDMXDim);
            this.Controls.Add(this.groupBoxPara);
            this.Controls.Add(this.checkBxRWDmxPara);
            resources.ApplyResources(this, "$this");
            this.Name = "UContlDMXInfo";
            this.Load += new System.EventHandler(this.UserContlDMXInfo_Load);
            this.groupBoxPara.ResumeLayout(false);
            this.groupBoxPara.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox checkBxRWDmxPara;
        private System.Windows.Forms.GroupBox groupBoxPara;
        private System.Windows.Forms.TextBox textBoxDriveUID;
        private System.Windows.Forms.Button butReadDMXDim;
        private System.Windows.Forms.Label label1;
    }
}
