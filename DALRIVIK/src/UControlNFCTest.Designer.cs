namespace DALRIVIK
{
    partial class UControlNFCTest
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UControlNFCTest));
            this.groupBxCurve = new System.Windows.Forms.GroupBox();
            this.radioButLogarit = new System.Windows.Forms.RadioButton();
            this.radioButLine = new System.Windows.Forms.RadioButton();
            this.butWriteCurve = new System.Windows.Forms.Button();
            this.butReadNFCCurve = new System.Windows.Forms.Button();
            this.checkBoxMyDimCurve = new System.Windows.Forms.CheckBox();
            this.groupBxCurve.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBxCurve
            // 
            this.groupBxCurve.Controls.Add(this.radioButLogarit);
            this.groupBxCurve.Controls.Add(this.radioButLine);
            resources.ApplyResources(this.groupBxCurve, "groupBxCurve");
            this.groupBxCurve.Name = "groupBxCurve";
            this.groupBxCurve.TabStop = false;
            // 
            // radioButLogarit
            // 
            resources.ApplyResources(this.radioButLogarit, "radioButLogarit");
            this.radioButLogarit.Checked = true;
            this.radioButLogarit.Name = "radioButLogarit";
            this.radioButLogarit.TabStop = true;
            this.radioButLogarit.UseVisualStyleBackColor = true;
            // 
            // radioButLine
            // 
            resources.ApplyResources(this.radioButLine, "radioButLine");
            this.radioButLine.Name = "radioButLine";
            this.radioButLine.UseVisualStyleBackColor = true;
            // 
            // butWriteCurve
            // 
            resources.ApplyResources(this.butWriteCurve, "butWriteCurve");
            this.butWriteCurve.Name = "butWriteCurve";
            this.butWriteCurve.UseVisualStyleBackColor = true;
            this.butWriteCurve.Click += new System.EventHandler(this.butWriteCurve_Click);
            // 
            // butReadNFCCurve
            // 
            resources.ApplyResources(this.butReadNFCCurve, "butReadNFCCurve");
            this.butReadNFCCurve.Name = "butReadNFCCurve";
            this.butReadNFCCurve.UseVisualStyleBackColor = true;
            this.butReadNFCCurve.Click += new System.EventHandler(this.butReadNFCCurve_Click);
            // 
            // checkBoxMyDimCurve
            // 
            resources.ApplyResources(this.checkBoxMyDimCurve, "checkBoxMyDimCurve");
            this.checkBoxMyDimCurve.Name = "checkBoxMyDimCurve";
            this.checkBoxMyDimCurve.UseVisualStyleBackColor = true;
            this.checkBoxMyDimCurve.CheckedChanged += new System.EventHandler(this.checkBoxMyDimCurve_CheckedChanged);
            // 
            // UControlNFCTest
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.checkBoxMyDimCurve);
            this.Controls.Add(this.butWriteCurve);
            this.Controls.Add(this.butReadNFCCurve);
            this.Controls.Add(this.groupBxCurve);
            resources.ApplyResources(this, "$this");
            this.Name = "UControlNFCTest";
            this.groupBxCurve.ResumeLayout(false);
            this.groupBxCurve.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBxCurve;
        private System.Windows.Forms.RadioButton radioButLogarit;
        private System.Windows.Forms.RadioButton radioButLine;
        private System.Windows.Forms.Button butWriteCurve;
        private System.Windows.Forms.Button butReadNFCCurve;
        private System.Windows.Forms.CheckBox checkBoxMyDimCurve;
    }
}
