namespace DALRIVIK
{
    partial class UserGroup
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
            this.butSend = new System.Windows.Forms.Button();
            this.butReadPara = new System.Windows.Forms.Button();
            this.groupBoxGrpSet = new System.Windows.Forms.GroupBox();
            this.groupBxSelGrp = new System.Windows.Forms.GroupBox();
            this.radioButExitGrp = new System.Windows.Forms.RadioButton();
            this.radioButJoinGrp = new System.Windows.Forms.RadioButton();
            this.textBoxGrpValue = new System.Windows.Forms.TextBox();
            this.labgrp1 = new System.Windows.Forms.Label();
            this.labelGrpUI = new System.Windows.Forms.Label();
            this.labgrp15 = new System.Windows.Forms.Label();
            this.labgrp14 = new System.Windows.Forms.Label();
            this.labgrp13 = new System.Windows.Forms.Label();
            this.labgrp12 = new System.Windows.Forms.Label();
            this.labgrp11 = new System.Windows.Forms.Label();
            this.labgrp10 = new System.Windows.Forms.Label();
            this.labgrp9 = new System.Windows.Forms.Label();
            this.labgrp8 = new System.Windows.Forms.Label();
            this.labgrp7 = new System.Windows.Forms.Label();
            this.labgrp6 = new System.Windows.Forms.Label();
            this.labgrp5 = new System.Windows.Forms.Label();
            this.labgrp4 = new System.Windows.Forms.Label();
            this.labgrp3 = new System.Windows.Forms.Label();
            this.labgrpV0 = new System.Windows.Forms.Label();
            this.labgrp2 = new System.Windows.Forms.Label();
            this.checkBoxGrp = new System.Windows.Forms.CheckBox();
            this.groupBoxGrpSet.SuspendLayout();
            this.groupBxSelGrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // butSend
            // 
            this.butSend.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.butSend.Location = new System.Drawing.Point(541, 20);
            this.butSend.Name = "butSend";
            this.butSend.Size = new System.Drawing.Size(82, 28);
            this.butSend.TabIndex = 117;
            this.butSend.Text = "Write DALI";
            this.butSend.UseVisualStyleBackColor = true;
            this.butSend.Click += new System.EventHandler(this.butSend_Click);
            // 
            // butReadPara
            // 
            this.butReadPara.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.butReadPara.Location = new System.Drawing.Point(435, 20);
            this.butReadPara.Name = "butReadPara";
            this.butReadPara.Size = new System.Drawing.Size(80, 28);
            this.butReadPara.TabIndex = 118;
            this.butReadPara.Text = "Read DALI";
            this.butReadPara.UseVisualStyleBackColor = true;
            this.butReadPara.Click += new System.EventHandler(this.butReadPara_Click);
            // 
            // groupBoxGrpSet
            // 
            this.groupBoxGrpSet.Controls.Add(this.groupBxSelGrp);
            this.groupBoxGrpSet.Controls.Add(this.textBoxGrpValue);
            this.groupBoxGrpSet.Controls.Add(this.labgrp1);
            this.groupBoxGrpSet.Controls.Add(this.labelGrpUI);
            this.groupBoxGrpSet.Controls.Add(this.labgrp15);
            this.groupBoxGrpSet.Controls.Add(this.labgrp14);
            this.groupBoxGrpSet.Controls.Add(this.labgrp13);
            this.groupBoxGrpSet.Controls.Add(this.labgrp12);
            this.groupBoxGrpSet.Controls.Add(this.labgrp11);
            this.groupBoxGrpSet.Controls.Add(this.labgrp10);
            this.groupBoxGrpSet.Controls.Add(this.labgrp9);
            this.groupBoxGrpSet.Controls.Add(this.labgrp8);
            this.groupBoxGrpSet.Controls.Add(this.labgrp7);
            this.groupBoxGrpSet.Controls.Add(this.labgrp6);
            this.groupBoxGrpSet.Controls.Add(this.labgrp5);
            this.groupBoxGrpSet.Controls.Add(this.labgrp4);
            this.groupBoxGrpSet.Controls.Add(this.labgrp3);
            this.groupBoxGrpSet.Controls.Add(this.labgrpV0);
            this.groupBoxGrpSet.Controls.Add(this.labgrp2);
            this.groupBoxGrpSet.Location = new System.Drawing.Point(25, 53);
            this.groupBoxGrpSet.Name = "groupBoxGrpSet";
            this.groupBoxGrpSet.Size = new System.Drawing.Size(467, 168);
            this.groupBoxGrpSet.TabIndex = 116;
            this.groupBoxGrpSet.TabStop = false;
            // 
            // groupBxSelGrp
            // 
            this.groupBxSelGrp.Controls.Add(this.radioButExitGrp);
            this.groupBxSelGrp.Controls.Add(this.radioButJoinGrp);
            this.groupBxSelGrp.Location = new System.Drawing.Point(11, 81);
            this.groupBxSelGrp.Name = "groupBxSelGrp";
            this.groupBxSelGrp.Size = new System.Drawing.Size(200, 74);
            this.groupBxSelGrp.TabIndex = 24;
            this.groupBxSelGrp.TabStop = false;
            this.groupBxSelGrp.Text = "Select write Type";
            // 
            // radioButExitGrp
            // 
            this.radioButExitGrp.AutoSize = true;
            this.radioButExitGrp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButExitGrp.Location = new System.Drawing.Point(13, 47);
            this.radioButExitGrp.Name = "radioButExitGrp";
            this.radioButExitGrp.Size = new System.Drawing.Size(102, 19);
            this.radioButExitGrp.TabIndex = 22;
            this.radioButExitGrp.Text = "Exit all groups";
            this.radioButExitGrp.UseVisualStyleBackColor = true;
            this.radioButExitGrp.CheckedChanged += new System.EventHandler(this.radioButExitGrp_CheckedChanged);
            // 
            // radioButJoinGrp
            // 
            this.radioButJoinGrp.AutoSize = true;
            this.radioButJoinGrp.Checked = true;
            this.radioButJoinGrp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButJoinGrp.Location = new System.Drawing.Point(13, 23);
            this.radioButJoinGrp.Name = "radioButJoinGrp";
            this.radioButJoinGrp.Size = new System.Drawing.Size(133, 19);
            this.radioButJoinGrp.TabIndex = 23;
            this.radioButJoinGrp.TabStop = true;
            this.radioButJoinGrp.Text = "Join selected group";
            this.radioButJoinGrp.UseVisualStyleBackColor = true;
            this.radioButJoinGrp.CheckedChanged += new System.EventHandler(this.radioButJoinGrp_CheckedChanged);
            // 
            // textBoxGrpValue
            // 
            this.textBoxGrpValue.Location = new System.Drawing.Point(109, 53);
            this.textBoxGrpValue.Name = "textBoxGrpValue";
            this.textBoxGrpValue.ReadOnly = true;
            this.textBoxGrpValue.Size = new System.Drawing.Size(131, 21);
            this.textBoxGrpValue.TabIndex = 18;
            // 
            // labgrp1
            // 
            this.labgrp1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labgrp1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labgrp1.Location = new System.Drawing.Point(37, 20);
            this.labgrp1.Name = "labgrp1";
            this.labgrp1.Size = new System.Drawing.Size(25, 20);
            this.labgrp1.TabIndex = 17;
            this.labgrp1.Text = "1";
            this.labgrp1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labgrp1.Click += new System.EventHandler(this.labgrp1_Click);
            // 
            // labelGrpUI
            // 
            this.labelGrpUI.AutoSize = true;
            this.labelGrpUI.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelGrpUI.Location = new System.Drawing.Point(9, 56);
            this.labelGrpUI.Name = "labelGrpUI";
            this.labelGrpUI.Size = new System.Drawing.Size(93, 15);
            this.labelGrpUI.TabIndex = 16;
            this.labelGrpUI.Text = "Group 0:7--8:15";
            // 
            // labgrp15
            // 
            this.labgrp15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labgrp15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labgrp15.Location = new System.Drawing.Point(429, 20);
            this.labgrp15.Name = "labgrp15";
            this.labgrp15.Size = new System.Drawing.Size(25, 20);
            this.labgrp15.TabIndex = 15;
            this.labgrp15.Text = "15";
            this.labgrp15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labgrp15.Click += new System.EventHandler(this.labgrp15_Click);
            // 
            // labgrp14
            // 
            this.labgrp14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labgrp14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labgrp14.Location = new System.Drawing.Point(401, 20);
            this.labgrp14.Name = "labgrp14";
            this.labgrp14.Size = new System.Drawing.Size(25, 20);
            this.labgrp14.TabIndex = 14;
            this.labgrp14.Text = "14";
            this.labgrp14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labgrp14.Click += new System.EventHandler(this.labgrp14_Click);
            // 
            // labgrp13
            // 
            this.labgrp13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labgrp13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labgrp13.Location = new System.Drawing.Point(373, 20);
            this.labgrp13.Name = "labgrp13";
            this.labgrp13.Size = new System.Drawing.Size(25, 20);
            this.labgrp13.TabIndex = 13;
            this.labgrp13.Text = "13";
            this.labgrp13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labgrp13.Click += new System.EventHandler(this.labgrp13_Click);
            // 
            // labgrp12
            // 
            this.labgrp12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labgrp12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labgrp12.Location = new System.Drawing.Point(345, 20);
            this.labgrp12.Name = "labgrp12";
            this.labgrp12.Size = new System.Drawing.Size(25, 20);
            this.labgrp12.TabIndex = 12;
            this.labgrp12.Text = "12";
            this.labgrp12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labgrp12.Click += new System.EventHandler(this.labgrp12_Click);
            // 
            // labgrp11
            // 
            this.labgrp11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labgrp11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labgrp11.Location = new System.Drawing.Point(317, 20);
            this.labgrp11.Name = "labgrp11";
            this.labgrp11.Size = new System.Drawing.Size(25, 20);
            this.labgrp11.TabIndex = 11;
            this.labgrp11.Text = "11";
            this.labgrp11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labgrp11.Click += new System.EventHandler(this.labgrp11_Click);
            // 
            // labgrp10
            // 
            this.labgrp10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labgrp10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labgrp10.Location = new System.Drawing.Point(289, 20);
            this.labgrp10.Name = "labgrp10";
            this.labgrp10.Size = new System.Drawing.Size(25, 20);
            this.labgrp10.TabIndex = 10;
            this.labgrp10.Text = "10";
            this.labgrp10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labgrp10.Click += new System.EventHandler(this.labgrp10_Click);
            // 
            // labgrp9
            // 
            this.labgrp9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labgrp9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labgrp9.Location = new System.Drawing.Point(261, 20);
            this.labgrp9.Name = "labgrp9";
            this.labgrp9.Size = new System.Drawing.Size(25, 20);
            this.labgrp9.TabIndex = 9;
            this.labgrp9.Text = "9";
            this.labgrp9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labgrp9.Click += new System.EventHandler(this.labgrp9_Click);
            // 
            // labgrp8
            // 
            this.labgrp8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labgrp8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labgrp8.Location = new System.Drawing.Point(233, 20);
            this.labgrp8.Name = "labgrp8";
            this.labgrp8.Size = new System.Drawing.Size(25, 20);
            this.labgrp8.TabIndex = 8;
            this.labgrp8.Text = "8";
            this.labgrp8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labgrp8.Click += new System.EventHandler(this.labgrp8_Click);
            // 
            // labgrp7
            // 
            this.labgrp7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labgrp7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labgrp7.Location = new System.Drawing.Point(205, 20);
            this.labgrp7.Name = "labgrp7";
            this.labgrp7.Size = new System.Drawing.Size(25, 20);
            this.labgrp7.TabIndex = 7;
            this.labgrp7.Text = "7";
            this.labgrp7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labgrp7.Click += new System.EventHandler(this.labgrp7_Click);
            // 
            // labgrp6
            // 
            this.labgrp6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labgrp6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labgrp6.Location = new System.Drawing.Point(177, 20);
            this.labgrp6.Name = "labgrp6";
            this.labgrp6.Size = new System.Drawing.Size(25, 20);
            this.labgrp6.TabIndex = 6;
            this.labgrp6.Text = "6";
            this.labgrp6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labgrp6.Click += new System.EventHandler(this.labgrp6_Click);
            // 
            // labgrp5
            // 
            this.labgrp5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labgrp5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labgrp5.Location = new System.Drawing.Point(149, 20);
            this.labgrp5.Name = "labgrp5";
            this.labgrp5.Size = new System.Drawing.Size(25, 20);
            this.labgrp5.TabIndex = 5;
            this.labgrp5.Text = "5";
            this.labgrp5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labgrp5.Click += new System.EventHandler(this.labgrp5_Click);
            // 
            // labgrp4
            // 
            this.labgrp4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labgrp4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labgrp4.Location = new System.Drawing.Point(121, 20);
            this.labgrp4.Name = "labgrp4";
            this.labgrp4.Size = new System.Drawing.Size(25, 20);
            this.labgrp4.TabIndex = 4;
            this.labgrp4.Text = "4";
            this.labgrp4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labgrp4.Click += new System.EventHandler(this.labgrp4_Click);
            // 
            // labgrp3
            // 
            this.labgrp3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labgrp3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labgrp3.Location = new System.Drawing.Point(93, 20);
            this.labgrp3.Name = "labgrp3";
            this.labgrp3.Size = new System.Drawing.Size(25, 20);
            this.labgrp3.TabIndex = 3;
            this.labgrp3.Text = "3";
            this.labgrp3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labgrp3.Click += new System.EventHandler(this.labgrp3_Click);
            // 
            // labgrpV0
            // 
            this.labgrpV0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labgrpV0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labgrpV0.Location = new System.Drawing.Point(9, 20);
            this.labgrpV0.Name = "labgrpV0";
            this.labgrpV0.Size = new System.Drawing.Size(25, 20);
            this.labgrpV0.TabIndex = 0;
            this.labgrpV0.Text = "0";
            this.labgrpV0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labgrpV0.Click += new System.EventHandler(this.labgrpV0_Click);
            // 
            // labgrp2
            // 
            this.labgrp2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labgrp2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labgrp2.Location = new System.Drawing.Point(65, 20);
            this.labgrp2.Name = "labgrp2";
            this.labgrp2.Size = new System.Drawing.Size(25, 20);
            this.labgrp2.TabIndex = 2;
            this.labgrp2.Text = "2";
            this.labgrp2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labgrp2.Click += new System.EventHandler(this.labgrp2_Click);
            // 
            // checkBoxGrp
            // 
            this.checkBoxGrp.AutoSize = true;
            this.checkBoxGrp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxGrp.Location = new System.Drawing.Point(25, 25);
            this.checkBoxGrp.Name = "checkBoxGrp";
            this.checkBoxGrp.Size = new System.Drawing.Size(153, 19);
            this.checkBoxGrp.TabIndex = 115;
            this.checkBoxGrp.Text = "Read/Write DALI Group";
            this.checkBoxGrp.UseVisualStyleBackColor = true;
            this.checkBoxGrp.CheckedChanged += new System.EventHandler(this.checkBoxGrp_CheckedChanged);
            // 
            // UserGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.butSend);
            this.Controls.Add(this.butReadPara);
            this.Controls.Add(this.groupBoxGrpSet);
            this.Controls.Add(this.checkBoxGrp);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "UserGroup";
            this.Size = new System.Drawing.Size(706, 566);
            this.Load += new System.EventHandler(this.UserGroup_Load);
            this.groupBoxGrpSet.ResumeLayout(false);
            this.groupBoxGrpSet.PerformLayout();
            this.groupBxSelGrp.ResumeLayout(false);
            this.groupBxSelGrp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button butSend;
        private System.Windows.Forms.Button butReadPara;
        private System.Windows.Forms.GroupBox groupBoxGrpSet;
        private System.Windows.Forms.GroupBox groupBxSelGrp;
        private System.Windows.Forms.RadioButton radioButExitGrp;
        private System.Windows.Forms.RadioButton radioButJoinGrp;
        private System.Windows.Forms.TextBox textBoxGrpValue;
        private System.Windows.Forms.Label labgrp1;
        private System.Windows.Forms.Label labelGrpUI;
        private System.Windows.Forms.Label labgrp15;
        private System.Windows.Forms.Label labgrp14;
        private System.Windows.Forms.Label labgrp13;
        private System.Windows.Forms.Label labgrp12;
        private System.Windows.Forms.Label labgrp11;
        private System.Windows.Forms.Label labgrp10;
        private System.Windows.Forms.Label labgrp9;
        private System.Windows.Forms.Label labgrp8;
        private System.Windows.Forms.Label labgrp7;
        private System.Windows.Forms.Label labgrp6;
        private System.Windows.Forms.Label labgrp5;
        private System.Windows.Forms.Label labgrp4;
        private System.Windows.Forms.Label labgrp3;
        private System.Windows.Forms.Label labgrpV0;
        private System.Windows.Forms.Label labgrp2;
        private System.Windows.Forms.CheckBox checkBoxGrp;
    }
}
