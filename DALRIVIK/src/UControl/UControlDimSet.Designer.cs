namespace DALRIVIK.UControl
{
    partial class UControlDimSet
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UControlDimSet));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.groupBoxOnOff = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.checkBxEnOnOFF = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDnOff = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDnON = new System.Windows.Forms.NumericUpDown();
            this.groupBxDimLevSet = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDnDimLelY1 = new System.Windows.Forms.NumericUpDown();
            this.radioButOther = new System.Windows.Forms.RadioButton();
            this.radioButtnTen = new System.Windows.Forms.RadioButton();
            this.radioButtnFive = new System.Windows.Forms.RadioButton();
            this.groupBxDimCurve = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDnDimVotX2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDnDimVotX1 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.labelYPoint = new System.Windows.Forms.Label();
            this.labelXPoint = new System.Windows.Forms.Label();
            this.groupBxAirborneVol = new System.Windows.Forms.GroupBox();
            this.groupBxAirVolOut = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.radioBtnMinOutVol = new System.Windows.Forms.RadioButton();
            this.radioBtnMaxOutVol = new System.Windows.Forms.RadioButton();
            this.numericUpDnAirBnVot = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.checkModifyEnAirVol = new System.Windows.Forms.CheckBox();
            this.chartXYDim = new System.Windows.Forms.DataVisualization.Charting.Chart();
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
            this.groupBoxDim = new System.Windows.Forms.GroupBox();
            this.comboBox10VDim = new System.Windows.Forms.ComboBox();
            this.radioButOldTenDim = new System.Windows.Forms.RadioButton();
            this.labelPWMLogic = new System.Windows.Forms.Label();
            this.labelLogic = new System.Windows.Forms.Label();
            this.comboBoxDimLogic = new System.Windows.Forms.ComboBox();
            this.labelSplitLine = new System.Windows.Forms.Label();
            this.labelSplitVert = new System.Windows.Forms.Label();
            this.buttonCustom = new System.Windows.Forms.Button();
            this.button1TenDim = new System.Windows.Forms.Button();
            this.button0TenDim = new System.Windows.Forms.Button();
            this.comboBoxPWM = new System.Windows.Forms.ComboBox();
            this.radioBtnPWMDim = new System.Windows.Forms.RadioButton();
            this.radioButtnXYDim = new System.Windows.Forms.RadioButton();
            this.comboBoxDimRate = new System.Windows.Forms.ComboBox();
            this.labelDimmingmode = new System.Windows.Forms.Label();
            this.radioButtonDigitalDim = new System.Windows.Forms.RadioButton();
            this.radioButtonTim = new System.Windows.Forms.RadioButton();
            this.checkDimmodeEn = new System.Windows.Forms.CheckBox();
            this.panelMinDim = new System.Windows.Forms.Panel();
            this.panelSelectNineTen = new System.Windows.Forms.Panel();
            this.labelTenLogic = new System.Windows.Forms.Label();
            this.groupBoxOnOff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnON)).BeginInit();
            this.groupBxDimLevSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnDimLelY1)).BeginInit();
            this.groupBxDimCurve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnDimVotX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnDimVotX1)).BeginInit();
            this.groupBxAirborneVol.SuspendLayout();
            this.groupBxAirVolOut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnAirBnVot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartXYDim)).BeginInit();
            this.groupFadeTim.SuspendLayout();
            this.groupBxHold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnHoldDim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnHoldTime)).BeginInit();
            this.groupBoxFdTim.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFadeTime)).BeginInit();
            this.groupBoxDim.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxOnOff
            // 
            this.groupBoxOnOff.Controls.Add(this.label12);
            this.groupBoxOnOff.Controls.Add(this.checkBxEnOnOFF);
            this.groupBoxOnOff.Controls.Add(this.label11);
            this.groupBoxOnOff.Controls.Add(this.numericUpDnOff);
            this.groupBoxOnOff.Controls.Add(this.label8);
            this.groupBoxOnOff.Controls.Add(this.label9);
            this.groupBoxOnOff.Controls.Add(this.numericUpDnON);
            resources.ApplyResources(this.groupBoxOnOff, "groupBoxOnOff");
            this.groupBoxOnOff.Name = "groupBoxOnOff";
            this.groupBoxOnOff.TabStop = false;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // checkBxEnOnOFF
            // 
            resources.ApplyResources(this.checkBxEnOnOFF, "checkBxEnOnOFF");
            this.checkBxEnOnOFF.Name = "checkBxEnOnOFF";
            this.checkBxEnOnOFF.UseVisualStyleBackColor = true;
            this.checkBxEnOnOFF.CheckedChanged += new System.EventHandler(this.checkBxEnOnOFF_CheckedChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // numericUpDnOff
            // 
            this.numericUpDnOff.DecimalPlaces = 1;
            this.numericUpDnOff.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDnOff, "numericUpDnOff");
            this.numericUpDnOff.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDnOff.Name = "numericUpDnOff";
            this.numericUpDnOff.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDnOff.ValueChanged += new System.EventHandler(this.numericUpDnOff_ValueChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // numericUpDnON
            // 
            this.numericUpDnON.DecimalPlaces = 1;
            this.numericUpDnON.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDnON, "numericUpDnON");
            this.numericUpDnON.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDnON.Name = "numericUpDnON";
            this.numericUpDnON.Value = new decimal(new int[] {
            7,
            0,
            0,
            65536});
            this.numericUpDnON.ValueChanged += new System.EventHandler(this.numericUpDnON_ValueChanged);
            // 
            // groupBxDimLevSet
            // 
            this.groupBxDimLevSet.Controls.Add(this.label4);
            this.groupBxDimLevSet.Controls.Add(this.numericUpDnDimLelY1);
            this.groupBxDimLevSet.Controls.Add(this.radioButOther);
            this.groupBxDimLevSet.Controls.Add(this.radioButtnTen);
            this.groupBxDimLevSet.Controls.Add(this.radioButtnFive);
            resources.ApplyResources(this.groupBxDimLevSet, "groupBxDimLevSet");
            this.groupBxDimLevSet.Name = "groupBxDimLevSet";
            this.groupBxDimLevSet.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // numericUpDnDimLelY1
            // 
            this.numericUpDnDimLelY1.DecimalPlaces = 1;
            this.numericUpDnDimLelY1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDnDimLelY1, "numericUpDnDimLelY1");
            this.numericUpDnDimLelY1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDnDimLelY1.Name = "numericUpDnDimLelY1";
            this.numericUpDnDimLelY1.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDnDimLelY1.ValueChanged += new System.EventHandler(this.numericUpDnDimLelY1_ValueChanged);
            // 
            // radioButOther
            // 
            resources.ApplyResources(this.radioButOther, "radioButOther");
            this.radioButOther.Name = "radioButOther";
            this.radioButOther.UseVisualStyleBackColor = true;
            this.radioButOther.CheckedChanged += new System.EventHandler(this.radioButOther_CheckedChanged);
            // 
            // radioButtnTen
            // 
            resources.ApplyResources(this.radioButtnTen, "radioButtnTen");
            this.radioButtnTen.Checked = true;
            this.radioButtnTen.Name = "radioButtnTen";
            this.radioButtnTen.TabStop = true;
            this.radioButtnTen.UseVisualStyleBackColor = true;
            this.radioButtnTen.CheckedChanged += new System.EventHandler(this.radioButtnTen_CheckedChanged);
            // 
            // radioButtnFive
            // 
            resources.ApplyResources(this.radioButtnFive, "radioButtnFive");
            this.radioButtnFive.Name = "radioButtnFive";
            this.radioButtnFive.UseVisualStyleBackColor = true;
            this.radioButtnFive.CheckedChanged += new System.EventHandler(this.radioButtnFive_CheckedChanged);
            // 
            // groupBxDimCurve
            // 
            this.groupBxDimCurve.Controls.Add(this.label6);
            this.groupBxDimCurve.Controls.Add(this.label5);
            this.groupBxDimCurve.Controls.Add(this.numericUpDnDimVotX2);
            this.groupBxDimCurve.Controls.Add(this.numericUpDnDimVotX1);
            this.groupBxDimCurve.Controls.Add(this.label3);
            this.groupBxDimCurve.Controls.Add(this.labelYPoint);
            this.groupBxDimCurve.Controls.Add(this.labelXPoint);
            resources.ApplyResources(this.groupBxDimCurve, "groupBxDimCurve");
            this.groupBxDimCurve.Name = "groupBxDimCurve";
            this.groupBxDimCurve.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // numericUpDnDimVotX2
            // 
            this.numericUpDnDimVotX2.DecimalPlaces = 2;
            this.numericUpDnDimVotX2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDnDimVotX2, "numericUpDnDimVotX2");
            this.numericUpDnDimVotX2.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDnDimVotX2.Name = "numericUpDnDimVotX2";
            this.numericUpDnDimVotX2.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDnDimVotX2.ValueChanged += new System.EventHandler(this.numericUpDnDimVotX2_ValueChanged);
            // 
            // numericUpDnDimVotX1
            // 
            this.numericUpDnDimVotX1.DecimalPlaces = 2;
            this.numericUpDnDimVotX1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDnDimVotX1, "numericUpDnDimVotX1");
            this.numericUpDnDimVotX1.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDnDimVotX1.Name = "numericUpDnDimVotX1";
            this.numericUpDnDimVotX1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDnDimVotX1.ValueChanged += new System.EventHandler(this.numericUpDnDimVotX1_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // labelYPoint
            // 
            resources.ApplyResources(this.labelYPoint, "labelYPoint");
            this.labelYPoint.Name = "labelYPoint";
            // 
            // labelXPoint
            // 
            resources.ApplyResources(this.labelXPoint, "labelXPoint");
            this.labelXPoint.Name = "labelXPoint";
            // 
            // groupBxAirborneVol
            // 
            this.groupBxAirborneVol.Controls.Add(this.groupBxAirVolOut);
            this.groupBxAirborneVol.Controls.Add(this.checkModifyEnAirVol);
            resources.ApplyResources(this.groupBxAirborneVol, "groupBxAirborneVol");
            this.groupBxAirborneVol.Name = "groupBxAirborneVol";
            this.groupBxAirborneVol.TabStop = false;
            // 
            // groupBxAirVolOut
            // 
            this.groupBxAirVolOut.Controls.Add(this.label10);
            this.groupBxAirVolOut.Controls.Add(this.radioBtnMinOutVol);
            this.groupBxAirVolOut.Controls.Add(this.radioBtnMaxOutVol);
            this.groupBxAirVolOut.Controls.Add(this.numericUpDnAirBnVot);
            this.groupBxAirVolOut.Controls.Add(this.label13);
            resources.ApplyResources(this.groupBxAirVolOut, "groupBxAirVolOut");
            this.groupBxAirVolOut.Name = "groupBxAirVolOut";
            this.groupBxAirVolOut.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // radioBtnMinOutVol
            // 
            resources.ApplyResources(this.radioBtnMinOutVol, "radioBtnMinOutVol");
            this.radioBtnMinOutVol.Name = "radioBtnMinOutVol";
            this.radioBtnMinOutVol.UseVisualStyleBackColor = true;
            this.radioBtnMinOutVol.CheckedChanged += new System.EventHandler(this.radioBtnMinOutVol_CheckedChanged);
            // 
            // radioBtnMaxOutVol
            // 
            this.radioBtnMaxOutVol.Checked = true;
            resources.ApplyResources(this.radioBtnMaxOutVol, "radioBtnMaxOutVol");
            this.radioBtnMaxOutVol.Name = "radioBtnMaxOutVol";
            this.radioBtnMaxOutVol.TabStop = true;
            this.radioBtnMaxOutVol.UseVisualStyleBackColor = true;
            this.radioBtnMaxOutVol.CheckedChanged += new System.EventHandler(this.radioBtnMaxOutVol_CheckedChanged);
            // 
            // numericUpDnAirBnVot
            // 
            this.numericUpDnAirBnVot.DecimalPlaces = 2;
            this.numericUpDnAirBnVot.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDnAirBnVot, "numericUpDnAirBnVot");
            this.numericUpDnAirBnVot.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDnAirBnVot.Name = "numericUpDnAirBnVot";
            this.numericUpDnAirBnVot.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // checkModifyEnAirVol
            // 
            resources.ApplyResources(this.checkModifyEnAirVol, "checkModifyEnAirVol");
            this.checkModifyEnAirVol.Name = "checkModifyEnAirVol";
            this.checkModifyEnAirVol.UseVisualStyleBackColor = true;
            this.checkModifyEnAirVol.CheckedChanged += new System.EventHandler(this.checkModifyEnAirVol_CheckedChanged);
            // 
            // chartXYDim
            // 
            this.chartXYDim.BackColor = System.Drawing.Color.Transparent;
            this.chartXYDim.BorderlineColor = System.Drawing.Color.Black;
            this.chartXYDim.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.chartXYDim.BorderlineWidth = 0;
            chartArea1.Area3DStyle.Inclination = 40;
            chartArea1.Area3DStyle.IsClustered = true;
            chartArea1.Area3DStyle.IsRightAngleAxes = false;
            chartArea1.Area3DStyle.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.Realistic;
            chartArea1.Area3DStyle.Perspective = 9;
            chartArea1.Area3DStyle.Rotation = 25;
            chartArea1.Area3DStyle.WallWidth = 3;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.BackColor = System.Drawing.Color.OldLace;
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea1.BackSecondaryColor = System.Drawing.Color.White;
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 82.81575F;
            chartArea1.InnerPlotPosition.Width = 86.56848F;
            chartArea1.InnerPlotPosition.X = 11.19748F;
            chartArea1.InnerPlotPosition.Y = 4.27245F;
            chartArea1.Name = "Default";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 86.01627F;
            chartArea1.Position.Width = 94F;
            chartArea1.Position.X = 3F;
            chartArea1.Position.Y = 10.98374F;
            chartArea1.ShadowColor = System.Drawing.Color.Transparent;
            this.chartXYDim.ChartAreas.Add(chartArea1);
            resources.ApplyResources(this.chartXYDim, "chartXYDim");
            legend1.BackColor = System.Drawing.Color.White;
            legend1.BorderColor = System.Drawing.Color.White;
            legend1.Enabled = false;
            legend1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Default";
            legend1.ShadowColor = System.Drawing.Color.White;
            this.chartXYDim.Legends.Add(legend1);
            this.chartXYDim.Name = "chartXYDim";
            series1.BorderColor = System.Drawing.Color.DarkGray;
            series1.BorderWidth = 2;
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(65)))), ((int)(((byte)(140)))), ((int)(((byte)(240)))));
            series1.Legend = "Default";
            series1.MarkerSize = 4;
            series1.Name = "Series1";
            series1.ShadowColor = System.Drawing.Color.White;
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            series2.BorderWidth = 2;
            series2.ChartArea = "Default";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Salmon;
            series2.Legend = "Default";
            series2.MarkerSize = 4;
            series2.Name = "Series2";
            series2.ShadowColor = System.Drawing.Color.White;
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series3.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            series3.BorderWidth = 2;
            series3.ChartArea = "Default";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.Gray;
            series3.Legend = "Default";
            series3.MarkerSize = 6;
            series3.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series3.Name = "Series3";
            series4.BorderColor = System.Drawing.Color.DarkGray;
            series4.BorderWidth = 2;
            series4.ChartArea = "Default";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(65)))), ((int)(((byte)(140)))), ((int)(((byte)(240)))));
            series4.Legend = "Default";
            series4.MarkerSize = 4;
            series4.Name = "Series4";
            series4.ShadowColor = System.Drawing.Color.White;
            series4.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series4.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chartXYDim.Series.Add(series1);
            this.chartXYDim.Series.Add(series2);
            this.chartXYDim.Series.Add(series3);
            this.chartXYDim.Series.Add(series4);
            title1.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title1.DockedToChartArea = "Default";
            title1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
            title1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "Title1";
            title1.Position.Auto = false;
            title1.Position.Height = 4.983736F;
            title1.Position.Width = 88F;
            title1.Position.X = 7F;
            title1.Position.Y = 6F;
            title1.Text = "Dimming Level(%)";
            title2.BackImageAlignment = System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Center;
            title2.Name = "Title2";
            this.chartXYDim.Titles.Add(title1);
            this.chartXYDim.Titles.Add(title2);
            // 
            // groupFadeTim
            // 
            this.groupFadeTim.Controls.Add(this.groupBxHold);
            this.groupFadeTim.Controls.Add(this.checkModifyFdTim);
            this.groupFadeTim.Controls.Add(this.groupBoxFdTim);
            resources.ApplyResources(this.groupFadeTim, "groupFadeTim");
            this.groupFadeTim.Name = "groupFadeTim";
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
            resources.ApplyResources(this.groupBxHold, "groupBxHold");
            this.groupBxHold.Name = "groupBxHold";
            this.groupBxHold.TabStop = false;
            // 
            // label92
            // 
            resources.ApplyResources(this.label92, "label92");
            this.label92.Name = "label92";
            // 
            // label120
            // 
            resources.ApplyResources(this.label120, "label120");
            this.label120.Name = "label120";
            // 
            // numericUpDnHoldDim
            // 
            resources.ApplyResources(this.numericUpDnHoldDim, "numericUpDnHoldDim");
            this.numericUpDnHoldDim.Name = "numericUpDnHoldDim";
            this.numericUpDnHoldDim.ValueChanged += new System.EventHandler(this.numericUpDnHoldDim_ValueChanged);
            // 
            // labelHoldDim
            // 
            resources.ApplyResources(this.labelHoldDim, "labelHoldDim");
            this.labelHoldDim.Name = "labelHoldDim";
            // 
            // labelholdtime
            // 
            resources.ApplyResources(this.labelholdtime, "labelholdtime");
            this.labelholdtime.Name = "labelholdtime";
            // 
            // numericUpDnHoldTime
            // 
            resources.ApplyResources(this.numericUpDnHoldTime, "numericUpDnHoldTime");
            this.numericUpDnHoldTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDnHoldTime.Name = "numericUpDnHoldTime";
            this.numericUpDnHoldTime.ValueChanged += new System.EventHandler(this.numericUpDnHoldTime_ValueChanged);
            // 
            // checkModifyFdTim
            // 
            resources.ApplyResources(this.checkModifyFdTim, "checkModifyFdTim");
            this.checkModifyFdTim.Name = "checkModifyFdTim";
            this.checkModifyFdTim.UseVisualStyleBackColor = true;
            this.checkModifyFdTim.CheckedChanged += new System.EventHandler(this.checkModifyFdTim_CheckedChanged);
            // 
            // groupBoxFdTim
            // 
            this.groupBoxFdTim.Controls.Add(this.label93);
            this.groupBoxFdTim.Controls.Add(this.numFadeTime);
            this.groupBoxFdTim.Controls.Add(this.checkEnFadeTim);
            resources.ApplyResources(this.groupBoxFdTim, "groupBoxFdTim");
            this.groupBoxFdTim.Name = "groupBoxFdTim";
            this.groupBoxFdTim.TabStop = false;
            // 
            // label93
            // 
            resources.ApplyResources(this.label93, "label93");
            this.label93.Name = "label93";
            // 
            // numFadeTime
            // 
            resources.ApplyResources(this.numFadeTime, "numFadeTime");
            this.numFadeTime.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numFadeTime.Name = "numFadeTime";
            this.numFadeTime.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numFadeTime.ValueChanged += new System.EventHandler(this.numFadeTime_ValueChanged);
            // 
            // checkEnFadeTim
            // 
            resources.ApplyResources(this.checkEnFadeTim, "checkEnFadeTim");
            this.checkEnFadeTim.Name = "checkEnFadeTim";
            this.checkEnFadeTim.UseVisualStyleBackColor = true;
            this.checkEnFadeTim.CheckedChanged += new System.EventHandler(this.checkEnFadeTim_CheckedChanged);
            // 
            // groupBoxDim
            // 
            this.groupBoxDim.Controls.Add(this.labelTenLogic);
            this.groupBoxDim.Controls.Add(this.comboBox10VDim);
            this.groupBoxDim.Controls.Add(this.radioButOldTenDim);
            this.groupBoxDim.Controls.Add(this.labelPWMLogic);
            this.groupBoxDim.Controls.Add(this.labelLogic);
            this.groupBoxDim.Controls.Add(this.comboBoxDimLogic);
            this.groupBoxDim.Controls.Add(this.labelSplitLine);
            this.groupBoxDim.Controls.Add(this.labelSplitVert);
            this.groupBoxDim.Controls.Add(this.buttonCustom);
            this.groupBoxDim.Controls.Add(this.button1TenDim);
            this.groupBoxDim.Controls.Add(this.button0TenDim);
            this.groupBoxDim.Controls.Add(this.comboBoxPWM);
            this.groupBoxDim.Controls.Add(this.radioBtnPWMDim);
            this.groupBoxDim.Controls.Add(this.radioButtnXYDim);
            this.groupBoxDim.Controls.Add(this.comboBoxDimRate);
            this.groupBoxDim.Controls.Add(this.labelDimmingmode);
            this.groupBoxDim.Controls.Add(this.radioButtonDigitalDim);
            this.groupBoxDim.Controls.Add(this.radioButtonTim);
            resources.ApplyResources(this.groupBoxDim, "groupBoxDim");
            this.groupBoxDim.Name = "groupBoxDim";
            this.groupBoxDim.TabStop = false;
            // 
            // comboBox10VDim
            // 
            this.comboBox10VDim.BackColor = System.Drawing.SystemColors.ControlLight;
            this.comboBox10VDim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox10VDim.FormattingEnabled = true;
            this.comboBox10VDim.Items.AddRange(new object[] {
            resources.GetString("comboBox10VDim.Items"),
            resources.GetString("comboBox10VDim.Items1")});
            resources.ApplyResources(this.comboBox10VDim, "comboBox10VDim");
            this.comboBox10VDim.Name = "comboBox10VDim";
            this.comboBox10VDim.SelectedIndexChanged += new System.EventHandler(this.comboBox10VDim_SelectedIndexChanged);
            // 
            // radioButOldTenDim
            // 
            resources.ApplyResources(this.radioButOldTenDim, "radioButOldTenDim");
            this.radioButOldTenDim.Name = "radioButOldTenDim";
            this.radioButOldTenDim.UseVisualStyleBackColor = true;
            this.radioButOldTenDim.CheckedChanged += new System.EventHandler(this.radioButOldTenDim_CheckedChanged);
            // 
            // labelPWMLogic
            // 
            resources.ApplyResources(this.labelPWMLogic, "labelPWMLogic");
            this.labelPWMLogic.Name = "labelPWMLogic";
            // 
            // labelLogic
            // 
            resources.ApplyResources(this.labelLogic, "labelLogic");
            this.labelLogic.Name = "labelLogic";
            // 
            // comboBoxDimLogic
            // 
            this.comboBoxDimLogic.BackColor = System.Drawing.SystemColors.ControlLight;
            this.comboBoxDimLogic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDimLogic.FormattingEnabled = true;
            this.comboBoxDimLogic.Items.AddRange(new object[] {
            resources.GetString("comboBoxDimLogic.Items"),
            resources.GetString("comboBoxDimLogic.Items1")});
            resources.ApplyResources(this.comboBoxDimLogic, "comboBoxDimLogic");
            this.comboBoxDimLogic.Name = "comboBoxDimLogic";
            this.comboBoxDimLogic.SelectedIndexChanged += new System.EventHandler(this.comboBoxDimLogic_SelectedIndexChanged);
            // 
            // labelSplitLine
            // 
            this.labelSplitLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelSplitLine, "labelSplitLine");
            this.labelSplitLine.Name = "labelSplitLine";
            // 
            // labelSplitVert
            // 
            this.labelSplitVert.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.labelSplitVert, "labelSplitVert");
            this.labelSplitVert.Name = "labelSplitVert";
            // 
            // buttonCustom
            // 
            resources.ApplyResources(this.buttonCustom, "buttonCustom");
            this.buttonCustom.Name = "buttonCustom";
            this.buttonCustom.UseVisualStyleBackColor = true;
            this.buttonCustom.Click += new System.EventHandler(this.buttonCustom_Click);
            // 
            // button1TenDim
            // 
            resources.ApplyResources(this.button1TenDim, "button1TenDim");
            this.button1TenDim.Name = "button1TenDim";
            this.button1TenDim.UseVisualStyleBackColor = true;
            this.button1TenDim.Click += new System.EventHandler(this.button1TenDim_Click);
            // 
            // button0TenDim
            // 
            resources.ApplyResources(this.button0TenDim, "button0TenDim");
            this.button0TenDim.Name = "button0TenDim";
            this.button0TenDim.UseVisualStyleBackColor = true;
            this.button0TenDim.Click += new System.EventHandler(this.button0TenDim_Click);
            // 
            // comboBoxPWM
            // 
            this.comboBoxPWM.BackColor = System.Drawing.SystemColors.ControlLight;
            this.comboBoxPWM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPWM.FormattingEnabled = true;
            this.comboBoxPWM.Items.AddRange(new object[] {
            resources.GetString("comboBoxPWM.Items"),
            resources.GetString("comboBoxPWM.Items1")});
            resources.ApplyResources(this.comboBoxPWM, "comboBoxPWM");
            this.comboBoxPWM.Name = "comboBoxPWM";
            this.comboBoxPWM.SelectedIndexChanged += new System.EventHandler(this.comboBoxPWM_SelectedIndexChanged);
            // 
            // radioBtnPWMDim
            // 
            resources.ApplyResources(this.radioBtnPWMDim, "radioBtnPWMDim");
            this.radioBtnPWMDim.Name = "radioBtnPWMDim";
            this.radioBtnPWMDim.UseVisualStyleBackColor = true;
            this.radioBtnPWMDim.CheckedChanged += new System.EventHandler(this.radioBtnPWMDim_CheckedChanged);
            // 
            // radioButtnXYDim
            // 
            this.radioButtnXYDim.Checked = true;
            resources.ApplyResources(this.radioButtnXYDim, "radioButtnXYDim");
            this.radioButtnXYDim.Name = "radioButtnXYDim";
            this.radioButtnXYDim.TabStop = true;
            this.radioButtnXYDim.UseVisualStyleBackColor = true;
            this.radioButtnXYDim.CheckedChanged += new System.EventHandler(this.radioButtnXYDim_CheckedChanged);
            // 
            // comboBoxDimRate
            // 
            this.comboBoxDimRate.BackColor = System.Drawing.SystemColors.ControlLight;
            this.comboBoxDimRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDimRate.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxDimRate, "comboBoxDimRate");
            this.comboBoxDimRate.Name = "comboBoxDimRate";
            this.comboBoxDimRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxDimRate_SelectedIndexChanged);
            // 
            // labelDimmingmode
            // 
            resources.ApplyResources(this.labelDimmingmode, "labelDimmingmode");
            this.labelDimmingmode.Name = "labelDimmingmode";
            // 
            // radioButtonDigitalDim
            // 
            resources.ApplyResources(this.radioButtonDigitalDim, "radioButtonDigitalDim");
            this.radioButtonDigitalDim.Name = "radioButtonDigitalDim";
            this.radioButtonDigitalDim.UseVisualStyleBackColor = true;
            this.radioButtonDigitalDim.CheckedChanged += new System.EventHandler(this.radioButtonDigitalDim_CheckedChanged);
            // 
            // radioButtonTim
            // 
            resources.ApplyResources(this.radioButtonTim, "radioButtonTim");
            this.radioButtonTim.Name = "radioButtonTim";
            this.radioButtonTim.UseVisualStyleBackColor = true;
            this.radioButtonTim.CheckedChanged += new System.EventHandler(this.radioButtonTim_CheckedChanged);
            // 
            // checkDimmodeEn
            // 
            resources.ApplyResources(this.checkDimmodeEn, "checkDimmodeEn");
            this.checkDimmodeEn.Checked = true;
            this.checkDimmodeEn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkDimmodeEn.Name = "checkDimmodeEn";
            this.checkDimmodeEn.UseVisualStyleBackColor = true;
            this.checkDimmodeEn.CheckedChanged += new System.EventHandler(this.checkDimmodeEn_CheckedChanged);
            // 
            // panelMinDim
            // 
            resources.ApplyResources(this.panelMinDim, "panelMinDim");
            this.panelMinDim.Name = "panelMinDim";
            // 
            // panelSelectNineTen
            // 
            resources.ApplyResources(this.panelSelectNineTen, "panelSelectNineTen");
            this.panelSelectNineTen.Name = "panelSelectNineTen";
            // 
            // labelTenLogic
            // 
            resources.ApplyResources(this.labelTenLogic, "labelTenLogic");
            this.labelTenLogic.Name = "labelTenLogic";
            // 
            // UControlDimSet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelSelectNineTen);
            this.Controls.Add(this.panelMinDim);
            this.Controls.Add(this.checkDimmodeEn);
            this.Controls.Add(this.groupBoxOnOff);
            this.Controls.Add(this.groupBxDimLevSet);
            this.Controls.Add(this.groupBxDimCurve);
            this.Controls.Add(this.groupBxAirborneVol);
            this.Controls.Add(this.chartXYDim);
            this.Controls.Add(this.groupFadeTim);
            this.Controls.Add(this.groupBoxDim);
            resources.ApplyResources(this, "$this");
            this.Name = "UControlDimSet";
            this.Load += new System.EventHandler(this.UControlDimSet_Load);
            this.groupBoxOnOff.ResumeLayout(false);
            this.groupBoxOnOff.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnON)).EndInit();
            this.groupBxDimLevSet.ResumeLayout(false);
            this.groupBxDimLevSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnDimLelY1)).EndInit();
            this.groupBxDimCurve.ResumeLayout(false);
            this.groupBxDimCurve.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnDimVotX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnDimVotX1)).EndInit();
            this.groupBxAirborneVol.ResumeLayout(false);
            this.groupBxAirborneVol.PerformLayout();
            this.groupBxAirVolOut.ResumeLayout(false);
            this.groupBxAirVolOut.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnAirBnVot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartXYDim)).EndInit();
            this.groupFadeTim.ResumeLayout(false);
            this.groupFadeTim.PerformLayout();
            this.groupBxHold.ResumeLayout(false);
            this.groupBxHold.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnHoldDim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnHoldTime)).EndInit();
            this.groupBoxFdTim.ResumeLayout(false);
            this.groupBoxFdTim.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFadeTime)).EndInit();
            this.groupBoxDim.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxOnOff;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox checkBxEnOnOFF;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numericUpDnOff;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericUpDnON;
        private System.Windows.Forms.GroupBox groupBxDimLevSet;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDnDimLelY1;
        private System.Windows.Forms.RadioButton radioButOther;
        private System.Windows.Forms.RadioButton radioButtnTen;
        private System.Windows.Forms.RadioButton radioButtnFive;
        private System.Windows.Forms.GroupBox groupBxDimCurve;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDnDimVotX2;
        private System.Windows.Forms.NumericUpDown numericUpDnDimVotX1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelYPoint;
        private System.Windows.Forms.Label labelXPoint;
        private System.Windows.Forms.GroupBox groupBxAirborneVol;
        private System.Windows.Forms.GroupBox groupBxAirVolOut;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.RadioButton radioBtnMinOutVol;
        private System.Windows.Forms.RadioButton radioBtnMaxOutVol;
        private System.Windows.Forms.NumericUpDown numericUpDnAirBnVot;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox checkModifyEnAirVol;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartXYDim;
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
        private System.Windows.Forms.GroupBox groupBoxDim;
        private System.Windows.Forms.Label labelLogic;
        private System.Windows.Forms.ComboBox comboBoxDimLogic;
        private System.Windows.Forms.Label labelSplitLine;
        private System.Windows.Forms.Label labelSplitVert;
        private System.Windows.Forms.Button buttonCustom;
        private System.Windows.Forms.Button button1TenDim;
        private System.Windows.Forms.Button button0TenDim;
        private System.Windows.Forms.ComboBox comboBoxPWM;
        private System.Windows.Forms.RadioButton radioBtnPWMDim;
        private System.Windows.Forms.RadioButton radioButtnXYDim;
        private System.Windows.Forms.ComboBox comboBoxDimRate;
        private System.Windows.Forms.Label labelDimmingmode;
        private System.Windows.Forms.RadioButton radioButtonDigitalDim;
        private System.Windows.Forms.RadioButton radioButtonTim;
        private System.Windows.Forms.CheckBox checkDimmodeEn;
        private System.Windows.Forms.Panel panelMinDim;
        private System.Windows.Forms.Label labelPWMLogic;
        private System.Windows.Forms.ComboBox comboBox10VDim;
        private System.Windows.Forms.RadioButton radioButOldTenDim;
        private System.Windows.Forms.Panel panelSelectNineTen;
        private System.Windows.Forms.Label labelTenLogic;
    }
}
