namespace DALRIVIK.UControl
{
    partial class UControlDiag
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
            this.groupBoxLumMint = new System.Windows.Forms.GroupBox();
            this.checkBoxRflagCot = new System.Windows.Forms.CheckBox();
            this.checkBoxRliftTim = new System.Windows.Forms.CheckBox();
            this.groupBoxRcut = new System.Windows.Forms.GroupBox();
            this.textBoxDrOverFailCt = new System.Windows.Forms.TextBox();
            this.labelDrOverFailCt = new System.Windows.Forms.Label();
            this.textBoxOverallFailCt = new System.Windows.Forms.TextBox();
            this.labelOverallFailCt = new System.Windows.Forms.Label();
            this.textBoxShortCrCt = new System.Windows.Forms.TextBox();
            this.labelShortCrCt = new System.Windows.Forms.Label();
            this.textBoxCirCount = new System.Windows.Forms.TextBox();
            this.labelCirCount = new System.Windows.Forms.Label();
            this.textBoxLtDeratCt = new System.Windows.Forms.TextBox();
            this.labelLtDeratCt = new System.Windows.Forms.Label();
            this.textBoxDeratCount = new System.Windows.Forms.TextBox();
            this.labelDeratCount = new System.Windows.Forms.Label();
            this.textBoxOutPowlimCount = new System.Windows.Forms.TextBox();
            this.labelOutPowlimCount = new System.Windows.Forms.Label();
            this.textBoxOverVotCount = new System.Windows.Forms.TextBox();
            this.labelOverVotCount = new System.Windows.Forms.Label();
            this.textBoxUnderVotCount = new System.Windows.Forms.TextBox();
            this.labelUnderVotCount = new System.Windows.Forms.Label();
            this.groupBoxLfTm = new System.Windows.Forms.GroupBox();
            this.label99 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.textBoxOnTimResetM = new System.Windows.Forms.TextBox();
            this.textBoxLtOnTimM = new System.Windows.Forms.TextBox();
            this.label97 = new System.Windows.Forms.Label();
            this.textBoxOperatTimM = new System.Windows.Forms.TextBox();
            this.label96 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.textBoxStCoutReset = new System.Windows.Forms.TextBox();
            this.labelStCoutReset = new System.Windows.Forms.Label();
            this.textBoxLtStCount = new System.Windows.Forms.TextBox();
            this.labelLtStCount = new System.Windows.Forms.Label();
            this.textBoxDrvCount = new System.Windows.Forms.TextBox();
            this.labelDrvCount = new System.Windows.Forms.Label();
            this.textBoxOnTimResetH = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textBoxLtOnTimH = new System.Windows.Forms.TextBox();
            this.labelLtOnTim = new System.Windows.Forms.Label();
            this.textBoxOperatTimH = new System.Windows.Forms.TextBox();
            this.labelOperatTim = new System.Windows.Forms.Label();
            this.groupBoxLumMint.SuspendLayout();
            this.groupBoxRcut.SuspendLayout();
            this.groupBoxLfTm.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxLumMint
            // 
            this.groupBoxLumMint.Controls.Add(this.checkBoxRflagCot);
            this.groupBoxLumMint.Controls.Add(this.checkBoxRliftTim);
            this.groupBoxLumMint.Controls.Add(this.groupBoxRcut);
            this.groupBoxLumMint.Controls.Add(this.groupBoxLfTm);
            this.groupBoxLumMint.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBoxLumMint.Location = new System.Drawing.Point(29, -3);
            this.groupBoxLumMint.Name = "groupBoxLumMint";
            this.groupBoxLumMint.Size = new System.Drawing.Size(753, 359);
            this.groupBoxLumMint.TabIndex = 89;
            this.groupBoxLumMint.TabStop = false;
            // 
            // checkBoxRflagCot
            // 
            this.checkBoxRflagCot.AutoSize = true;
            this.checkBoxRflagCot.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxRflagCot.Location = new System.Drawing.Point(391, 17);
            this.checkBoxRflagCot.Name = "checkBoxRflagCot";
            this.checkBoxRflagCot.Size = new System.Drawing.Size(178, 19);
            this.checkBoxRflagCot.TabIndex = 31;
            this.checkBoxRflagCot.Text = "Read Failure Flag Counters";
            this.checkBoxRflagCot.UseVisualStyleBackColor = true;
            this.checkBoxRflagCot.CheckedChanged += new System.EventHandler(this.checkBoxRflagCot_CheckedChanged);
            // 
            // checkBoxRliftTim
            // 
            this.checkBoxRliftTim.AutoSize = true;
            this.checkBoxRliftTim.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxRliftTim.Location = new System.Drawing.Point(10, 17);
            this.checkBoxRliftTim.Name = "checkBoxRliftTim";
            this.checkBoxRliftTim.Size = new System.Drawing.Size(223, 19);
            this.checkBoxRliftTim.TabIndex = 30;
            this.checkBoxRliftTim.Text = "Read Lifetime Timers and Counters";
            this.checkBoxRliftTim.UseVisualStyleBackColor = true;
            this.checkBoxRliftTim.CheckedChanged += new System.EventHandler(this.checkBoxRliftTim_CheckedChanged);
            // 
            // groupBoxRcut
            // 
            this.groupBoxRcut.Controls.Add(this.textBoxDrOverFailCt);
            this.groupBoxRcut.Controls.Add(this.labelDrOverFailCt);
            this.groupBoxRcut.Controls.Add(this.textBoxOverallFailCt);
            this.groupBoxRcut.Controls.Add(this.labelOverallFailCt);
            this.groupBoxRcut.Controls.Add(this.textBoxShortCrCt);
            this.groupBoxRcut.Controls.Add(this.labelShortCrCt);
            this.groupBoxRcut.Controls.Add(this.textBoxCirCount);
            this.groupBoxRcut.Controls.Add(this.labelCirCount);
            this.groupBoxRcut.Controls.Add(this.textBoxLtDeratCt);
            this.groupBoxRcut.Controls.Add(this.labelLtDeratCt);
            this.groupBoxRcut.Controls.Add(this.textBoxDeratCount);
            this.groupBoxRcut.Controls.Add(this.labelDeratCount);
            this.groupBoxRcut.Controls.Add(this.textBoxOutPowlimCount);
            this.groupBoxRcut.Controls.Add(this.labelOutPowlimCount);
            this.groupBoxRcut.Controls.Add(this.textBoxOverVotCount);
            this.groupBoxRcut.Controls.Add(this.labelOverVotCount);
            this.groupBoxRcut.Controls.Add(this.textBoxUnderVotCount);
            this.groupBoxRcut.Controls.Add(this.labelUnderVotCount);
            this.groupBoxRcut.Location = new System.Drawing.Point(391, 40);
            this.groupBoxRcut.Name = "groupBoxRcut";
            this.groupBoxRcut.Size = new System.Drawing.Size(345, 305);
            this.groupBoxRcut.TabIndex = 5;
            this.groupBoxRcut.TabStop = false;
            // 
            // textBoxDrOverFailCt
            // 
            this.textBoxDrOverFailCt.Location = new System.Drawing.Point(259, 263);
            this.textBoxDrOverFailCt.Name = "textBoxDrOverFailCt";
            this.textBoxDrOverFailCt.ReadOnly = true;
            this.textBoxDrOverFailCt.Size = new System.Drawing.Size(71, 21);
            this.textBoxDrOverFailCt.TabIndex = 23;
            // 
            // labelDrOverFailCt
            // 
            this.labelDrOverFailCt.AutoSize = true;
            this.labelDrOverFailCt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDrOverFailCt.Location = new System.Drawing.Point(7, 265);
            this.labelDrOverFailCt.Name = "labelDrOverFailCt";
            this.labelDrOverFailCt.Size = new System.Drawing.Size(157, 15);
            this.labelDrOverFailCt.TabIndex = 22;
            this.labelDrOverFailCt.Text = "Driver Overall Failure Count";
            // 
            // textBoxOverallFailCt
            // 
            this.textBoxOverallFailCt.Location = new System.Drawing.Point(259, 233);
            this.textBoxOverallFailCt.Name = "textBoxOverallFailCt";
            this.textBoxOverallFailCt.ReadOnly = true;
            this.textBoxOverallFailCt.Size = new System.Drawing.Size(71, 21);
            this.textBoxOverallFailCt.TabIndex = 21;
            // 
            // labelOverallFailCt
            // 
            this.labelOverallFailCt.AutoSize = true;
            this.labelOverallFailCt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelOverallFailCt.Location = new System.Drawing.Point(7, 235);
            this.labelOverallFailCt.Name = "labelOverallFailCt";
            this.labelOverallFailCt.Size = new System.Drawing.Size(221, 15);
            this.labelOverallFailCt.TabIndex = 20;
            this.labelOverallFailCt.Text = "Light Source Overall Failure Flag Count";
            // 
            // textBoxShortCrCt
            // 
            this.textBoxShortCrCt.Location = new System.Drawing.Point(259, 203);
            this.textBoxShortCrCt.Name = "textBoxShortCrCt";
            this.textBoxShortCrCt.ReadOnly = true;
            this.textBoxShortCrCt.Size = new System.Drawing.Size(71, 21);
            this.textBoxShortCrCt.TabIndex = 19;
            // 
            // labelShortCrCt
            // 
            this.labelShortCrCt.AutoSize = true;
            this.labelShortCrCt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelShortCrCt.Location = new System.Drawing.Point(6, 205);
            this.labelShortCrCt.Name = "labelShortCrCt";
            this.labelShortCrCt.Size = new System.Drawing.Size(209, 15);
            this.labelShortCrCt.TabIndex = 18;
            this.labelShortCrCt.Text = "Light Source Short Circuit Flag Count";
            // 
            // textBoxCirCount
            // 
            this.textBoxCirCount.Location = new System.Drawing.Point(259, 173);
            this.textBoxCirCount.Name = "textBoxCirCount";
            this.textBoxCirCount.ReadOnly = true;
            this.textBoxCirCount.Size = new System.Drawing.Size(71, 21);
            this.textBoxCirCount.TabIndex = 17;
            // 
            // labelCirCount
            // 
            this.labelCirCount.AutoSize = true;
            this.labelCirCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCirCount.Location = new System.Drawing.Point(6, 175);
            this.labelCirCount.Name = "labelCirCount";
            this.labelCirCount.Size = new System.Drawing.Size(210, 15);
            this.labelCirCount.TabIndex = 16;
            this.labelCirCount.Text = "Light Source Open Circuit Flag Count";
            // 
            // textBoxLtDeratCt
            // 
            this.textBoxLtDeratCt.Location = new System.Drawing.Point(259, 143);
            this.textBoxLtDeratCt.Name = "textBoxLtDeratCt";
            this.textBoxLtDeratCt.ReadOnly = true;
            this.textBoxLtDeratCt.Size = new System.Drawing.Size(71, 21);
            this.textBoxLtDeratCt.TabIndex = 13;
            // 
            // labelLtDeratCt
            // 
            this.labelLtDeratCt.AutoSize = true;
            this.labelLtDeratCt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLtDeratCt.Location = new System.Drawing.Point(6, 145);
            this.labelLtDeratCt.Name = "labelLtDeratCt";
            this.labelLtDeratCt.Size = new System.Drawing.Size(238, 15);
            this.labelLtDeratCt.TabIndex = 12;
            this.labelLtDeratCt.Text = "Light Source Thermal Derating Flag Count";
            // 
            // textBoxDeratCount
            // 
            this.textBoxDeratCount.Location = new System.Drawing.Point(259, 113);
            this.textBoxDeratCount.Name = "textBoxDeratCount";
            this.textBoxDeratCount.ReadOnly = true;
            this.textBoxDeratCount.Size = new System.Drawing.Size(71, 21);
            this.textBoxDeratCount.TabIndex = 9;
            // 
            // labelDeratCount
            // 
            this.labelDeratCount.AutoSize = true;
            this.labelDeratCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDeratCount.Location = new System.Drawing.Point(6, 115);
            this.labelDeratCount.Name = "labelDeratCount";
            this.labelDeratCount.Size = new System.Drawing.Size(201, 15);
            this.labelDeratCount.TabIndex = 8;
            this.labelDeratCount.Text = "Driver Thermal Derating Flag Count";
            // 
            // textBoxOutPowlimCount
            // 
            this.textBoxOutPowlimCount.Location = new System.Drawing.Point(259, 83);
            this.textBoxOutPowlimCount.Name = "textBoxOutPowlimCount";
            this.textBoxOutPowlimCount.ReadOnly = true;
            this.textBoxOutPowlimCount.Size = new System.Drawing.Size(71, 21);
            this.textBoxOutPowlimCount.TabIndex = 7;
            // 
            // labelOutPowlimCount
            // 
            this.labelOutPowlimCount.AutoSize = true;
            this.labelOutPowlimCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelOutPowlimCount.Location = new System.Drawing.Point(6, 85);
            this.labelOutPowlimCount.Name = "labelOutPowlimCount";
            this.labelOutPowlimCount.Size = new System.Drawing.Size(201, 15);
            this.labelOutPowlimCount.TabIndex = 6;
            this.labelOutPowlimCount.Text = "Output Power Limitation Flag Count";
            // 
            // textBoxOverVotCount
            // 
            this.textBoxOverVotCount.Location = new System.Drawing.Point(259, 53);
            this.textBoxOverVotCount.Name = "textBoxOverVotCount";
            this.textBoxOverVotCount.ReadOnly = true;
            this.textBoxOverVotCount.Size = new System.Drawing.Size(71, 21);
            this.textBoxOverVotCount.TabIndex = 5;
            // 
            // labelOverVotCount
            // 
            this.labelOverVotCount.AutoSize = true;
            this.labelOverVotCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelOverVotCount.Location = new System.Drawing.Point(6, 55);
            this.labelOverVotCount.Name = "labelOverVotCount";
            this.labelOverVotCount.Size = new System.Drawing.Size(157, 15);
            this.labelOverVotCount.TabIndex = 4;
            this.labelOverVotCount.Text = "AC Over Voltage Flag Count";
            // 
            // textBoxUnderVotCount
            // 
            this.textBoxUnderVotCount.Location = new System.Drawing.Point(259, 23);
            this.textBoxUnderVotCount.Name = "textBoxUnderVotCount";
            this.textBoxUnderVotCount.ReadOnly = true;
            this.textBoxUnderVotCount.Size = new System.Drawing.Size(71, 21);
            this.textBoxUnderVotCount.TabIndex = 3;
            // 
            // labelUnderVotCount
            // 
            this.labelUnderVotCount.AutoSize = true;
            this.labelUnderVotCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelUnderVotCount.Location = new System.Drawing.Point(6, 25);
            this.labelUnderVotCount.Name = "labelUnderVotCount";
            this.labelUnderVotCount.Size = new System.Drawing.Size(166, 15);
            this.labelUnderVotCount.TabIndex = 2;
            this.labelUnderVotCount.Text = "AC Under Voltage Flag Count";
            // 
            // groupBoxLfTm
            // 
            this.groupBoxLfTm.Controls.Add(this.label99);
            this.groupBoxLfTm.Controls.Add(this.label98);
            this.groupBoxLfTm.Controls.Add(this.textBoxOnTimResetM);
            this.groupBoxLfTm.Controls.Add(this.textBoxLtOnTimM);
            this.groupBoxLfTm.Controls.Add(this.label97);
            this.groupBoxLfTm.Controls.Add(this.textBoxOperatTimM);
            this.groupBoxLfTm.Controls.Add(this.label96);
            this.groupBoxLfTm.Controls.Add(this.label95);
            this.groupBoxLfTm.Controls.Add(this.label94);
            this.groupBoxLfTm.Controls.Add(this.textBoxStCoutReset);
            this.groupBoxLfTm.Controls.Add(this.labelStCoutReset);
            this.groupBoxLfTm.Controls.Add(this.textBoxLtStCount);
            this.groupBoxLfTm.Controls.Add(this.labelLtStCount);
            this.groupBoxLfTm.Controls.Add(this.textBoxDrvCount);
            this.groupBoxLfTm.Controls.Add(this.labelDrvCount);
            this.groupBoxLfTm.Controls.Add(this.textBoxOnTimResetH);
            this.groupBoxLfTm.Controls.Add(this.label31);
            this.groupBoxLfTm.Controls.Add(this.textBoxLtOnTimH);
            this.groupBoxLfTm.Controls.Add(this.labelLtOnTim);
            this.groupBoxLfTm.Controls.Add(this.textBoxOperatTimH);
            this.groupBoxLfTm.Controls.Add(this.labelOperatTim);
            this.groupBoxLfTm.Location = new System.Drawing.Point(10, 40);
            this.groupBoxLfTm.Name = "groupBoxLfTm";
            this.groupBoxLfTm.Size = new System.Drawing.Size(370, 216);
            this.groupBoxLfTm.TabIndex = 4;
            this.groupBoxLfTm.TabStop = false;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label99.Location = new System.Drawing.Point(348, 86);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(16, 15);
            this.label99.TabIndex = 20;
            this.label99.Text = "M";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label98.Location = new System.Drawing.Point(348, 56);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(16, 15);
            this.label98.TabIndex = 19;
            this.label98.Text = "M";
            // 
            // textBoxOnTimResetM
            // 
            this.textBoxOnTimResetM.Location = new System.Drawing.Point(314, 82);
            this.textBoxOnTimResetM.Name = "textBoxOnTimResetM";
            this.textBoxOnTimResetM.ReadOnly = true;
            this.textBoxOnTimResetM.Size = new System.Drawing.Size(31, 21);
            this.textBoxOnTimResetM.TabIndex = 18;
            // 
            // textBoxLtOnTimM
            // 
            this.textBoxLtOnTimM.Location = new System.Drawing.Point(314, 52);
            this.textBoxLtOnTimM.Name = "textBoxLtOnTimM";
            this.textBoxLtOnTimM.ReadOnly = true;
            this.textBoxLtOnTimM.Size = new System.Drawing.Size(31, 21);
            this.textBoxLtOnTimM.TabIndex = 17;
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label97.Location = new System.Drawing.Point(348, 26);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(16, 15);
            this.label97.TabIndex = 16;
            this.label97.Text = "M";
            // 
            // textBoxOperatTimM
            // 
            this.textBoxOperatTimM.Location = new System.Drawing.Point(314, 23);
            this.textBoxOperatTimM.Name = "textBoxOperatTimM";
            this.textBoxOperatTimM.ReadOnly = true;
            this.textBoxOperatTimM.Size = new System.Drawing.Size(31, 21);
            this.textBoxOperatTimM.TabIndex = 15;
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label96.Location = new System.Drawing.Point(296, 86);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(16, 15);
            this.label96.TabIndex = 14;
            this.label96.Text = "H";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label95.Location = new System.Drawing.Point(296, 56);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(16, 15);
            this.label95.TabIndex = 13;
            this.label95.Text = "H";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label94.Location = new System.Drawing.Point(296, 26);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(16, 15);
            this.label94.TabIndex = 12;
            this.label94.Text = "H";
            // 
            // textBoxStCoutReset
            // 
            this.textBoxStCoutReset.Location = new System.Drawing.Point(226, 173);
            this.textBoxStCoutReset.Name = "textBoxStCoutReset";
            this.textBoxStCoutReset.ReadOnly = true;
            this.textBoxStCoutReset.Size = new System.Drawing.Size(68, 21);
            this.textBoxStCoutReset.TabIndex = 11;
            // 
            // labelStCoutReset
            // 
            this.labelStCoutReset.AutoSize = true;
            this.labelStCoutReset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelStCoutReset.Location = new System.Drawing.Point(6, 175);
            this.labelStCoutReset.Name = "labelStCoutReset";
            this.labelStCoutReset.Size = new System.Drawing.Size(214, 15);
            this.labelStCoutReset.TabIndex = 10;
            this.labelStCoutReset.Text = "Light Source Start Counter Resettable";
            // 
            // textBoxLtStCount
            // 
            this.textBoxLtStCount.Location = new System.Drawing.Point(226, 143);
            this.textBoxLtStCount.Name = "textBoxLtStCount";
            this.textBoxLtStCount.ReadOnly = true;
            this.textBoxLtStCount.Size = new System.Drawing.Size(68, 21);
            this.textBoxLtStCount.TabIndex = 9;
            // 
            // labelLtStCount
            // 
            this.labelLtStCount.AutoSize = true;
            this.labelLtStCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLtStCount.Location = new System.Drawing.Point(6, 145);
            this.labelLtStCount.Name = "labelLtStCount";
            this.labelLtStCount.Size = new System.Drawing.Size(151, 15);
            this.labelLtStCount.TabIndex = 8;
            this.labelLtStCount.Text = "Light Source Start Counter";
            // 
            // textBoxDrvCount
            // 
            this.textBoxDrvCount.Location = new System.Drawing.Point(226, 113);
            this.textBoxDrvCount.Name = "textBoxDrvCount";
            this.textBoxDrvCount.ReadOnly = true;
            this.textBoxDrvCount.Size = new System.Drawing.Size(68, 21);
            this.textBoxDrvCount.TabIndex = 7;
            // 
            // labelDrvCount
            // 
            this.labelDrvCount.AutoSize = true;
            this.labelDrvCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDrvCount.Location = new System.Drawing.Point(6, 115);
            this.labelDrvCount.Name = "labelDrvCount";
            this.labelDrvCount.Size = new System.Drawing.Size(114, 15);
            this.labelDrvCount.TabIndex = 6;
            this.labelDrvCount.Text = "Driver Start Counter";
            // 
            // textBoxOnTimResetH
            // 
            this.textBoxOnTimResetH.Location = new System.Drawing.Point(226, 83);
            this.textBoxOnTimResetH.Name = "textBoxOnTimResetH";
            this.textBoxOnTimResetH.ReadOnly = true;
            this.textBoxOnTimResetH.Size = new System.Drawing.Size(68, 21);
            this.textBoxOnTimResetH.TabIndex = 5;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label31.Location = new System.Drawing.Point(6, 85);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(190, 15);
            this.label31.TabIndex = 4;
            this.label31.Text = "Light Source On-Time Resettable";
            // 
            // textBoxLtOnTimH
            // 
            this.textBoxLtOnTimH.Location = new System.Drawing.Point(226, 53);
            this.textBoxLtOnTimH.Name = "textBoxLtOnTimH";
            this.textBoxLtOnTimH.ReadOnly = true;
            this.textBoxLtOnTimH.Size = new System.Drawing.Size(68, 21);
            this.textBoxLtOnTimH.TabIndex = 3;
            // 
            // labelLtOnTim
            // 
            this.labelLtOnTim.AutoSize = true;
            this.labelLtOnTim.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLtOnTim.Location = new System.Drawing.Point(6, 55);
            this.labelLtOnTim.Name = "labelLtOnTim";
            this.labelLtOnTim.Size = new System.Drawing.Size(126, 15);
            this.labelLtOnTim.TabIndex = 2;
            this.labelLtOnTim.Text = "Light Source On Time";
            // 
            // textBoxOperatTimH
            // 
            this.textBoxOperatTimH.Location = new System.Drawing.Point(226, 23);
            this.textBoxOperatTimH.Name = "textBoxOperatTimH";
            this.textBoxOperatTimH.ReadOnly = true;
            this.textBoxOperatTimH.Size = new System.Drawing.Size(68, 21);
            this.textBoxOperatTimH.TabIndex = 1;
            // 
            // labelOperatTim
            // 
            this.labelOperatTim.AutoSize = true;
            this.labelOperatTim.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelOperatTim.Location = new System.Drawing.Point(6, 25);
            this.labelOperatTim.Name = "labelOperatTim";
            this.labelOperatTim.Size = new System.Drawing.Size(127, 15);
            this.labelOperatTim.TabIndex = 0;
            this.labelOperatTim.Text = "Driver Operating Time";
            // 
            // UControlDiag
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxLumMint);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "UControlDiag";
            this.Size = new System.Drawing.Size(812, 495);
            this.groupBoxLumMint.ResumeLayout(false);
            this.groupBoxLumMint.PerformLayout();
            this.groupBoxRcut.ResumeLayout(false);
            this.groupBoxRcut.PerformLayout();
            this.groupBoxLfTm.ResumeLayout(false);
            this.groupBoxLfTm.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxLumMint;
        private System.Windows.Forms.CheckBox checkBoxRflagCot;
        private System.Windows.Forms.CheckBox checkBoxRliftTim;
        private System.Windows.Forms.GroupBox groupBoxRcut;
        private System.Windows.Forms.TextBox textBoxDrOverFailCt;
        private System.Windows.Forms.Label labelDrOverFailCt;
        private System.Windows.Forms.TextBox textBoxOverallFailCt;
        private System.Windows.Forms.Label labelOverallFailCt;
        private System.Windows.Forms.TextBox textBoxShortCrCt;
        private System.Windows.Forms.Label labelShortCrCt;
        private System.Windows.Forms.TextBox textBoxCirCount;
        private System.Windows.Forms.Label labelCirCount;
        private System.Windows.Forms.TextBox textBoxLtDeratCt;
        private System.Windows.Forms.Label labelLtDeratCt;
        private System.Windows.Forms.TextBox textBoxDeratCount;
        private System.Windows.Forms.Label labelDeratCount;
        private System.Windows.Forms.TextBox textBoxOutPowlimCount;
        private System.Windows.Forms.Label labelOutPowlimCount;
        private System.Windows.Forms.TextBox textBoxOverVotCount;
        private System.Windows.Forms.Label labelOverVotCount;
        private System.Windows.Forms.TextBox textBoxUnderVotCount;
        private System.Windows.Forms.Label labelUnderVotCount;
        private System.Windows.Forms.GroupBox groupBoxLfTm;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.TextBox textBoxOnTimResetM;
        private System.Windows.Forms.TextBox textBoxLtOnTimM;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.TextBox textBoxOperatTimM;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.TextBox textBoxStCoutReset;
        private System.Windows.Forms.Label labelStCoutReset;
        private System.Windows.Forms.TextBox textBoxLtStCount;
        private System.Windows.Forms.Label labelLtStCount;
        private System.Windows.Forms.TextBox textBoxDrvCount;
        private System.Windows.Forms.Label labelDrvCount;
        private System.Windows.Forms.TextBox textBoxOnTimResetH;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textBoxLtOnTimH;
        private System.Windows.Forms.Label labelLtOnTim;
        private System.Windows.Forms.TextBox textBoxOperatTimH;
        private System.Windows.Forms.Label labelOperatTim;
    }
}
