namespace DALRIVIK {
  partial class UControlDALITest {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.GroupBox groupBox9;
    private System.Windows.Forms.ComboBox combogrop;
    private System.Windows.Forms.ComboBox comboShortAdd;
    private System.Windows.Forms.RadioButton T1Rd2;
    private System.Windows.Forms.RadioButton T1Rd3;
    private System.Windows.Forms.RadioButton T1Rd4;
    private System.Windows.Forms.CheckBox checkBoxEnableCurve;
    private System.Windows.Forms.Button T1Bn5;
    private System.Windows.Forms.Button T1Bn4;
    private System.Windows.Forms.Button T1Bn2;
    private System.Windows.Forms.Button btnLogair;
    private System.Windows.Forms.Button T1Bn3;
    private System.Windows.Forms.Button btnLinear;
    private System.Windows.Forms.Label T1In1;
    private System.Windows.Forms.Label T1Lb1;
    private CSharpWin.TrackBarEx T1Sd1;

    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UControlDALITest));
      CSharpWin.TrackBarColorTable trackBarColorTable1 = new CSharpWin.TrackBarColorTable();
      this.groupBox9 = new System.Windows.Forms.GroupBox();
      this.combogrop = new System.Windows.Forms.ComboBox();
      this.comboShortAdd = new System.Windows.Forms.ComboBox();
      this.T1Rd2 = new System.Windows.Forms.RadioButton();
      this.T1Rd3 = new System.Windows.Forms.RadioButton();
      this.T1Rd4 = new System.Windows.Forms.RadioButton();
      this.checkBoxEnableCurve = new System.Windows.Forms.CheckBox();
      this.T1Bn5 = new System.Windows.Forms.Button();
      this.T1Bn4 = new System.Windows.Forms.Button();
      this.T1Bn2 = new System.Windows.Forms.Button();
      this.btnLogair = new System.Windows.Forms.Button();
      this.T1Bn3 = new System.Windows.Forms.Button();
      this.btnLinear = new System.Windows.Forms.Button();
      this.T1In1 = new System.Windows.Forms.Label();
      this.T1Lb1 = new System.Windows.Forms.Label();
      this.T1Sd1 = new CSharpWin.TrackBarEx();
      this.groupBox9.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) (this.T1Sd1)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox9
      // 
      this.groupBox9.Controls.Add(this.combogrop);
      this.groupBox9.Controls.Add(this.comboShortAdd);
      this.groupBox9.Controls.Add(this.T1Rd2);
      this.groupBox9.Controls.Add(this.T1Rd3);
      this.groupBox9.Controls.Add(this.T1Rd4);
      resources.ApplyResources(this.groupBox9, "groupBox9");
      this.groupBox9.Name = "groupBox9";
      this.groupBox9.TabStop = false;
      // 
      // combogrop
      // 
      this.combogrop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.combogrop.FormattingEnabled = true;
      resources.ApplyResources(this.combogrop, "combogrop");
      this.combogrop.Name = "combogrop";
      // 
      // comboShortAdd
      // 
      this.comboShortAdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboShortAdd.FormattingEnabled = true;
      resources.ApplyResources(this.comboShortAdd, "comboShortAdd");
      this.comboShortAdd.Name = "comboShortAdd";
      // 
      // T1Rd2
      // 
      resources.ApplyResources(this.T1Rd2, "T1Rd2");
      this.T1Rd2.Name = "T1Rd2";
      this.T1Rd2.UseVisualStyleBackColor = true;
      // 
      // T1Rd3
      // 
      resources.ApplyResources(this.T1Rd3, "T1Rd3");
      this.T1Rd3.Checked = true;
      this.T1Rd3.Name = "T1Rd3";
      this.T1Rd3.TabStop = true;
      this.T1Rd3.UseVisualStyleBackColor = true;
      // 
      // T1Rd4
      // 
      resources.ApplyResources(this.T1Rd4, "T1Rd4");
      this.T1Rd4.Name = "T1Rd4";
      this.T1Rd4.UseVisualStyleBackColor = true;
      // 
      // checkBoxEnableCurve
      // 
      resources.ApplyResources(this.checkBoxEnableCurve, "checkBoxEnableCurve");
      this.checkBoxEnableCurve.Name = "checkBoxEnableCurve";
      this.checkBoxEnableCurve.UseVisualStyleBackColor = true;
      this.checkBoxEnableCurve.CheckedChanged += new System.EventHandler(this.checkBoxEnableCurve_CheckedChanged);
      // 
      // T1Bn5
      // 
      resources.ApplyResources(this.T1Bn5, "T1Bn5");
      this.T1Bn5.Name = "T1Bn5";
      this.T1Bn5.UseVisualStyleBackColor = true;
      this.T1Bn5.Click += new System.EventHandler(this.T1Bn5_Click);
      // 
      // T1Bn4
      // 
      resources.ApplyResources(this.T1Bn4, "T1Bn4");
      this.T1Bn4.Name = "T1Bn4";
      this.T1Bn4.UseVisualStyleBackColor = true;
      this.T1Bn4.Click += new System.EventHandler(this.T1Bn4_Click);
      // 
      // T1Bn2
      // 
      resources.ApplyResources(this.T1Bn2, "T1Bn2");
      this.T1Bn2.Name = "T1Bn2";
      this.T1Bn2.UseVisualStyleBackColor = true;
      this.T1Bn2.Click += new System.EventHandler(this.T1Bn2_Click);
      // 
      // btnLogair
      // 
      resources.ApplyResources(this.btnLogair, "btnLogair");
      this.btnLogair.Name = "btnLogair";
      this.btnLogair.UseVisualStyleBackColor = true;
      this.btnLogair.Click += new System.EventHandler(this.btnLogair_Click);
      // 
      // T1Bn3
      // 
      resources.ApplyResources(this.T1Bn3, "T1Bn3");
      this.T1Bn3.Name = "T1Bn3";
      this.T1Bn3.UseVisualStyleBackColor = true;
      this.T1Bn3.Click += new System.EventHandler(this.T1Bn3_Click);
      // 
      // btnLinear
      // 
      resources.ApplyResources(this.btnLinear, "btnLinear");
      this.btnLinear.Name = "btnLinear";
      this.btnLinear.UseVisualStyleBackColor = true;
      this.btnLinear.Click += new System.EventHandler(this.btnLinear_Click);
      // 
      // T1In1
      // 
      this.T1In1.BackColor = System.Drawing.Color.OldLace;
      this.T1In1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      resources.ApplyResources(this.T1In1, "T1In1");
      this.T1In1.Name = "T1In1";
      // 
      // T1Lb1
      // 
      resources.ApplyResources(this.T1Lb1, "T1Lb1");
      this.T1Lb1.Name = "T1Lb1";
      // 
      // T1Sd1
      // 
      resources.ApplyResources(this.T1Sd1, "T1Sd1");
      this.T1Sd1.BackColor = System.Drawing.Color.White;
      this.T1Sd1.ColorTable = trackBarColorTable1;
      this.T1Sd1.LargeChange = 13;
      this.T1Sd1.Maximum = 254;
      this.T1Sd1.Name = "T1Sd1";
      this.T1Sd1.SmallChange = 13;
      this.T1Sd1.TickStyle = System.Windows.Forms.TickStyle.None;
      this.T1Sd1.Value = 254;
      this.T1Sd1.ValueChanged += new System.EventHandler(this.T1Sd1_ValueChanged);
      this.T1Sd1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.T1Sd1_KeyUp);
      this.T1Sd1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.T1Sd1_MouseUp);
      // 
      // UControlDALITest
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.T1In1);
      this.Controls.Add(this.T1Lb1);
      this.Controls.Add(this.T1Sd1);
      this.Controls.Add(this.groupBox9);
      this.Controls.Add(this.checkBoxEnableCurve);
      this.Controls.Add(this.T1Bn5);
      this.Controls.Add(this.T1Bn4);
      this.Controls.Add(this.T1Bn2);
      this.Controls.Add(this.btnLogair);
      this.Controls.Add(this.T1Bn3);
      this.Controls.Add(this.btnLinear);
      resources.ApplyResources(this, "$this");
      this.Name = "UControlDALITest";
      this.Load += new System.EventHandler(this.UControlDALITest_Load);
      this.groupBox9.ResumeLayout(false);
      this.groupBox9.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) (this.T1Sd1)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
