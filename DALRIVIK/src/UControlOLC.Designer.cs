namespace DALRIVIK
{
    partial class UControlOLC
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.CheckOLCEn = new System.Windows.Forms.CheckBox();
            this.checkBoxOLCModify = new System.Windows.Forms.CheckBox();
            this.groupBoxOLCPara = new System.Windows.Forms.GroupBox();
            this.textBoxOlcTime1 = new System.Windows.Forms.TextBox();
            this.textBoxOlcTime2 = new System.Windows.Forms.TextBox();
            this.textBoxOlcTime3 = new System.Windows.Forms.TextBox();
            this.textBoxOlcTime4 = new System.Windows.Forms.TextBox();
            this.textBoxOlcTime5 = new System.Windows.Forms.TextBox();
            this.textBoxOlcTime6 = new System.Windows.Forms.TextBox();
            this.textBoxOlcTime7 = new System.Windows.Forms.TextBox();
            this.textBoxOlcTime8 = new System.Windows.Forms.TextBox();
            this.textBoxOlcTime9 = new System.Windows.Forms.TextBox();
            this.textBoxOlcTime10 = new System.Windows.Forms.TextBox();
            this.textBoxOlcTime11 = new System.Windows.Forms.TextBox();
            this.textBoxOlcTime12 = new System.Windows.Forms.TextBox();
            this.textBoxOlcTime13 = new System.Windows.Forms.TextBox();
            this.textBoxOlcTime14 = new System.Windows.Forms.TextBox();
            this.textBoxOlcTime15 = new System.Windows.Forms.TextBox();
            this.textBoxOlcTime16 = new System.Windows.Forms.TextBox();
            this.textBoxOlcCur16 = new System.Windows.Forms.TextBox();
            this.textBoxOlcCur15 = new System.Windows.Forms.TextBox();
            this.textBoxOlcCur14 = new System.Windows.Forms.TextBox();
            this.textBoxOlcCur13 = new System.Windows.Forms.TextBox();
            this.textBoxOlcCur12 = new System.Windows.Forms.TextBox();
            this.textBoxOlcCur11 = new System.Windows.Forms.TextBox();
            this.textBoxOlcCur10 = new System.Windows.Forms.TextBox();
            this.textBoxOlcCur9 = new System.Windows.Forms.TextBox();
            this.textBoxOlcCur8 = new System.Windows.Forms.TextBox();
            this.textBoxOlcCur7 = new System.Windows.Forms.TextBox();
            this.textBoxOlcCur6 = new System.Windows.Forms.TextBox();
            this.textBoxOlcCur5 = new System.Windows.Forms.TextBox();
            this.textBoxOlcCur4 = new System.Windows.Forms.TextBox();
            this.textBoxOlcCur3 = new System.Windows.Forms.TextBox();
            this.textBoxOlcCur2 = new System.Windows.Forms.TextBox();
            this.textBoxOlcCur1 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.buttonOLCdefault = new System.Windows.Forms.Button();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label40 = new System.Windows.Forms.Label();
            this.checkBoxClearOLC = new System.Windows.Forms.CheckBox();
            this.textBoxRunTime = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.textBoxRuntimeMin = new System.Windows.Forms.TextBox();
            this.groupBoxOLCPara.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // CheckOLCEn
            // 
            this.CheckOLCEn.AutoSize = true;
            this.CheckOLCEn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CheckOLCEn.Location = new System.Drawing.Point(23, 32);
            this.CheckOLCEn.Name = "CheckOLCEn";
            this.CheckOLCEn.Size = new System.Drawing.Size(93, 19);
            this.CheckOLCEn.TabIndex = 66;
            this.CheckOLCEn.Text = "Enable OLC";
            this.CheckOLCEn.UseVisualStyleBackColor = true;
            this.CheckOLCEn.CheckedChanged += new System.EventHandler(this.CheckOLCEn_CheckedChanged);
            // 
            // checkBoxOLCModify
            // 
            this.checkBoxOLCModify.AutoSize = true;
            this.checkBoxOLCModify.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxOLCModify.Location = new System.Drawing.Point(140, 32);
            this.checkBoxOLCModify.Name = "checkBoxOLCModify";
            this.checkBoxOLCModify.Size = new System.Drawing.Size(126, 19);
            this.checkBoxOLCModify.TabIndex = 65;
            this.checkBoxOLCModify.Text = "Modify OLC Curve ";
            this.checkBoxOLCModify.UseVisualStyleBackColor = true;
            this.checkBoxOLCModify.CheckedChanged += new System.EventHandler(this.checkBoxOLCModify_CheckedChanged);
            // 
            // groupBoxOLCPara
            // 
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcTime1);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcTime2);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcTime3);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcTime4);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcTime5);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcTime6);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcTime7);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcTime8);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcTime9);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcTime10);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcTime11);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcTime12);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcTime13);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcTime14);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcTime15);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcTime16);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcCur16);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcCur15);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcCur14);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcCur13);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcCur12);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcCur11);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcCur10);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcCur9);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcCur8);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcCur7);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcCur6);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcCur5);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcCur4);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcCur3);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcCur2);
            this.groupBoxOLCPara.Controls.Add(this.textBoxOlcCur1);
            this.groupBoxOLCPara.Controls.Add(this.label19);
            this.groupBoxOLCPara.Controls.Add(this.label18);
            this.groupBoxOLCPara.Location = new System.Drawing.Point(35, 147);
            this.groupBoxOLCPara.Name = "groupBoxOLCPara";
            this.groupBoxOLCPara.Size = new System.Drawing.Size(714, 92);
            this.groupBoxOLCPara.TabIndex = 55;
            this.groupBoxOLCPara.TabStop = false;
            // 
            // textBoxOlcTime1
            // 
            this.textBoxOlcTime1.Location = new System.Drawing.Point(79, 57);
            this.textBoxOlcTime1.MaxLength = 3;
            this.textBoxOlcTime1.Name = "textBoxOlcTime1";
            this.textBoxOlcTime1.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcTime1.TabIndex = 99;
            this.textBoxOlcTime1.TextChanged += new System.EventHandler(this.textBoxOlcTime1_TextChanged);
            this.textBoxOlcTime1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcTime2
            // 
            this.textBoxOlcTime2.Location = new System.Drawing.Point(118, 57);
            this.textBoxOlcTime2.MaxLength = 3;
            this.textBoxOlcTime2.Name = "textBoxOlcTime2";
            this.textBoxOlcTime2.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcTime2.TabIndex = 98;
            this.textBoxOlcTime2.TextChanged += new System.EventHandler(this.textBoxOlcTime2_TextChanged);
            this.textBoxOlcTime2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcTime3
            // 
            this.textBoxOlcTime3.Location = new System.Drawing.Point(157, 57);
            this.textBoxOlcTime3.MaxLength = 3;
            this.textBoxOlcTime3.Name = "textBoxOlcTime3";
            this.textBoxOlcTime3.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcTime3.TabIndex = 97;
            this.textBoxOlcTime3.TextChanged += new System.EventHandler(this.textBoxOlcTime3_TextChanged);
            this.textBoxOlcTime3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcTime4
            // 
            this.textBoxOlcTime4.Location = new System.Drawing.Point(196, 57);
            this.textBoxOlcTime4.MaxLength = 3;
            this.textBoxOlcTime4.Name = "textBoxOlcTime4";
            this.textBoxOlcTime4.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcTime4.TabIndex = 96;
            this.textBoxOlcTime4.TextChanged += new System.EventHandler(this.textBoxOlcTime4_TextChanged);
            this.textBoxOlcTime4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcTime5
            // 
            this.textBoxOlcTime5.Location = new System.Drawing.Point(235, 57);
            this.textBoxOlcTime5.MaxLength = 3;
            this.textBoxOlcTime5.Name = "textBoxOlcTime5";
            this.textBoxOlcTime5.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcTime5.TabIndex = 95;
            this.textBoxOlcTime5.TextChanged += new System.EventHandler(this.textBoxOlcTime5_TextChanged);
            this.textBoxOlcTime5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcTime6
            // 
            this.textBoxOlcTime6.Location = new System.Drawing.Point(274, 57);
            this.textBoxOlcTime6.MaxLength = 3;
            this.textBoxOlcTime6.Name = "textBoxOlcTime6";
            this.textBoxOlcTime6.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcTime6.TabIndex = 94;
            this.textBoxOlcTime6.TextChanged += new System.EventHandler(this.textBoxOlcTime6_TextChanged);
            this.textBoxOlcTime6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcTime7
            // 
            this.textBoxOlcTime7.Location = new System.Drawing.Point(313, 57);
            this.textBoxOlcTime7.MaxLength = 3;
            this.textBoxOlcTime7.Name = "textBoxOlcTime7";
            this.textBoxOlcTime7.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcTime7.TabIndex = 93;
            this.textBoxOlcTime7.TextChanged += new System.EventHandler(this.textBoxOlcTime7_TextChanged);
            this.textBoxOlcTime7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcTime8
            // 
            this.textBoxOlcTime8.Location = new System.Drawing.Point(352, 57);
            this.textBoxOlcTime8.MaxLength = 3;
            this.textBoxOlcTime8.Name = "textBoxOlcTime8";
            this.textBoxOlcTime8.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcTime8.TabIndex = 92;
            this.textBoxOlcTime8.TextChanged += new System.EventHandler(this.textBoxOlcTime8_TextChanged);
            this.textBoxOlcTime8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcTime9
            // 
            this.textBoxOlcTime9.Location = new System.Drawing.Point(391, 57);
            this.textBoxOlcTime9.MaxLength = 3;
            this.textBoxOlcTime9.Name = "textBoxOlcTime9";
            this.textBoxOlcTime9.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcTime9.TabIndex = 91;
            this.textBoxOlcTime9.TextChanged += new System.EventHandler(this.textBoxOlcTime9_TextChanged);
            this.textBoxOlcTime9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcTime10
            // 
            this.textBoxOlcTime10.Location = new System.Drawing.Point(430, 57);
            this.textBoxOlcTime10.MaxLength = 3;
            this.textBoxOlcTime10.Name = "textBoxOlcTime10";
            this.textBoxOlcTime10.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcTime10.TabIndex = 90;
            this.textBoxOlcTime10.TextChanged += new System.EventHandler(this.textBoxOlcTime10_TextChanged);
            this.textBoxOlcTime10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcTime11
            // 
            this.textBoxOlcTime11.Location = new System.Drawing.Point(469, 57);
            this.textBoxOlcTime11.MaxLength = 3;
            this.textBoxOlcTime11.Name = "textBoxOlcTime11";
            this.textBoxOlcTime11.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcTime11.TabIndex = 89;
            this.textBoxOlcTime11.TextChanged += new System.EventHandler(this.textBoxOlcTime11_TextChanged);
            this.textBoxOlcTime11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcTime12
            // 
            this.textBoxOlcTime12.Location = new System.Drawing.Point(508, 57);
            this.textBoxOlcTime12.MaxLength = 3;
            this.textBoxOlcTime12.Name = "textBoxOlcTime12";
            this.textBoxOlcTime12.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcTime12.TabIndex = 88;
            this.textBoxOlcTime12.TextChanged += new System.EventHandler(this.textBoxOlcTime12_TextChanged);
            this.textBoxOlcTime12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcTime13
            // 
            this.textBoxOlcTime13.Location = new System.Drawing.Point(547, 57);
            this.textBoxOlcTime13.MaxLength = 3;
            this.textBoxOlcTime13.Name = "textBoxOlcTime13";
            this.textBoxOlcTime13.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcTime13.TabIndex = 87;
            this.textBoxOlcTime13.TextChanged += new System.EventHandler(this.textBoxOlcTime13_TextChanged);
            this.textBoxOlcTime13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcTime14
            // 
            this.textBoxOlcTime14.Location = new System.Drawing.Point(586, 57);
            this.textBoxOlcTime14.MaxLength = 3;
            this.textBoxOlcTime14.Name = "textBoxOlcTime14";
            this.textBoxOlcTime14.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcTime14.TabIndex = 86;
            this.textBoxOlcTime14.TextChanged += new System.EventHandler(this.textBoxOlcTime14_TextChanged);
            this.textBoxOlcTime14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcTime15
            // 
            this.textBoxOlcTime15.Location = new System.Drawing.Point(625, 57);
            this.textBoxOlcTime15.MaxLength = 3;
            this.textBoxOlcTime15.Name = "textBoxOlcTime15";
            this.textBoxOlcTime15.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcTime15.TabIndex = 85;
            this.textBoxOlcTime15.TextChanged += new System.EventHandler(this.textBoxOlcTime15_TextChanged);
            this.textBoxOlcTime15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcTime16
            // 
            this.textBoxOlcTime16.Location = new System.Drawing.Point(664, 57);
            this.textBoxOlcTime16.MaxLength = 3;
            this.textBoxOlcTime16.Name = "textBoxOlcTime16";
            this.textBoxOlcTime16.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcTime16.TabIndex = 84;
            this.textBoxOlcTime16.TextChanged += new System.EventHandler(this.textBoxOlcTime16_TextChanged);
            this.textBoxOlcTime16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcCur16
            // 
            this.textBoxOlcCur16.Location = new System.Drawing.Point(664, 18);
            this.textBoxOlcCur16.MaxLength = 3;
            this.textBoxOlcCur16.Name = "textBoxOlcCur16";
            this.textBoxOlcCur16.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcCur16.TabIndex = 83;
            this.textBoxOlcCur16.TextChanged += new System.EventHandler(this.textBox16_TextChanged);
            this.textBoxOlcCur16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcCur15
            // 
            this.textBoxOlcCur15.Location = new System.Drawing.Point(625, 18);
            this.textBoxOlcCur15.MaxLength = 3;
            this.textBoxOlcCur15.Name = "textBoxOlcCur15";
            this.textBoxOlcCur15.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcCur15.TabIndex = 82;
            this.textBoxOlcCur15.TextChanged += new System.EventHandler(this.textBox15_TextChanged);
            this.textBoxOlcCur15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcCur14
            // 
            this.textBoxOlcCur14.Location = new System.Drawing.Point(586, 18);
            this.textBoxOlcCur14.MaxLength = 3;
            this.textBoxOlcCur14.Name = "textBoxOlcCur14";
            this.textBoxOlcCur14.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcCur14.TabIndex = 81;
            this.textBoxOlcCur14.TextChanged += new System.EventHandler(this.textBox14_TextChanged);
            this.textBoxOlcCur14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcCur13
            // 
            this.textBoxOlcCur13.Location = new System.Drawing.Point(547, 18);
            this.textBoxOlcCur13.MaxLength = 3;
            this.textBoxOlcCur13.Name = "textBoxOlcCur13";
            this.textBoxOlcCur13.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcCur13.TabIndex = 80;
            this.textBoxOlcCur13.TextChanged += new System.EventHandler(this.textBox13_TextChanged);
            this.textBoxOlcCur13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcCur12
            // 
            this.textBoxOlcCur12.Location = new System.Drawing.Point(508, 18);
            this.textBoxOlcCur12.MaxLength = 3;
            this.textBoxOlcCur12.Name = "textBoxOlcCur12";
            this.textBoxOlcCur12.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcCur12.TabIndex = 79;
            this.textBoxOlcCur12.TextChanged += new System.EventHandler(this.textBox12_TextChanged);
            this.textBoxOlcCur12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcCur11
            // 
            this.textBoxOlcCur11.Location = new System.Drawing.Point(469, 18);
            this.textBoxOlcCur11.MaxLength = 3;
            this.textBoxOlcCur11.Name = "textBoxOlcCur11";
            this.textBoxOlcCur11.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcCur11.TabIndex = 78;
            this.textBoxOlcCur11.TextChanged += new System.EventHandler(this.textBox11_TextChanged);
            this.textBoxOlcCur11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcCur10
            // 
            this.textBoxOlcCur10.Location = new System.Drawing.Point(430, 18);
            this.textBoxOlcCur10.MaxLength = 3;
            this.textBoxOlcCur10.Name = "textBoxOlcCur10";
            this.textBoxOlcCur10.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcCur10.TabIndex = 77;
            this.textBoxOlcCur10.TextChanged += new System.EventHandler(this.textBox10_TextChanged);
            this.textBoxOlcCur10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcCur9
            // 
            this.textBoxOlcCur9.Location = new System.Drawing.Point(391, 18);
            this.textBoxOlcCur9.MaxLength = 3;
            this.textBoxOlcCur9.Name = "textBoxOlcCur9";
            this.textBoxOlcCur9.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcCur9.TabIndex = 76;
            this.textBoxOlcCur9.TextChanged += new System.EventHandler(this.textBox9_TextChanged);
            this.textBoxOlcCur9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcCur8
            // 
            this.textBoxOlcCur8.Location = new System.Drawing.Point(352, 18);
            this.textBoxOlcCur8.MaxLength = 3;
            this.textBoxOlcCur8.Name = "textBoxOlcCur8";
            this.textBoxOlcCur8.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcCur8.TabIndex = 75;
            this.textBoxOlcCur8.TextChanged += new System.EventHandler(this.textBox8_TextChanged);
            this.textBoxOlcCur8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcCur7
            // 
            this.textBoxOlcCur7.Location = new System.Drawing.Point(313, 18);
            this.textBoxOlcCur7.MaxLength = 3;
            this.textBoxOlcCur7.Name = "textBoxOlcCur7";
            this.textBoxOlcCur7.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcCur7.TabIndex = 74;
            this.textBoxOlcCur7.TextChanged += new System.EventHandler(this.textBox7_TextChanged);
            this.textBoxOlcCur7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcCur6
            // 
            this.textBoxOlcCur6.Location = new System.Drawing.Point(274, 18);
            this.textBoxOlcCur6.MaxLength = 3;
            this.textBoxOlcCur6.Name = "textBoxOlcCur6";
            this.textBoxOlcCur6.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcCur6.TabIndex = 73;
            this.textBoxOlcCur6.TextChanged += new System.EventHandler(this.textBox6_TextChanged);
            this.textBoxOlcCur6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcCur5
            // 
            this.textBoxOlcCur5.Location = new System.Drawing.Point(235, 18);
            this.textBoxOlcCur5.MaxLength = 3;
            this.textBoxOlcCur5.Name = "textBoxOlcCur5";
            this.textBoxOlcCur5.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcCur5.TabIndex = 72;
            this.textBoxOlcCur5.TextChanged += new System.EventHandler(this.textBox5_TextChanged);
            this.textBoxOlcCur5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcCur4
            // 
            this.textBoxOlcCur4.Location = new System.Drawing.Point(196, 18);
            this.textBoxOlcCur4.MaxLength = 3;
            this.textBoxOlcCur4.Name = "textBoxOlcCur4";
            this.textBoxOlcCur4.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcCur4.TabIndex = 71;
            this.textBoxOlcCur4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            this.textBoxOlcCur4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcCur3
            // 
            this.textBoxOlcCur3.Location = new System.Drawing.Point(157, 18);
            this.textBoxOlcCur3.MaxLength = 3;
            this.textBoxOlcCur3.Name = "textBoxOlcCur3";
            this.textBoxOlcCur3.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcCur3.TabIndex = 70;
            this.textBoxOlcCur3.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            this.textBoxOlcCur3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcCur2
            // 
            this.textBoxOlcCur2.Location = new System.Drawing.Point(118, 18);
            this.textBoxOlcCur2.MaxLength = 3;
            this.textBoxOlcCur2.Name = "textBoxOlcCur2";
            this.textBoxOlcCur2.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcCur2.TabIndex = 69;
            this.textBoxOlcCur2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            this.textBoxOlcCur2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // textBoxOlcCur1
            // 
            this.textBoxOlcCur1.Location = new System.Drawing.Point(79, 18);
            this.textBoxOlcCur1.MaxLength = 3;
            this.textBoxOlcCur1.Name = "textBoxOlcCur1";
            this.textBoxOlcCur1.Size = new System.Drawing.Size(32, 21);
            this.textBoxOlcCur1.TabIndex = 68;
            this.textBoxOlcCur1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBoxOlcCur1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UITextBoxCt1_KeyPress);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label19.Location = new System.Drawing.Point(4, 59);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(58, 15);
            this.label19.TabIndex = 35;
            this.label19.Text = "Time(Kh)";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label18.Location = new System.Drawing.Point(4, 21);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(67, 15);
            this.label18.TabIndex = 34;
            this.label18.Text = "Current(%)";
            // 
            // buttonOLCdefault
            // 
            this.buttonOLCdefault.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonOLCdefault.FlatAppearance.BorderSize = 0;
            this.buttonOLCdefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOLCdefault.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOLCdefault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonOLCdefault.Location = new System.Drawing.Point(652, 61);
            this.buttonOLCdefault.Name = "buttonOLCdefault";
            this.buttonOLCdefault.Size = new System.Drawing.Size(73, 28);
            this.buttonOLCdefault.TabIndex = 64;
            this.buttonOLCdefault.Text = "Default";
            this.buttonOLCdefault.UseVisualStyleBackColor = false;
            this.buttonOLCdefault.Click += new System.EventHandler(this.buttonOLCdefault_Click);
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.Transparent;
            this.chart1.BorderlineColor = System.Drawing.Color.Black;
            this.chart1.BorderlineWidth = 0;
            chartArea1.Area3DStyle.Inclination = 40;
            chartArea1.Area3DStyle.IsClustered = true;
            chartArea1.Area3DStyle.IsRightAngleAxes = false;
            chartArea1.Area3DStyle.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.Realistic;
            chartArea1.Area3DStyle.Perspective = 9;
            chartArea1.Area3DStyle.Rotation = 25;
            chartArea1.Area3DStyle.WallWidth = 3;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisX.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.BackColor = System.Drawing.Color.OldLace;
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea1.BackSecondaryColor = System.Drawing.Color.White;
            chartArea1.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.Name = "Default";
            chartArea1.ShadowColor = System.Drawing.Color.Transparent;
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Enabled = false;
            legend1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Default";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(-15, 246);
            this.chart1.Name = "chart1";
            series1.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);
            series1.BorderWidth = 2;
            series1.ChartArea = "Default";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Salmon;
            series1.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series1.Legend = "Default";
            series1.MarkerSize = 4;
            series1.Name = "Series1";
            series1.ShadowColor = System.Drawing.Color.Black;
            series1.ShadowOffset = 1;
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(802, 269);
            this.chart1.TabIndex = 56;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label40.Location = new System.Drawing.Point(24, 74);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(110, 15);
            this.label40.TabIndex = 57;
            this.label40.Text = "OLC RunningTime";
            // 
            // checkBoxClearOLC
            // 
            this.checkBoxClearOLC.AutoSize = true;
            this.checkBoxClearOLC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxClearOLC.Location = new System.Drawing.Point(23, 112);
            this.checkBoxClearOLC.Name = "checkBoxClearOLC";
            this.checkBoxClearOLC.Size = new System.Drawing.Size(97, 19);
            this.checkBoxClearOLC.TabIndex = 62;
            this.checkBoxClearOLC.Text = "Reset Times";
            this.checkBoxClearOLC.UseVisualStyleBackColor = true;
            this.checkBoxClearOLC.CheckedChanged += new System.EventHandler(this.checkBoxClearOLC_CheckedChanged);
            // 
            // textBoxRunTime
            // 
            this.textBoxRunTime.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxRunTime.Enabled = false;
            this.textBoxRunTime.Location = new System.Drawing.Point(141, 72);
            this.textBoxRunTime.Name = "textBoxRunTime";
            this.textBoxRunTime.ReadOnly = true;
            this.textBoxRunTime.Size = new System.Drawing.Size(65, 21);
            this.textBoxRunTime.TabIndex = 58;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label38.Location = new System.Drawing.Point(266, 75);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(16, 15);
            this.label38.TabIndex = 61;
            this.label38.Text = "M";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label39.Location = new System.Drawing.Point(208, 74);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(16, 15);
            this.label39.TabIndex = 59;
            this.label39.Text = "H";
            // 
            // textBoxRuntimeMin
            // 
            this.textBoxRuntimeMin.BackColor = System.Drawing.Color.Gainsboro;
            this.textBoxRuntimeMin.Enabled = false;
            this.textBoxRuntimeMin.Location = new System.Drawing.Point(228, 72);
            this.textBoxRuntimeMin.Name = "textBoxRuntimeMin";
            this.textBoxRuntimeMin.ReadOnly = true;
            this.textBoxRuntimeMin.Size = new System.Drawing.Size(35, 21);
            this.textBoxRuntimeMin.TabIndex = 60;
            // 
            // UControlOLC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.CheckOLCEn);
            this.Controls.Add(this.checkBoxOLCModify);
            this.Controls.Add(this.groupBoxOLCPara);
            this.Controls.Add(this.buttonOLCdefault);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.checkBoxClearOLC);
            this.Controls.Add(this.textBoxRunTime);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.textBoxRuntimeMin);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "UControlOLC";
            this.Size = new System.Drawing.Size(784, 544);
            this.Load += new System.EventHandler(this.UControlOLC_Load);
            this.groupBoxOLCPara.ResumeLayout(false);
            this.groupBoxOLCPara.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox CheckOLCEn;
        private System.Windows.Forms.CheckBox checkBoxOLCModify;
        private System.Windows.Forms.GroupBox groupBoxOLCPara;
        private System.Windows.Forms.TextBox textBoxOlcTime1;
        private System.Windows.Forms.TextBox textBoxOlcTime2;
        private System.Windows.Forms.TextBox textBoxOlcTime3;
        private System.Windows.Forms.TextBox textBoxOlcTime4;
        private System.Windows.Forms.TextBox textBoxOlcTime5;
        private System.Windows.Forms.TextBox textBoxOlcTime6;
        private System.Windows.Forms.TextBox textBoxOlcTime7;
        private System.Windows.Forms.TextBox textBoxOlcTime8;
        private System.Windows.Forms.TextBox textBoxOlcTime9;
        private System.Windows.Forms.TextBox textBoxOlcTime10;
        private System.Windows.Forms.TextBox textBoxOlcTime11;
        private System.Windows.Forms.TextBox textBoxOlcTime12;
        private System.Windows.Forms.TextBox textBoxOlcTime13;
        private System.Windows.Forms.TextBox textBoxOlcTime14;
        private System.Windows.Forms.TextBox textBoxOlcTime15;
        private System.Windows.Forms.TextBox textBoxOlcTime16;
        private System.Windows.Forms.TextBox textBoxOlcCur16;
        private System.Windows.Forms.TextBox textBoxOlcCur15;
        private System.Windows.Forms.TextBox textBoxOlcCur14;
        private System.Windows.Forms.TextBox textBoxOlcCur13;
        private System.Windows.Forms.TextBox textBoxOlcCur12;
        private System.Windows.Forms.TextBox textBoxOlcCur11;
        private System.Windows.Forms.TextBox textBoxOlcCur10;
        private System.Windows.Forms.TextBox textBoxOlcCur9;
        private System.Windows.Forms.TextBox textBoxOlcCur8;
        private System.Windows.Forms.TextBox textBoxOlcCur7;
        private System.Windows.Forms.TextBox textBoxOlcCur6;
        private System.Windows.Forms.TextBox textBoxOlcCur5;
        private System.Windows.Forms.TextBox textBoxOlcCur4;
        private System.Windows.Forms.TextBox textBoxOlcCur3;
        private System.Windows.Forms.TextBox textBoxOlcCur2;
        private System.Windows.Forms.TextBox textBoxOlcCur1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button buttonOLCdefault;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.CheckBox checkBoxClearOLC;
        private System.Windows.Forms.TextBox textBoxRunTime;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox textBoxRuntimeMin;
    }
}
