namespace DALRIVIK.UControl
{
    partial class UControlD4ILumenInfo
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxRWLum = new System.Windows.Forms.GroupBox();
            this.groupBoxLumInfo = new System.Windows.Forms.GroupBox();
            this.checkBoxIdVab = new System.Windows.Forms.CheckBox();
            this.label92 = new System.Windows.Forms.Label();
            this.numUpDownLtOut = new System.Windows.Forms.NumericUpDown();
            this.comboBoxLtType = new System.Windows.Forms.ComboBox();
            this.label88 = new System.Windows.Forms.Label();
            this.numUpDownCCT = new System.Windows.Forms.NumericUpDown();
            this.numerUpDownCRI = new System.Windows.Forms.NumericUpDown();
            this.label84 = new System.Windows.Forms.Label();
            this.numUpDownMaxACVot = new System.Windows.Forms.NumericUpDown();
            this.label83 = new System.Windows.Forms.Label();
            this.numUpDownMinAcVot = new System.Windows.Forms.NumericUpDown();
            this.label35 = new System.Windows.Forms.Label();
            this.numericUpDownDim = new System.Windows.Forms.NumericUpDown();
            this.numDnNIntPower = new System.Windows.Forms.NumericUpDown();
            this.textBoxNompower = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.comboYear = new System.Windows.Forms.ComboBox();
            this.comboDateWeek = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.labelWeek = new System.Windows.Forms.Label();
            this.textBoxLumIdent = new System.Windows.Forms.TextBox();
            this.checkBoxLumIdent = new System.Windows.Forms.CheckBox();
            this.textBoxLumColor = new System.Windows.Forms.TextBox();
            this.checkBoxLumColor = new System.Windows.Forms.CheckBox();
            this.textBoxMaxAcVot = new System.Windows.Forms.TextBox();
            this.checkBoxMaxAcVot = new System.Windows.Forms.CheckBox();
            this.textBoxMinACVot = new System.Windows.Forms.TextBox();
            this.checkBoxMinACVot = new System.Windows.Forms.CheckBox();
            this.textBoxPDimLevel = new System.Windows.Forms.TextBox();
            this.checkBoxPDimLevel = new System.Windows.Forms.CheckBox();
            this.textBoxLtOut = new System.Windows.Forms.TextBox();
            this.checkBoxLtOut = new System.Windows.Forms.CheckBox();
            this.checkBoxInPow = new System.Windows.Forms.CheckBox();
            this.checkBoxLtType = new System.Windows.Forms.CheckBox();
            this.checkBoxDCode = new System.Windows.Forms.CheckBox();
            this.textBoxCCT = new System.Windows.Forms.TextBox();
            this.checkBoxCCT = new System.Windows.Forms.CheckBox();
            this.textBoxIdnNum = new System.Windows.Forms.TextBox();
            this.checkBoxIdnNum = new System.Windows.Forms.CheckBox();
            this.textBoxCRI = new System.Windows.Forms.TextBox();
            this.checkBoxCRI = new System.Windows.Forms.CheckBox();
            this.textBoxLumGTIN = new System.Windows.Forms.TextBox();
            this.checkBoxLumGTIN = new System.Windows.Forms.CheckBox();
            this.checkBoxRWLumInfo = new System.Windows.Forms.CheckBox();
            this.groupBoxRWLum.SuspendLayout();
            this.groupBoxLumInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownLtOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownCCT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numerUpDownCRI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownMaxACVot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownMinAcVot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDnNIntPower)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxRWLum
            // 
            this.groupBoxRWLum.Controls.Add(this.groupBoxLumInfo);
            this.groupBoxRWLum.Controls.Add(this.checkBoxRWLumInfo);
            this.groupBoxRWLum.Location = new System.Drawing.Point(29, -3);
            this.groupBoxRWLum.Name = "groupBoxRWLum";
            this.groupBoxRWLum.Size = new System.Drawing.Size(679, 458);
            this.groupBoxRWLum.TabIndex = 89;
            this.groupBoxRWLum.TabStop = false;
            // 
            // groupBoxLumInfo
            // 
            this.groupBoxLumInfo.Controls.Add(this.checkBoxIdVab);
            this.groupBoxLumInfo.Controls.Add(this.label92);
            this.groupBoxLumInfo.Controls.Add(this.numUpDownLtOut);
            this.groupBoxLumInfo.Controls.Add(this.comboBoxLtType);
            this.groupBoxLumInfo.Controls.Add(this.label88);
            this.groupBoxLumInfo.Controls.Add(this.numUpDownCCT);
            this.groupBoxLumInfo.Controls.Add(this.numerUpDownCRI);
            this.groupBoxLumInfo.Controls.Add(this.label84);
            this.groupBoxLumInfo.Controls.Add(this.numUpDownMaxACVot);
            this.groupBoxLumInfo.Controls.Add(this.label83);
            this.groupBoxLumInfo.Controls.Add(this.numUpDownMinAcVot);
            this.groupBoxLumInfo.Controls.Add(this.label35);
            this.groupBoxLumInfo.Controls.Add(this.numericUpDownDim);
            this.groupBoxLumInfo.Controls.Add(this.numDnNIntPower);
            this.groupBoxLumInfo.Controls.Add(this.textBoxNompower);
            this.groupBoxLumInfo.Controls.Add(this.label34);
            this.groupBoxLumInfo.Controls.Add(this.comboYear);
            this.groupBoxLumInfo.Controls.Add(this.comboDateWeek);
            this.groupBoxLumInfo.Controls.Add(this.label33);
            this.groupBoxLumInfo.Controls.Add(this.labelWeek);
            this.groupBoxLumInfo.Controls.Add(this.textBoxLumIdent);
            this.groupBoxLumInfo.Controls.Add(this.checkBoxLumIdent);
            this.groupBoxLumInfo.Controls.Add(this.textBoxLumColor);
            this.groupBoxLumInfo.Controls.Add(this.checkBoxLumColor);
            this.groupBoxLumInfo.Controls.Add(this.textBoxMaxAcVot);
            this.groupBoxLumInfo.Controls.Add(this.checkBoxMaxAcVot);
            this.groupBoxLumInfo.Controls.Add(this.textBoxMinACVot);
            this.groupBoxLumInfo.Controls.Add(this.checkBoxMinACVot);
            this.groupBoxLumInfo.Controls.Add(this.textBoxPDimLevel);
            this.groupBoxLumInfo.Controls.Add(this.checkBoxPDimLevel);
            this.groupBoxLumInfo.Controls.Add(this.textBoxLtOut);
            this.groupBoxLumInfo.Controls.Add(this.checkBoxLtOut);
            this.groupBoxLumInfo.Controls.Add(this.checkBoxInPow);
            this.groupBoxLumInfo.Controls.Add(this.checkBoxLtType);
            this.groupBoxLumInfo.Controls.Add(this.checkBoxDCode);
            this.groupBoxLumInfo.Controls.Add(this.textBoxCCT);
            this.groupBoxLumInfo.Controls.Add(this.checkBoxCCT);
            this.groupBoxLumInfo.Controls.Add(this.textBoxIdnNum);
            this.groupBoxLumInfo.Controls.Add(this.checkBoxIdnNum);
            this.groupBoxLumInfo.Controls.Add(this.textBoxCRI);
            this.groupBoxLumInfo.Controls.Add(this.checkBoxCRI);
            this.groupBoxLumInfo.Controls.Add(this.textBoxLumGTIN);
            this.groupBoxLumInfo.Controls.Add(this.checkBoxLumGTIN);
            this.groupBoxLumInfo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxLumInfo.Location = new System.Drawing.Point(14, 36);
            this.groupBoxLumInfo.Name = "groupBoxLumInfo";
            this.groupBoxLumInfo.Size = new System.Drawing.Size(649, 400);
            this.groupBoxLumInfo.TabIndex = 87;
            this.groupBoxLumInfo.TabStop = false;
            // 
            // checkBoxIdVab
            // 
            this.checkBoxIdVab.AutoSize = true;
            this.checkBoxIdVab.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxIdVab.Location = new System.Drawing.Point(222, 71);
            this.checkBoxIdVab.Name = "checkBoxIdVab";
            this.checkBoxIdVab.Size = new System.Drawing.Size(70, 19);
            this.checkBoxIdVab.TabIndex = 100;
            this.checkBoxIdVab.Text = "Variable";
            this.checkBoxIdVab.UseVisualStyleBackColor = true;
            this.checkBoxIdVab.Visible = false;
            this.checkBoxIdVab.CheckedChanged += new System.EventHandler(this.checkBoxIdVab_CheckedChanged);
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label92.Location = new System.Drawing.Point(609, 194);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(21, 15);
            this.label92.TabIndex = 96;
            this.label92.Text = "lm";
            // 
            // numUpDownLtOut
            // 
            this.numUpDownLtOut.Enabled = false;
            this.numUpDownLtOut.Location = new System.Drawing.Point(591, 197);
            this.numUpDownLtOut.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this.numUpDownLtOut.Name = "numUpDownLtOut";
            this.numUpDownLtOut.Size = new System.Drawing.Size(16, 21);
            this.numUpDownLtOut.TabIndex = 95;
            this.numUpDownLtOut.ValueChanged += new System.EventHandler(this.numUpDownLtOut_ValueChanged);
            // 
            // comboBoxLtType
            // 
            this.comboBoxLtType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLtType.Enabled = false;
            this.comboBoxLtType.FormattingEnabled = true;
            this.comboBoxLtType.IntegralHeight = false;
            this.comboBoxLtType.Location = new System.Drawing.Point(347, 144);
            this.comboBoxLtType.MaxDropDownItems = 16;
            this.comboBoxLtType.Name = "comboBoxLtType";
            this.comboBoxLtType.Size = new System.Drawing.Size(81, 23);
            this.comboBoxLtType.TabIndex = 94;
            this.comboBoxLtType.SelectedIndexChanged += new System.EventHandler(this.comboBoxLtType_SelectedIndexChanged);
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label88.Location = new System.Drawing.Point(609, 92);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(15, 15);
            this.label88.TabIndex = 93;
            this.label88.Text = "K";
            // 
            // numUpDownCCT
            // 
            this.numUpDownCCT.Enabled = false;
            this.numUpDownCCT.Location = new System.Drawing.Point(591, 94);
            this.numUpDownCCT.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numUpDownCCT.Name = "numUpDownCCT";
            this.numUpDownCCT.Size = new System.Drawing.Size(16, 21);
            this.numUpDownCCT.TabIndex = 92;
            this.numUpDownCCT.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numUpDownCCT.ValueChanged += new System.EventHandler(this.numUpDownCCT_ValueChanged);
            // 
            // numerUpDownCRI
            // 
            this.numerUpDownCRI.Enabled = false;
            this.numerUpDownCRI.Location = new System.Drawing.Point(591, 44);
            this.numerUpDownCRI.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numerUpDownCRI.Name = "numerUpDownCRI";
            this.numerUpDownCRI.Size = new System.Drawing.Size(16, 21);
            this.numerUpDownCRI.TabIndex = 91;
            this.numerUpDownCRI.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numerUpDownCRI.ValueChanged += new System.EventHandler(this.numerUpDownCRI_ValueChanged);
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label84.Location = new System.Drawing.Point(276, 348);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(14, 15);
            this.label84.TabIndex = 88;
            this.label84.Text = "V";
            // 
            // numUpDownMaxACVot
            // 
            this.numUpDownMaxACVot.Enabled = false;
            this.numUpDownMaxACVot.Location = new System.Drawing.Point(257, 348);
            this.numUpDownMaxACVot.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numUpDownMaxACVot.Name = "numUpDownMaxACVot";
            this.numUpDownMaxACVot.Size = new System.Drawing.Size(16, 21);
            this.numUpDownMaxACVot.TabIndex = 87;
            this.numUpDownMaxACVot.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numUpDownMaxACVot.ValueChanged += new System.EventHandler(this.numUpDownMaxACVot_ValueChanged);
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label83.Location = new System.Drawing.Point(274, 298);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(14, 15);
            this.label83.TabIndex = 86;
            this.label83.Text = "V";
            // 
            // numUpDownMinAcVot
            // 
            this.numUpDownMinAcVot.Enabled = false;
            this.numUpDownMinAcVot.Location = new System.Drawing.Point(257, 298);
            this.numUpDownMinAcVot.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numUpDownMinAcVot.Name = "numUpDownMinAcVot";
            this.numUpDownMinAcVot.Size = new System.Drawing.Size(16, 21);
            this.numUpDownMinAcVot.TabIndex = 85;
            this.numUpDownMinAcVot.ValueChanged += new System.EventHandler(this.numUpDownMinAcVot_ValueChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label35.Location = new System.Drawing.Point(275, 251);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(18, 15);
            this.label35.TabIndex = 84;
            this.label35.Text = "W";
            // 
            // numericUpDownDim
            // 
            this.numericUpDownDim.Enabled = false;
            this.numericUpDownDim.Location = new System.Drawing.Point(257, 247);
            this.numericUpDownDim.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownDim.Name = "numericUpDownDim";
            this.numericUpDownDim.Size = new System.Drawing.Size(16, 21);
            this.numericUpDownDim.TabIndex = 83;
            this.numericUpDownDim.ValueChanged += new System.EventHandler(this.numericUpDownDim_ValueChanged);
            // 
            // numDnNIntPower
            // 
            this.numDnNIntPower.Enabled = false;
            this.numDnNIntPower.Location = new System.Drawing.Point(257, 197);
            this.numDnNIntPower.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numDnNIntPower.Name = "numDnNIntPower";
            this.numDnNIntPower.Size = new System.Drawing.Size(16, 21);
            this.numDnNIntPower.TabIndex = 82;
            this.numDnNIntPower.ValueChanged += new System.EventHandler(this.numDnNIntPower_ValueChanged);
            // 
            // textBoxNompower
            // 
            this.textBoxNompower.Enabled = false;
            this.textBoxNompower.Location = new System.Drawing.Point(13, 197);
            this.textBoxNompower.MaxLength = 5;
            this.textBoxNompower.Name = "textBoxNompower";
            this.textBoxNompower.Size = new System.Drawing.Size(244, 21);
            this.textBoxNompower.TabIndex = 81;
            this.textBoxNompower.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxNompower.TextChanged += new System.EventHandler(this.textBoxNompower_TextChanged);
            this.textBoxNompower.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxLumGTIN_KeyPress);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label34.Location = new System.Drawing.Point(275, 200);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(18, 15);
            this.label34.TabIndex = 59;
            this.label34.Text = "W";
            // 
            // comboYear
            // 
            this.comboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboYear.Enabled = false;
            this.comboYear.FormattingEnabled = true;
            this.comboYear.IntegralHeight = false;
            this.comboYear.Location = new System.Drawing.Point(151, 144);
            this.comboYear.MaxDropDownItems = 16;
            this.comboYear.Name = "comboYear";
            this.comboYear.Size = new System.Drawing.Size(42, 23);
            this.comboYear.TabIndex = 57;
            this.comboYear.SelectedIndexChanged += new System.EventHandler(this.comboYear_SelectedIndexChanged);
            // 
            // comboDateWeek
            // 
            this.comboDateWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDateWeek.Enabled = false;
            this.comboDateWeek.FormattingEnabled = true;
            this.comboDateWeek.IntegralHeight = false;
            this.comboDateWeek.Location = new System.Drawing.Point(70, 144);
            this.comboDateWeek.MaxDropDownItems = 16;
            this.comboDateWeek.Name = "comboDateWeek";
            this.comboDateWeek.Size = new System.Drawing.Size(42, 23);
            this.comboDateWeek.TabIndex = 56;
            this.comboDateWeek.SelectedIndexChanged += new System.EventHandler(this.comboDateWeek_SelectedIndexChanged);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label33.Location = new System.Drawing.Point(115, 148);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(31, 15);
            this.label33.TabIndex = 54;
            this.label33.Text = "Year";
            // 
            // labelWeek
            // 
            this.labelWeek.AutoSize = true;
            this.labelWeek.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelWeek.Location = new System.Drawing.Point(30, 147);
            this.labelWeek.Name = "labelWeek";
            this.labelWeek.Size = new System.Drawing.Size(38, 15);
            this.labelWeek.TabIndex = 53;
            this.labelWeek.Text = "Week";
            // 
            // textBoxLumIdent
            // 
            this.textBoxLumIdent.Enabled = false;
            this.textBoxLumIdent.Location = new System.Drawing.Point(347, 298);
            this.textBoxLumIdent.MaxLength = 60;
            this.textBoxLumIdent.Multiline = true;
            this.textBoxLumIdent.Name = "textBoxLumIdent";
            this.textBoxLumIdent.Size = new System.Drawing.Size(283, 71);
            this.textBoxLumIdent.TabIndex = 51;
            this.textBoxLumIdent.TextChanged += new System.EventHandler(this.textBoxLumIdent_TextChanged);
            // 
            // checkBoxLumIdent
            // 
            this.checkBoxLumIdent.AutoSize = true;
            this.checkBoxLumIdent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxLumIdent.Location = new System.Drawing.Point(347, 273);
            this.checkBoxLumIdent.Name = "checkBoxLumIdent";
            this.checkBoxLumIdent.Size = new System.Drawing.Size(267, 19);
            this.checkBoxLumIdent.TabIndex = 50;
            this.checkBoxLumIdent.Text = "Luminaire Identification (60 Characters Max)";
            this.checkBoxLumIdent.UseVisualStyleBackColor = true;
            this.checkBoxLumIdent.CheckedChanged += new System.EventHandler(this.checkBoxLumIdent_CheckedChanged);
            // 
            // textBoxLumColor
            // 
            this.textBoxLumColor.Enabled = false;
            this.textBoxLumColor.Location = new System.Drawing.Point(347, 247);
            this.textBoxLumColor.MaxLength = 24;
            this.textBoxLumColor.Name = "textBoxLumColor";
            this.textBoxLumColor.Size = new System.Drawing.Size(283, 21);
            this.textBoxLumColor.TabIndex = 49;
            this.textBoxLumColor.TextChanged += new System.EventHandler(this.textBoxLumColor_TextChanged);
            // 
            // checkBoxLumColor
            // 
            this.checkBoxLumColor.AutoSize = true;
            this.checkBoxLumColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxLumColor.Location = new System.Drawing.Point(347, 222);
            this.checkBoxLumColor.Name = "checkBoxLumColor";
            this.checkBoxLumColor.Size = new System.Drawing.Size(228, 19);
            this.checkBoxLumColor.TabIndex = 48;
            this.checkBoxLumColor.Text = "Luminaire Color (24 Characters Max)";
            this.checkBoxLumColor.UseVisualStyleBackColor = true;
            this.checkBoxLumColor.CheckedChanged += new System.EventHandler(this.checkBoxLumColor_CheckedChanged);
            // 
            // textBoxMaxAcVot
            // 
            this.textBoxMaxAcVot.Enabled = false;
            this.textBoxMaxAcVot.Location = new System.Drawing.Point(13, 348);
            this.textBoxMaxAcVot.Name = "textBoxMaxAcVot";
            this.textBoxMaxAcVot.Size = new System.Drawing.Size(244, 21);
            this.textBoxMaxAcVot.TabIndex = 47;
            this.textBoxMaxAcVot.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxMaxAcVot.TextChanged += new System.EventHandler(this.textBoxMaxAcVot_TextChanged);
            this.textBoxMaxAcVot.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxLumGTIN_KeyPress);
            // 
            // checkBoxMaxAcVot
            // 
            this.checkBoxMaxAcVot.AutoSize = true;
            this.checkBoxMaxAcVot.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxMaxAcVot.Location = new System.Drawing.Point(13, 325);
            this.checkBoxMaxAcVot.Name = "checkBoxMaxAcVot";
            this.checkBoxMaxAcVot.Size = new System.Drawing.Size(226, 19);
            this.checkBoxMaxAcVot.TabIndex = 46;
            this.checkBoxMaxAcVot.Text = "Nominal Maximum AC Mains Voltage";
            this.checkBoxMaxAcVot.UseVisualStyleBackColor = true;
            this.checkBoxMaxAcVot.CheckedChanged += new System.EventHandler(this.checkBoxMaxAcVot_CheckedChanged);
            // 
            // textBoxMinACVot
            // 
            this.textBoxMinACVot.Enabled = false;
            this.textBoxMinACVot.Location = new System.Drawing.Point(13, 298);
            this.textBoxMinACVot.Name = "textBoxMinACVot";
            this.textBoxMinACVot.Size = new System.Drawing.Size(244, 21);
            this.textBoxMinACVot.TabIndex = 45;
            this.textBoxMinACVot.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxMinACVot.TextChanged += new System.EventHandler(this.textBoxMinACVot_TextChanged);
            this.textBoxMinACVot.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxLumGTIN_KeyPress);
            // 
            // checkBoxMinACVot
            // 
            this.checkBoxMinACVot.AutoSize = true;
            this.checkBoxMinACVot.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxMinACVot.Location = new System.Drawing.Point(13, 273);
            this.checkBoxMinACVot.Name = "checkBoxMinACVot";
            this.checkBoxMinACVot.Size = new System.Drawing.Size(224, 19);
            this.checkBoxMinACVot.TabIndex = 44;
            this.checkBoxMinACVot.Text = "Nominal Minimum AC Mains Voltage";
            this.checkBoxMinACVot.UseVisualStyleBackColor = true;
            this.checkBoxMinACVot.CheckedChanged += new System.EventHandler(this.checkBoxMinACVot_CheckedChanged);
            // 
            // textBoxPDimLevel
            // 
            this.textBoxPDimLevel.Enabled = false;
            this.textBoxPDimLevel.Location = new System.Drawing.Point(13, 247);
            this.textBoxPDimLevel.Name = "textBoxPDimLevel";
            this.textBoxPDimLevel.Size = new System.Drawing.Size(244, 21);
            this.textBoxPDimLevel.TabIndex = 43;
            this.textBoxPDimLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPDimLevel.TextChanged += new System.EventHandler(this.textBoxPDimLevel_TextChanged);
            this.textBoxPDimLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxLumGTIN_KeyPress);
            // 
            // checkBoxPDimLevel
            // 
            this.checkBoxPDimLevel.AutoSize = true;
            this.checkBoxPDimLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxPDimLevel.Location = new System.Drawing.Point(13, 222);
            this.checkBoxPDimLevel.Name = "checkBoxPDimLevel";
            this.checkBoxPDimLevel.Size = new System.Drawing.Size(214, 19);
            this.checkBoxPDimLevel.TabIndex = 42;
            this.checkBoxPDimLevel.Text = "Power at Minimum Dimming Level";
            this.checkBoxPDimLevel.UseVisualStyleBackColor = true;
            this.checkBoxPDimLevel.CheckedChanged += new System.EventHandler(this.checkBoxPDimLevel_CheckedChanged);
            // 
            // textBoxLtOut
            // 
            this.textBoxLtOut.Enabled = false;
            this.textBoxLtOut.Location = new System.Drawing.Point(347, 197);
            this.textBoxLtOut.Name = "textBoxLtOut";
            this.textBoxLtOut.Size = new System.Drawing.Size(244, 21);
            this.textBoxLtOut.TabIndex = 41;
            this.textBoxLtOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLtOut.TextChanged += new System.EventHandler(this.textBoxLtOut_TextChanged);
            this.textBoxLtOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxLumGTIN_KeyPress);
            // 
            // checkBoxLtOut
            // 
            this.checkBoxLtOut.AutoSize = true;
            this.checkBoxLtOut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxLtOut.Location = new System.Drawing.Point(347, 173);
            this.checkBoxLtOut.Name = "checkBoxLtOut";
            this.checkBoxLtOut.Size = new System.Drawing.Size(142, 19);
            this.checkBoxLtOut.TabIndex = 40;
            this.checkBoxLtOut.Text = "Nominal Light Output";
            this.checkBoxLtOut.UseVisualStyleBackColor = true;
            this.checkBoxLtOut.CheckedChanged += new System.EventHandler(this.checkBoxLtOut_CheckedChanged);
            // 
            // checkBoxInPow
            // 
            this.checkBoxInPow.AutoSize = true;
            this.checkBoxInPow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxInPow.Location = new System.Drawing.Point(13, 173);
            this.checkBoxInPow.Name = "checkBoxInPow";
            this.checkBoxInPow.Size = new System.Drawing.Size(141, 19);
            this.checkBoxInPow.TabIndex = 38;
            this.checkBoxInPow.Text = "Nominal Input Power";
            this.checkBoxInPow.UseVisualStyleBackColor = true;
            this.checkBoxInPow.CheckedChanged += new System.EventHandler(this.checkBoxInPow_CheckedChanged);
            // 
            // checkBoxLtType
            // 
            this.checkBoxLtType.AutoSize = true;
            this.checkBoxLtType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxLtType.Location = new System.Drawing.Point(347, 120);
            this.checkBoxLtType.Name = "checkBoxLtType";
            this.checkBoxLtType.Size = new System.Drawing.Size(262, 19);
            this.checkBoxLtType.TabIndex = 36;
            this.checkBoxLtType.Text = "IES 901.1 Luminaire Light Distribution Type";
            this.checkBoxLtType.UseVisualStyleBackColor = true;
            this.checkBoxLtType.CheckedChanged += new System.EventHandler(this.checkBoxLtType_CheckedChanged);
            // 
            // checkBoxDCode
            // 
            this.checkBoxDCode.AutoSize = true;
            this.checkBoxDCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxDCode.Location = new System.Drawing.Point(13, 119);
            this.checkBoxDCode.Name = "checkBoxDCode";
            this.checkBoxDCode.Size = new System.Drawing.Size(144, 19);
            this.checkBoxDCode.TabIndex = 34;
            this.checkBoxDCode.Text = "Luminaire Date Code";
            this.checkBoxDCode.UseVisualStyleBackColor = true;
            this.checkBoxDCode.CheckedChanged += new System.EventHandler(this.checkBoxDCode_CheckedChanged);
            // 
            // textBoxCCT
            // 
            this.textBoxCCT.Enabled = false;
            this.textBoxCCT.Location = new System.Drawing.Point(347, 94);
            this.textBoxCCT.Name = "textBoxCCT";
            this.textBoxCCT.Size = new System.Drawing.Size(244, 21);
            this.textBoxCCT.TabIndex = 33;
            this.textBoxCCT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCCT.TextChanged += new System.EventHandler(this.textBoxCCT_TextChanged);
            this.textBoxCCT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxLumGTIN_KeyPress);
            // 
            // checkBoxCCT
            // 
            this.checkBoxCCT.AutoSize = true;
            this.checkBoxCCT.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxCCT.Location = new System.Drawing.Point(347, 71);
            this.checkBoxCCT.Name = "checkBoxCCT";
            this.checkBoxCCT.Size = new System.Drawing.Size(129, 19);
            this.checkBoxCCT.TabIndex = 32;
            this.checkBoxCCT.Text = "Luminaire CCT (K)";
            this.checkBoxCCT.UseVisualStyleBackColor = true;
            this.checkBoxCCT.CheckedChanged += new System.EventHandler(this.checkBoxCCT_CheckedChanged);
            // 
            // textBoxIdnNum
            // 
            this.textBoxIdnNum.Enabled = false;
            this.textBoxIdnNum.Location = new System.Drawing.Point(13, 94);
            this.textBoxIdnNum.MaxLength = 20;
            this.textBoxIdnNum.Name = "textBoxIdnNum";
            this.textBoxIdnNum.Size = new System.Drawing.Size(283, 21);
            this.textBoxIdnNum.TabIndex = 31;
            this.textBoxIdnNum.TextChanged += new System.EventHandler(this.textBoxIdnNum_TextChanged);
            // 
            // checkBoxIdnNum
            // 
            this.checkBoxIdnNum.AutoSize = true;
            this.checkBoxIdnNum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxIdnNum.Location = new System.Drawing.Point(13, 71);
            this.checkBoxIdnNum.Name = "checkBoxIdnNum";
            this.checkBoxIdnNum.Size = new System.Drawing.Size(202, 19);
            this.checkBoxIdnNum.TabIndex = 30;
            this.checkBoxIdnNum.Text = "Luminaire Identification Number";
            this.checkBoxIdnNum.UseVisualStyleBackColor = true;
            this.checkBoxIdnNum.CheckedChanged += new System.EventHandler(this.checkBoxIdnNum_CheckedChanged);
            this.checkBoxIdnNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxLumGTIN_KeyPress);
            // 
            // textBoxCRI
            // 
            this.textBoxCRI.Enabled = false;
            this.textBoxCRI.Location = new System.Drawing.Point(347, 44);
            this.textBoxCRI.Name = "textBoxCRI";
            this.textBoxCRI.Size = new System.Drawing.Size(244, 21);
            this.textBoxCRI.TabIndex = 29;
            this.textBoxCRI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCRI.TextChanged += new System.EventHandler(this.textBoxCRI_TextChanged);
            this.textBoxCRI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxLumGTIN_KeyPress);
            // 
            // checkBoxCRI
            // 
            this.checkBoxCRI.AutoSize = true;
            this.checkBoxCRI.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxCRI.Location = new System.Drawing.Point(347, 20);
            this.checkBoxCRI.Name = "checkBoxCRI";
            this.checkBoxCRI.Size = new System.Drawing.Size(119, 19);
            this.checkBoxCRI.TabIndex = 28;
            this.checkBoxCRI.Text = "CRI of Luminaire";
            this.checkBoxCRI.UseVisualStyleBackColor = true;
            this.checkBoxCRI.CheckedChanged += new System.EventHandler(this.checkBoxCRI_CheckedChanged);
            // 
            // textBoxLumGTIN
            // 
            this.textBoxLumGTIN.Enabled = false;
            this.textBoxLumGTIN.Location = new System.Drawing.Point(13, 44);
            this.textBoxLumGTIN.MaxLength = 15;
            this.textBoxLumGTIN.Name = "textBoxLumGTIN";
            this.textBoxLumGTIN.Size = new System.Drawing.Size(283, 21);
            this.textBoxLumGTIN.TabIndex = 27;
            this.textBoxLumGTIN.TextChanged += new System.EventHandler(this.textBoxLumGTIN_TextChanged);
            this.textBoxLumGTIN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxLumGTIN_KeyPress);
            // 
            // checkBoxLumGTIN
            // 
            this.checkBoxLumGTIN.AutoSize = true;
            this.checkBoxLumGTIN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxLumGTIN.Location = new System.Drawing.Point(13, 20);
            this.checkBoxLumGTIN.Name = "checkBoxLumGTIN";
            this.checkBoxLumGTIN.Size = new System.Drawing.Size(113, 19);
            this.checkBoxLumGTIN.TabIndex = 26;
            this.checkBoxLumGTIN.Text = "Luminaire GTIN";
            this.checkBoxLumGTIN.UseVisualStyleBackColor = true;
            this.checkBoxLumGTIN.CheckedChanged += new System.EventHandler(this.checkBoxLumGTIN_CheckedChanged);
            // 
            // checkBoxRWLumInfo
            // 
            this.checkBoxRWLumInfo.AutoSize = true;
            this.checkBoxRWLumInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxRWLumInfo.Location = new System.Drawing.Point(20, 14);
            this.checkBoxRWLumInfo.Name = "checkBoxRWLumInfo";
            this.checkBoxRWLumInfo.Size = new System.Drawing.Size(144, 19);
            this.checkBoxRWLumInfo.TabIndex = 88;
            this.checkBoxRWLumInfo.Text = "Select All(Read/Write)";
            this.checkBoxRWLumInfo.UseVisualStyleBackColor = true;
            this.checkBoxRWLumInfo.Click += new System.EventHandler(this.checkBoxRWLumInfo_Click);
            // 
            // UControlD4ILumenInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxRWLum);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UControlD4ILumenInfo";
            this.Size = new System.Drawing.Size(784, 544);
            this.groupBoxRWLum.ResumeLayout(false);
            this.groupBoxRWLum.PerformLayout();
            this.groupBoxLumInfo.ResumeLayout(false);
            this.groupBoxLumInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownLtOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownCCT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numerUpDownCRI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownMaxACVot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownMinAcVot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDnNIntPower)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxRWLum;
        private System.Windows.Forms.GroupBox groupBoxLumInfo;
        private System.Windows.Forms.CheckBox checkBoxIdVab;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.NumericUpDown numUpDownLtOut;
        private System.Windows.Forms.ComboBox comboBoxLtType;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.NumericUpDown numUpDownCCT;
        private System.Windows.Forms.NumericUpDown numerUpDownCRI;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.NumericUpDown numUpDownMaxACVot;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.NumericUpDown numUpDownMinAcVot;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.NumericUpDown numericUpDownDim;
        private System.Windows.Forms.NumericUpDown numDnNIntPower;
        private System.Windows.Forms.TextBox textBoxNompower;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox comboYear;
        private System.Windows.Forms.ComboBox comboDateWeek;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label labelWeek;
        private System.Windows.Forms.TextBox textBoxLumIdent;
        private System.Windows.Forms.CheckBox checkBoxLumIdent;
        private System.Windows.Forms.TextBox textBoxLumColor;
        private System.Windows.Forms.CheckBox checkBoxLumColor;
        private System.Windows.Forms.TextBox textBoxMaxAcVot;
        private System.Windows.Forms.CheckBox checkBoxMaxAcVot;
        private System.Windows.Forms.TextBox textBoxMinACVot;
        private System.Windows.Forms.CheckBox checkBoxMinACVot;
        private System.Windows.Forms.TextBox textBoxPDimLevel;
        private System.Windows.Forms.CheckBox checkBoxPDimLevel;
        private System.Windows.Forms.TextBox textBoxLtOut;
        private System.Windows.Forms.CheckBox checkBoxLtOut;
        private System.Windows.Forms.CheckBox checkBoxInPow;
        private System.Windows.Forms.CheckBox checkBoxLtType;
        private System.Windows.Forms.CheckBox checkBoxDCode;
        private System.Windows.Forms.TextBox textBoxCCT;
        private System.Windows.Forms.CheckBox checkBoxCCT;
        private System.Windows.Forms.TextBox textBoxIdnNum;
        private System.Windows.Forms.CheckBox checkBoxIdnNum;
        private System.Windows.Forms.TextBox textBoxCRI;
        private System.Windows.Forms.CheckBox checkBoxCRI;
        private System.Windows.Forms.TextBox textBoxLumGTIN;
        private System.Windows.Forms.CheckBox checkBoxLumGTIN;
        private System.Windows.Forms.CheckBox checkBoxRWLumInfo;
    }
}
