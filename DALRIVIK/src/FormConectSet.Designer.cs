namespace DALRIVIK
{
    partial class FormConectSet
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConectSet));
            this.groupBoxInterface = new System.Windows.Forms.GroupBox();
            this.RadioBtnDMX = new System.Windows.Forms.RadioButton();
            this.RadioBtnNFC = new System.Windows.Forms.RadioButton();
            this.RadioBtnDALI = new System.Windows.Forms.RadioButton();
            this.RadioBtnVaux = new System.Windows.Forms.RadioButton();
            this.tabControlSelectInter = new System.Windows.Forms.TabControl();
            this.TabPRG = new System.Windows.Forms.TabPage();
            this.ComboBxPort = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TabNFC = new System.Windows.Forms.TabPage();
            this.ComboBxNFCDrvID = new System.Windows.Forms.ComboBox();
            this.ComboBxNFCType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.butRefresh = new System.Windows.Forms.Button();
            this.butOk = new System.Windows.Forms.Button();
            this.groupBoxInterface.SuspendLayout();
            this.tabControlSelectInter.SuspendLayout();
            this.TabPRG.SuspendLayout();
            this.TabNFC.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxInterface
            // 
            resources.ApplyResources(this.groupBoxInterface, "groupBoxInterface");
            this.groupBoxInterface.Controls.Add(this.RadioBtnDMX);
            this.groupBoxInterface.Controls.Add(this.RadioBtnNFC);
            this.groupBoxInterface.Controls.Add(this.RadioBtnDALI);
            this.groupBoxInterface.Controls.Add(this.RadioBtnVaux);
            this.groupBoxInterface.Name = "groupBoxInterface";
            this.groupBoxInterface.TabStop = false;
            // 
            // RadioBtnDMX
            // 
            resources.ApplyResources(this.RadioBtnDMX, "RadioBtnDMX");
            this.RadioBtnDMX.Name = "RadioBtnDMX";
            this.RadioBtnDMX.UseVisualStyleBackColor = true;
            this.RadioBtnDMX.CheckedChanged += new System.EventHandler(this.RadioBtnDMX_CheckedChanged);
            // 
            // RadioBtnNFC
            // 
            resources.ApplyResources(this.RadioBtnNFC, "RadioBtnNFC");
            this.RadioBtnNFC.Name = "RadioBtnNFC";
            this.RadioBtnNFC.UseVisualStyleBackColor = true;
            this.RadioBtnNFC.CheckedChanged += new System.EventHandler(this.RadioBtnNFC_CheckedChanged);
            // 
            // RadioBtnDALI
            // 
            resources.ApplyResources(this.RadioBtnDALI, "RadioBtnDALI");
            this.RadioBtnDALI.Name = "RadioBtnDALI";
            this.RadioBtnDALI.UseVisualStyleBackColor = true;
            this.RadioBtnDALI.CheckedChanged += new System.EventHandler(this.RadioBtnDALI_CheckedChanged);
            // 
            // RadioBtnVaux
            // 
            resources.ApplyResources(this.RadioBtnVaux, "RadioBtnVaux");
            this.RadioBtnVaux.Checked = true;
            this.RadioBtnVaux.Name = "RadioBtnVaux";
            this.RadioBtnVaux.TabStop = true;
            this.RadioBtnVaux.UseVisualStyleBackColor = true;
            this.RadioBtnVaux.CheckedChanged += new System.EventHandler(this.RadiobutPRG_CheckedChanged);
            // 
            // tabControlSelectInter
            // 
            resources.ApplyResources(this.tabControlSelectInter, "tabControlSelectInter");
            this.tabControlSelectInter.Controls.Add(this.TabPRG);
            this.tabControlSelectInter.Controls.Add(this.TabNFC);
            this.tabControlSelectInter.Name = "tabControlSelectInter";
            this.tabControlSelectInter.SelectedIndex = 0;
            // 
            // TabPRG
            // 
            resources.ApplyResources(this.TabPRG, "TabPRG");
            this.TabPRG.Controls.Add(this.ComboBxPort);
            this.TabPRG.Controls.Add(this.label1);
            this.TabPRG.Name = "TabPRG";
            this.TabPRG.UseVisualStyleBackColor = true;
            // 
            // ComboBxPort
            // 
            resources.ApplyResources(this.ComboBxPort, "ComboBxPort");
            this.ComboBxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBxPort.FormattingEnabled = true;
            this.ComboBxPort.Name = "ComboBxPort";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // TabNFC
            // 
            resources.ApplyResources(this.TabNFC, "TabNFC");
            this.TabNFC.Controls.Add(this.ComboBxNFCDrvID);
            this.TabNFC.Controls.Add(this.ComboBxNFCType);
            this.TabNFC.Controls.Add(this.label3);
            this.TabNFC.Controls.Add(this.label2);
            this.TabNFC.Name = "TabNFC";
            this.TabNFC.UseVisualStyleBackColor = true;
            // 
            // ComboBxNFCDrvID
            // 
            resources.ApplyResources(this.ComboBxNFCDrvID, "ComboBxNFCDrvID");
            this.ComboBxNFCDrvID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBxNFCDrvID.FormattingEnabled = true;
            this.ComboBxNFCDrvID.Name = "ComboBxNFCDrvID";
            // 
            // ComboBxNFCType
            // 
            resources.ApplyResources(this.ComboBxNFCType, "ComboBxNFCType");
            this.ComboBxNFCType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBxNFCType.FormattingEnabled = true;
            this.ComboBxNFCType.Name = "ComboBxNFCType";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // butRefresh
            // 
            resources.ApplyResources(this.butRefresh, "butRefresh");
            this.butRefresh.Name = "butRefresh";
            this.butRefresh.UseVisualStyleBackColor = true;
            this.butRefresh.Click += new System.EventHandler(this.butRefresh_Click);
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.Name = "butOk";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // FormConectSet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.butRefresh);
            this.Controls.Add(this.tabControlSelectInter);
            this.Controls.Add(this.groupBoxInterface);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormConectSet";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormConectSet_FormClosing);
            this.Load += new System.EventHandler(this.FormConectSet_Load);
            this.groupBoxInterface.ResumeLayout(false);
            this.groupBoxInterface.PerformLayout();
            this.tabControlSelectInter.ResumeLayout(false);
            this.TabPRG.ResumeLayout(false);
            this.TabPRG.PerformLayout();
            this.TabNFC.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxInterface;
        private System.Windows.Forms.RadioButton RadioBtnVaux;
        private System.Windows.Forms.RadioButton RadioBtnDALI;
        private System.Windows.Forms.TabControl tabControlSelectInter;
        private System.Windows.Forms.TabPage TabPRG;
        private System.Windows.Forms.ComboBox ComboBxPort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage TabNFC;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button butRefresh;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox ComboBxNFCType;
        private System.Windows.Forms.ComboBox ComboBxNFCDrvID;
        private System.Windows.Forms.RadioButton RadioBtnNFC;
        private System.Windows.Forms.RadioButton RadioBtnDMX;
    }
}
