using CSharpWin;
namespace DALRIVIK.UControl
{
    partial class UControlDMXDim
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            CSharpWin.TrackBarColorTable trackBarColorTable1 = new CSharpWin.TrackBarColorTable();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UControlDMXDim));
            CSharpWin.TrackBarColorTable trackBarColorTable2 = new CSharpWin.TrackBarColorTable();
            CSharpWin.TrackBarColorTable trackBarColorTable3 = new CSharpWin.TrackBarColorTable();
            CSharpWin.TrackBarColorTable trackBarColorTable4 = new CSharpWin.TrackBarColorTable();
            this.buttonAddCH3 = new System.Windows.Forms.Button();
            this.buttonAddCH2 = new System.Windows.Forms.Button();
            this.buttonAddCH1 = new System.Windows.Forms.Button();
            this.buttonSubCH3 = new System.Windows.Forms.Button();
            this.buttonSubCH2 = new System.Windows.Forms.Button();
            this.buttonSubCH1 = new System.Windows.Forms.Button();
            this.checkBoxAllAdr = new System.Windows.Forms.CheckBox();
            this.labelCH3 = new System.Windows.Forms.Label();
            this.labelCH2 = new System.Windows.Forms.Label();
            this.labelCH1 = new System.Windows.Forms.Label();
            this.textBoxCH3 = new System.Windows.Forms.TextBox();
            this.textBoxCH2 = new System.Windows.Forms.TextBox();
            this.textBoxCH1 = new System.Windows.Forms.TextBox();
            this.butWriteDMXDim = new System.Windows.Forms.Button();
            this.trackBarExCH3 = new CSharpWin.TrackBarEx();
            this.trackBarExCH2 = new CSharpWin.TrackBarEx();
            this.trackBarExCH1 = new CSharpWin.TrackBarEx();
            this.labelAllAdr = new System.Windows.Forms.Label();
            this.trackBarExCH4 = new CSharpWin.TrackBarEx();
            this.buttonAddCH4 = new System.Windows.Forms.Button();
            this.buttonSubCH4 = new System.Windows.Forms.Button();
            this.labelCH4 = new System.Windows.Forms.Label();
            this.textBoxCH4 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH4)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(this.trackBarExCH4);
            groupBox1.Controls.Add(this.buttonAddCH4);
            groupBox1.Controls.Add(this.buttonSubCH4);
            groupBox1.Controls.Add(this.labelCH4);
            groupBox1.Controls.Add(this.textBoxCH4);
            groupBox1.Controls.Add(this.labelAllAdr);
            groupBox1.Controls.Add(this.trackBarExCH3);
            groupBox1.Controls.Add(this.trackBarExCH2);
            groupBox1.Controls.Add(this.trackBarExCH1);
            groupBox1.Controls.Add(this.buttonAddCH3);
            groupBox1.Controls.Add(this.buttonAddCH2);
            groupBox1.Controls.Add(this.buttonAddCH1);
            groupBox1.Controls.Add(this.buttonSubCH3);
            groupBox1.Controls.Add(this.buttonSubCH2);
            groupBox1.Controls.Add(this.buttonSubCH1);
            groupBox1.Controls.Add(this.checkBoxAllAdr);
            groupBox1.Controls.Add(this.labelCH3);
            groupBox1.Controls.Add(this.labelCH2);
            groupBox1.Controls.Add(this.labelCH1);
            groupBox1.Controls.Add(this.textBoxCH3);
            groupBox1.Controls.Add(this.textBoxCH2);
            groupBox1.Controls.Add(this.textBoxCH1);
            groupBox1.Location = new System.Drawing.Point(27, 56);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(656, 225);
            groupBox1.TabIndex = 67;
            groupBox1.TabStop = false;
            groupBox1.Text = "DMX Dimming";
            // 
            // buttonAddCH3
            // 
            this.buttonAddCH3.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddCH3.Image")));
            this.buttonAddCH3.Location = new System.Drawing.Point(548, 123);
            this.buttonAddCH3.Name = "buttonAddCH3";
            this.buttonAddCH3.Size = new System.Drawing.Size(20, 23);
            this.buttonAddCH3.TabIndex = 46;
            this.buttonAddCH3.UseVisualStyleBackColor = true;
            this.buttonAddCH3.Click += new System.EventHandler(this.buttonAddCH3_Click);
            // 
            // buttonAddCH2
            // 
            this.buttonAddCH2.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddCH2.Image")));
            this.buttonAddCH2.Location = new System.Drawing.Point(548, 85);
            this.buttonAddCH2.Name = "buttonAddCH2";
            this.buttonAddCH2.Size = new System.Drawing.Size(20, 23);
            this.buttonAddCH2.TabIndex = 45;
            this.buttonAddCH2.UseVisualStyleBackColor = true;
            this.buttonAddCH2.Click += new System.EventHandler(this.buttonAddCH2_Click);
            // 
            // buttonAddCH1
            // 
            this.buttonAddCH1.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddCH1.Image")));
            this.buttonAddCH1.Location = new System.Drawing.Point(548, 47);
            this.buttonAddCH1.Name = "buttonAddCH1";
            this.buttonAddCH1.Size = new System.Drawing.Size(20, 23);
            this.buttonAddCH1.TabIndex = 44;
            this.buttonAddCH1.UseVisualStyleBackColor = true;
            this.buttonAddCH1.Click += new System.EventHandler(this.buttonAddCH1_Click);
            // 
            // buttonSubCH3
            // 
            this.buttonSubCH3.Image = ((System.Drawing.Image)(resources.GetObject("buttonSubCH3.Image")));
            this.buttonSubCH3.Location = new System.Drawing.Point(56, 123);
            this.buttonSubCH3.Name = "buttonSubCH3";
            this.buttonSubCH3.Size = new System.Drawing.Size(20, 23);
            this.buttonSubCH3.TabIndex = 43;
            this.buttonSubCH3.UseVisualStyleBackColor = true;
            this.buttonSubCH3.Click += new System.EventHandler(this.buttonSubCH3_Click);
            // 
            // buttonSubCH2
            // 
            this.buttonSubCH2.Image = ((System.Drawing.Image)(resources.GetObject("buttonSubCH2.Image")));
            this.buttonSubCH2.Location = new System.Drawing.Point(56, 85);
            this.buttonSubCH2.Name = "buttonSubCH2";
            this.buttonSubCH2.Size = new System.Drawing.Size(20, 23);
            this.buttonSubCH2.TabIndex = 42;
            this.buttonSubCH2.UseVisualStyleBackColor = true;
            this.buttonSubCH2.Click += new System.EventHandler(this.buttonSubCH2_Click);
            // 
            // buttonSubCH1
            // 
            this.buttonSubCH1.Image = ((System.Drawing.Image)(resources.GetObject("buttonSubCH1.Image")));
            this.buttonSubCH1.Location = new System.Drawing.Point(56, 47);
            this.buttonSubCH1.Name = "buttonSubCH1";
            this.buttonSubCH1.Size = new System.Drawing.Size(20, 23);
            this.buttonSubCH1.TabIndex = 41;
            this.buttonSubCH1.UseVisualStyleBackColor = true;
            this.buttonSubCH1.Click += new System.EventHandler(this.buttonSubCH1_Click);
            // 
            // checkBoxAllAdr
            // 
            this.checkBoxAllAdr.AutoSize = true;
            this.checkBoxAllAdr.Location = new System.Drawing.Point(509, 18);
            this.checkBoxAllAdr.Name = "checkBoxAllAdr";
            this.checkBoxAllAdr.Size = new System.Drawing.Size(119, 19);
            this.checkBoxAllAdr.TabIndex = 33;
            this.checkBoxAllAdr.Text = "Unified Dimming";
            this.checkBoxAllAdr.UseVisualStyleBackColor = true;
            this.checkBoxAllAdr.CheckedChanged += new System.EventHandler(this.checkBoxAllAdr_CheckedChanged);
            // 
            // labelCH3
            // 
            this.labelCH3.AutoSize = true;
            this.labelCH3.Location = new System.Drawing.Point(17, 126);
            this.labelCH3.Name = "labelCH3";
            this.labelCH3.Size = new System.Drawing.Size(32, 15);
            this.labelCH3.TabIndex = 32;
            this.labelCH3.Text = "CH3";
            // 
            // labelCH2
            // 
            this.labelCH2.AutoSize = true;
            this.labelCH2.Location = new System.Drawing.Point(17, 88);
            this.labelCH2.Name = "labelCH2";
            this.labelCH2.Size = new System.Drawing.Size(32, 15);
            this.labelCH2.TabIndex = 31;
            this.labelCH2.Text = "CH2";
            // 
            // labelCH1
            // 
            this.labelCH1.AutoSize = true;
            this.labelCH1.Location = new System.Drawing.Point(17, 50);
            this.labelCH1.Name = "labelCH1";
            this.labelCH1.Size = new System.Drawing.Size(32, 15);
            this.labelCH1.TabIndex = 30;
            this.labelCH1.Text = "CH1";
            // 
            // textBoxCH3
            // 
            this.textBoxCH3.Location = new System.Drawing.Point(577, 124);
            this.textBoxCH3.Name = "textBoxCH3";
            this.textBoxCH3.ReadOnly = true;
            this.textBoxCH3.Size = new System.Drawing.Size(36, 21);
            this.textBoxCH3.TabIndex = 27;
            this.textBoxCH3.Text = "0";
            // 
            // textBoxCH2
            // 
            this.textBoxCH2.Location = new System.Drawing.Point(577, 86);
            this.textBoxCH2.Name = "textBoxCH2";
            this.textBoxCH2.ReadOnly = true;
            this.textBoxCH2.Size = new System.Drawing.Size(36, 21);
            this.textBoxCH2.TabIndex = 26;
            this.textBoxCH2.Text = "0";
            // 
            // textBoxCH1
            // 
            this.textBoxCH1.Location = new System.Drawing.Point(577, 48);
            this.textBoxCH1.Name = "textBoxCH1";
            this.textBoxCH1.ReadOnly = true;
            this.textBoxCH1.Size = new System.Drawing.Size(36, 21);
            this.textBoxCH1.TabIndex = 25;
            this.textBoxCH1.Text = "0";
            // 
            // butWriteDMXDim
            // 
            this.butWriteDMXDim.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.butWriteDMXDim.Location = new System.Drawing.Point(603, 21);
            this.butWriteDMXDim.Name = "butWriteDMXDim";
            this.butWriteDMXDim.Size = new System.Drawing.Size(80, 28);
            this.butWriteDMXDim.TabIndex = 116;
            this.butWriteDMXDim.Text = "Write DMX";
            this.butWriteDMXDim.UseVisualStyleBackColor = true;
            this.butWriteDMXDim.Click += new System.EventHandler(this.butWriteDMXDim_Click);
            // 
            // trackBarExCH3
            // 
            this.trackBarExCH3.AutoSize = false;
            this.trackBarExCH3.BackColor = System.Drawing.Color.White;
            this.trackBarExCH3.ColorTable = trackBarColorTable2;
            this.trackBarExCH3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.trackBarExCH3.LargeChange = 13;
            this.trackBarExCH3.Location = new System.Drawing.Point(75, 123);
            this.trackBarExCH3.Maximum = 255;
            this.trackBarExCH3.Name = "trackBarExCH3";
            this.trackBarExCH3.Size = new System.Drawing.Size(471, 22);
            this.trackBarExCH3.SmallChange = 13;
            this.trackBarExCH3.TabIndex = 303;
            this.trackBarExCH3.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarExCH3.ValueChanged += new System.EventHandler(this.trackBarExCH3_ValueChanged);
            // 
            // trackBarExCH2
            // 
            this.trackBarExCH2.AutoSize = false;
            this.trackBarExCH2.BackColor = System.Drawing.Color.White;
            this.trackBarExCH2.ColorTable = trackBarColorTable3;
            this.trackBarExCH2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.trackBarExCH2.LargeChange = 13;
            this.trackBarExCH2.Location = new System.Drawing.Point(75, 85);
            this.trackBarExCH2.Maximum = 255;
            this.trackBarExCH2.Name = "trackBarExCH2";
            this.trackBarExCH2.Size = new System.Drawing.Size(471, 22);
            this.trackBarExCH2.SmallChange = 13;
            this.trackBarExCH2.TabIndex = 302;
            this.trackBarExCH2.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarExCH2.ValueChanged += new System.EventHandler(this.trackBarExCH2_ValueChanged);
            // 
            // trackBarExCH1
            // 
            this.trackBarExCH1.AutoSize = false;
            this.trackBarExCH1.BackColor = System.Drawing.Color.White;
            this.trackBarExCH1.ColorTable = trackBarColorTable4;
            this.trackBarExCH1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.trackBarExCH1.LargeChange = 13;
            this.trackBarExCH1.Location = new System.Drawing.Point(75, 47);
            this.trackBarExCH1.Maximum = 255;
            this.trackBarExCH1.Name = "trackBarExCH1";
            this.trackBarExCH1.Size = new System.Drawing.Size(471, 22);
            this.trackBarExCH1.SmallChange = 13;
            this.trackBarExCH1.TabIndex = 301;
            this.trackBarExCH1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarExCH1.ValueChanged += new System.EventHandler(this.trackBarExCH1_ValueChanged);
            // 
            // labelAllAdr
            // 
            this.labelAllAdr.AutoSize = true;
            this.labelAllAdr.Location = new System.Drawing.Point(13, 24);
            this.labelAllAdr.Name = "labelAllAdr";
            this.labelAllAdr.Size = new System.Drawing.Size(68, 15);
            this.labelAllAdr.TabIndex = 304;
            this.labelAllAdr.Text = "All Address";
            // 
            // trackBarExCH4
            // 
            this.trackBarExCH4.AutoSize = false;
            this.trackBarExCH4.BackColor = System.Drawing.Color.White;
            this.trackBarExCH4.ColorTable = trackBarColorTable1;
            this.trackBarExCH4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.trackBarExCH4.LargeChange = 13;
            this.trackBarExCH4.Location = new System.Drawing.Point(75, 161);
            this.trackBarExCH4.Maximum = 255;
            this.trackBarExCH4.Name = "trackBarExCH4";
            this.trackBarExCH4.Size = new System.Drawing.Size(471, 22);
            this.trackBarExCH4.SmallChange = 13;
            this.trackBarExCH4.TabIndex = 309;
            this.trackBarExCH4.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarExCH4.ValueChanged += new System.EventHandler(this.trackBarExCH4_ValueChanged);
            // 
            // buttonAddCH4
            // 
            this.buttonAddCH4.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddCH4.Image")));
            this.buttonAddCH4.Location = new System.Drawing.Point(548, 161);
            this.buttonAddCH4.Name = "buttonAddCH4";
            this.buttonAddCH4.Size = new System.Drawing.Size(20, 23);
            this.buttonAddCH4.TabIndex = 308;
            this.buttonAddCH4.UseVisualStyleBackColor = true;
            this.buttonAddCH4.Click += new System.EventHandler(this.buttonAddCH4_Click);
            // 
            // buttonSubCH4
            // 
            this.buttonSubCH4.Image = ((System.Drawing.Image)(resources.GetObject("buttonSubCH4.Image")));
            this.buttonSubCH4.Location = new System.Drawing.Point(56, 161);
            this.buttonSubCH4.Name = "buttonSubCH4";
            this.buttonSubCH4.Size = new System.Drawing.Size(20, 23);
            this.buttonSubCH4.TabIndex = 307;
            this.buttonSubCH4.UseVisualStyleBackColor = true;
            this.buttonSubCH4.Click += new System.EventHandler(this.buttonSubCH4_Click);
            // 
            // labelCH4
            // 
            this.labelCH4.AutoSize = true;
            this.labelCH4.Location = new System.Drawing.Point(17, 164);
            this.labelCH4.Name = "labelCH4";
            this.labelCH4.Size = new System.Drawing.Size(32, 15);
            this.labelCH4.TabIndex = 306;
            this.labelCH4.Text = "CH4";
            // 
            // textBoxCH4
            // 
            this.textBoxCH4.Location = new System.Drawing.Point(577, 162);
            this.textBoxCH4.Name = "textBoxCH4";
            this.textBoxCH4.ReadOnly = true;
            this.textBoxCH4.Size = new System.Drawing.Size(36, 21);
            this.textBoxCH4.TabIndex = 305;
            this.textBoxCH4.Text = "0";
            // 
            // UControlDMXDim
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.butWriteDMXDim);
            this.Controls.Add(groupBox1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "UControlDMXDim";
            this.Size = new System.Drawing.Size(760, 482);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private CSharpWin.TrackBarEx trackBarExCH3;
        private CSharpWin.TrackBarEx trackBarExCH2;
        private CSharpWin.TrackBarEx trackBarExCH1;
        private System.Windows.Forms.Label labelAllAdr;
        private System.Windows.Forms.Button buttonAddCH3;
        private System.Windows.Forms.Button buttonAddCH2;
        private System.Windows.Forms.Button buttonAddCH1;
        private System.Windows.Forms.Button buttonSubCH3;
        private System.Windows.Forms.Button buttonSubCH2;
        private System.Windows.Forms.Button buttonSubCH1;
        private System.Windows.Forms.CheckBox checkBoxAllAdr;
        private System.Windows.Forms.Label labelCH3;
        private System.Windows.Forms.Label labelCH2;
        private System.Windows.Forms.Label labelCH1;
        private System.Windows.Forms.TextBox textBoxCH3;
        private System.Windows.Forms.TextBox textBoxCH2;
        private System.Windows.Forms.TextBox textBoxCH1;
        private System.Windows.Forms.Button butWriteDMXDim;
        private CSharpWin.TrackBarEx trackBarExCH4;
        private System.Windows.Forms.Button buttonAddCH4;
        private System.Windows.Forms.Button buttonSubCH4;
        private System.Windows.Forms.Label labelCH4;
        private System.Windows.Forms.TextBox textBoxCH4;
    }
}
