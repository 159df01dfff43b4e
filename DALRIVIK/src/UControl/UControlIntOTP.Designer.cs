using System;


using System.Drawing;

namespace DALRIVIK.UControl
{
	partial class UControlIntOTP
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UControlIntOTP));
            CSharpWin.TrackBarColorTable trackBarColorTable2 = new CSharpWin.TrackBarColorTable();
            CSharpWin.TrackBarColorTable trackBarColorTable3 = new CSharpWin.TrackBarColorTable();
            CSharpWin.TrackBarColorTable trackBarColorTable4 = new CSharpWin.TrackBarColorTable();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.groupBoxIntOTP = new System.Windows.Forms.GroupBox();
            this.buttonINTOTPDeafult = new System.Windows.Forms.Button();
            this.checkBoxIntOTP = new System.Windows.Forms.CheckBox();
            this.trackBarDerated = new CSharpWin.TrackBarEx();
            this.trackBarTrig = new CSharpWin.TrackBarEx();
            this.trackBarRec = new CSharpWin.TrackBarEx();
            this.label65 = new System.Windows.Forms.Label();
            this.textBoxderated = new System.Windows.Forms.TextBox();
            this.labelIntTrig = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.textBoxIntTrig = new System.Windows.Forms.TextBox();
            this.labelIntRec = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.textBoxIntRec = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.labelRecovery = new System.Windows.Forms.Label();
            this.chartOTP = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.groupBoxIntOTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDerated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTrig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartOTP)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxIntOTP
            // 
            this.groupBoxIntOTP.Controls.Add(this.buttonINTOTPDeafult);
            this.groupBoxIntOTP.Controls.Add(this.checkBoxIntOTP);
            this.groupBoxIntOTP.Controls.Add(this.trackBarDerated);
            this.groupBoxIntOTP.Controls.Add(this.trackBarTrig);
            this.groupBoxIntOTP.Controls.Add(this.trackBarRec);
            this.groupBoxIntOTP.Controls.Add(this.label65);
            this.groupBoxIntOTP.Controls.Add(this.textBoxderated);
            this.groupBoxIntOTP.Controls.Add(this.labelIntTrig);
            this.groupBoxIntOTP.Controls.Add(this.label63);
            this.groupBoxIntOTP.Controls.Add(this.textBoxIntTrig);
            this.groupBoxIntOTP.Controls.Add(this.labelIntRec);
            this.groupBoxIntOTP.Controls.Add(this.label61);
            this.groupBoxIntOTP.Controls.Add(this.textBoxIntRec);
            this.groupBoxIntOTP.Controls.Add(this.label60);
            this.groupBoxIntOTP.Controls.Add(this.label59);
            this.groupBoxIntOTP.Controls.Add(this.labelRecovery);
            this.groupBoxIntOTP.Controls.Add(this.chartOTP);
            resources.ApplyResources(this.groupBoxIntOTP, "groupBoxIntOTP");
            this.groupBoxIntOTP.Name = "groupBoxIntOTP";
            this.groupBoxIntOTP.TabStop = false;
            // 
            // buttonINTOTPDeafult
            // 
            this.buttonINTOTPDeafult.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonINTOTPDeafult.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonINTOTPDeafult, "buttonINTOTPDeafult");
            this.buttonINTOTPDeafult.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonINTOTPDeafult.Name = "buttonINTOTPDeafult";
            this.buttonINTOTPDeafult.UseVisualStyleBackColor = false;
            this.buttonINTOTPDeafult.Click += new System.EventHandler(this.buttonINTOTPDeafult_Click);
            // 
            // checkBoxIntOTP
            // 
            resources.ApplyResources(this.checkBoxIntOTP, "checkBoxIntOTP");
            this.checkBoxIntOTP.Name = "checkBoxIntOTP";
            this.checkBoxIntOTP.UseVisualStyleBackColor = true;
            this.checkBoxIntOTP.CheckedChanged += new System.EventHandler(this.checkBoxIntOTP_CheckedChanged);
            // 
            // trackBarDerated
            // 
            resources.ApplyResources(this.trackBarDerated, "trackBarDerated");
            this.trackBarDerated.BackColor = System.Drawing.Color.White;
            this.trackBarDerated.ColorTable = trackBarColorTable2;
            this.trackBarDerated.Maximum = 20;
            this.trackBarDerated.Minimum = 10;
            this.trackBarDerated.Name = "trackBarDerated";
            this.trackBarDerated.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarDerated.Value = 20;
            this.trackBarDerated.ValueChanged += new System.EventHandler(this.trackBarDerated_ValueChanged);
            // 
            // trackBarTrig
            // 
            resources.ApplyResources(this.trackBarTrig, "trackBarTrig");
            this.trackBarTrig.BackColor = System.Drawing.Color.White;
            this.trackBarTrig.ColorTable = trackBarColorTable3;
            this.trackBarTrig.Maximum = 35208;
            this.trackBarTrig.Minimum = 3188;
            this.trackBarTrig.Name = "trackBarTrig";
            this.trackBarTrig.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarTrig.Value = 4110;
            this.trackBarTrig.ValueChanged += new System.EventHandler(this.trackBarTrig_ValueChanged);
            // 
            // trackBarRec
            // 
            resources.ApplyResources(this.trackBarRec, "trackBarRec");
            this.trackBarRec.BackColor = System.Drawing.Color.White;
            this.trackBarRec.ColorTable = trackBarColorTable4;
            this.trackBarRec.Maximum = 35210;
            this.trackBarRec.Minimum = 3188;
            this.trackBarRec.Name = "trackBarRec";
            this.trackBarRec.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarRec.Value = 16000;
            this.trackBarRec.ValueChanged += new System.EventHandler(this.trackBarRec_ValueChanged);
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";
            // 
            // textBoxderated
            // 
            resources.ApplyResources(this.textBoxderated, "textBoxderated");
            this.textBoxderated.Name = "textBoxderated";
            this.textBoxderated.TextChanged += new System.EventHandler(this.textBoxderated_TextChanged);
            this.textBoxderated.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIntRec_KeyPress);
            // 
            // labelIntTrig
            // 
            resources.ApplyResources(this.labelIntTrig, "labelIntTrig");
            this.labelIntTrig.Name = "labelIntTrig";
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            // 
            // textBoxIntTrig
            // 
            resources.ApplyResources(this.textBoxIntTrig, "textBoxIntTrig");
            this.textBoxIntTrig.Name = "textBoxIntTrig";
            this.textBoxIntTrig.TextChanged += new System.EventHandler(this.textBoxIntTrig_TextChanged);
            this.textBoxIntTrig.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIntRec_KeyPress);
            // 
            // labelIntRec
            // 
            resources.ApplyResources(this.labelIntRec, "labelIntRec");
            this.labelIntRec.Name = "labelIntRec";
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            // 
            // textBoxIntRec
            // 
            resources.ApplyResources(this.textBoxIntRec, "textBoxIntRec");
            this.textBoxIntRec.Name = "textBoxIntRec";
            this.textBoxIntRec.TextChanged += new System.EventHandler(this.textBoxIntRec_TextChanged);
            this.textBoxIntRec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIntRec_KeyPress);
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // labelRecovery
            // 
            resources.ApplyResources(this.labelRecovery, "labelRecovery");
            this.labelRecovery.Name = "labelRecovery";
            // 
            // chartOTP
            // 
            resources.ApplyResources(this.chartOTP, "chartOTP");
            this.chartOTP.BackColor = System.Drawing.Color.Transparent;
            this.chartOTP.BorderlineColor = System.Drawing.Color.Black;
            this.chartOTP.BorderlineWidth = 0;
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
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.BackColor = System.Drawing.Color.OldLace;
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea1.BackSecondaryColor = System.Drawing.Color.White;
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.Name = "Default";
            chartArea1.ShadowColor = System.Drawing.Color.Transparent;
            this.chartOTP.ChartAreas.Add(chartArea1);
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Enabled = false;
            legend1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Default";
            this.chartOTP.Legends.Add(legend1);
            this.chartOTP.Name = "chartOTP";
            series1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            series1.BorderWidth = 2;
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Black;
            series1.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series1.Legend = "Default";
            series1.MarkerBorderWidth = 0;
            series1.MarkerImageTransparentColor = System.Drawing.Color.Red;
            series1.MarkerSize = 1;
            series1.Name = "Series1";
            series1.ShadowColor = System.Drawing.Color.Black;
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series1.YValuesPerPoint = 2;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            series2.BorderWidth = 2;
            series2.ChartArea = "Default";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Red;
            series2.Legend = "Default";
            series2.MarkerBorderWidth = 0;
            series2.MarkerSize = 1;
            series2.MarkerStep = 2;
            series2.Name = "Series2";
            series3.BorderWidth = 2;
            series3.ChartArea = "Default";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.Black;
            series3.Legend = "Default";
            series3.Name = "Series3";
            series4.BorderWidth = 2;
            series4.ChartArea = "Default";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Color = System.Drawing.SystemColors.MenuHighlight;
            series4.Legend = "Default";
            series4.MarkerStep = 2;
            series4.Name = "Series4";
            this.chartOTP.Series.Add(series1);
            this.chartOTP.Series.Add(series2);
            this.chartOTP.Series.Add(series3);
            this.chartOTP.Series.Add(series4);
            // 
            // UControlIntOTP
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxIntOTP);
            resources.ApplyResources(this, "$this");
            this.Name = "UControlIntOTP";
            this.groupBoxIntOTP.ResumeLayout(false);
            this.groupBoxIntOTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDerated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTrig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartOTP)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        public UControlIntOTP()
        {
            this.InitializeComponent();
            this.trackBarRec.Enabled= false;
            this.textBoxIntRec.Enabled= false;
            this.trackBarTrig.Enabled= false;
            this.textBoxIntTrig.Enabled= false;
            this.trackBarDerated.Enabled= false;
            this.textBoxderated.Enabled= false;
            this.buttonINTOTPDeafult.Enabled= false;
            CommonClassGrp.ClassChatInit.InitChartSettingOTP(ref chartOTP);
        }

        public void setItemConditions(CommonClassGrp.ItemSeriesInfo tmpInfo)
        {
            iteminfo = tmpInfo;
            InitIntotpPara();
        }
        private System.Windows.Forms.GroupBox groupBoxIntOTP;
        private System.Windows.Forms.Button buttonINTOTPDeafult;
        private System.Windows.Forms.CheckBox checkBoxIntOTP;

        private CSharpWin.TrackBarEx trackBarDerated;
        private CSharpWin.TrackBarEx trackBarTrig;
        private CSharpWin.TrackBarEx trackBarRec;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox textBoxderated;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartOTP;
        private System.Windows.Forms.Label labelIntTrig;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox textBoxIntTrig;
        private System.Windows.Forms.Label labelIntRec;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox textBoxIntRec;
        private System.Windows.Forms.Label label60;

        private System.Windows.Forms.Label label59;

        private System.Windows.Forms.Label labelRecovery;
        #region 当前项参数
        private CommonClassGrp.ItemSeriesInfo iteminfo;
        #endregion
    }
}
