namespace DALRIVIK.UControl
{
    partial class UControlExtOTP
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UControlExtOTP));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            CSharpWin.TrackBarColorTable trackBarColorTable1 = new CSharpWin.TrackBarColorTable();
            CSharpWin.TrackBarColorTable trackBarColorTable2 = new CSharpWin.TrackBarColorTable();
            CSharpWin.TrackBarColorTable trackBarColorTable3 = new CSharpWin.TrackBarColorTable();
            this.groupBoxExpExt = new System.Windows.Forms.GroupBox();
            this.label73 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.chartExpExt = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.labelExpExtTrig = new System.Windows.Forms.Label();
            this.labelExpExtRev = new System.Windows.Forms.Label();
            this.textBoxExpExtDerated = new System.Windows.Forms.TextBox();
            this.textBoxExpExtTrig = new System.Windows.Forms.TextBox();
            this.textBoxExpExtRev = new System.Windows.Forms.TextBox();
            this.buttonExpExtOTP = new System.Windows.Forms.Button();
            this.checkBoxExpExtModify = new System.Windows.Forms.CheckBox();
            this.trackBarExpExtDerated = new CSharpWin.TrackBarEx();
            this.trackBarExExpExtTrig = new CSharpWin.TrackBarEx();
            this.trackBarExpExtRev = new CSharpWin.TrackBarEx();
            this.label7 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.groupBoxExpExt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartExpExt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExpExtDerated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExExpExtTrig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExpExtRev)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxExpExt
            // 
            this.groupBoxExpExt.Controls.Add(this.label73);
            this.groupBoxExpExt.Controls.Add(this.label71);
            this.groupBoxExpExt.Controls.Add(this.chartExpExt);
            this.groupBoxExpExt.Controls.Add(this.labelExpExtTrig);
            this.groupBoxExpExt.Controls.Add(this.labelExpExtRev);
            this.groupBoxExpExt.Controls.Add(this.textBoxExpExtDerated);
            this.groupBoxExpExt.Controls.Add(this.textBoxExpExtTrig);
            this.groupBoxExpExt.Controls.Add(this.textBoxExpExtRev);
            this.groupBoxExpExt.Controls.Add(this.buttonExpExtOTP);
            this.groupBoxExpExt.Controls.Add(this.checkBoxExpExtModify);
            this.groupBoxExpExt.Controls.Add(this.trackBarExpExtDerated);
            this.groupBoxExpExt.Controls.Add(this.trackBarExExpExtTrig);
            this.groupBoxExpExt.Controls.Add(this.trackBarExpExtRev);
            this.groupBoxExpExt.Controls.Add(this.label7);
            this.groupBoxExpExt.Controls.Add(this.label23);
            this.groupBoxExpExt.Controls.Add(this.label24);
            this.groupBoxExpExt.Controls.Add(this.label32);
            this.groupBoxExpExt.Controls.Add(this.label62);
            this.groupBoxExpExt.Controls.Add(this.label66);
            resources.ApplyResources(this.groupBoxExpExt, "groupBoxExpExt");
            this.groupBoxExpExt.Name = "groupBoxExpExt";
            this.groupBoxExpExt.TabStop = false;
            // 
            // label73
            // 
            resources.ApplyResources(this.label73, "label73");
            this.label73.Name = "label73";
            // 
            // label71
            // 
            resources.ApplyResources(this.label71, "label71");
            this.label71.Name = "label71";
            // 
            // chartExpExt
            // 
            resources.ApplyResources(this.chartExpExt, "chartExpExt");
            this.chartExpExt.BackColor = System.Drawing.Color.Transparent;
            this.chartExpExt.BorderlineColor = System.Drawing.Color.Black;
            this.chartExpExt.BorderlineWidth = 0;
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
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Times New Roman", 8.25F);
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
            this.chartExpExt.ChartAreas.Add(chartArea1);
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Enabled = false;
            legend1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Default";
            this.chartExpExt.Legends.Add(legend1);
            this.chartExpExt.Name = "chartExpExt";
            series1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            series1.BorderWidth = 2;
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Black;
            series1.Font = new System.Drawing.Font("Times New Roman", 8.25F);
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
            series5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            series5.BorderWidth = 2;
            series5.ChartArea = "Default";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.Color = System.Drawing.Color.Red;
            series5.Legend = "Default";
            series5.Name = "Series5";
            series6.BorderWidth = 2;
            series6.ChartArea = "Default";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series6.Color = System.Drawing.SystemColors.MenuHighlight;
            series6.Legend = "Default";
            series6.Name = "Series6";
            series7.BorderWidth = 2;
            series7.ChartArea = "Default";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series7.Color = System.Drawing.Color.Black;
            series7.Legend = "Default";
            series7.Name = "Series7";
            this.chartExpExt.Series.Add(series1);
            this.chartExpExt.Series.Add(series2);
            this.chartExpExt.Series.Add(series3);
            this.chartExpExt.Series.Add(series4);
            this.chartExpExt.Series.Add(series5);
            this.chartExpExt.Series.Add(series6);
            this.chartExpExt.Series.Add(series7);
            // 
            // labelExpExtTrig
            // 
            resources.ApplyResources(this.labelExpExtTrig, "labelExpExtTrig");
            this.labelExpExtTrig.Name = "labelExpExtTrig";
            // 
            // labelExpExtRev
            // 
            resources.ApplyResources(this.labelExpExtRev, "labelExpExtRev");
            this.labelExpExtRev.Name = "labelExpExtRev";
            // 
            // textBoxExpExtDerated
            // 
            resources.ApplyResources(this.textBoxExpExtDerated, "textBoxExpExtDerated");
            this.textBoxExpExtDerated.Name = "textBoxExpExtDerated";
            this.textBoxExpExtDerated.TextChanged += new System.EventHandler(this.textBoxExpExtDerated_TextChanged);
            this.textBoxExpExtDerated.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxExtRec_KeyPress);
            // 
            // textBoxExpExtTrig
            // 
            resources.ApplyResources(this.textBoxExpExtTrig, "textBoxExpExtTrig");
            this.textBoxExpExtTrig.Name = "textBoxExpExtTrig";
            this.textBoxExpExtTrig.TextChanged += new System.EventHandler(this.textBoxExpExtTrig_TextChanged);
            this.textBoxExpExtTrig.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxExtRec_KeyPress);
            // 
            // textBoxExpExtRev
            // 
            resources.ApplyResources(this.textBoxExpExtRev, "textBoxExpExtRev");
            this.textBoxExpExtRev.Name = "textBoxExpExtRev";
            this.textBoxExpExtRev.TextChanged += new System.EventHandler(this.textBoxExpExtRev_TextChanged);
            this.textBoxExpExtRev.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxExtRec_KeyPress);
            // 
            // buttonExpExtOTP
            // 
            this.buttonExpExtOTP.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonExpExtOTP.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonExpExtOTP, "buttonExpExtOTP");
            this.buttonExpExtOTP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonExpExtOTP.Name = "buttonExpExtOTP";
            this.buttonExpExtOTP.UseVisualStyleBackColor = false;
            this.buttonExpExtOTP.Click += new System.EventHandler(this.buttonExpExtOTP_Click);
            // 
            // checkBoxExpExtModify
            // 
            resources.ApplyResources(this.checkBoxExpExtModify, "checkBoxExpExtModify");
            this.checkBoxExpExtModify.Checked = true;
            this.checkBoxExpExtModify.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxExpExtModify.Name = "checkBoxExpExtModify";
            this.checkBoxExpExtModify.UseVisualStyleBackColor = true;
            this.checkBoxExpExtModify.CheckedChanged += new System.EventHandler(this.checkBoxExpExtModify_CheckedChanged);
            // 
            // trackBarExpExtDerated
            // 
            resources.ApplyResources(this.trackBarExpExtDerated, "trackBarExpExtDerated");
            this.trackBarExpExtDerated.BackColor = System.Drawing.Color.White;
            this.trackBarExpExtDerated.ColorTable = trackBarColorTable1;
            this.trackBarExpExtDerated.Maximum = 100;
            this.trackBarExpExtDerated.Minimum = 10;
            this.trackBarExpExtDerated.Name = "trackBarExpExtDerated";
            this.trackBarExpExtDerated.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarExpExtDerated.Value = 60;
            this.trackBarExpExtDerated.ValueChanged += new System.EventHandler(this.trackBarExpExtDerated_ValueChanged);
            // 
            // trackBarExExpExtTrig
            // 
            resources.ApplyResources(this.trackBarExExpExtTrig, "trackBarExExpExtTrig");
            this.trackBarExExpExtTrig.BackColor = System.Drawing.Color.White;
            this.trackBarExExpExtTrig.ColorTable = trackBarColorTable2;
            this.trackBarExExpExtTrig.Maximum = 6228;
            this.trackBarExExpExtTrig.Minimum = 19;
            this.trackBarExExpExtTrig.Name = "trackBarExExpExtTrig";
            this.trackBarExExpExtTrig.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarExExpExtTrig.Value = 1268;
            this.trackBarExExpExtTrig.ValueChanged += new System.EventHandler(this.trackBarExExpExtTrig_ValueChanged);
            // 
            // trackBarExpExtRev
            // 
            resources.ApplyResources(this.trackBarExpExtRev, "trackBarExpExtRev");
            this.trackBarExpExtRev.BackColor = System.Drawing.Color.White;
            this.trackBarExpExtRev.ColorTable = trackBarColorTable3;
            this.trackBarExpExtRev.Maximum = 6228;
            this.trackBarExpExtRev.Minimum = 19;
            this.trackBarExpExtRev.Name = "trackBarExpExtRev";
            this.trackBarExpExtRev.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarExpExtRev.Value = 1669;
            this.trackBarExpExtRev.ValueChanged += new System.EventHandler(this.trackBarExpExtRev_ValueChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            // 
            // label66
            // 
            resources.ApplyResources(this.label66, "label66");
            this.label66.Name = "label66";
            // 
            // UControlExtOTP
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxExpExt);
            resources.ApplyResources(this, "$this");
            this.Name = "UControlExtOTP";
            this.groupBoxExpExt.ResumeLayout(false);
            this.groupBoxExpExt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartExpExt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExpExtDerated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExExpExtTrig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExpExtRev)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxExpExt;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartExpExt;
        private System.Windows.Forms.Label labelExpExtTrig;
        private System.Windows.Forms.Label labelExpExtRev;
        private System.Windows.Forms.TextBox textBoxExpExtDerated;
        private System.Windows.Forms.TextBox textBoxExpExtTrig;
        private System.Windows.Forms.TextBox textBoxExpExtRev;
        private System.Windows.Forms.Button buttonExpExtOTP;
        private System.Windows.Forms.CheckBox checkBoxExpExtModify;
        private CSharpWin.TrackBarEx trackBarExpExtDerated;
        private CSharpWin.TrackBarEx trackBarExExpExtTrig;
        private CSharpWin.TrackBarEx trackBarExpExtRev;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label66;


    }
}
