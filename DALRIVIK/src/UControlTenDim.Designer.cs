namespace DALRIVIK
{
    partial class UControlTenDim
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
            CSharpWin.TrackBarColorTable trackBarColorTable1 = new CSharpWin.TrackBarColorTable();
            CSharpWin.TrackBarColorTable trackBarColorTable2 = new CSharpWin.TrackBarColorTable();
            CSharpWin.TrackBarColorTable trackBarColorTable3 = new CSharpWin.TrackBarColorTable();
            CSharpWin.TrackBarColorTable trackBarColorTable4 = new CSharpWin.TrackBarColorTable();
            this.groupFadeTim = new System.Windows.Forms.GroupBox();
            this.groupBxHold = new System.Windows.Forms.GroupBox();
            this.label92 = new System.Windows.Forms.Label();
            this.label120 = new System.Windows.Forms.Label();
            this.numericUpDnHoldDim = new System.Windows.Forms.NumericUpDown();
            this.labelHoldDim = new System.Windows.Forms.Label();
            this.labelholdtime = new System.Windows.Forms.Label();
            this.numericUpDnHoldTime = new System.Windows.Forms.NumericUpDown();
            this.checkModifyFdTim = new System.Windows.Forms.CheckBox();
            this.groupBoxFdTim = new System.Windows.Forms.GroupBox();
            this.label93 = new System.Windows.Forms.Label();
            this.numFadeTime = new System.Windows.Forms.NumericUpDown();
            this.checkEnFadeTim = new System.Windows.Forms.CheckBox();
            this.groupBxPDimONWm = new System.Windows.Forms.GroupBox();
            this.groupBxDimLevelSet = new System.Windows.Forms.GroupBox();
            this.textBxCH4PowerOnLevel = new System.Windows.Forms.TextBox();
            this.checkBxEnCH4Power = new System.Windows.Forms.CheckBox();
            this.labelCH4DimLev = new System.Windows.Forms.Label();
            this.labelCH1DimLev = new System.Windows.Forms.Label();
            this.textBxCH3PowerOnLevel = new System.Windows.Forms.TextBox();
            this.checkBxEnCH1Power = new System.Windows.Forms.CheckBox();
            this.checkBxEnCH3Power = new System.Windows.Forms.CheckBox();
            this.textBxCH1PowerOnLevel = new System.Windows.Forms.TextBox();
            this.labelCH3DimLev = new System.Windows.Forms.Label();
            this.labelCH2DimLev = new System.Windows.Forms.Label();
            this.textBxCH2PowerOnLevel = new System.Windows.Forms.TextBox();
            this.checkBxEnCH2Power = new System.Windows.Forms.CheckBox();
            this.checkBxModifyDim = new System.Windows.Forms.CheckBox();
            this.trackBarExCH4Power = new CSharpWin.TrackBarEx();
            this.trackBarExCH1Power = new CSharpWin.TrackBarEx();
            this.trackBarExCH2Power = new CSharpWin.TrackBarEx();
            this.trackBarExCH3Power = new CSharpWin.TrackBarEx();
            this.groupBoxDim = new System.Windows.Forms.GroupBox();
            this.radioButtonDigitalDim = new System.Windows.Forms.RadioButton();
            this.groupFadeTim.SuspendLayout();
            this.groupBxHold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnHoldDim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnHoldTime)).BeginInit();
            this.groupBoxFdTim.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFadeTime)).BeginInit();
            this.groupBxPDimONWm.SuspendLayout();
            this.groupBxDimLevelSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH4Power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH1Power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH2Power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH3Power)).BeginInit();
            this.groupBoxDim.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupFadeTim
            // 
            this.groupFadeTim.Controls.Add(this.groupBxHold);
            this.groupFadeTim.Controls.Add(this.checkModifyFdTim);
            this.groupFadeTim.Controls.Add(this.groupBoxFdTim);
            this.groupFadeTim.Font = new System.Drawing.Font("Arial", 9F);
            this.groupFadeTim.Location = new System.Drawing.Point(178, 14);
            this.groupFadeTim.Name = "groupFadeTim";
            this.groupFadeTim.Size = new System.Drawing.Size(197, 196);
            this.groupFadeTim.TabIndex = 104;
            this.groupFadeTim.TabStop = false;
            // 
            // groupBxHold
            // 
            this.groupBxHold.Controls.Add(this.label92);
            this.groupBxHold.Controls.Add(this.label120);
            this.groupBxHold.Controls.Add(this.numericUpDnHoldDim);
            this.groupBxHold.Controls.Add(this.labelHoldDim);
            this.groupBxHold.Controls.Add(this.labelholdtime);
            this.groupBxHold.Controls.Add(this.numericUpDnHoldTime);
            this.groupBxHold.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBxHold.Location = new System.Drawing.Point(8, 100);
            this.groupBxHold.Name = "groupBxHold";
            this.groupBxHold.Size = new System.Drawing.Size(180, 84);
            this.groupBxHold.TabIndex = 4;
            this.groupBxHold.TabStop = false;
            this.groupBxHold.Text = "Hold time";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label92.Location = new System.Drawing.Point(159, 24);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(14, 15);
            this.label92.TabIndex = 8;
            this.label92.Text = "s";
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label120.Location = new System.Drawing.Point(156, 54);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(18, 15);
            this.label120.TabIndex = 7;
            this.label120.Text = "%";
            // 
            // numericUpDnHoldDim
            // 
            this.numericUpDnHoldDim.Location = new System.Drawing.Point(100, 51);
            this.numericUpDnHoldDim.Name = "numericUpDnHoldDim";
            this.numericUpDnHoldDim.Size = new System.Drawing.Size(55, 21);
            this.numericUpDnHoldDim.TabIndex = 5;
            this.numericUpDnHoldDim.ValueChanged += new System.EventHandler(this.numericUpDnHoldDim_ValueChanged);
            // 
            // labelHoldDim
            // 
            this.labelHoldDim.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelHoldDim.Location = new System.Drawing.Point(3, 51);
            this.labelHoldDim.Name = "labelHoldDim";
            this.labelHoldDim.Size = new System.Drawing.Size(95, 21);
            this.labelHoldDim.TabIndex = 4;
            this.labelHoldDim.Text = "Initial Dimming";
            this.labelHoldDim.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelholdtime
            // 
            this.labelholdtime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelholdtime.Location = new System.Drawing.Point(3, 21);
            this.labelholdtime.Name = "labelholdtime";
            this.labelholdtime.Size = new System.Drawing.Size(95, 21);
            this.labelholdtime.TabIndex = 3;
            this.labelholdtime.Text = "Initial Hold";
            this.labelholdtime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDnHoldTime
            // 
            this.numericUpDnHoldTime.Location = new System.Drawing.Point(100, 21);
            this.numericUpDnHoldTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnHoldTime.Name = "numericUpDnHoldTime";
            this.numericUpDnHoldTime.Size = new System.Drawing.Size(55, 21);
            this.numericUpDnHoldTime.TabIndex = 1;
            this.numericUpDnHoldTime.ValueChanged += new System.EventHandler(this.numericUpDnHoldTime_ValueChanged);
            // 
            // checkModifyFdTim
            // 
            this.checkModifyFdTim.AutoSize = true;
            this.checkModifyFdTim.Font = new System.Drawing.Font("Arial", 9F);
            this.checkModifyFdTim.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkModifyFdTim.Location = new System.Drawing.Point(9, 14);
            this.checkModifyFdTim.Name = "checkModifyFdTim";
            this.checkModifyFdTim.Size = new System.Drawing.Size(155, 19);
            this.checkModifyFdTim.TabIndex = 3;
            this.checkModifyFdTim.Text = "Fade/Hold Time Setting";
            this.checkModifyFdTim.UseVisualStyleBackColor = true;
            this.checkModifyFdTim.CheckedChanged += new System.EventHandler(this.checkModifyFdTim_CheckedChanged);
            // 
            // groupBoxFdTim
            // 
            this.groupBoxFdTim.Controls.Add(this.label93);
            this.groupBoxFdTim.Controls.Add(this.numFadeTime);
            this.groupBoxFdTim.Controls.Add(this.checkEnFadeTim);
            this.groupBoxFdTim.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBoxFdTim.Location = new System.Drawing.Point(8, 38);
            this.groupBoxFdTim.Name = "groupBoxFdTim";
            this.groupBoxFdTim.Size = new System.Drawing.Size(180, 60);
            this.groupBoxFdTim.TabIndex = 2;
            this.groupBoxFdTim.TabStop = false;
            this.groupBoxFdTim.Text = "Fade Time";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label93.Location = new System.Drawing.Point(161, 29);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(14, 15);
            this.label93.TabIndex = 2;
            this.label93.Text = "s";
            // 
            // numFadeTime
            // 
            this.numFadeTime.Location = new System.Drawing.Point(104, 26);
            this.numFadeTime.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numFadeTime.Name = "numFadeTime";
            this.numFadeTime.Size = new System.Drawing.Size(55, 21);
            this.numFadeTime.TabIndex = 1;
            this.numFadeTime.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numFadeTime.ValueChanged += new System.EventHandler(this.numFadeTime_ValueChanged);
            // 
            // checkEnFadeTim
            // 
            this.checkEnFadeTim.AutoSize = true;
            this.checkEnFadeTim.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkEnFadeTim.Location = new System.Drawing.Point(6, 27);
            this.checkEnFadeTim.Name = "checkEnFadeTim";
            this.checkEnFadeTim.Size = new System.Drawing.Size(96, 19);
            this.checkEnFadeTim.TabIndex = 0;
            this.checkEnFadeTim.Text = "Enable Fade";
            this.checkEnFadeTim.UseVisualStyleBackColor = true;
            this.checkEnFadeTim.CheckedChanged += new System.EventHandler(this.checkEnFadeTim_CheckedChanged);
            // 
            // groupBxPDimONWm
            // 
            this.groupBxPDimONWm.Controls.Add(this.groupBxDimLevelSet);
            this.groupBxPDimONWm.Controls.Add(this.checkBxModifyDim);
            this.groupBxPDimONWm.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBxPDimONWm.Location = new System.Drawing.Point(10, 216);
            this.groupBxPDimONWm.Name = "groupBxPDimONWm";
            this.groupBxPDimONWm.Size = new System.Drawing.Size(732, 297);
            this.groupBxPDimONWm.TabIndex = 105;
            this.groupBxPDimONWm.TabStop = false;
            this.groupBxPDimONWm.Text = "Power On Dimming Level";
            // 
            // groupBxDimLevelSet
            // 
            this.groupBxDimLevelSet.Controls.Add(this.textBxCH4PowerOnLevel);
            this.groupBxDimLevelSet.Controls.Add(this.checkBxEnCH4Power);
            this.groupBxDimLevelSet.Controls.Add(this.labelCH4DimLev);
            this.groupBxDimLevelSet.Controls.Add(this.trackBarExCH4Power);
            this.groupBxDimLevelSet.Controls.Add(this.labelCH1DimLev);
            this.groupBxDimLevelSet.Controls.Add(this.trackBarExCH1Power);
            this.groupBxDimLevelSet.Controls.Add(this.textBxCH3PowerOnLevel);
            this.groupBxDimLevelSet.Controls.Add(this.checkBxEnCH1Power);
            this.groupBxDimLevelSet.Controls.Add(this.checkBxEnCH3Power);
            this.groupBxDimLevelSet.Controls.Add(this.textBxCH1PowerOnLevel);
            this.groupBxDimLevelSet.Controls.Add(this.labelCH3DimLev);
            this.groupBxDimLevelSet.Controls.Add(this.trackBarExCH2Power);
            this.groupBxDimLevelSet.Controls.Add(this.trackBarExCH3Power);
            this.groupBxDimLevelSet.Controls.Add(this.labelCH2DimLev);
            this.groupBxDimLevelSet.Controls.Add(this.textBxCH2PowerOnLevel);
            this.groupBxDimLevelSet.Controls.Add(this.checkBxEnCH2Power);
            this.groupBxDimLevelSet.Location = new System.Drawing.Point(19, 50);
            this.groupBxDimLevelSet.Name = "groupBxDimLevelSet";
            this.groupBxDimLevelSet.Size = new System.Drawing.Size(697, 224);
            this.groupBxDimLevelSet.TabIndex = 86;
            this.groupBxDimLevelSet.TabStop = false;
            // 
            // textBxCH4PowerOnLevel
            // 
            this.textBxCH4PowerOnLevel.Location = new System.Drawing.Point(631, 185);
            this.textBxCH4PowerOnLevel.MaxLength = 5;
            this.textBxCH4PowerOnLevel.Name = "textBxCH4PowerOnLevel";
            this.textBxCH4PowerOnLevel.Size = new System.Drawing.Size(42, 21);
            this.textBxCH4PowerOnLevel.TabIndex = 88;
            this.textBxCH4PowerOnLevel.Text = "200";
            this.textBxCH4PowerOnLevel.TextChanged += new System.EventHandler(this.textBxCH4PowerOnLevel_TextChanged);
            // 
            // checkBxEnCH4Power
            // 
            this.checkBxEnCH4Power.AutoSize = true;
            this.checkBxEnCH4Power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBxEnCH4Power.Location = new System.Drawing.Point(217, 163);
            this.checkBxEnCH4Power.Name = "checkBxEnCH4Power";
            this.checkBxEnCH4Power.Size = new System.Drawing.Size(182, 19);
            this.checkBxEnCH4Power.TabIndex = 87;
            this.checkBxEnCH4Power.Text = "Enable CH4 Power On Level";
            this.checkBxEnCH4Power.UseVisualStyleBackColor = true;
            this.checkBxEnCH4Power.CheckedChanged += new System.EventHandler(this.checkBxEnCH4Power_CheckedChanged);
            // 
            // labelCH4DimLev
            // 
            this.labelCH4DimLev.Font = new System.Drawing.Font("Arial", 9F);
            this.labelCH4DimLev.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCH4DimLev.Location = new System.Drawing.Point(4, 184);
            this.labelCH4DimLev.Name = "labelCH4DimLev";
            this.labelCH4DimLev.Size = new System.Drawing.Size(72, 22);
            this.labelCH4DimLev.TabIndex = 86;
            this.labelCH4DimLev.Text = "Channel 4";
            this.labelCH4DimLev.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCH1DimLev
            // 
            this.labelCH1DimLev.Font = new System.Drawing.Font("Arial", 9F);
            this.labelCH1DimLev.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCH1DimLev.Location = new System.Drawing.Point(4, 37);
            this.labelCH1DimLev.Name = "labelCH1DimLev";
            this.labelCH1DimLev.Size = new System.Drawing.Size(72, 22);
            this.labelCH1DimLev.TabIndex = 74;
            this.labelCH1DimLev.Text = "Channel 1";
            this.labelCH1DimLev.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBxCH3PowerOnLevel
            // 
            this.textBxCH3PowerOnLevel.Location = new System.Drawing.Point(631, 136);
            this.textBxCH3PowerOnLevel.MaxLength = 5;
            this.textBxCH3PowerOnLevel.Name = "textBxCH3PowerOnLevel";
            this.textBxCH3PowerOnLevel.Size = new System.Drawing.Size(42, 21);
            this.textBxCH3PowerOnLevel.TabIndex = 84;
            this.textBxCH3PowerOnLevel.Text = "200";
            this.textBxCH3PowerOnLevel.TextChanged += new System.EventHandler(this.textBxCH3PowerOnLevel_TextChanged);
            // 
            // checkBxEnCH1Power
            // 
            this.checkBxEnCH1Power.AutoSize = true;
            this.checkBxEnCH1Power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBxEnCH1Power.Location = new System.Drawing.Point(217, 19);
            this.checkBxEnCH1Power.Name = "checkBxEnCH1Power";
            this.checkBxEnCH1Power.Size = new System.Drawing.Size(182, 19);
            this.checkBxEnCH1Power.TabIndex = 75;
            this.checkBxEnCH1Power.Text = "Enable CH1 Power On Level";
            this.checkBxEnCH1Power.UseVisualStyleBackColor = true;
            this.checkBxEnCH1Power.CheckedChanged += new System.EventHandler(this.checkBxEnCH1Power_CheckedChanged);
            // 
            // checkBxEnCH3Power
            // 
            this.checkBxEnCH3Power.AutoSize = true;
            this.checkBxEnCH3Power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBxEnCH3Power.Location = new System.Drawing.Point(217, 115);
            this.checkBxEnCH3Power.Name = "checkBxEnCH3Power";
            this.checkBxEnCH3Power.Size = new System.Drawing.Size(182, 19);
            this.checkBxEnCH3Power.TabIndex = 83;
            this.checkBxEnCH3Power.Text = "Enable CH3 Power On Level";
            this.checkBxEnCH3Power.UseVisualStyleBackColor = true;
            this.checkBxEnCH3Power.CheckedChanged += new System.EventHandler(this.checkBxEnCH3Power_CheckedChanged);
            // 
            // textBxCH1PowerOnLevel
            // 
            this.textBxCH1PowerOnLevel.Location = new System.Drawing.Point(631, 38);
            this.textBxCH1PowerOnLevel.MaxLength = 5;
            this.textBxCH1PowerOnLevel.Name = "textBxCH1PowerOnLevel";
            this.textBxCH1PowerOnLevel.Size = new System.Drawing.Size(42, 21);
            this.textBxCH1PowerOnLevel.TabIndex = 76;
            this.textBxCH1PowerOnLevel.Text = "200";
            this.textBxCH1PowerOnLevel.TextChanged += new System.EventHandler(this.textBxCH1PowerOnLevel_TextChanged);
            // 
            // labelCH3DimLev
            // 
            this.labelCH3DimLev.Font = new System.Drawing.Font("Arial", 9F);
            this.labelCH3DimLev.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCH3DimLev.Location = new System.Drawing.Point(4, 135);
            this.labelCH3DimLev.Name = "labelCH3DimLev";
            this.labelCH3DimLev.Size = new System.Drawing.Size(72, 22);
            this.labelCH3DimLev.TabIndex = 82;
            this.labelCH3DimLev.Text = "Channel 3";
            this.labelCH3DimLev.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCH2DimLev
            // 
            this.labelCH2DimLev.Font = new System.Drawing.Font("Arial", 9F);
            this.labelCH2DimLev.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCH2DimLev.Location = new System.Drawing.Point(4, 86);
            this.labelCH2DimLev.Name = "labelCH2DimLev";
            this.labelCH2DimLev.Size = new System.Drawing.Size(72, 22);
            this.labelCH2DimLev.TabIndex = 78;
            this.labelCH2DimLev.Text = "Channel 2";
            this.labelCH2DimLev.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBxCH2PowerOnLevel
            // 
            this.textBxCH2PowerOnLevel.Location = new System.Drawing.Point(631, 87);
            this.textBxCH2PowerOnLevel.MaxLength = 5;
            this.textBxCH2PowerOnLevel.Name = "textBxCH2PowerOnLevel";
            this.textBxCH2PowerOnLevel.Size = new System.Drawing.Size(42, 21);
            this.textBxCH2PowerOnLevel.TabIndex = 80;
            this.textBxCH2PowerOnLevel.Text = "200";
            this.textBxCH2PowerOnLevel.TextChanged += new System.EventHandler(this.textBxCH2PowerOnLevel_TextChanged);
            // 
            // checkBxEnCH2Power
            // 
            this.checkBxEnCH2Power.AutoSize = true;
            this.checkBxEnCH2Power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBxEnCH2Power.Location = new System.Drawing.Point(217, 67);
            this.checkBxEnCH2Power.Name = "checkBxEnCH2Power";
            this.checkBxEnCH2Power.Size = new System.Drawing.Size(182, 19);
            this.checkBxEnCH2Power.TabIndex = 79;
            this.checkBxEnCH2Power.Text = "Enable CH2 Power On Level";
            this.checkBxEnCH2Power.UseVisualStyleBackColor = true;
            this.checkBxEnCH2Power.CheckedChanged += new System.EventHandler(this.checkBxEnCH2Power_CheckedChanged);
            // 
            // checkBxModifyDim
            // 
            this.checkBxModifyDim.AutoSize = true;
            this.checkBxModifyDim.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBxModifyDim.Location = new System.Drawing.Point(20, 27);
            this.checkBxModifyDim.Name = "checkBxModifyDim";
            this.checkBxModifyDim.Size = new System.Drawing.Size(203, 19);
            this.checkBxModifyDim.TabIndex = 85;
            this.checkBxModifyDim.Text = "Modify Power On Dimming Level";
            this.checkBxModifyDim.UseVisualStyleBackColor = true;
            this.checkBxModifyDim.CheckedChanged += new System.EventHandler(this.checkBxModifyDim_CheckedChanged);
            // 
            // trackBarExCH4Power
            // 
            this.trackBarExCH4Power.AutoSize = false;
            this.trackBarExCH4Power.BackColor = System.Drawing.Color.White;
            this.trackBarExCH4Power.ColorTable = trackBarColorTable1;
            this.trackBarExCH4Power.Enabled = false;
            this.trackBarExCH4Power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.trackBarExCH4Power.Location = new System.Drawing.Point(75, 186);
            this.trackBarExCH4Power.Maximum = 200;
            this.trackBarExCH4Power.Name = "trackBarExCH4Power";
            this.trackBarExCH4Power.Size = new System.Drawing.Size(550, 18);
            this.trackBarExCH4Power.TabIndex = 85;
            this.trackBarExCH4Power.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarExCH4Power.Value = 200;
            this.trackBarExCH4Power.ValueChanged += new System.EventHandler(this.trackBarExCH4Power_ValueChanged);
            // 
            // trackBarExCH1Power
            // 
            this.trackBarExCH1Power.AutoSize = false;
            this.trackBarExCH1Power.BackColor = System.Drawing.Color.White;
            this.trackBarExCH1Power.ColorTable = trackBarColorTable2;
            this.trackBarExCH1Power.Enabled = false;
            this.trackBarExCH1Power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.trackBarExCH1Power.Location = new System.Drawing.Point(75, 39);
            this.trackBarExCH1Power.Maximum = 200;
            this.trackBarExCH1Power.Name = "trackBarExCH1Power";
            this.trackBarExCH1Power.Size = new System.Drawing.Size(550, 18);
            this.trackBarExCH1Power.TabIndex = 73;
            this.trackBarExCH1Power.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarExCH1Power.Value = 200;
            this.trackBarExCH1Power.ValueChanged += new System.EventHandler(this.trackBarExCH1Power_ValueChanged);
            // 
            // trackBarExCH2Power
            // 
            this.trackBarExCH2Power.AutoSize = false;
            this.trackBarExCH2Power.BackColor = System.Drawing.Color.White;
            this.trackBarExCH2Power.ColorTable = trackBarColorTable3;
            this.trackBarExCH2Power.Enabled = false;
            this.trackBarExCH2Power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.trackBarExCH2Power.Location = new System.Drawing.Point(75, 88);
            this.trackBarExCH2Power.Maximum = 200;
            this.trackBarExCH2Power.Name = "trackBarExCH2Power";
            this.trackBarExCH2Power.Size = new System.Drawing.Size(550, 18);
            this.trackBarExCH2Power.TabIndex = 77;
            this.trackBarExCH2Power.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarExCH2Power.Value = 200;
            this.trackBarExCH2Power.ValueChanged += new System.EventHandler(this.trackBarExCH2Power_ValueChanged);
            // 
            // trackBarExCH3Power
            // 
            this.trackBarExCH3Power.AutoSize = false;
            this.trackBarExCH3Power.BackColor = System.Drawing.Color.White;
            this.trackBarExCH3Power.ColorTable = trackBarColorTable4;
            this.trackBarExCH3Power.Enabled = false;
            this.trackBarExCH3Power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.trackBarExCH3Power.Location = new System.Drawing.Point(75, 137);
            this.trackBarExCH3Power.Maximum = 200;
            this.trackBarExCH3Power.Name = "trackBarExCH3Power";
            this.trackBarExCH3Power.Size = new System.Drawing.Size(550, 18);
            this.trackBarExCH3Power.TabIndex = 81;
            this.trackBarExCH3Power.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarExCH3Power.Value = 200;
            this.trackBarExCH3Power.ValueChanged += new System.EventHandler(this.trackBarExCH3Power_ValueChanged);
            // 
            // groupBoxDim
            // 
            this.groupBoxDim.Controls.Add(this.radioButtonDigitalDim);
            this.groupBoxDim.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBoxDim.Location = new System.Drawing.Point(10, 14);
            this.groupBoxDim.Name = "groupBoxDim";
            this.groupBoxDim.Size = new System.Drawing.Size(157, 196);
            this.groupBoxDim.TabIndex = 106;
            this.groupBoxDim.TabStop = false;
            this.groupBoxDim.Text = "Dimming Mode";
            // 
            // radioButtonDigitalDim
            // 
            this.radioButtonDigitalDim.Checked = true;
            this.radioButtonDigitalDim.Font = new System.Drawing.Font("Arial", 9F);
            this.radioButtonDigitalDim.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonDigitalDim.Location = new System.Drawing.Point(6, 27);
            this.radioButtonDigitalDim.Name = "radioButtonDigitalDim";
            this.radioButtonDigitalDim.Size = new System.Drawing.Size(145, 22);
            this.radioButtonDigitalDim.TabIndex = 12;
            this.radioButtonDigitalDim.TabStop = true;
            this.radioButtonDigitalDim.Text = "Digital Dimming";
            this.radioButtonDigitalDim.UseVisualStyleBackColor = true;
            // 
            // UControlTenDim
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxDim);
            this.Controls.Add(this.groupBxPDimONWm);
            this.Controls.Add(this.groupFadeTim);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UControlTenDim";
            this.Size = new System.Drawing.Size(810, 544);
            this.groupFadeTim.ResumeLayout(false);
            this.groupFadeTim.PerformLayout();
            this.groupBxHold.ResumeLayout(false);
            this.groupBxHold.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnHoldDim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnHoldTime)).EndInit();
            this.groupBoxFdTim.ResumeLayout(false);
            this.groupBoxFdTim.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFadeTime)).EndInit();
            this.groupBxPDimONWm.ResumeLayout(false);
            this.groupBxPDimONWm.PerformLayout();
            this.groupBxDimLevelSet.ResumeLayout(false);
            this.groupBxDimLevelSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH4Power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH1Power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH2Power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExCH3Power)).EndInit();
            this.groupBoxDim.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupFadeTim;
        private System.Windows.Forms.GroupBox groupBxHold;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.NumericUpDown numericUpDnHoldDim;
        private System.Windows.Forms.Label labelHoldDim;
        private System.Windows.Forms.Label labelholdtime;
        private System.Windows.Forms.NumericUpDown numericUpDnHoldTime;
        private System.Windows.Forms.CheckBox checkModifyFdTim;
        private System.Windows.Forms.GroupBox groupBoxFdTim;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.NumericUpDown numFadeTime;
        private System.Windows.Forms.CheckBox checkEnFadeTim;
        private System.Windows.Forms.GroupBox groupBxPDimONWm;
        private System.Windows.Forms.GroupBox groupBxDimLevelSet;
        private System.Windows.Forms.TextBox textBxCH4PowerOnLevel;
        private System.Windows.Forms.CheckBox checkBxEnCH4Power;
        private System.Windows.Forms.Label labelCH4DimLev;
        private CSharpWin.TrackBarEx trackBarExCH4Power;
        private System.Windows.Forms.Label labelCH1DimLev;
        private CSharpWin.TrackBarEx trackBarExCH1Power;
        private System.Windows.Forms.TextBox textBxCH3PowerOnLevel;
        private System.Windows.Forms.CheckBox checkBxEnCH1Power;
        private System.Windows.Forms.CheckBox checkBxEnCH3Power;
        private System.Windows.Forms.TextBox textBxCH1PowerOnLevel;
        private System.Windows.Forms.Label labelCH3DimLev;
        private CSharpWin.TrackBarEx trackBarExCH2Power;
        private CSharpWin.TrackBarEx trackBarExCH3Power;
        private System.Windows.Forms.Label labelCH2DimLev;
        private System.Windows.Forms.TextBox textBxCH2PowerOnLevel;
        private System.Windows.Forms.CheckBox checkBxEnCH2Power;
        private System.Windows.Forms.CheckBox checkBxModifyDim;
        private System.Windows.Forms.GroupBox groupBoxDim;
        private System.Windows.Forms.RadioButton radioButtonDigitalDim;
    }
}
