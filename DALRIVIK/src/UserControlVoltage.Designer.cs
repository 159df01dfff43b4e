namespace DALRIVIK
{
    partial class UserControlVoltage
    {
        /// <summary> 
        /// 必要的設計工具變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlVoltage));
            this.groupBxVoltageCH1 = new System.Windows.Forms.GroupBox();
            this.label112 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.numUpDnVolCapCH1 = new System.Windows.Forms.NumericUpDown();
            this.comboBxVolCapCH1 = new System.Windows.Forms.ComboBox();
            this.numUpDnNoLdVolCH1 = new System.Windows.Forms.NumericUpDown();
            this.comboBxNoLdVolCH1 = new System.Windows.Forms.ComboBox();
            this.labelVolCapCH1 = new System.Windows.Forms.Label();
            this.labelThredVolCH1 = new System.Windows.Forms.Label();
            this.checkBxModifyVolPTCH1 = new System.Windows.Forms.CheckBox();
            this.groupBxChannel1 = new System.Windows.Forms.GroupBox();
            this.groupBxChannel3 = new System.Windows.Forms.GroupBox();
            this.checkBxModifyVolPTCH3 = new System.Windows.Forms.CheckBox();
            this.groupBxVoltageCH3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numUpDnVolCapCH3 = new System.Windows.Forms.NumericUpDown();
            this.comboBxVolCapCH3 = new System.Windows.Forms.ComboBox();
            this.numUpDnNoLdVolCH3 = new System.Windows.Forms.NumericUpDown();
            this.comboBxNoLdVolCH3 = new System.Windows.Forms.ComboBox();
            this.labelVolCapCH3 = new System.Windows.Forms.Label();
            this.labelThredVolCH3 = new System.Windows.Forms.Label();
            this.groupBxChannel2 = new System.Windows.Forms.GroupBox();
            this.checkBxModifyVolPTCH2 = new System.Windows.Forms.CheckBox();
            this.groupBxVoltageCH2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.numUpDnVolCapCH2 = new System.Windows.Forms.NumericUpDown();
            this.comboBxVolCapCH2 = new System.Windows.Forms.ComboBox();
            this.numUpDnNoLdVolCH2 = new System.Windows.Forms.NumericUpDown();
            this.comboBxNoLdVolCH2 = new System.Windows.Forms.ComboBox();
            this.labelVolCapCH2 = new System.Windows.Forms.Label();
            this.labelThredVolCH2 = new System.Windows.Forms.Label();
            this.groupBxVoltageCH1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnVolCapCH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnNoLdVolCH1)).BeginInit();
            this.groupBxChannel1.SuspendLayout();
            this.groupBxChannel3.SuspendLayout();
            this.groupBxVoltageCH3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnVolCapCH3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnNoLdVolCH3)).BeginInit();
            this.groupBxChannel2.SuspendLayout();
            this.groupBxVoltageCH2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnVolCapCH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnNoLdVolCH2)).BeginInit();
            this.SuspendLayout();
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
            resources.ApplyResources(this.groupBxVoltageCH1, "groupBxVoltageCH1");
            this.groupBxVoltageCH1.Name = "groupBxVoltageCH1";
            this.groupBxVoltageCH1.TabStop = false;
            // 
            // label112
            // 
            resources.ApplyResources(this.label112, "label112");
            this.label112.Name = "label112";
            // 
            // label111
            // 
            resources.ApplyResources(this.label111, "label111");
            this.label111.Name = "label111";
            // 
            // numUpDnVolCapCH1
            // 
            resources.ApplyResources(this.numUpDnVolCapCH1, "numUpDnVolCapCH1");
            this.numUpDnVolCapCH1.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUpDnVolCapCH1.Name = "numUpDnVolCapCH1";
            this.numUpDnVolCapCH1.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // comboBxVolCapCH1
            // 
            this.comboBxVolCapCH1.BackColor = System.Drawing.SystemColors.Window;
            this.comboBxVolCapCH1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBxVolCapCH1, "comboBxVolCapCH1");
            this.comboBxVolCapCH1.Name = "comboBxVolCapCH1";
            // 
            // numUpDnNoLdVolCH1
            // 
            resources.ApplyResources(this.numUpDnNoLdVolCH1, "numUpDnNoLdVolCH1");
            this.numUpDnNoLdVolCH1.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUpDnNoLdVolCH1.Name = "numUpDnNoLdVolCH1";
            this.numUpDnNoLdVolCH1.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // comboBxNoLdVolCH1
            // 
            this.comboBxNoLdVolCH1.BackColor = System.Drawing.SystemColors.Window;
            this.comboBxNoLdVolCH1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBxNoLdVolCH1, "comboBxNoLdVolCH1");
            this.comboBxNoLdVolCH1.Name = "comboBxNoLdVolCH1";
            // 
            // labelVolCapCH1
            // 
            resources.ApplyResources(this.labelVolCapCH1, "labelVolCapCH1");
            this.labelVolCapCH1.Name = "labelVolCapCH1";
            // 
            // labelThredVolCH1
            // 
            resources.ApplyResources(this.labelThredVolCH1, "labelThredVolCH1");
            this.labelThredVolCH1.Name = "labelThredVolCH1";
            // 
            // checkBxModifyVolPTCH1
            // 
            resources.ApplyResources(this.checkBxModifyVolPTCH1, "checkBxModifyVolPTCH1");
            this.checkBxModifyVolPTCH1.Name = "checkBxModifyVolPTCH1";
            this.checkBxModifyVolPTCH1.UseVisualStyleBackColor = true;
            this.checkBxModifyVolPTCH1.CheckedChanged += new System.EventHandler(this.checkBxModifyVolPTCH1_CheckedChanged);
            // 
            // groupBxChannel1
            // 
            this.groupBxChannel1.Controls.Add(this.checkBxModifyVolPTCH1);
            this.groupBxChannel1.Controls.Add(this.groupBxVoltageCH1);
            resources.ApplyResources(this.groupBxChannel1, "groupBxChannel1");
            this.groupBxChannel1.Name = "groupBxChannel1";
            this.groupBxChannel1.TabStop = false;
            // 
            // groupBxChannel3
            // 
            this.groupBxChannel3.Controls.Add(this.checkBxModifyVolPTCH3);
            this.groupBxChannel3.Controls.Add(this.groupBxVoltageCH3);
            resources.ApplyResources(this.groupBxChannel3, "groupBxChannel3");
            this.groupBxChannel3.Name = "groupBxChannel3";
            this.groupBxChannel3.TabStop = false;
            // 
            // checkBxModifyVolPTCH3
            // 
            resources.ApplyResources(this.checkBxModifyVolPTCH3, "checkBxModifyVolPTCH3");
            this.checkBxModifyVolPTCH3.Name = "checkBxModifyVolPTCH3";
            this.checkBxModifyVolPTCH3.UseVisualStyleBackColor = true;
            this.checkBxModifyVolPTCH3.CheckedChanged += new System.EventHandler(this.checkBxModifyVolPTCH3_CheckedChanged);
            // 
            // groupBxVoltageCH3
            // 
            this.groupBxVoltageCH3.Controls.Add(this.label1);
            this.groupBxVoltageCH3.Controls.Add(this.label2);
            this.groupBxVoltageCH3.Controls.Add(this.numUpDnVolCapCH3);
            this.groupBxVoltageCH3.Controls.Add(this.comboBxVolCapCH3);
            this.groupBxVoltageCH3.Controls.Add(this.numUpDnNoLdVolCH3);
            this.groupBxVoltageCH3.Controls.Add(this.comboBxNoLdVolCH3);
            this.groupBxVoltageCH3.Controls.Add(this.labelVolCapCH3);
            this.groupBxVoltageCH3.Controls.Add(this.labelThredVolCH3);
            resources.ApplyResources(this.groupBxVoltageCH3, "groupBxVoltageCH3");
            this.groupBxVoltageCH3.Name = "groupBxVoltageCH3";
            this.groupBxVoltageCH3.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numUpDnVolCapCH3
            // 
            resources.ApplyResources(this.numUpDnVolCapCH3, "numUpDnVolCapCH3");
            this.numUpDnVolCapCH3.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUpDnVolCapCH3.Name = "numUpDnVolCapCH3";
            this.numUpDnVolCapCH3.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // comboBxVolCapCH3
            // 
            this.comboBxVolCapCH3.BackColor = System.Drawing.SystemColors.Window;
            this.comboBxVolCapCH3.FormattingEnabled = true;
            resources.ApplyResources(this.comboBxVolCapCH3, "comboBxVolCapCH3");
            this.comboBxVolCapCH3.Name = "comboBxVolCapCH3";
            // 
            // numUpDnNoLdVolCH3
            // 
            resources.ApplyResources(this.numUpDnNoLdVolCH3, "numUpDnNoLdVolCH3");
            this.numUpDnNoLdVolCH3.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUpDnNoLdVolCH3.Name = "numUpDnNoLdVolCH3";
            this.numUpDnNoLdVolCH3.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // comboBxNoLdVolCH3
            // 
            this.comboBxNoLdVolCH3.BackColor = System.Drawing.SystemColors.Window;
            this.comboBxNoLdVolCH3.FormattingEnabled = true;
            resources.ApplyResources(this.comboBxNoLdVolCH3, "comboBxNoLdVolCH3");
            this.comboBxNoLdVolCH3.Name = "comboBxNoLdVolCH3";
            // 
            // labelVolCapCH3
            // 
            resources.ApplyResources(this.labelVolCapCH3, "labelVolCapCH3");
            this.labelVolCapCH3.Name = "labelVolCapCH3";
            // 
            // labelThredVolCH3
            // 
            resources.ApplyResources(this.labelThredVolCH3, "labelThredVolCH3");
            this.labelThredVolCH3.Name = "labelThredVolCH3";
            // 
            // groupBxChannel2
            // 
            this.groupBxChannel2.Controls.Add(this.checkBxModifyVolPTCH2);
            this.groupBxChannel2.Controls.Add(this.groupBxVoltageCH2);
            resources.ApplyResources(this.groupBxChannel2, "groupBxChannel2");
            this.groupBxChannel2.Name = "groupBxChannel2";
            this.groupBxChannel2.TabStop = false;
            // 
            // checkBxModifyVolPTCH2
            // 
            resources.ApplyResources(this.checkBxModifyVolPTCH2, "checkBxModifyVolPTCH2");
            this.checkBxModifyVolPTCH2.Name = "checkBxModifyVolPTCH2";
            this.checkBxModifyVolPTCH2.UseVisualStyleBackColor = true;
            this.checkBxModifyVolPTCH2.CheckedChanged += new System.EventHandler(this.checkBxModifyVolPTCH2_CheckedChanged);
            // 
            // groupBxVoltageCH2
            // 
            this.groupBxVoltageCH2.Controls.Add(this.label5);
            this.groupBxVoltageCH2.Controls.Add(this.label6);
            this.groupBxVoltageCH2.Controls.Add(this.numUpDnVolCapCH2);
            this.groupBxVoltageCH2.Controls.Add(this.comboBxVolCapCH2);
            this.groupBxVoltageCH2.Controls.Add(this.numUpDnNoLdVolCH2);
            this.groupBxVoltageCH2.Controls.Add(this.comboBxNoLdVolCH2);
            this.groupBxVoltageCH2.Controls.Add(this.labelVolCapCH2);
            this.groupBxVoltageCH2.Controls.Add(this.labelThredVolCH2);
            resources.ApplyResources(this.groupBxVoltageCH2, "groupBxVoltageCH2");
            this.groupBxVoltageCH2.Name = "groupBxVoltageCH2";
            this.groupBxVoltageCH2.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // numUpDnVolCapCH2
            // 
            resources.ApplyResources(this.numUpDnVolCapCH2, "numUpDnVolCapCH2");
            this.numUpDnVolCapCH2.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUpDnVolCapCH2.Name = "numUpDnVolCapCH2";
            this.numUpDnVolCapCH2.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // comboBxVolCapCH2
            // 
            this.comboBxVolCapCH2.BackColor = System.Drawing.SystemColors.Window;
            this.comboBxVolCapCH2.FormattingEnabled = true;
            resources.ApplyResources(this.comboBxVolCapCH2, "comboBxVolCapCH2");
            this.comboBxVolCapCH2.Name = "comboBxVolCapCH2";
            // 
            // numUpDnNoLdVolCH2
            // 
            resources.ApplyResources(this.numUpDnNoLdVolCH2, "numUpDnNoLdVolCH2");
            this.numUpDnNoLdVolCH2.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUpDnNoLdVolCH2.Name = "numUpDnNoLdVolCH2";
            this.numUpDnNoLdVolCH2.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // comboBxNoLdVolCH2
            // 
            this.comboBxNoLdVolCH2.BackColor = System.Drawing.SystemColors.Window;
            this.comboBxNoLdVolCH2.FormattingEnabled = true;
            resources.ApplyResources(this.comboBxNoLdVolCH2, "comboBxNoLdVolCH2");
            this.comboBxNoLdVolCH2.Name = "comboBxNoLdVolCH2";
            // 
            // labelVolCapCH2
            // 
            resources.ApplyResources(this.labelVolCapCH2, "labelVolCapCH2");
            this.labelVolCapCH2.Name = "labelVolCapCH2";
            // 
            // labelThredVolCH2
            // 
            resources.ApplyResources(this.labelThredVolCH2, "labelThredVolCH2");
            this.labelThredVolCH2.Name = "labelThredVolCH2";
            // 
            // UserControlVoltage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBxChannel2);
            this.Controls.Add(this.groupBxChannel3);
            this.Controls.Add(this.groupBxChannel1);
            resources.ApplyResources(this, "$this");
            this.Name = "UserControlVoltage";
            this.groupBxVoltageCH1.ResumeLayout(false);
            this.groupBxVoltageCH1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnVolCapCH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnNoLdVolCH1)).EndInit();
            this.groupBxChannel1.ResumeLayout(false);
            this.groupBxChannel1.PerformLayout();
            this.groupBxChannel3.ResumeLayout(false);
            this.groupBxChannel3.PerformLayout();
            this.groupBxVoltageCH3.ResumeLayout(false);
            this.groupBxVoltageCH3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnVolCapCH3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnNoLdVolCH3)).EndInit();
            this.groupBxChannel2.ResumeLayout(false);
            this.groupBxChannel2.PerformLayout();
            this.groupBxVoltageCH2.ResumeLayout(false);
            this.groupBxVoltageCH2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnVolCapCH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDnNoLdVolCH2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBxVoltageCH1;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.NumericUpDown numUpDnVolCapCH1;
        private System.Windows.Forms.ComboBox comboBxVolCapCH1;
        private System.Windows.Forms.NumericUpDown numUpDnNoLdVolCH1;
        private System.Windows.Forms.ComboBox comboBxNoLdVolCH1;
        private System.Windows.Forms.Label labelVolCapCH1;
        private System.Windows.Forms.Label labelThredVolCH1;
        private System.Windows.Forms.CheckBox checkBxModifyVolPTCH1;
        private System.Windows.Forms.GroupBox groupBxChannel1;
        private System.Windows.Forms.GroupBox groupBxChannel3;
        private System.Windows.Forms.CheckBox checkBxModifyVolPTCH3;
        private System.Windows.Forms.GroupBox groupBxVoltageCH3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numUpDnVolCapCH3;
        private System.Windows.Forms.ComboBox comboBxVolCapCH3;
        private System.Windows.Forms.NumericUpDown numUpDnNoLdVolCH3;
        private System.Windows.Forms.ComboBox comboBxNoLdVolCH3;
        private System.Windows.Forms.Label labelVolCapCH3;
        private System.Windows.Forms.Label labelThredVolCH3;
        private System.Windows.Forms.GroupBox groupBxChannel2;
        private System.Windows.Forms.CheckBox checkBxModifyVolPTCH2;
        private System.Windows.Forms.GroupBox groupBxVoltageCH2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numUpDnVolCapCH2;
        private System.Windows.Forms.ComboBox comboBxVolCapCH2;
        private System.Windows.Forms.NumericUpDown numUpDnNoLdVolCH2;
        private System.Windows.Forms.ComboBox comboBxNoLdVolCH2;
        private System.Windows.Forms.Label labelVolCapCH2;
        private System.Windows.Forms.Label labelThredVolCH2;
    }
}
