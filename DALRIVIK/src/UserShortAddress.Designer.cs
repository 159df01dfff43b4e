namespace DALRIVIK
{
    partial class UserShortAddress
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserShortAddress));
            this.checkBoxMyAdd = new System.Windows.Forms.CheckBox();
            this.groupBoxAdr = new System.Windows.Forms.GroupBox();
            this.comboShortAdd = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.butSend = new System.Windows.Forms.Button();
            this.butReadPara = new System.Windows.Forms.Button();
            this.groupBoxAdr.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxMyAdd
            // 
            resources.ApplyResources(this.checkBoxMyAdd, "checkBoxMyAdd");
            this.checkBoxMyAdd.Name = "checkBoxMyAdd";
            this.checkBoxMyAdd.UseVisualStyleBackColor = true;
            this.checkBoxMyAdd.CheckedChanged += new System.EventHandler(this.checkBoxMyDimCurve_CheckedChanged);
            // 
            // groupBoxAdr
            // 
            this.groupBoxAdr.Controls.Add(this.comboShortAdd);
            this.groupBoxAdr.Controls.Add(this.label2);
            this.groupBoxAdr.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBoxAdr, "groupBoxAdr");
            this.groupBoxAdr.Name = "groupBoxAdr";
            this.groupBoxAdr.TabStop = false;
            // 
            // comboShortAdd
            // 
            this.comboShortAdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboShortAdd.FormattingEnabled = true;
            resources.ApplyResources(this.comboShortAdd, "comboShortAdd");
            this.comboShortAdd.Name = "comboShortAdd";
            this.comboShortAdd.SelectedIndexChanged += new System.EventHandler(this.comboShortAdd_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // butSend
            // 
            resources.ApplyResources(this.butSend, "butSend");
            this.butSend.Name = "butSend";
            this.butSend.UseVisualStyleBackColor = true;
            this.butSend.Click += new System.EventHandler(this.butSend_Click);
            // 
            // butReadPara
            // 
            resources.ApplyResources(this.butReadPara, "butReadPara");
            this.butReadPara.Name = "butReadPara";
            this.butReadPara.UseVisualStyleBackColor = true;
            this.butReadPara.Click += new System.EventHandler(this.butReadPara_Click);
            // 
            // UserShortAddress
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.butSend);
            this.Controls.Add(this.butReadPara);
            this.Controls.Add(this.groupBoxAdr);
            this.Controls.Add(this.checkBoxMyAdd);
            resources.ApplyResources(this, "$this");
            this.Name = "UserShortAddress";
            this.Load += new System.EventHandler(this.UserShortAddress_Load);
            this.groupBoxAdr.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxMyAdd;
        private System.Windows.Forms.GroupBox groupBoxAdr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboShortAdd;
        private System.Windows.Forms.Button butSend;
        private System.Windows.Forms.Button butReadPara;
    }
}
