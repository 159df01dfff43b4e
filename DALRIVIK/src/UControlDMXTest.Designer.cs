namespace DALRIVIK
{
    partial class UControlDMXTest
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UControlDMXTest));
            this.butReadDMXTest = new System.Windows.Forms.Button();
            this.butWriteDMXTest = new System.Windows.Forms.Button();
            this.checkBxPLelEnCH1 = new System.Windows.Forms.CheckBox();
            this.checkBxLossEnCH1 = new System.Windows.Forms.CheckBox();
            this.groupBxDimLel = new System.Windows.Forms.GroupBox();
            this.comboBxDimCurveCH4 = new System.Windows.Forms.ComboBox();
            this.numericUpDnLossLevValueCH4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDnPowerOnLevValueCH4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDnMinLevValueCH4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDnMaxLevValueCH4 = new System.Windows.Forms.NumericUpDown();
            this.checkBxPLelEnCH4 = new System.Windows.Forms.CheckBox();
            this.checkBxLossEnCH4 = new System.Windows.Forms.CheckBox();
            this.comboBxDimCurveCH3 = new System.Windows.Forms.ComboBox();
            this.comboBxDimCurveCH2 = new System.Windows.Forms.ComboBox();
            this.comboBxDimCurveCH1 = new System.Windows.Forms.ComboBox();
            this.checkBoxDimCurve = new System.Windows.Forms.CheckBox();
            this.numericUpDnLossLevValueCH3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDnPowerOnLevValueCH3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDnMinLevValueCH3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDnMaxLevValueCH3 = new System.Windows.Forms.NumericUpDown();
            this.checkBxPLelEnCH3 = new System.Windows.Forms.CheckBox();
            this.checkBxLossEnCH3 = new System.Windows.Forms.CheckBox();
            this.numericUpDnLossLevValueCH2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDnPowerOnLevValueCH2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDnMinLevValueCH2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDnMaxLevValueCH2 = new System.Windows.Forms.NumericUpDown();
            this.checkBxPLelEnCH2 = new System.Windows.Forms.CheckBox();
            this.checkBxLossEnCH2 = new System.Windows.Forms.CheckBox();
            this.numericUpDnLossLevValueCH1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDnPowerOnLevValueCH1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDnMinLevValueCH1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDnMaxLevValueCH1 = new System.Windows.Forms.NumericUpDown();
            this.checkBxLossLel = new System.Windows.Forms.CheckBox();
            this.checkBxPowerOnLel = new System.Windows.Forms.CheckBox();
            this.checkBxMinLel = new System.Windows.Forms.CheckBox();
            this.checkBxMaxLel = new System.Windows.Forms.CheckBox();
            this.checkBxRWDimLel = new System.Windows.Forms.CheckBox();
            this.checkBxRWDmxAdr = new System.Windows.Forms.CheckBox();
            this.groupBxDmxAdr = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelNumDmxAdr = new System.Windows.Forms.Label();
            this.numericUpDnDmxAdr = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDnLossTime = new System.Windows.Forms.NumericUpDown();
            this.checkBxLossTime = new System.Windows.Forms.CheckBox();
            this.groupBxLosTime = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxSelDMXCH1 = new System.Windows.Forms.CheckBox();
            this.checkBoxSelDMXCH2 = new System.Windows.Forms.CheckBox();
            this.checkBoxSelDMXCH3 = new System.Windows.Forms.CheckBox();
            this.checkBoxSelDMXCH4 = new System.Windows.Forms.CheckBox();
            this.groupBxDimLel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnLossLevValueCH4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnPowerOnLevValueCH4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnMinLevValueCH4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnMaxLevValueCH4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnLossLevValueCH3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnPowerOnLevValueCH3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnMinLevValueCH3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnMaxLevValueCH3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnLossLevValueCH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnPowerOnLevValueCH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnMinLevValueCH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnMaxLevValueCH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnLossLevValueCH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnPowerOnLevValueCH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnMinLevValueCH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnMaxLevValueCH1)).BeginInit();
            this.groupBxDmxAdr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnDmxAdr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnLossTime)).BeginInit();
            this.groupBxLosTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // butReadDMXTest
            // 
            resources.ApplyResources(this.butReadDMXTest, "butReadDMXTest");
            this.butReadDMXTest.Name = "butReadDMXTest";
            this.butReadDMXTest.UseVisualStyleBackColor = true;
            this.butReadDMXTest.Click += new System.EventHandler(this.butReadAdr_Click);
            // 
            // butWriteDMXTest
            // 
            resources.ApplyResources(this.butWriteDMXTest, "butWriteDMXTest");
            this.butWriteDMXTest.Name = "butWriteDMXTest";
            this.butWriteDMXTest.UseVisualStyleBackColor = true;
            this.butWriteDMXTest.Click += new System.EventHandler(this.butWriteDMXTest_Click);
            // 
            // checkBxPLelEnCH1
            // 
            resources.ApplyResources(this.checkBxPLelEnCH1, "checkBxPLelEnCH1");
            this.checkBxPLelEnCH1.Name = "checkBxPLelEnCH1";
            this.checkBxPLelEnCH1.UseVisualStyleBackColor = true;
            this.checkBxPLelEnCH1.CheckedChanged += new System.EventHandler(this.checkBxPLelEnCH1_CheckedChanged);
            // 
            // checkBxLossEnCH1
            // 
            resources.ApplyResources(this.checkBxLossEnCH1, "checkBxLossEnCH1");
            this.checkBxLossEnCH1.Name = "checkBxLossEnCH1";
            this.checkBxLossEnCH1.UseVisualStyleBackColor = true;
            this.checkBxLossEnCH1.CheckedChanged += new System.EventHandler(this.checkBxLossEnCH1_CheckedChanged);
            // 
            // groupBxDimLel
            // 
            this.groupBxDimLel.Controls.Add(this.comboBxDimCurveCH4);
            this.groupBxDimLel.Controls.Add(this.numericUpDnLossLevValueCH4);
            this.groupBxDimLel.Controls.Add(this.numericUpDnPowerOnLevValueCH4);
            this.groupBxDimLel.Controls.Add(this.numericUpDnMinLevValueCH4);
            this.groupBxDimLel.Controls.Add(this.numericUpDnMaxLevValueCH4);
            this.groupBxDimLel.Controls.Add(this.checkBxPLelEnCH4);
            this.groupBxDimLel.Controls.Add(this.checkBxLossEnCH4);
            this.groupBxDimLel.Controls.Add(this.comboBxDimCurveCH3);
            this.groupBxDimLel.Controls.Add(this.comboBxDimCurveCH2);
            this.groupBxDimLel.Controls.Add(this.comboBxDimCurveCH1);
            this.groupBxDimLel.Controls.Add(this.checkBoxDimCurve);
            this.groupBxDimLel.Controls.Add(this.numericUpDnLossLevValueCH3);
            this.groupBxDimLel.Controls.Add(this.numericUpDnPowerOnLevValueCH3);
            this.groupBxDimLel.Controls.Add(this.numericUpDnMinLevValueCH3);
            this.groupBxDimLel.Controls.Add(this.numericUpDnMaxLevValueCH3);
            this.groupBxDimLel.Controls.Add(this.checkBxPLelEnCH3);
            this.groupBxDimLel.Controls.Add(this.checkBxLossEnCH3);
            this.groupBxDimLel.Controls.Add(this.numericUpDnLossLevValueCH2);
            this.groupBxDimLel.Controls.Add(this.numericUpDnPowerOnLevValueCH2);
            this.groupBxDimLel.Controls.Add(this.numericUpDnMinLevValueCH2);
            this.groupBxDimLel.Controls.Add(this.numericUpDnMaxLevValueCH2);
            this.groupBxDimLel.Controls.Add(this.checkBxPLelEnCH2);
            this.groupBxDimLel.Controls.Add(this.checkBxLossEnCH2);
            this.groupBxDimLel.Controls.Add(this.numericUpDnLossLevValueCH1);
            this.groupBxDimLel.Controls.Add(this.numericUpDnPowerOnLevValueCH1);
            this.groupBxDimLel.Controls.Add(this.numericUpDnMinLevValueCH1);
            this.groupBxDimLel.Controls.Add(this.numericUpDnMaxLevValueCH1);
            this.groupBxDimLel.Controls.Add(this.checkBxLossLel);
            this.groupBxDimLel.Controls.Add(this.checkBxPowerOnLel);
            this.groupBxDimLel.Controls.Add(this.checkBxMinLel);
            this.groupBxDimLel.Controls.Add(this.checkBxMaxLel);
            this.groupBxDimLel.Controls.Add(this.checkBxPLelEnCH1);
            this.groupBxDimLel.Controls.Add(this.checkBxLossEnCH1);
            resources.ApplyResources(this.groupBxDimLel, "groupBxDimLel");
            this.groupBxDimLel.Name = "groupBxDimLel";
            this.groupBxDimLel.TabStop = false;
            // 
            // comboBxDimCurveCH4
            // 
            this.comboBxDimCurveCH4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBxDimCurveCH4.FormattingEnabled = true;
            this.comboBxDimCurveCH4.Items.AddRange(new object[] {
            resources.GetString("comboBxDimCurveCH4.Items"),
            resources.GetString("comboBxDimCurveCH4.Items1")});
            resources.ApplyResources(this.comboBxDimCurveCH4, "comboBxDimCurveCH4");
            this.comboBxDimCurveCH4.Name = "comboBxDimCurveCH4";
            this.comboBxDimCurveCH4.SelectedIndexChanged += new System.EventHandler(this.comboBxDimCurveCH4_SelectedIndexChanged);
            // 
            // numericUpDnLossLevValueCH4
            // 
            resources.ApplyResources(this.numericUpDnLossLevValueCH4, "numericUpDnLossLevValueCH4");
            this.numericUpDnLossLevValueCH4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnLossLevValueCH4.Name = "numericUpDnLossLevValueCH4";
            this.numericUpDnLossLevValueCH4.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnLossLevValueCH4.ValueChanged += new System.EventHandler(this.numericUpDnLossLevValueCH4_ValueChanged);
            // 
            // numericUpDnPowerOnLevValueCH4
            // 
            resources.ApplyResources(this.numericUpDnPowerOnLevValueCH4, "numericUpDnPowerOnLevValueCH4");
            this.numericUpDnPowerOnLevValueCH4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnPowerOnLevValueCH4.Name = "numericUpDnPowerOnLevValueCH4";
            this.numericUpDnPowerOnLevValueCH4.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnPowerOnLevValueCH4.ValueChanged += new System.EventHandler(this.numericUpDnPowerOnLevValueCH4_ValueChanged);
            // 
            // numericUpDnMinLevValueCH4
            // 
            resources.ApplyResources(this.numericUpDnMinLevValueCH4, "numericUpDnMinLevValueCH4");
            this.numericUpDnMinLevValueCH4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnMinLevValueCH4.Name = "numericUpDnMinLevValueCH4";
            this.numericUpDnMinLevValueCH4.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDnMinLevValueCH4.ValueChanged += new System.EventHandler(this.numericUpDnMinLevValueCH4_ValueChanged);
            // 
            // numericUpDnMaxLevValueCH4
            // 
            resources.ApplyResources(this.numericUpDnMaxLevValueCH4, "numericUpDnMaxLevValueCH4");
            this.numericUpDnMaxLevValueCH4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnMaxLevValueCH4.Name = "numericUpDnMaxLevValueCH4";
            this.numericUpDnMaxLevValueCH4.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnMaxLevValueCH4.ValueChanged += new System.EventHandler(this.numericUpDnMaxLevValueCH4_ValueChanged);
            // 
            // checkBxPLelEnCH4
            // 
            resources.ApplyResources(this.checkBxPLelEnCH4, "checkBxPLelEnCH4");
            this.checkBxPLelEnCH4.Name = "checkBxPLelEnCH4";
            this.checkBxPLelEnCH4.UseVisualStyleBackColor = true;
            this.checkBxPLelEnCH4.CheckedChanged += new System.EventHandler(this.checkBxPLelEnCH4_CheckedChanged);
            // 
            // checkBxLossEnCH4
            // 
            resources.ApplyResources(this.checkBxLossEnCH4, "checkBxLossEnCH4");
            this.checkBxLossEnCH4.Name = "checkBxLossEnCH4";
            this.checkBxLossEnCH4.UseVisualStyleBackColor = true;
            this.checkBxLossEnCH4.CheckedChanged += new System.EventHandler(this.checkBxLossEnCH4_CheckedChanged);
            // 
            // comboBxDimCurveCH3
            // 
            this.comboBxDimCurveCH3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBxDimCurveCH3.FormattingEnabled = true;
            this.comboBxDimCurveCH3.Items.AddRange(new object[] {
            resources.GetString("comboBxDimCurveCH3.Items"),
            resources.GetString("comboBxDimCurveCH3.Items1")});
            resources.ApplyResources(this.comboBxDimCurveCH3, "comboBxDimCurveCH3");
            this.comboBxDimCurveCH3.Name = "comboBxDimCurveCH3";
            this.comboBxDimCurveCH3.SelectedIndexChanged += new System.EventHandler(this.comboBxDimCurveCH3_SelectedIndexChanged);
            // 
            // comboBxDimCurveCH2
            // 
            this.comboBxDimCurveCH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBxDimCurveCH2.FormattingEnabled = true;
            this.comboBxDimCurveCH2.Items.AddRange(new object[] {
            resources.GetString("comboBxDimCurveCH2.Items"),
            resources.GetString("comboBxDimCurveCH2.Items1")});
            resources.ApplyResources(this.comboBxDimCurveCH2, "comboBxDimCurveCH2");
            this.comboBxDimCurveCH2.Name = "comboBxDimCurveCH2";
            this.comboBxDimCurveCH2.SelectedIndexChanged += new System.EventHandler(this.comboBxDimCurveCH2_SelectedIndexChanged);
            // 
            // comboBxDimCurveCH1
            // 
            this.comboBxDimCurveCH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBxDimCurveCH1.FormattingEnabled = true;
            this.comboBxDimCurveCH1.Items.AddRange(new object[] {
            resources.GetString("comboBxDimCurveCH1.Items"),
            resources.GetString("comboBxDimCurveCH1.Items1")});
            resources.ApplyResources(this.comboBxDimCurveCH1, "comboBxDimCurveCH1");
            this.comboBxDimCurveCH1.Name = "comboBxDimCurveCH1";
            this.comboBxDimCurveCH1.SelectedIndexChanged += new System.EventHandler(this.comboBxDimCurveCH1_SelectedIndexChanged);
            // 
            // checkBoxDimCurve
            // 
            resources.ApplyResources(this.checkBoxDimCurve, "checkBoxDimCurve");
            this.checkBoxDimCurve.Name = "checkBoxDimCurve";
            this.checkBoxDimCurve.UseVisualStyleBackColor = true;
            this.checkBoxDimCurve.CheckedChanged += new System.EventHandler(this.checkBxDimValue_CheckedChanged);
            // 
            // numericUpDnLossLevValueCH3
            // 
            resources.ApplyResources(this.numericUpDnLossLevValueCH3, "numericUpDnLossLevValueCH3");
            this.numericUpDnLossLevValueCH3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnLossLevValueCH3.Name = "numericUpDnLossLevValueCH3";
            this.numericUpDnLossLevValueCH3.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnLossLevValueCH3.ValueChanged += new System.EventHandler(this.numericUpDnLossLevValueCH3_ValueChanged);
            // 
            // numericUpDnPowerOnLevValueCH3
            // 
            resources.ApplyResources(this.numericUpDnPowerOnLevValueCH3, "numericUpDnPowerOnLevValueCH3");
            this.numericUpDnPowerOnLevValueCH3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnPowerOnLevValueCH3.Name = "numericUpDnPowerOnLevValueCH3";
            this.numericUpDnPowerOnLevValueCH3.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnPowerOnLevValueCH3.ValueChanged += new System.EventHandler(this.numericUpDnPowerOnLevValueCH3_ValueChanged);
            // 
            // numericUpDnMinLevValueCH3
            // 
            resources.ApplyResources(this.numericUpDnMinLevValueCH3, "numericUpDnMinLevValueCH3");
            this.numericUpDnMinLevValueCH3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnMinLevValueCH3.Name = "numericUpDnMinLevValueCH3";
            this.numericUpDnMinLevValueCH3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDnMinLevValueCH3.ValueChanged += new System.EventHandler(this.numericUpDnMinLevValueCH3_ValueChanged);
            // 
            // numericUpDnMaxLevValueCH3
            // 
            resources.ApplyResources(this.numericUpDnMaxLevValueCH3, "numericUpDnMaxLevValueCH3");
            this.numericUpDnMaxLevValueCH3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnMaxLevValueCH3.Name = "numericUpDnMaxLevValueCH3";
            this.numericUpDnMaxLevValueCH3.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnMaxLevValueCH3.ValueChanged += new System.EventHandler(this.numericUpDnMaxLevValueCH3_ValueChanged);
            // 
            // checkBxPLelEnCH3
            // 
            resources.ApplyResources(this.checkBxPLelEnCH3, "checkBxPLelEnCH3");
            this.checkBxPLelEnCH3.Name = "checkBxPLelEnCH3";
            this.checkBxPLelEnCH3.UseVisualStyleBackColor = true;
            this.checkBxPLelEnCH3.CheckedChanged += new System.EventHandler(this.checkBxPLelEnCH3_CheckedChanged);
            // 
            // checkBxLossEnCH3
            // 
            resources.ApplyResources(this.checkBxLossEnCH3, "checkBxLossEnCH3");
            this.checkBxLossEnCH3.Name = "checkBxLossEnCH3";
            this.checkBxLossEnCH3.UseVisualStyleBackColor = true;
            this.checkBxLossEnCH3.CheckedChanged += new System.EventHandler(this.checkBxLossEnCH3_CheckedChanged);
            // 
            // numericUpDnLossLevValueCH2
            // 
            resources.ApplyResources(this.numericUpDnLossLevValueCH2, "numericUpDnLossLevValueCH2");
            this.numericUpDnLossLevValueCH2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnLossLevValueCH2.Name = "numericUpDnLossLevValueCH2";
            this.numericUpDnLossLevValueCH2.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnLossLevValueCH2.ValueChanged += new System.EventHandler(this.numericUpDnLossLevValueCH2_ValueChanged);
            // 
            // numericUpDnPowerOnLevValueCH2
            // 
            resources.ApplyResources(this.numericUpDnPowerOnLevValueCH2, "numericUpDnPowerOnLevValueCH2");
            this.numericUpDnPowerOnLevValueCH2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnPowerOnLevValueCH2.Name = "numericUpDnPowerOnLevValueCH2";
            this.numericUpDnPowerOnLevValueCH2.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnPowerOnLevValueCH2.ValueChanged += new System.EventHandler(this.numericUpDnPowerOnLevValueCH2_ValueChanged);
            // 
            // numericUpDnMinLevValueCH2
            // 
            resources.ApplyResources(this.numericUpDnMinLevValueCH2, "numericUpDnMinLevValueCH2");
            this.numericUpDnMinLevValueCH2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnMinLevValueCH2.Name = "numericUpDnMinLevValueCH2";
            this.numericUpDnMinLevValueCH2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDnMinLevValueCH2.ValueChanged += new System.EventHandler(this.numericUpDnMinLevValueCH2_ValueChanged);
            // 
            // numericUpDnMaxLevValueCH2
            // 
            resources.ApplyResources(this.numericUpDnMaxLevValueCH2, "numericUpDnMaxLevValueCH2");
            this.numericUpDnMaxLevValueCH2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnMaxLevValueCH2.Name = "numericUpDnMaxLevValueCH2";
            this.numericUpDnMaxLevValueCH2.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnMaxLevValueCH2.ValueChanged += new System.EventHandler(this.numericUpDnMaxLevValueCH2_ValueChanged);
            // 
            // checkBxPLelEnCH2
            // 
            resources.ApplyResources(this.checkBxPLelEnCH2, "checkBxPLelEnCH2");
            this.checkBxPLelEnCH2.Name = "checkBxPLelEnCH2";
            this.checkBxPLelEnCH2.UseVisualStyleBackColor = true;
            this.checkBxPLelEnCH2.CheckedChanged += new System.EventHandler(this.checkBxPLelEnCH2_CheckedChanged);
            // 
            // checkBxLossEnCH2
            // 
            resources.ApplyResources(this.checkBxLossEnCH2, "checkBxLossEnCH2");
            this.checkBxLossEnCH2.Name = "checkBxLossEnCH2";
            this.checkBxLossEnCH2.UseVisualStyleBackColor = true;
            this.checkBxLossEnCH2.CheckedChanged += new System.EventHandler(this.checkBxLossEnCH2_CheckedChanged);
            // 
            // numericUpDnLossLevValueCH1
            // 
            resources.ApplyResources(this.numericUpDnLossLevValueCH1, "numericUpDnLossLevValueCH1");
            this.numericUpDnLossLevValueCH1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnLossLevValueCH1.Name = "numericUpDnLossLevValueCH1";
            this.numericUpDnLossLevValueCH1.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnLossLevValueCH1.ValueChanged += new System.EventHandler(this.numericUpDnLossLevValueCH1_ValueChanged);
            // 
            // numericUpDnPowerOnLevValueCH1
            // 
            resources.ApplyResources(this.numericUpDnPowerOnLevValueCH1, "numericUpDnPowerOnLevValueCH1");
            this.numericUpDnPowerOnLevValueCH1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnPowerOnLevValueCH1.Name = "numericUpDnPowerOnLevValueCH1";
            this.numericUpDnPowerOnLevValueCH1.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnPowerOnLevValueCH1.ValueChanged += new System.EventHandler(this.numericUpDnPowerOnLevValueCH1_ValueChanged);
            // 
            // numericUpDnMinLevValueCH1
            // 
            resources.ApplyResources(this.numericUpDnMinLevValueCH1, "numericUpDnMinLevValueCH1");
            this.numericUpDnMinLevValueCH1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnMinLevValueCH1.Name = "numericUpDnMinLevValueCH1";
            this.numericUpDnMinLevValueCH1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDnMinLevValueCH1.ValueChanged += new System.EventHandler(this.numericUpDnMinLevValueCH1_ValueChanged);
            // 
            // numericUpDnMaxLevValueCH1
            // 
            resources.ApplyResources(this.numericUpDnMaxLevValueCH1, "numericUpDnMaxLevValueCH1");
            this.numericUpDnMaxLevValueCH1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnMaxLevValueCH1.Name = "numericUpDnMaxLevValueCH1";
            this.numericUpDnMaxLevValueCH1.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnMaxLevValueCH1.ValueChanged += new System.EventHandler(this.numericUpDnMaxLevValueCH1_ValueChanged);
            // 
            // checkBxLossLel
            // 
            resources.ApplyResources(this.checkBxLossLel, "checkBxLossLel");
            this.checkBxLossLel.Name = "checkBxLossLel";
            this.checkBxLossLel.UseVisualStyleBackColor = true;
            this.checkBxLossLel.CheckedChanged += new System.EventHandler(this.checkBxLossLel_CheckedChanged);
            // 
            // checkBxPowerOnLel
            // 
            resources.ApplyResources(this.checkBxPowerOnLel, "checkBxPowerOnLel");
            this.checkBxPowerOnLel.Name = "checkBxPowerOnLel";
            this.checkBxPowerOnLel.UseVisualStyleBackColor = true;
            this.checkBxPowerOnLel.CheckedChanged += new System.EventHandler(this.checkBxPowerOnLel_CheckedChanged);
            // 
            // checkBxMinLel
            // 
            resources.ApplyResources(this.checkBxMinLel, "checkBxMinLel");
            this.checkBxMinLel.Name = "checkBxMinLel";
            this.checkBxMinLel.UseVisualStyleBackColor = true;
            this.checkBxMinLel.CheckedChanged += new System.EventHandler(this.checkBxMinLel_CheckedChanged);
            // 
            // checkBxMaxLel
            // 
            resources.ApplyResources(this.checkBxMaxLel, "checkBxMaxLel");
            this.checkBxMaxLel.Name = "checkBxMaxLel";
            this.checkBxMaxLel.UseVisualStyleBackColor = true;
            this.checkBxMaxLel.CheckedChanged += new System.EventHandler(this.checkBxMaxLel_CheckedChanged);
            // 
            // checkBxRWDimLel
            // 
            resources.ApplyResources(this.checkBxRWDimLel, "checkBxRWDimLel");
            this.checkBxRWDimLel.Name = "checkBxRWDimLel";
            this.checkBxRWDimLel.UseVisualStyleBackColor = true;
            this.checkBxRWDimLel.Click += new System.EventHandler(this.checkBxRWDimLel_Click);
            // 
            // checkBxRWDmxAdr
            // 
            resources.ApplyResources(this.checkBxRWDmxAdr, "checkBxRWDmxAdr");
            this.checkBxRWDmxAdr.Name = "checkBxRWDmxAdr";
            this.checkBxRWDmxAdr.UseVisualStyleBackColor = true;
            this.checkBxRWDmxAdr.CheckedChanged += new System.EventHandler(this.checkBxRWDmxAdr_CheckedChanged);
            // 
            // groupBxDmxAdr
            // 
            this.groupBxDmxAdr.Controls.Add(this.label1);
            this.groupBxDmxAdr.Controls.Add(this.labelNumDmxAdr);
            this.groupBxDmxAdr.Controls.Add(this.numericUpDnDmxAdr);
            resources.ApplyResources(this.groupBxDmxAdr, "groupBxDmxAdr");
            this.groupBxDmxAdr.Name = "groupBxDmxAdr";
            this.groupBxDmxAdr.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelNumDmxAdr
            // 
            resources.ApplyResources(this.labelNumDmxAdr, "labelNumDmxAdr");
            this.labelNumDmxAdr.Name = "labelNumDmxAdr";
            // 
            // numericUpDnDmxAdr
            // 
            resources.ApplyResources(this.numericUpDnDmxAdr, "numericUpDnDmxAdr");
            this.numericUpDnDmxAdr.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numericUpDnDmxAdr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDnDmxAdr.Name = "numericUpDnDmxAdr";
            this.numericUpDnDmxAdr.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDnDmxAdr.ValueChanged += new System.EventHandler(this.numericUpDnDmxAdr_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // numericUpDnLossTime
            // 
            resources.ApplyResources(this.numericUpDnLossTime, "numericUpDnLossTime");
            this.numericUpDnLossTime.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.numericUpDnLossTime.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDnLossTime.Name = "numericUpDnLossTime";
            this.numericUpDnLossTime.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDnLossTime.ValueChanged += new System.EventHandler(this.numericUpDnLossTime_ValueChanged);
            // 
            // checkBxLossTime
            // 
            resources.ApplyResources(this.checkBxLossTime, "checkBxLossTime");
            this.checkBxLossTime.Name = "checkBxLossTime";
            this.checkBxLossTime.UseVisualStyleBackColor = true;
            this.checkBxLossTime.CheckedChanged += new System.EventHandler(this.checkBxLossTime_CheckedChanged);
            // 
            // groupBxLosTime
            // 
            this.groupBxLosTime.Controls.Add(this.label3);
            this.groupBxLosTime.Controls.Add(this.label2);
            this.groupBxLosTime.Controls.Add(this.numericUpDnLossTime);
            resources.ApplyResources(this.groupBxLosTime, "groupBxLosTime");
            this.groupBxLosTime.Name = "groupBxLosTime";
            this.groupBxLosTime.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // checkBoxSelDMXCH1
            // 
            resources.ApplyResources(this.checkBoxSelDMXCH1, "checkBoxSelDMXCH1");
            this.checkBoxSelDMXCH1.Checked = true;
            this.checkBoxSelDMXCH1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSelDMXCH1.Name = "checkBoxSelDMXCH1";
            this.checkBoxSelDMXCH1.UseVisualStyleBackColor = true;
            this.checkBoxSelDMXCH1.CheckedChanged += new System.EventHandler(this.checkBoxSelDMXCH1_CheckedChanged);
            // 
            // checkBoxSelDMXCH2
            // 
            resources.ApplyResources(this.checkBoxSelDMXCH2, "checkBoxSelDMXCH2");
            this.checkBoxSelDMXCH2.Checked = true;
            this.checkBoxSelDMXCH2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSelDMXCH2.Name = "checkBoxSelDMXCH2";
            this.checkBoxSelDMXCH2.UseVisualStyleBackColor = true;
            this.checkBoxSelDMXCH2.CheckedChanged += new System.EventHandler(this.checkBoxSelDMXCH2_CheckedChanged);
            // 
            // checkBoxSelDMXCH3
            // 
            resources.ApplyResources(this.checkBoxSelDMXCH3, "checkBoxSelDMXCH3");
            this.checkBoxSelDMXCH3.Checked = true;
            this.checkBoxSelDMXCH3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSelDMXCH3.Name = "checkBoxSelDMXCH3";
            this.checkBoxSelDMXCH3.UseVisualStyleBackColor = true;
            this.checkBoxSelDMXCH3.CheckedChanged += new System.EventHandler(this.checkBoxSelDMXCH3_CheckedChanged);
            // 
            // checkBoxSelDMXCH4
            // 
            resources.ApplyResources(this.checkBoxSelDMXCH4, "checkBoxSelDMXCH4");
            this.checkBoxSelDMXCH4.Checked = true;
            this.checkBoxSelDMXCH4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSelDMXCH4.Name = "checkBoxSelDMXCH4";
            this.checkBoxSelDMXCH4.UseVisualStyleBackColor = true;
            this.checkBoxSelDMXCH4.CheckedChanged += new System.EventHandler(this.checkBoxSelDMXCH4_CheckedChanged);
            // 
            // UControlDMXTest
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.checkBoxSelDMXCH4);
            this.Controls.Add(this.checkBoxSelDMXCH3);
            this.Controls.Add(this.checkBoxSelDMXCH2);
            this.Controls.Add(this.checkBoxSelDMXCH1);
            this.Controls.Add(this.groupBxDimLel);
            this.Controls.Add(this.checkBxLossTime);
            this.Controls.Add(this.groupBxLosTime);
            this.Controls.Add(this.checkBxRWDmxAdr);
            this.Controls.Add(this.groupBxDmxAdr);
            this.Controls.Add(this.checkBxRWDimLel);
            this.Controls.Add(this.butWriteDMXTest);
            this.Controls.Add(this.butReadDMXTest);
            resources.ApplyResources(this, "$this");
            this.Name = "UControlDMXTest";
            this.Load += new System.EventHandler(this.UserCtDMXTest_Load);
            this.groupBxDimLel.ResumeLayout(false);
            this.groupBxDimLel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnLossLevValueCH4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnPowerOnLevValueCH4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnMinLevValueCH4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnMaxLevValueCH4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnLossLevValueCH3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnPowerOnLevValueCH3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnMinLevValueCH3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnMaxLevValueCH3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnLossLevValueCH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnPowerOnLevValueCH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnMinLevValueCH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnMaxLevValueCH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnLossLevValueCH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnPowerOnLevValueCH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnMinLevValueCH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnMaxLevValueCH1)).EndInit();
            this.groupBxDmxAdr.ResumeLayout(false);
            this.groupBxDmxAdr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnDmxAdr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnLossTime)).EndInit();
            this.groupBxLosTime.ResumeLayout(false);
            this.groupBxLosTime.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button butReadDMXTest;
        private System.Windows.Forms.Button butWriteDMXTest;
        private System.Windows.Forms.CheckBox checkBxPLelEnCH1;
        private System.Windows.Forms.CheckBox checkBxLossEnCH1;
        private System.Windows.Forms.GroupBox groupBxDimLel;
        private System.Windows.Forms.CheckBox checkBxRWDimLel;
        private System.Windows.Forms.CheckBox checkBxLossLel;
        private System.Windows.Forms.CheckBox checkBxPowerOnLel;
        private System.Windows.Forms.CheckBox checkBxMinLel;
        private System.Windows.Forms.CheckBox checkBxMaxLel;
        private System.Windows.Forms.CheckBox checkBxRWDmxAdr;
        private System.Windows.Forms.GroupBox groupBxDmxAdr;
        private System.Windows.Forms.Label labelNumDmxAdr;
        private System.Windows.Forms.NumericUpDown numericUpDnDmxAdr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDnLossTime;
        private System.Windows.Forms.CheckBox checkBxLossTime;
        private System.Windows.Forms.Form frmmain;

        private Communication.IProgrammeWapper InterWrapper = new Communication.DMXComport();
        private string sErrstr = string.Empty;
        private string sReadData = string.Empty;

        private System.Collections.Generic.List<CommonClassGrp.ClassMulChannel.ClassDmxCmd> lstDmxOpert = new System.Collections.Generic.List<CommonClassGrp.ClassMulChannel.ClassDmxCmd>();
        private System.Collections.Generic.List<CommonClassGrp.ClassMulChannel.ClassDmxCmd> lstDmxDimOpert = new System.Collections.Generic.List<CommonClassGrp.ClassMulChannel.ClassDmxCmd>();

        private System.Collections.Generic.List<CommonClassGrp.ClassMulChannel.ClassDmxCmd> lstDmxDimOpertCH1 = new System.Collections.Generic.List<CommonClassGrp.ClassMulChannel.ClassDmxCmd>();
        private System.Collections.Generic.List<CommonClassGrp.ClassMulChannel.ClassDmxCmd> lstDmxDimOpertCH2 = new System.Collections.Generic.List<CommonClassGrp.ClassMulChannel.ClassDmxCmd>();
        private System.Collections.Generic.List<CommonClassGrp.ClassMulChannel.ClassDmxCmd> lstDmxDimOpertCH3 = new System.Collections.Generic.List<CommonClassGrp.ClassMulChannel.ClassDmxCmd>();
        private System.Collections.Generic.List<CommonClassGrp.ClassMulChannel.ClassDmxCmd> lstDmxDimOpertCH4 = new System.Collections.Generic.List<CommonClassGrp.ClassMulChannel.ClassDmxCmd>();

        private CommonClassGrp.GlobalClass.SetUpdateProBarDelegate myAutoProDelegate;
        bool bWflag = false;
        CommonClassGrp.ItemSeriesInfo iteminfo;
        byte cDCt = 1;
        private CommunicationTip readState = new CommunicationTip();
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDnLossLevValueCH2;
        private System.Windows.Forms.NumericUpDown numericUpDnPowerOnLevValueCH2;
        private System.Windows.Forms.NumericUpDown numericUpDnMinLevValueCH2;
        private System.Windows.Forms.NumericUpDown numericUpDnMaxLevValueCH2;
        private System.Windows.Forms.NumericUpDown numericUpDnLossLevValueCH1;
        private System.Windows.Forms.NumericUpDown numericUpDnPowerOnLevValueCH1;
        private System.Windows.Forms.NumericUpDown numericUpDnMinLevValueCH1;
        private System.Windows.Forms.NumericUpDown numericUpDnMaxLevValueCH1;
        private System.Windows.Forms.GroupBox groupBxLosTime;
        private System.Windows.Forms.NumericUpDown numericUpDnLossLevValueCH3;
        private System.Windows.Forms.NumericUpDown numericUpDnPowerOnLevValueCH3;
        private System.Windows.Forms.NumericUpDown numericUpDnMinLevValueCH3;
        private System.Windows.Forms.NumericUpDown numericUpDnMaxLevValueCH3;
        private System.Windows.Forms.CheckBox checkBxPLelEnCH3;
        private System.Windows.Forms.CheckBox checkBxLossEnCH3;
        private System.Windows.Forms.CheckBox checkBxPLelEnCH2;
        private System.Windows.Forms.CheckBox checkBxLossEnCH2;
        private System.Windows.Forms.CheckBox checkBoxSelDMXCH1;
        private System.Windows.Forms.CheckBox checkBoxSelDMXCH2;
        private System.Windows.Forms.CheckBox checkBoxSelDMXCH3;
        private System.Windows.Forms.CheckBox checkBoxDimCurve;

        private delegate void SetModelValueCallback(System.Collections.Generic.List<CommonClassGrp.ClassMulChannel.ClassDmxCmd> lstReadValue);
        private delegate void SetMULDimValueCallback(System.Collections.Generic.List<CommonClassGrp.ClassMulChannel.ClassDmxCmd> lstReadValue,int uMulCH);
        private System.Windows.Forms.ComboBox comboBxDimCurveCH3;
        private System.Windows.Forms.ComboBox comboBxDimCurveCH2;
        private System.Windows.Forms.ComboBox comboBxDimCurveCH1;
        private System.Windows.Forms.ComboBox comboBxDimCurveCH4;
        private System.Windows.Forms.NumericUpDown numericUpDnLossLevValueCH4;
        private System.Windows.Forms.NumericUpDown numericUpDnPowerOnLevValueCH4;
        private System.Windows.Forms.NumericUpDown numericUpDnMinLevValueCH4;
        private System.Windows.Forms.NumericUpDown numericUpDnMaxLevValueCH4;
        private System.Windows.Forms.CheckBox checkBxPLelEnCH4;
        private System.Windows.Forms.CheckBox checkBxLossEnCH4;
        private System.Windows.Forms.CheckBox checkBoxSelDMXCH4;
        int index = 0;
        int index2 = 0;
        int index3 = 0;
        int index4 = 0;
    }
}
