namespace DALRIVIK.UControl
{
    partial class UControlNCUMulCur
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UControlNCUMulCur));
            this.groupBxChannleName = new System.Windows.Forms.GroupBox();
            this.labelChatHeader = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxSetMaxCur = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxOperVol = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.textBoxMaxVol = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.textBoxDriverMaxCur = new System.Windows.Forms.TextBox();
            this.chartMulCur = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.numericUpDnCH1Cur = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.combCh1MaxCur = new System.Windows.Forms.ComboBox();
            this.groupBxCH1Cur = new System.Windows.Forms.GroupBox();
            this.labelCH1AUXCurrent = new System.Windows.Forms.Label();
            this.numericUpDnCH1AuxCur = new System.Windows.Forms.NumericUpDown();
            this.combCh1AUXMaxCur = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labelCH1UI = new System.Windows.Forms.Label();
            this.labelCH1Current = new System.Windows.Forms.Label();
            this.buttonCH1Curve = new System.Windows.Forms.Button();
            this.checkBxCH1Mdy = new System.Windows.Forms.CheckBox();
            this.groupBxCH2Cur = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.labelCH2Current = new System.Windows.Forms.Label();
            this.buttonCH2Curve = new System.Windows.Forms.Button();
            this.checkBxCH2Mdy = new System.Windows.Forms.CheckBox();
            this.numericUpDnCH2Cur = new System.Windows.Forms.NumericUpDown();
            this.combCh2MaxCur = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBxCH3Cur = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.labelCH3Current = new System.Windows.Forms.Label();
            this.buttonCH3Curve = new System.Windows.Forms.Button();
            this.checkBxCH3Mdy = new System.Windows.Forms.CheckBox();
            this.numericUpDnCH3Cur = new System.Windows.Forms.NumericUpDown();
            this.combCh3MaxCur = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBxCH4Cur = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.labelCH4Current = new System.Windows.Forms.Label();
            this.buttonCH4Curve = new System.Windows.Forms.Button();
            this.checkBxCH4Mdy = new System.Windows.Forms.CheckBox();
            this.numericUpDnCH4Cur = new System.Windows.Forms.NumericUpDown();
            this.combCh4MaxCur = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBxPowerTSel = new System.Windows.Forms.GroupBox();
            this.panelInputTrans = new System.Windows.Forms.Panel();
            this.pictureBoxInputTip = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDnInputTrans = new System.Windows.Forms.NumericUpDown();
            this.radioPwtFlexible = new System.Windows.Forms.RadioButton();
            this.radioButInputPowerTrans = new System.Windows.Forms.RadioButton();
            this.labelGrpTranf = new System.Windows.Forms.Label();
            this.panelTranfer = new System.Windows.Forms.Panel();
            this.pictureBxPowerTranf = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownTargetPw = new System.Windows.Forms.NumericUpDown();
            this.groupBoxCurHeader = new System.Windows.Forms.GroupBox();
            this.groupBxCH5Cur = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.labelCH5Current = new System.Windows.Forms.Label();
            this.buttonCH5Curve = new System.Windows.Forms.Button();
            this.checkBxCH5Mdy = new System.Windows.Forms.CheckBox();
            this.numericUpDnCH5Cur = new System.Windows.Forms.NumericUpDown();
            this.combCh5MaxCur = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.labelCurHeader = new System.Windows.Forms.Label();
            this.checkBoxPowerEn = new System.Windows.Forms.CheckBox();
            this.groupBxChannleName.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartMulCur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH1Cur)).BeginInit();
            this.groupBxCH1Cur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH1AuxCur)).BeginInit();
            this.groupBxCH2Cur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH2Cur)).BeginInit();
            this.groupBxCH3Cur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH3Cur)).BeginInit();
            this.groupBxCH4Cur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH4Cur)).BeginInit();
            this.groupBxPowerTSel.SuspendLayout();
            this.panelInputTrans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInputTip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnInputTrans)).BeginInit();
            this.panelTranfer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBxPowerTranf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetPw)).BeginInit();
            this.groupBoxCurHeader.SuspendLayout();
            this.groupBxCH5Cur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH5Cur)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBxChannleName
            // 
            this.groupBxChannleName.Controls.Add(this.labelChatHeader);
            this.groupBxChannleName.Controls.Add(this.groupBox3);
            this.groupBxChannleName.Controls.Add(this.chartMulCur);
            this.groupBxChannleName.Location = new System.Drawing.Point(451, 16);
            this.groupBxChannleName.Name = "groupBxChannleName";
            this.groupBxChannleName.Size = new System.Drawing.Size(321, 515);
            this.groupBxChannleName.TabIndex = 0;
            this.groupBxChannleName.TabStop = false;
            // 
            // labelChatHeader
            // 
            this.labelChatHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelChatHeader.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelChatHeader.Location = new System.Drawing.Point(66, -1);
            this.labelChatHeader.Name = "labelChatHeader";
            this.labelChatHeader.Size = new System.Drawing.Size(189, 20);
            this.labelChatHeader.TabIndex = 112;
            this.labelChatHeader.Text = "Operating Window of CH1";
            this.labelChatHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.textBoxSetMaxCur);
            this.groupBox3.Controls.Add(this.label58);
            this.groupBox3.Controls.Add(this.label57);
            this.groupBox3.Controls.Add(this.label56);
            this.groupBox3.Controls.Add(this.label55);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.textBoxOperVol);
            this.groupBox3.Controls.Add(this.label50);
            this.groupBox3.Controls.Add(this.label53);
            this.groupBox3.Controls.Add(this.textBoxMaxVol);
            this.groupBox3.Controls.Add(this.label51);
            this.groupBox3.Controls.Add(this.textBoxDriverMaxCur);
            this.groupBox3.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox3.Location = new System.Drawing.Point(31, 301);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(259, 200);
            this.groupBox3.TabIndex = 50;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Output";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F);
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(212, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 15);
            this.label1.TabIndex = 21;
            this.label1.Text = "A";
            // 
            // textBoxSetMaxCur
            // 
            this.textBoxSetMaxCur.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxSetMaxCur.Enabled = false;
            this.textBoxSetMaxCur.Location = new System.Drawing.Point(150, 30);
            this.textBoxSetMaxCur.Name = "textBoxSetMaxCur";
            this.textBoxSetMaxCur.ReadOnly = true;
            this.textBoxSetMaxCur.Size = new System.Drawing.Size(61, 21);
            this.textBoxSetMaxCur.TabIndex = 20;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("Arial", 9F);
            this.label58.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label58.Location = new System.Drawing.Point(212, 154);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(14, 15);
            this.label58.TabIndex = 19;
            this.label58.Text = "A";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("Arial", 9F);
            this.label57.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label57.Location = new System.Drawing.Point(212, 117);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(14, 15);
            this.label57.TabIndex = 18;
            this.label57.Text = "V";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("Arial", 9F);
            this.label56.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label56.Location = new System.Drawing.Point(212, 74);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(14, 15);
            this.label56.TabIndex = 17;
            this.label56.Text = "V";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Arial", 9F);
            this.label55.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label55.Location = new System.Drawing.Point(247, 198);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(14, 15);
            this.label55.TabIndex = 16;
            this.label55.Text = "A";
            this.label55.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F);
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(6, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 15);
            this.label4.TabIndex = 2;
            this.label4.Text = "Set Current";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBoxOperVol
            // 
            this.textBoxOperVol.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxOperVol.Enabled = false;
            this.textBoxOperVol.Location = new System.Drawing.Point(150, 114);
            this.textBoxOperVol.Name = "textBoxOperVol";
            this.textBoxOperVol.ReadOnly = true;
            this.textBoxOperVol.Size = new System.Drawing.Size(61, 21);
            this.textBoxOperVol.TabIndex = 7;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label50.Location = new System.Drawing.Point(6, 159);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(107, 15);
            this.label50.TabIndex = 0;
            this.label50.Text = "Driver Max Current";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label53.Location = new System.Drawing.Point(6, 117);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(136, 15);
            this.label53.TabIndex = 6;
            this.label53.Text = "Min Operational Voltage";
            // 
            // textBoxMaxVol
            // 
            this.textBoxMaxVol.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxMaxVol.Enabled = false;
            this.textBoxMaxVol.Location = new System.Drawing.Point(150, 71);
            this.textBoxMaxVol.Name = "textBoxMaxVol";
            this.textBoxMaxVol.ReadOnly = true;
            this.textBoxMaxVol.Size = new System.Drawing.Size(61, 21);
            this.textBoxMaxVol.TabIndex = 3;
            this.textBoxMaxVol.TextChanged += new System.EventHandler(this.textBoxMaxVol_TextChanged);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label51.Location = new System.Drawing.Point(6, 74);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(71, 15);
            this.label51.TabIndex = 2;
            this.label51.Text = "Max Voltage";
            // 
            // textBoxDriverMaxCur
            // 
            this.textBoxDriverMaxCur.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxDriverMaxCur.Enabled = false;
            this.textBoxDriverMaxCur.Location = new System.Drawing.Point(150, 151);
            this.textBoxDriverMaxCur.Name = "textBoxDriverMaxCur";
            this.textBoxDriverMaxCur.ReadOnly = true;
            this.textBoxDriverMaxCur.Size = new System.Drawing.Size(61, 21);
            this.textBoxDriverMaxCur.TabIndex = 1;
            // 
            // chartMulCur
            // 
            this.chartMulCur.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.chartMulCur.BackColor = System.Drawing.Color.Transparent;
            this.chartMulCur.BorderlineColor = System.Drawing.Color.Black;
            this.chartMulCur.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.chartMulCur.BorderlineWidth = 0;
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
            chartArea1.InnerPlotPosition.X = 8F;
            chartArea1.InnerPlotPosition.Y = 4.27245F;
            chartArea1.Name = "Default";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 86.01627F;
            chartArea1.Position.Width = 94F;
            chartArea1.Position.X = 1F;
            chartArea1.Position.Y = 10.98374F;
            chartArea1.ShadowColor = System.Drawing.Color.Transparent;
            this.chartMulCur.ChartAreas.Add(chartArea1);
            this.chartMulCur.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            legend1.Alignment = System.Drawing.StringAlignment.Far;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.BackHatchStyle = System.Windows.Forms.DataVisualization.Charting.ChartHatchStyle.BackwardDiagonal;
            legend1.BackImageAlignment = System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Top;
            legend1.BorderColor = System.Drawing.Color.Transparent;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Enabled = false;
            legend1.Font = new System.Drawing.Font("Arial", 9F);
            legend1.IsEquallySpacedItems = true;
            legend1.IsTextAutoFit = false;
            legend1.Name = "Default";
            legend1.ShadowColor = System.Drawing.Color.White;
            legend1.TitleFont = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartMulCur.Legends.Add(legend1);
            this.chartMulCur.Location = new System.Drawing.Point(11, 26);
            this.chartMulCur.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chartMulCur.Name = "chartMulCur";
            series1.BorderColor = System.Drawing.Color.DarkGray;
            series1.BorderWidth = 2;
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(65)))), ((int)(((byte)(140)))), ((int)(((byte)(240)))));
            series1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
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
            series2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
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
            series3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            series3.Legend = "Default";
            series3.Name = "Series3";
            this.chartMulCur.Series.Add(series1);
            this.chartMulCur.Series.Add(series2);
            this.chartMulCur.Series.Add(series3);
            this.chartMulCur.Size = new System.Drawing.Size(305, 260);
            this.chartMulCur.TabIndex = 51;
            this.chartMulCur.Text = "1";
            title1.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title1.DockingOffset = 1;
            title1.Name = "Title1";
            title1.Text = "Voltage(V)";
            title2.BackImageAlignment = System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Center;
            title2.DockingOffset = -2;
            title2.Name = "Title2";
            title2.Position.Auto = false;
            title2.Position.Height = 4.310691F;
            title2.Position.Width = 94F;
            title2.Position.X = 3F;
            title2.Position.Y = 4F;
            title2.Text = "Driver Output Operating Region";
            this.chartMulCur.Titles.Add(title1);
            this.chartMulCur.Titles.Add(title2);
            // 
            // numericUpDnCH1Cur
            // 
            this.numericUpDnCH1Cur.Location = new System.Drawing.Point(162, 90);
            this.numericUpDnCH1Cur.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDnCH1Cur.Name = "numericUpDnCH1Cur";
            this.numericUpDnCH1Cur.Size = new System.Drawing.Size(16, 21);
            this.numericUpDnCH1Cur.TabIndex = 17;
            this.numericUpDnCH1Cur.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDnCH1Cur.ValueChanged += new System.EventHandler(this.numericUpDnCH1Cur_ValueChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Arial", 9F);
            this.label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label20.Location = new System.Drawing.Point(180, 93);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(14, 15);
            this.label20.TabIndex = 15;
            this.label20.Text = "A";
            // 
            // combCh1MaxCur
            // 
            this.combCh1MaxCur.BackColor = System.Drawing.SystemColors.Window;
            this.combCh1MaxCur.FormattingEnabled = true;
            this.combCh1MaxCur.Location = new System.Drawing.Point(102, 89);
            this.combCh1MaxCur.Name = "combCh1MaxCur";
            this.combCh1MaxCur.Size = new System.Drawing.Size(60, 23);
            this.combCh1MaxCur.TabIndex = 48;
            this.combCh1MaxCur.DropDown += new System.EventHandler(this.combCh1MaxCur_DropDown);
            this.combCh1MaxCur.SelectedIndexChanged += new System.EventHandler(this.combCh1MaxCur_SelectedIndexChanged);
            this.combCh1MaxCur.TextChanged += new System.EventHandler(this.combCh1MaxCur_TextChanged);
            this.combCh1MaxCur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.combCh1MaxCur_KeyPress);
            // 
            // groupBxCH1Cur
            // 
            this.groupBxCH1Cur.Controls.Add(this.labelCH1AUXCurrent);
            this.groupBxCH1Cur.Controls.Add(this.numericUpDnCH1AuxCur);
            this.groupBxCH1Cur.Controls.Add(this.combCh1AUXMaxCur);
            this.groupBxCH1Cur.Controls.Add(this.label9);
            this.groupBxCH1Cur.Controls.Add(this.label11);
            this.groupBxCH1Cur.Controls.Add(this.labelCH1UI);
            this.groupBxCH1Cur.Controls.Add(this.labelCH1Current);
            this.groupBxCH1Cur.Controls.Add(this.buttonCH1Curve);
            this.groupBxCH1Cur.Controls.Add(this.checkBxCH1Mdy);
            this.groupBxCH1Cur.Controls.Add(this.numericUpDnCH1Cur);
            this.groupBxCH1Cur.Controls.Add(this.combCh1MaxCur);
            this.groupBxCH1Cur.Controls.Add(this.label20);
            this.groupBxCH1Cur.Location = new System.Drawing.Point(10, 22);
            this.groupBxCH1Cur.Name = "groupBxCH1Cur";
            this.groupBxCH1Cur.Size = new System.Drawing.Size(205, 158);
            this.groupBxCH1Cur.TabIndex = 1;
            this.groupBxCH1Cur.TabStop = false;
            // 
            // labelCH1AUXCurrent
            // 
            this.labelCH1AUXCurrent.Font = new System.Drawing.Font("Arial", 9F);
            this.labelCH1AUXCurrent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCH1AUXCurrent.Location = new System.Drawing.Point(2, 120);
            this.labelCH1AUXCurrent.Name = "labelCH1AUXCurrent";
            this.labelCH1AUXCurrent.Size = new System.Drawing.Size(96, 20);
            this.labelCH1AUXCurrent.TabIndex = 115;
            this.labelCH1AUXCurrent.Text = "Auxiliary Current";
            this.labelCH1AUXCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDnCH1AuxCur
            // 
            this.numericUpDnCH1AuxCur.Location = new System.Drawing.Point(162, 121);
            this.numericUpDnCH1AuxCur.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDnCH1AuxCur.Name = "numericUpDnCH1AuxCur";
            this.numericUpDnCH1AuxCur.Size = new System.Drawing.Size(16, 21);
            this.numericUpDnCH1AuxCur.TabIndex = 113;
            this.numericUpDnCH1AuxCur.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDnCH1AuxCur.ValueChanged += new System.EventHandler(this.numericUpDnCH1AuxCur_ValueChanged);
            // 
            // combCh1AUXMaxCur
            // 
            this.combCh1AUXMaxCur.BackColor = System.Drawing.SystemColors.Window;
            this.combCh1AUXMaxCur.FormattingEnabled = true;
            this.combCh1AUXMaxCur.Location = new System.Drawing.Point(102, 119);
            this.combCh1AUXMaxCur.Name = "combCh1AUXMaxCur";
            this.combCh1AUXMaxCur.Size = new System.Drawing.Size(60, 23);
            this.combCh1AUXMaxCur.TabIndex = 114;
            this.combCh1AUXMaxCur.DropDown += new System.EventHandler(this.combCh1AUXMaxCur_DropDown);
            this.combCh1AUXMaxCur.SelectedIndexChanged += new System.EventHandler(this.combCh1AUXMaxCur_SelectedIndexChanged);
            this.combCh1AUXMaxCur.TextChanged += new System.EventHandler(this.combCh1AUXMaxCur_TextChanged);
            this.combCh1AUXMaxCur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.combCh1MaxCur_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 9F);
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(180, 124);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 15);
            this.label9.TabIndex = 112;
            this.label9.Text = "A";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label11.Location = new System.Drawing.Point(68, -2);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 20);
            this.label11.TabIndex = 111;
            this.label11.Text = "CH1";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCH1UI
            // 
            this.labelCH1UI.BackColor = System.Drawing.Color.White;
            this.labelCH1UI.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCH1UI.Location = new System.Drawing.Point(4, 51);
            this.labelCH1UI.Name = "labelCH1UI";
            this.labelCH1UI.Size = new System.Drawing.Size(187, 35);
            this.labelCH1UI.TabIndex = 60;
            this.labelCH1UI.Text = "Maximum current after Power Transfer";
            this.labelCH1UI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCH1Current
            // 
            this.labelCH1Current.Font = new System.Drawing.Font("Arial", 9F);
            this.labelCH1Current.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCH1Current.Location = new System.Drawing.Point(1, 90);
            this.labelCH1Current.Name = "labelCH1Current";
            this.labelCH1Current.Size = new System.Drawing.Size(98, 20);
            this.labelCH1Current.TabIndex = 50;
            this.labelCH1Current.Text = "Main Current";
            this.labelCH1Current.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonCH1Curve
            // 
            this.buttonCH1Curve.Location = new System.Drawing.Point(73, 20);
            this.buttonCH1Curve.Name = "buttonCH1Curve";
            this.buttonCH1Curve.Size = new System.Drawing.Size(118, 26);
            this.buttonCH1Curve.TabIndex = 49;
            this.buttonCH1Curve.Text = "Operation Window";
            this.buttonCH1Curve.UseVisualStyleBackColor = true;
            this.buttonCH1Curve.Click += new System.EventHandler(this.buttonCH1Curve_Click);
            // 
            // checkBxCH1Mdy
            // 
            this.checkBxCH1Mdy.AutoSize = true;
            this.checkBxCH1Mdy.Checked = true;
            this.checkBxCH1Mdy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBxCH1Mdy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBxCH1Mdy.Location = new System.Drawing.Point(10, 24);
            this.checkBxCH1Mdy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBxCH1Mdy.Name = "checkBxCH1Mdy";
            this.checkBxCH1Mdy.Size = new System.Drawing.Size(60, 19);
            this.checkBxCH1Mdy.TabIndex = 48;
            this.checkBxCH1Mdy.Text = "Modify";
            this.checkBxCH1Mdy.UseVisualStyleBackColor = true;
            this.checkBxCH1Mdy.CheckedChanged += new System.EventHandler(this.checkBxCH1Mdy_CheckedChanged);
            // 
            // groupBxCH2Cur
            // 
            this.groupBxCH2Cur.Controls.Add(this.label13);
            this.groupBxCH2Cur.Controls.Add(this.labelCH2Current);
            this.groupBxCH2Cur.Controls.Add(this.buttonCH2Curve);
            this.groupBxCH2Cur.Controls.Add(this.checkBxCH2Mdy);
            this.groupBxCH2Cur.Controls.Add(this.numericUpDnCH2Cur);
            this.groupBxCH2Cur.Controls.Add(this.combCh2MaxCur);
            this.groupBxCH2Cur.Controls.Add(this.label5);
            this.groupBxCH2Cur.Location = new System.Drawing.Point(10, 181);
            this.groupBxCH2Cur.Name = "groupBxCH2Cur";
            this.groupBxCH2Cur.Size = new System.Drawing.Size(205, 88);
            this.groupBxCH2Cur.TabIndex = 2;
            this.groupBxCH2Cur.TabStop = false;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label13.Location = new System.Drawing.Point(68, -2);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 20);
            this.label13.TabIndex = 113;
            this.label13.Text = "CH2";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCH2Current
            // 
            this.labelCH2Current.Font = new System.Drawing.Font("Arial", 9F);
            this.labelCH2Current.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCH2Current.Location = new System.Drawing.Point(5, 56);
            this.labelCH2Current.Name = "labelCH2Current";
            this.labelCH2Current.Size = new System.Drawing.Size(77, 20);
            this.labelCH2Current.TabIndex = 50;
            this.labelCH2Current.Text = "Set Current";
            this.labelCH2Current.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonCH2Curve
            // 
            this.buttonCH2Curve.Location = new System.Drawing.Point(73, 20);
            this.buttonCH2Curve.Name = "buttonCH2Curve";
            this.buttonCH2Curve.Size = new System.Drawing.Size(118, 26);
            this.buttonCH2Curve.TabIndex = 49;
            this.buttonCH2Curve.Text = "Operation Window";
            this.buttonCH2Curve.UseVisualStyleBackColor = true;
            this.buttonCH2Curve.Click += new System.EventHandler(this.buttonCH2Curve_Click);
            // 
            // checkBxCH2Mdy
            // 
            this.checkBxCH2Mdy.AutoSize = true;
            this.checkBxCH2Mdy.Checked = true;
            this.checkBxCH2Mdy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBxCH2Mdy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBxCH2Mdy.Location = new System.Drawing.Point(10, 24);
            this.checkBxCH2Mdy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBxCH2Mdy.Name = "checkBxCH2Mdy";
            this.checkBxCH2Mdy.Size = new System.Drawing.Size(60, 19);
            this.checkBxCH2Mdy.TabIndex = 48;
            this.checkBxCH2Mdy.Text = "Modify";
            this.checkBxCH2Mdy.UseVisualStyleBackColor = true;
            this.checkBxCH2Mdy.CheckedChanged += new System.EventHandler(this.checkBxCH2Mdy_CheckedChanged);
            // 
            // numericUpDnCH2Cur
            // 
            this.numericUpDnCH2Cur.Location = new System.Drawing.Point(152, 56);
            this.numericUpDnCH2Cur.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDnCH2Cur.Name = "numericUpDnCH2Cur";
            this.numericUpDnCH2Cur.Size = new System.Drawing.Size(16, 21);
            this.numericUpDnCH2Cur.TabIndex = 17;
            this.numericUpDnCH2Cur.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDnCH2Cur.ValueChanged += new System.EventHandler(this.numericUpDnCH2Cur_ValueChanged);
            // 
            // combCh2MaxCur
            // 
            this.combCh2MaxCur.BackColor = System.Drawing.SystemColors.Window;
            this.combCh2MaxCur.FormattingEnabled = true;
            this.combCh2MaxCur.Location = new System.Drawing.Point(85, 55);
            this.combCh2MaxCur.Name = "combCh2MaxCur";
            this.combCh2MaxCur.Size = new System.Drawing.Size(67, 23);
            this.combCh2MaxCur.TabIndex = 48;
            this.combCh2MaxCur.DropDown += new System.EventHandler(this.combCh2MaxCur_DropDown);
            this.combCh2MaxCur.SelectedIndexChanged += new System.EventHandler(this.combCh2MaxCur_SelectedIndexChanged);
            this.combCh2MaxCur.TextChanged += new System.EventHandler(this.combCh2MaxCur_TextChanged);
            this.combCh2MaxCur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.combCh1MaxCur_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9F);
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(170, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 15);
            this.label5.TabIndex = 15;
            this.label5.Text = "A";
            // 
            // groupBxCH3Cur
            // 
            this.groupBxCH3Cur.Controls.Add(this.label12);
            this.groupBxCH3Cur.Controls.Add(this.labelCH3Current);
            this.groupBxCH3Cur.Controls.Add(this.buttonCH3Curve);
            this.groupBxCH3Cur.Controls.Add(this.checkBxCH3Mdy);
            this.groupBxCH3Cur.Controls.Add(this.numericUpDnCH3Cur);
            this.groupBxCH3Cur.Controls.Add(this.combCh3MaxCur);
            this.groupBxCH3Cur.Controls.Add(this.label7);
            this.groupBxCH3Cur.Location = new System.Drawing.Point(10, 271);
            this.groupBxCH3Cur.Name = "groupBxCH3Cur";
            this.groupBxCH3Cur.Size = new System.Drawing.Size(205, 88);
            this.groupBxCH3Cur.TabIndex = 3;
            this.groupBxCH3Cur.TabStop = false;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label12.Location = new System.Drawing.Point(68, -2);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 20);
            this.label12.TabIndex = 112;
            this.label12.Text = "CH3";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCH3Current
            // 
            this.labelCH3Current.Font = new System.Drawing.Font("Arial", 9F);
            this.labelCH3Current.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCH3Current.Location = new System.Drawing.Point(5, 56);
            this.labelCH3Current.Name = "labelCH3Current";
            this.labelCH3Current.Size = new System.Drawing.Size(77, 20);
            this.labelCH3Current.TabIndex = 50;
            this.labelCH3Current.Text = "Set Current";
            this.labelCH3Current.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonCH3Curve
            // 
            this.buttonCH3Curve.Location = new System.Drawing.Point(73, 20);
            this.buttonCH3Curve.Name = "buttonCH3Curve";
            this.buttonCH3Curve.Size = new System.Drawing.Size(118, 26);
            this.buttonCH3Curve.TabIndex = 49;
            this.buttonCH3Curve.Text = "Operation Window";
            this.buttonCH3Curve.UseVisualStyleBackColor = true;
            this.buttonCH3Curve.Click += new System.EventHandler(this.buttonCH3Curve_Click);
            // 
            // checkBxCH3Mdy
            // 
            this.checkBxCH3Mdy.AutoSize = true;
            this.checkBxCH3Mdy.Checked = true;
            this.checkBxCH3Mdy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBxCH3Mdy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBxCH3Mdy.Location = new System.Drawing.Point(10, 24);
            this.checkBxCH3Mdy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBxCH3Mdy.Name = "checkBxCH3Mdy";
            this.checkBxCH3Mdy.Size = new System.Drawing.Size(60, 19);
            this.checkBxCH3Mdy.TabIndex = 48;
            this.checkBxCH3Mdy.Text = "Modify";
            this.checkBxCH3Mdy.UseVisualStyleBackColor = true;
            this.checkBxCH3Mdy.CheckedChanged += new System.EventHandler(this.checkBxCH3Mdy_CheckedChanged);
            // 
            // numericUpDnCH3Cur
            // 
            this.numericUpDnCH3Cur.Location = new System.Drawing.Point(152, 56);
            this.numericUpDnCH3Cur.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDnCH3Cur.Name = "numericUpDnCH3Cur";
            this.numericUpDnCH3Cur.Size = new System.Drawing.Size(16, 21);
            this.numericUpDnCH3Cur.TabIndex = 17;
            this.numericUpDnCH3Cur.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDnCH3Cur.ValueChanged += new System.EventHandler(this.numericUpDnCH3Cur_ValueChanged);
            // 
            // combCh3MaxCur
            // 
            this.combCh3MaxCur.BackColor = System.Drawing.SystemColors.Window;
            this.combCh3MaxCur.FormattingEnabled = true;
            this.combCh3MaxCur.Location = new System.Drawing.Point(85, 55);
            this.combCh3MaxCur.Name = "combCh3MaxCur";
            this.combCh3MaxCur.Size = new System.Drawing.Size(67, 23);
            this.combCh3MaxCur.TabIndex = 48;
            this.combCh3MaxCur.DropDown += new System.EventHandler(this.combCh3MaxCur_DropDown);
            this.combCh3MaxCur.SelectedIndexChanged += new System.EventHandler(this.combCh3MaxCur_SelectedIndexChanged);
            this.combCh3MaxCur.TextChanged += new System.EventHandler(this.combCh3MaxCur_TextChanged);
            this.combCh3MaxCur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.combCh1MaxCur_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9F);
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(170, 59);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 15);
            this.label7.TabIndex = 15;
            this.label7.Text = "A";
            // 
            // groupBxCH4Cur
            // 
            this.groupBxCH4Cur.Controls.Add(this.label14);
            this.groupBxCH4Cur.Controls.Add(this.labelCH4Current);
            this.groupBxCH4Cur.Controls.Add(this.buttonCH4Curve);
            this.groupBxCH4Cur.Controls.Add(this.checkBxCH4Mdy);
            this.groupBxCH4Cur.Controls.Add(this.numericUpDnCH4Cur);
            this.groupBxCH4Cur.Controls.Add(this.combCh4MaxCur);
            this.groupBxCH4Cur.Controls.Add(this.label3);
            this.groupBxCH4Cur.Location = new System.Drawing.Point(10, 361);
            this.groupBxCH4Cur.Name = "groupBxCH4Cur";
            this.groupBxCH4Cur.Size = new System.Drawing.Size(205, 88);
            this.groupBxCH4Cur.TabIndex = 4;
            this.groupBxCH4Cur.TabStop = false;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(68, -1);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 20);
            this.label14.TabIndex = 113;
            this.label14.Text = "CH4";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCH4Current
            // 
            this.labelCH4Current.Font = new System.Drawing.Font("Arial", 9F);
            this.labelCH4Current.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCH4Current.Location = new System.Drawing.Point(5, 56);
            this.labelCH4Current.Name = "labelCH4Current";
            this.labelCH4Current.Size = new System.Drawing.Size(77, 20);
            this.labelCH4Current.TabIndex = 50;
            this.labelCH4Current.Text = "Set Current";
            this.labelCH4Current.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonCH4Curve
            // 
            this.buttonCH4Curve.Location = new System.Drawing.Point(73, 20);
            this.buttonCH4Curve.Name = "buttonCH4Curve";
            this.buttonCH4Curve.Size = new System.Drawing.Size(118, 26);
            this.buttonCH4Curve.TabIndex = 49;
            this.buttonCH4Curve.Text = "Operation Window";
            this.buttonCH4Curve.UseVisualStyleBackColor = true;
            this.buttonCH4Curve.Click += new System.EventHandler(this.buttonCH4Curve_Click);
            // 
            // checkBxCH4Mdy
            // 
            this.checkBxCH4Mdy.AutoSize = true;
            this.checkBxCH4Mdy.Checked = true;
            this.checkBxCH4Mdy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBxCH4Mdy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBxCH4Mdy.Location = new System.Drawing.Point(10, 24);
            this.checkBxCH4Mdy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBxCH4Mdy.Name = "checkBxCH4Mdy";
            this.checkBxCH4Mdy.Size = new System.Drawing.Size(60, 19);
            this.checkBxCH4Mdy.TabIndex = 48;
            this.checkBxCH4Mdy.Text = "Modify";
            this.checkBxCH4Mdy.UseVisualStyleBackColor = true;
            this.checkBxCH4Mdy.CheckedChanged += new System.EventHandler(this.checkBxCH4Mdy_CheckedChanged);
            // 
            // numericUpDnCH4Cur
            // 
            this.numericUpDnCH4Cur.Location = new System.Drawing.Point(152, 56);
            this.numericUpDnCH4Cur.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDnCH4Cur.Name = "numericUpDnCH4Cur";
            this.numericUpDnCH4Cur.Size = new System.Drawing.Size(16, 21);
            this.numericUpDnCH4Cur.TabIndex = 17;
            this.numericUpDnCH4Cur.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDnCH4Cur.ValueChanged += new System.EventHandler(this.numericUpDnCH4Cur_ValueChanged);
            // 
            // combCh4MaxCur
            // 
            this.combCh4MaxCur.BackColor = System.Drawing.SystemColors.Window;
            this.combCh4MaxCur.FormattingEnabled = true;
            this.combCh4MaxCur.Location = new System.Drawing.Point(85, 55);
            this.combCh4MaxCur.Name = "combCh4MaxCur";
            this.combCh4MaxCur.Size = new System.Drawing.Size(67, 23);
            this.combCh4MaxCur.TabIndex = 48;
            this.combCh4MaxCur.DropDown += new System.EventHandler(this.combCh4MaxCur_DropDown);
            this.combCh4MaxCur.SelectedIndexChanged += new System.EventHandler(this.combCh4MaxCur_SelectedIndexChanged);
            this.combCh4MaxCur.TextChanged += new System.EventHandler(this.combCh4MaxCur_TextChanged);
            this.combCh4MaxCur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.combCh1MaxCur_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F);
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(170, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 15);
            this.label3.TabIndex = 15;
            this.label3.Text = "A";
            // 
            // groupBxPowerTSel
            // 
            this.groupBxPowerTSel.Controls.Add(this.panelInputTrans);
            this.groupBxPowerTSel.Controls.Add(this.radioPwtFlexible);
            this.groupBxPowerTSel.Controls.Add(this.radioButInputPowerTrans);
            this.groupBxPowerTSel.Controls.Add(this.labelGrpTranf);
            this.groupBxPowerTSel.Controls.Add(this.panelTranfer);
            this.groupBxPowerTSel.Location = new System.Drawing.Point(8, 69);
            this.groupBxPowerTSel.Name = "groupBxPowerTSel";
            this.groupBxPowerTSel.Size = new System.Drawing.Size(202, 185);
            this.groupBxPowerTSel.TabIndex = 108;
            this.groupBxPowerTSel.TabStop = false;
            // 
            // panelInputTrans
            // 
            this.panelInputTrans.BackColor = System.Drawing.Color.White;
            this.panelInputTrans.Controls.Add(this.pictureBoxInputTip);
            this.panelInputTrans.Controls.Add(this.label2);
            this.panelInputTrans.Controls.Add(this.numericUpDnInputTrans);
            this.panelInputTrans.Location = new System.Drawing.Point(4, 125);
            this.panelInputTrans.Name = "panelInputTrans";
            this.panelInputTrans.Size = new System.Drawing.Size(184, 36);
            this.panelInputTrans.TabIndex = 118;
            // 
            // pictureBoxInputTip
            // 
            this.pictureBoxInputTip.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxInputTip.Image")));
            this.pictureBoxInputTip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxInputTip.Location = new System.Drawing.Point(131, 3);
            this.pictureBoxInputTip.Name = "pictureBoxInputTip";
            this.pictureBoxInputTip.Size = new System.Drawing.Size(30, 27);
            this.pictureBoxInputTip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxInputTip.TabIndex = 115;
            this.pictureBoxInputTip.TabStop = false;
            this.pictureBoxInputTip.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(107, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 15);
            this.label2.TabIndex = 19;
            this.label2.Text = "W";
            // 
            // numericUpDnInputTrans
            // 
            this.numericUpDnInputTrans.Location = new System.Drawing.Point(33, 7);
            this.numericUpDnInputTrans.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDnInputTrans.Minimum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numericUpDnInputTrans.Name = "numericUpDnInputTrans";
            this.numericUpDnInputTrans.Size = new System.Drawing.Size(71, 21);
            this.numericUpDnInputTrans.TabIndex = 5;
            this.numericUpDnInputTrans.Value = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numericUpDnInputTrans.ValueChanged += new System.EventHandler(this.numericUpDnInputTrans_ValueChanged);
            // 
            // radioPwtFlexible
            // 
            this.radioPwtFlexible.AutoSize = true;
            this.radioPwtFlexible.Checked = true;
            this.radioPwtFlexible.Location = new System.Drawing.Point(17, 25);
            this.radioPwtFlexible.Name = "radioPwtFlexible";
            this.radioPwtFlexible.Size = new System.Drawing.Size(148, 19);
            this.radioPwtFlexible.TabIndex = 117;
            this.radioPwtFlexible.TabStop = true;
            this.radioPwtFlexible.Text = "Output Power Transfer";
            this.radioPwtFlexible.UseVisualStyleBackColor = true;
            this.radioPwtFlexible.CheckedChanged += new System.EventHandler(this.radioPwtFlexible_CheckedChanged);
            // 
            // radioButInputPowerTrans
            // 
            this.radioButInputPowerTrans.AutoSize = true;
            this.radioButInputPowerTrans.Location = new System.Drawing.Point(17, 100);
            this.radioButInputPowerTrans.Name = "radioButInputPowerTrans";
            this.radioButInputPowerTrans.Size = new System.Drawing.Size(120, 19);
            this.radioButInputPowerTrans.TabIndex = 115;
            this.radioButInputPowerTrans.Text = "Input Power Limit";
            this.radioButInputPowerTrans.UseVisualStyleBackColor = true;
            this.radioButInputPowerTrans.CheckedChanged += new System.EventHandler(this.radioButInputPowerTrans_CheckedChanged);
            // 
            // labelGrpTranf
            // 
            this.labelGrpTranf.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGrpTranf.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelGrpTranf.Location = new System.Drawing.Point(19, -2);
            this.labelGrpTranf.Name = "labelGrpTranf";
            this.labelGrpTranf.Size = new System.Drawing.Size(161, 20);
            this.labelGrpTranf.TabIndex = 114;
            this.labelGrpTranf.Text = "Power Transfer Setting";
            this.labelGrpTranf.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelTranfer
            // 
            this.panelTranfer.BackColor = System.Drawing.Color.White;
            this.panelTranfer.Controls.Add(this.pictureBxPowerTranf);
            this.panelTranfer.Controls.Add(this.label6);
            this.panelTranfer.Controls.Add(this.numericUpDownTargetPw);
            this.panelTranfer.Location = new System.Drawing.Point(4, 52);
            this.panelTranfer.Name = "panelTranfer";
            this.panelTranfer.Size = new System.Drawing.Size(184, 36);
            this.panelTranfer.TabIndex = 109;
            // 
            // pictureBxPowerTranf
            // 
            this.pictureBxPowerTranf.Image = ((System.Drawing.Image)(resources.GetObject("pictureBxPowerTranf.Image")));
            this.pictureBxPowerTranf.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBxPowerTranf.Location = new System.Drawing.Point(131, 3);
            this.pictureBxPowerTranf.Name = "pictureBxPowerTranf";
            this.pictureBxPowerTranf.Size = new System.Drawing.Size(30, 27);
            this.pictureBxPowerTranf.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBxPowerTranf.TabIndex = 115;
            this.pictureBxPowerTranf.TabStop = false;
            this.pictureBxPowerTranf.MouseHover += new System.EventHandler(this.pictureBxPowerTranf_MouseHover);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(107, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 15);
            this.label6.TabIndex = 19;
            this.label6.Text = "W";
            // 
            // numericUpDownTargetPw
            // 
            this.numericUpDownTargetPw.Location = new System.Drawing.Point(33, 7);
            this.numericUpDownTargetPw.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDownTargetPw.Minimum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numericUpDownTargetPw.Name = "numericUpDownTargetPw";
            this.numericUpDownTargetPw.Size = new System.Drawing.Size(71, 21);
            this.numericUpDownTargetPw.TabIndex = 5;
            this.numericUpDownTargetPw.Value = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numericUpDownTargetPw.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // groupBoxCurHeader
            // 
            this.groupBoxCurHeader.Controls.Add(this.groupBxCH5Cur);
            this.groupBoxCurHeader.Controls.Add(this.labelCurHeader);
            this.groupBoxCurHeader.Controls.Add(this.groupBxCH4Cur);
            this.groupBoxCurHeader.Controls.Add(this.groupBxCH1Cur);
            this.groupBoxCurHeader.Controls.Add(this.groupBxCH3Cur);
            this.groupBoxCurHeader.Controls.Add(this.groupBxCH2Cur);
            this.groupBoxCurHeader.Location = new System.Drawing.Point(218, 11);
            this.groupBoxCurHeader.Name = "groupBoxCurHeader";
            this.groupBoxCurHeader.Size = new System.Drawing.Size(225, 554);
            this.groupBoxCurHeader.TabIndex = 111;
            this.groupBoxCurHeader.TabStop = false;
            // 
            // groupBxCH5Cur
            // 
            this.groupBxCH5Cur.Controls.Add(this.label8);
            this.groupBxCH5Cur.Controls.Add(this.labelCH5Current);
            this.groupBxCH5Cur.Controls.Add(this.buttonCH5Curve);
            this.groupBxCH5Cur.Controls.Add(this.checkBxCH5Mdy);
            this.groupBxCH5Cur.Controls.Add(this.numericUpDnCH5Cur);
            this.groupBxCH5Cur.Controls.Add(this.combCh5MaxCur);
            this.groupBxCH5Cur.Controls.Add(this.label15);
            this.groupBxCH5Cur.Location = new System.Drawing.Point(10, 451);
            this.groupBxCH5Cur.Name = "groupBxCH5Cur";
            this.groupBxCH5Cur.Size = new System.Drawing.Size(205, 88);
            this.groupBxCH5Cur.TabIndex = 114;
            this.groupBxCH5Cur.TabStop = false;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(68, -1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 20);
            this.label8.TabIndex = 113;
            this.label8.Text = "CH5";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCH5Current
            // 
            this.labelCH5Current.Font = new System.Drawing.Font("Arial", 9F);
            this.labelCH5Current.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCH5Current.Location = new System.Drawing.Point(5, 56);
            this.labelCH5Current.Name = "labelCH5Current";
            this.labelCH5Current.Size = new System.Drawing.Size(77, 20);
            this.labelCH5Current.TabIndex = 50;
            this.labelCH5Current.Text = "Set Current";
            this.labelCH5Current.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonCH5Curve
            // 
            this.buttonCH5Curve.Location = new System.Drawing.Point(73, 20);
            this.buttonCH5Curve.Name = "buttonCH5Curve";
            this.buttonCH5Curve.Size = new System.Drawing.Size(118, 26);
            this.buttonCH5Curve.TabIndex = 49;
            this.buttonCH5Curve.Text = "Operation Window";
            this.buttonCH5Curve.UseVisualStyleBackColor = true;
            this.buttonCH5Curve.Click += new System.EventHandler(this.buttonCH5Curve_Click);
            // 
            // checkBxCH5Mdy
            // 
            this.checkBxCH5Mdy.AutoSize = true;
            this.checkBxCH5Mdy.Checked = true;
            this.checkBxCH5Mdy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBxCH5Mdy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBxCH5Mdy.Location = new System.Drawing.Point(10, 24);
            this.checkBxCH5Mdy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBxCH5Mdy.Name = "checkBxCH5Mdy";
            this.checkBxCH5Mdy.Size = new System.Drawing.Size(60, 19);
            this.checkBxCH5Mdy.TabIndex = 48;
            this.checkBxCH5Mdy.Text = "Modify";
            this.checkBxCH5Mdy.UseVisualStyleBackColor = true;
            this.checkBxCH5Mdy.CheckedChanged += new System.EventHandler(this.checkBxCH5Mdy_CheckedChanged);
            // 
            // numericUpDnCH5Cur
            // 
            this.numericUpDnCH5Cur.Location = new System.Drawing.Point(152, 56);
            this.numericUpDnCH5Cur.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDnCH5Cur.Name = "numericUpDnCH5Cur";
            this.numericUpDnCH5Cur.Size = new System.Drawing.Size(16, 21);
            this.numericUpDnCH5Cur.TabIndex = 17;
            this.numericUpDnCH5Cur.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDnCH5Cur.ValueChanged += new System.EventHandler(this.numericUpDnCH5Cur_ValueChanged);
            // 
            // combCh5MaxCur
            // 
            this.combCh5MaxCur.BackColor = System.Drawing.SystemColors.Window;
            this.combCh5MaxCur.FormattingEnabled = true;
            this.combCh5MaxCur.Location = new System.Drawing.Point(85, 55);
            this.combCh5MaxCur.Name = "combCh5MaxCur";
            this.combCh5MaxCur.Size = new System.Drawing.Size(67, 23);
            this.combCh5MaxCur.TabIndex = 48;
            this.combCh5MaxCur.DropDown += new System.EventHandler(this.combCh5MaxCur_DropDown);
            this.combCh5MaxCur.SelectedIndexChanged += new System.EventHandler(this.combCh5MaxCur_SelectedIndexChanged);
            this.combCh5MaxCur.TextChanged += new System.EventHandler(this.combCh5MaxCur_TextChanged);
            this.combCh5MaxCur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.combCh1MaxCur_KeyPress);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 9F);
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label15.Location = new System.Drawing.Point(170, 59);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(14, 15);
            this.label15.TabIndex = 15;
            this.label15.Text = "A";
            // 
            // labelCurHeader
            // 
            this.labelCurHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurHeader.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCurHeader.Location = new System.Drawing.Point(30, -1);
            this.labelCurHeader.Name = "labelCurHeader";
            this.labelCurHeader.Size = new System.Drawing.Size(162, 20);
            this.labelCurHeader.TabIndex = 113;
            this.labelCurHeader.Text = "Output current Setting";
            this.labelCurHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // checkBoxPowerEn
            // 
            this.checkBoxPowerEn.AutoSize = true;
            this.checkBoxPowerEn.Location = new System.Drawing.Point(28, 26);
            this.checkBoxPowerEn.Name = "checkBoxPowerEn";
            this.checkBoxPowerEn.Size = new System.Drawing.Size(155, 19);
            this.checkBoxPowerEn.TabIndex = 112;
            this.checkBoxPowerEn.Text = "Enable Power Transfer ";
            this.checkBoxPowerEn.UseVisualStyleBackColor = true;
            this.checkBoxPowerEn.CheckedChanged += new System.EventHandler(this.checkBoxPowerEn_CheckedChanged);
            // 
            // UControlNCUMulCur
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.checkBoxPowerEn);
            this.Controls.Add(this.groupBoxCurHeader);
            this.Controls.Add(this.groupBxPowerTSel);
            this.Controls.Add(this.groupBxChannleName);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "UControlNCUMulCur";
            this.Size = new System.Drawing.Size(829, 570);
            this.Load += new System.EventHandler(this.UControlMulCur_Load);
            this.groupBxChannleName.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartMulCur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH1Cur)).EndInit();
            this.groupBxCH1Cur.ResumeLayout(false);
            this.groupBxCH1Cur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH1AuxCur)).EndInit();
            this.groupBxCH2Cur.ResumeLayout(false);
            this.groupBxCH2Cur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH2Cur)).EndInit();
            this.groupBxCH3Cur.ResumeLayout(false);
            this.groupBxCH3Cur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH3Cur)).EndInit();
            this.groupBxCH4Cur.ResumeLayout(false);
            this.groupBxCH4Cur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH4Cur)).EndInit();
            this.groupBxPowerTSel.ResumeLayout(false);
            this.groupBxPowerTSel.PerformLayout();
            this.panelInputTrans.ResumeLayout(false);
            this.panelInputTrans.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInputTip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnInputTrans)).EndInit();
            this.panelTranfer.ResumeLayout(false);
            this.panelTranfer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBxPowerTranf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetPw)).EndInit();
            this.groupBoxCurHeader.ResumeLayout(false);
            this.groupBxCH5Cur.ResumeLayout(false);
            this.groupBxCH5Cur.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnCH5Cur)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBxChannleName;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.NumericUpDown numericUpDnCH1Cur;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.ComboBox combCh1MaxCur;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxOperVol;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox textBoxMaxVol;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox textBoxDriverMaxCur;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartMulCur;
        private System.Windows.Forms.GroupBox groupBxCH1Cur;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxSetMaxCur;
        private System.Windows.Forms.Label labelCH1Current;
        private System.Windows.Forms.Button buttonCH1Curve;
        private System.Windows.Forms.CheckBox checkBxCH1Mdy;
        private System.Windows.Forms.GroupBox groupBxCH2Cur;
        private System.Windows.Forms.Label labelCH2Current;
        private System.Windows.Forms.Button buttonCH2Curve;
        private System.Windows.Forms.CheckBox checkBxCH2Mdy;
        private System.Windows.Forms.NumericUpDown numericUpDnCH2Cur;
        private System.Windows.Forms.ComboBox combCh2MaxCur;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBxCH3Cur;
        private System.Windows.Forms.Label labelCH3Current;
        private System.Windows.Forms.Button buttonCH3Curve;
        private System.Windows.Forms.CheckBox checkBxCH3Mdy;
        private System.Windows.Forms.NumericUpDown numericUpDnCH3Cur;
        private System.Windows.Forms.ComboBox combCh3MaxCur;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBxCH4Cur;
        private System.Windows.Forms.Label labelCH4Current;
        private System.Windows.Forms.Button buttonCH4Curve;
        private System.Windows.Forms.CheckBox checkBxCH4Mdy;
        private System.Windows.Forms.NumericUpDown numericUpDnCH4Cur;
        private System.Windows.Forms.ComboBox combCh4MaxCur;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBxPowerTSel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDownTargetPw;
        private System.Windows.Forms.Label labelCH1UI;
        private System.Windows.Forms.Panel panelTranfer;
        private System.Windows.Forms.Label labelChatHeader;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label labelGrpTranf;
        private System.Windows.Forms.GroupBox groupBoxCurHeader;
        private System.Windows.Forms.Label labelCurHeader;
        private System.Windows.Forms.PictureBox pictureBxPowerTranf;
        private System.Windows.Forms.RadioButton radioPwtFlexible;
        private System.Windows.Forms.RadioButton radioButInputPowerTrans;
        private System.Windows.Forms.Panel panelInputTrans;
        private System.Windows.Forms.PictureBox pictureBoxInputTip;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDnInputTrans;
        private System.Windows.Forms.Label labelCH1AUXCurrent;
        private System.Windows.Forms.NumericUpDown numericUpDnCH1AuxCur;
        private System.Windows.Forms.ComboBox combCh1AUXMaxCur;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBoxPowerEn;
        private System.Windows.Forms.GroupBox groupBxCH5Cur;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelCH5Current;
        private System.Windows.Forms.Button buttonCH5Curve;
        private System.Windows.Forms.CheckBox checkBxCH5Mdy;
        private System.Windows.Forms.NumericUpDown numericUpDnCH5Cur;
        private System.Windows.Forms.ComboBox combCh5MaxCur;
        private System.Windows.Forms.Label label15;
    }
}
