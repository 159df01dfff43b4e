namespace DALRIVIK
{
    partial class UserSceneData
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserSceneData));
            this.checkBoxMyScene = new System.Windows.Forms.CheckBox();
            this.groupScene = new System.Windows.Forms.GroupBox();
            this.textScene15 = new System.Windows.Forms.TextBox();
            this.checkScene15 = new System.Windows.Forms.CheckBox();
            this.textScene14 = new System.Windows.Forms.TextBox();
            this.checkScene14 = new System.Windows.Forms.CheckBox();
            this.textScene13 = new System.Windows.Forms.TextBox();
            this.checkScene13 = new System.Windows.Forms.CheckBox();
            this.textScene12 = new System.Windows.Forms.TextBox();
            this.checkScene12 = new System.Windows.Forms.CheckBox();
            this.textScene11 = new System.Windows.Forms.TextBox();
            this.checkScene11 = new System.Windows.Forms.CheckBox();
            this.textScene10 = new System.Windows.Forms.TextBox();
            this.checkScene10 = new System.Windows.Forms.CheckBox();
            this.textScene9 = new System.Windows.Forms.TextBox();
            this.checkScene9 = new System.Windows.Forms.CheckBox();
            this.textScene8 = new System.Windows.Forms.TextBox();
            this.checkScene8 = new System.Windows.Forms.CheckBox();
            this.textScene7 = new System.Windows.Forms.TextBox();
            this.checkScene7 = new System.Windows.Forms.CheckBox();
            this.textScene6 = new System.Windows.Forms.TextBox();
            this.checkScene6 = new System.Windows.Forms.CheckBox();
            this.textScene5 = new System.Windows.Forms.TextBox();
            this.checkScene5 = new System.Windows.Forms.CheckBox();
            this.textScene4 = new System.Windows.Forms.TextBox();
            this.checkScene4 = new System.Windows.Forms.CheckBox();
            this.textScene3 = new System.Windows.Forms.TextBox();
            this.checkScene3 = new System.Windows.Forms.CheckBox();
            this.textScene2 = new System.Windows.Forms.TextBox();
            this.checkScene2 = new System.Windows.Forms.CheckBox();
            this.textScene1 = new System.Windows.Forms.TextBox();
            this.checkScene1 = new System.Windows.Forms.CheckBox();
            this.textScene0 = new System.Windows.Forms.TextBox();
            this.checkScene0 = new System.Windows.Forms.CheckBox();
            this.radioDec = new System.Windows.Forms.RadioButton();
            this.radioHex = new System.Windows.Forms.RadioButton();
            this.butSend = new System.Windows.Forms.Button();
            this.butReadPara = new System.Windows.Forms.Button();
            this.groupScene.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxMyScene
            // 
            resources.ApplyResources(this.checkBoxMyScene, "checkBoxMyScene");
            this.checkBoxMyScene.Name = "checkBoxMyScene";
            this.checkBoxMyScene.UseVisualStyleBackColor = true;
            this.checkBoxMyScene.Click += new System.EventHandler(this.checkBoxMyScene_Click);
            // 
            // groupScene
            // 
            this.groupScene.Controls.Add(this.textScene15);
            this.groupScene.Controls.Add(this.checkScene15);
            this.groupScene.Controls.Add(this.textScene14);
            this.groupScene.Controls.Add(this.checkScene14);
            this.groupScene.Controls.Add(this.textScene13);
            this.groupScene.Controls.Add(this.checkScene13);
            this.groupScene.Controls.Add(this.textScene12);
            this.groupScene.Controls.Add(this.checkScene12);
            this.groupScene.Controls.Add(this.textScene11);
            this.groupScene.Controls.Add(this.checkScene11);
            this.groupScene.Controls.Add(this.textScene10);
            this.groupScene.Controls.Add(this.checkScene10);
            this.groupScene.Controls.Add(this.textScene9);
            this.groupScene.Controls.Add(this.checkScene9);
            this.groupScene.Controls.Add(this.textScene8);
            this.groupScene.Controls.Add(this.checkScene8);
            this.groupScene.Controls.Add(this.textScene7);
            this.groupScene.Controls.Add(this.checkScene7);
            this.groupScene.Controls.Add(this.textScene6);
            this.groupScene.Controls.Add(this.checkScene6);
            this.groupScene.Controls.Add(this.textScene5);
            this.groupScene.Controls.Add(this.checkScene5);
            this.groupScene.Controls.Add(this.textScene4);
            this.groupScene.Controls.Add(this.checkScene4);
            this.groupScene.Controls.Add(this.textScene3);
            this.groupScene.Controls.Add(this.checkScene3);
            this.groupScene.Controls.Add(this.textScene2);
            this.groupScene.Controls.Add(this.checkScene2);
            this.groupScene.Controls.Add(this.textScene1);
            this.groupScene.Controls.Add(this.checkScene1);
            this.groupScene.Controls.Add(this.textScene0);
            this.groupScene.Controls.Add(this.checkScene0);
            resources.ApplyResources(this.groupScene, "groupScene");
            this.groupScene.Name = "groupScene";
            this.groupScene.TabStop = false;
            // 
            // textScene15
            // 
            resources.ApplyResources(this.textScene15, "textScene15");
            this.textScene15.Name = "textScene15";
            this.textScene15.TextChanged += new System.EventHandler(this.textScene15_TextChanged);
            this.textScene15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textScene0_KeyPress);
            // 
            // checkScene15
            // 
            resources.ApplyResources(this.checkScene15, "checkScene15");
            this.checkScene15.Name = "checkScene15";
            this.checkScene15.UseVisualStyleBackColor = true;
            this.checkScene15.CheckedChanged += new System.EventHandler(this.checkScene15_CheckedChanged);
            // 
            // textScene14
            // 
            resources.ApplyResources(this.textScene14, "textScene14");
            this.textScene14.Name = "textScene14";
            this.textScene14.TextChanged += new System.EventHandler(this.textScene14_TextChanged);
            this.textScene14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textScene0_KeyPress);
            // 
            // checkScene14
            // 
            resources.ApplyResources(this.checkScene14, "checkScene14");
            this.checkScene14.Name = "checkScene14";
            this.checkScene14.UseVisualStyleBackColor = true;
            this.checkScene14.CheckedChanged += new System.EventHandler(this.checkScene14_CheckedChanged);
            // 
            // textScene13
            // 
            resources.ApplyResources(this.textScene13, "textScene13");
            this.textScene13.Name = "textScene13";
            this.textScene13.TextChanged += new System.EventHandler(this.textScene13_TextChanged);
            this.textScene13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textScene0_KeyPress);
            // 
            // checkScene13
            // 
            resources.ApplyResources(this.checkScene13, "checkScene13");
            this.checkScene13.Name = "checkScene13";
            this.checkScene13.UseVisualStyleBackColor = true;
            this.checkScene13.CheckedChanged += new System.EventHandler(this.checkScene13_CheckedChanged);
            // 
            // textScene12
            // 
            resources.ApplyResources(this.textScene12, "textScene12");
            this.textScene12.Name = "textScene12";
            this.textScene12.TextChanged += new System.EventHandler(this.textScene12_TextChanged);
            this.textScene12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textScene0_KeyPress);
            // 
            // checkScene12
            // 
            resources.ApplyResources(this.checkScene12, "checkScene12");
            this.checkScene12.Name = "checkScene12";
            this.checkScene12.UseVisualStyleBackColor = true;
            this.checkScene12.CheckedChanged += new System.EventHandler(this.checkScene12_CheckedChanged);
            // 
            // textScene11
            // 
            resources.ApplyResources(this.textScene11, "textScene11");
            this.textScene11.Name = "textScene11";
            this.textScene11.TextChanged += new System.EventHandler(this.textScene11_TextChanged);
            this.textScene11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textScene0_KeyPress);
            // 
            // checkScene11
            // 
            resources.ApplyResources(this.checkScene11, "checkScene11");
            this.checkScene11.Name = "checkScene11";
            this.checkScene11.UseVisualStyleBackColor = true;
            this.checkScene11.CheckedChanged += new System.EventHandler(this.checkScene11_CheckedChanged);
            // 
            // textScene10
            // 
            resources.ApplyResources(this.textScene10, "textScene10");
            this.textScene10.Name = "textScene10";
            this.textScene10.TextChanged += new System.EventHandler(this.textScene10_TextChanged);
            this.textScene10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textScene0_KeyPress);
            // 
            // checkScene10
            // 
            resources.ApplyResources(this.checkScene10, "checkScene10");
            this.checkScene10.Name = "checkScene10";
            this.checkScene10.UseVisualStyleBackColor = true;
            this.checkScene10.CheckedChanged += new System.EventHandler(this.checkScene10_CheckedChanged);
            // 
            // textScene9
            // 
            resources.ApplyResources(this.textScene9, "textScene9");
            this.textScene9.Name = "textScene9";
            this.textScene9.TextChanged += new System.EventHandler(this.textScene9_TextChanged);
            this.textScene9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textScene0_KeyPress);
            // 
            // checkScene9
            // 
            resources.ApplyResources(this.checkScene9, "checkScene9");
            this.checkScene9.Name = "checkScene9";
            this.checkScene9.UseVisualStyleBackColor = true;
            this.checkScene9.CheckedChanged += new System.EventHandler(this.checkScene9_CheckedChanged);
            // 
            // textScene8
            // 
            resources.ApplyResources(this.textScene8, "textScene8");
            this.textScene8.Name = "textScene8";
            this.textScene8.TextChanged += new System.EventHandler(this.textScene8_TextChanged);
            this.textScene8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textScene0_KeyPress);
            // 
            // checkScene8
            // 
            resources.ApplyResources(this.checkScene8, "checkScene8");
            this.checkScene8.Name = "checkScene8";
            this.checkScene8.UseVisualStyleBackColor = true;
            this.checkScene8.CheckedChanged += new System.EventHandler(this.checkScene8_CheckedChanged);
            // 
            // textScene7
            // 
            resources.ApplyResources(this.textScene7, "textScene7");
            this.textScene7.Name = "textScene7";
            this.textScene7.TextChanged += new System.EventHandler(this.textScene7_TextChanged);
            this.textScene7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textScene0_KeyPress);
            // 
            // checkScene7
            // 
            resources.ApplyResources(this.checkScene7, "checkScene7");
            this.checkScene7.Name = "checkScene7";
            this.checkScene7.UseVisualStyleBackColor = true;
            this.checkScene7.CheckedChanged += new System.EventHandler(this.checkScene7_CheckedChanged);
            // 
            // textScene6
            // 
            resources.ApplyResources(this.textScene6, "textScene6");
            this.textScene6.Name = "textScene6";
            this.textScene6.TextChanged += new System.EventHandler(this.textScene6_TextChanged);
            this.textScene6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textScene0_KeyPress);
            // 
            // checkScene6
            // 
            resources.ApplyResources(this.checkScene6, "checkScene6");
            this.checkScene6.Name = "checkScene6";
            this.checkScene6.UseVisualStyleBackColor = true;
            this.checkScene6.CheckedChanged += new System.EventHandler(this.checkScene6_CheckedChanged);
            // 
            // textScene5
            // 
            resources.ApplyResources(this.textScene5, "textScene5");
            this.textScene5.Name = "textScene5";
            this.textScene5.TextChanged += new System.EventHandler(this.textScene5_TextChanged);
            this.textScene5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textScene0_KeyPress);
            // 
            // checkScene5
            // 
            resources.ApplyResources(this.checkScene5, "checkScene5");
            this.checkScene5.Name = "checkScene5";
            this.checkScene5.UseVisualStyleBackColor = true;
            this.checkScene5.CheckedChanged += new System.EventHandler(this.checkScene5_CheckedChanged);
            // 
            // textScene4
            // 
            resources.ApplyResources(this.textScene4, "textScene4");
            this.textScene4.Name = "textScene4";
            this.textScene4.TextChanged += new System.EventHandler(this.textScene4_TextChanged);
            this.textScene4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textScene0_KeyPress);
            // 
            // checkScene4
            // 
            resources.ApplyResources(this.checkScene4, "checkScene4");
            this.checkScene4.Name = "checkScene4";
            this.checkScene4.UseVisualStyleBackColor = true;
            this.checkScene4.CheckedChanged += new System.EventHandler(this.checkScene4_CheckedChanged);
            // 
            // textScene3
            // 
            resources.ApplyResources(this.textScene3, "textScene3");
            this.textScene3.Name = "textScene3";
            this.textScene3.TextChanged += new System.EventHandler(this.textScene3_TextChanged);
            this.textScene3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textScene0_KeyPress);
            // 
            // checkScene3
            // 
            resources.ApplyResources(this.checkScene3, "checkScene3");
            this.checkScene3.Name = "checkScene3";
            this.checkScene3.UseVisualStyleBackColor = true;
            this.checkScene3.CheckedChanged += new System.EventHandler(this.checkScene3_CheckedChanged);
            // 
            // textScene2
            // 
            resources.ApplyResources(this.textScene2, "textScene2");
            this.textScene2.Name = "textScene2";
            this.textScene2.TextChanged += new System.EventHandler(this.textScene2_TextChanged);
            this.textScene2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textScene0_KeyPress);
            // 
            // checkScene2
            // 
            resources.ApplyResources(this.checkScene2, "checkScene2");
            this.checkScene2.Name = "checkScene2";
            this.checkScene2.UseVisualStyleBackColor = true;
            this.checkScene2.CheckedChanged += new System.EventHandler(this.checkScene2_CheckedChanged);
            // 
            // textScene1
            // 
            resources.ApplyResources(this.textScene1, "textScene1");
            this.textScene1.Name = "textScene1";
            this.textScene1.TextChanged += new System.EventHandler(this.textScene1_TextChanged);
            this.textScene1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textScene0_KeyPress);
            // 
            // checkScene1
            // 
            resources.ApplyResources(this.checkScene1, "checkScene1");
            this.checkScene1.Name = "checkScene1";
            this.checkScene1.UseVisualStyleBackColor = true;
            this.checkScene1.CheckedChanged += new System.EventHandler(this.checkScene1_CheckedChanged);
            // 
            // textScene0
            // 
            resources.ApplyResources(this.textScene0, "textScene0");
            this.textScene0.Name = "textScene0";
            this.textScene0.TextChanged += new System.EventHandler(this.textScene0_TextChanged);
            this.textScene0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textScene0_KeyPress);
            // 
            // checkScene0
            // 
            resources.ApplyResources(this.checkScene0, "checkScene0");
            this.checkScene0.Name = "checkScene0";
            this.checkScene0.UseVisualStyleBackColor = true;
            this.checkScene0.CheckedChanged += new System.EventHandler(this.checkScene0_CheckedChanged);
            // 
            // radioDec
            // 
            resources.ApplyResources(this.radioDec, "radioDec");
            this.radioDec.Checked = true;
            this.radioDec.Name = "radioDec";
            this.radioDec.TabStop = true;
            this.radioDec.UseVisualStyleBackColor = true;
            this.radioDec.CheckedChanged += new System.EventHandler(this.radioDec_CheckedChanged);
            // 
            // radioHex
            // 
            resources.ApplyResources(this.radioHex, "radioHex");
            this.radioHex.Name = "radioHex";
            this.radioHex.UseVisualStyleBackColor = true;
            this.radioHex.CheckedChanged += new System.EventHandler(this.radioHex_CheckedChanged);
            // 
            // butSend
            // 
            resources.ApplyResources(this.butSend, "butSend");
            this.butSend.Name = "butSend";
            this.butSend.UseVisualStyleBackColor = true;
            this.butSend.Click += new System.EventHandler(this.butSend_Click);
            // 
            // butReadPara
            // 
            resources.ApplyResources(this.butReadPara, "butReadPara");
            this.butReadPara.Name = "butReadPara";
            this.butReadPara.UseVisualStyleBackColor = true;
            this.butReadPara.Click += new System.EventHandler(this.butReadPara_Click);
            // 
            // UserSceneData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.butSend);
            this.Controls.Add(this.butReadPara);
            this.Controls.Add(this.radioHex);
            this.Controls.Add(this.radioDec);
            this.Controls.Add(this.groupScene);
            this.Controls.Add(this.checkBoxMyScene);
            resources.ApplyResources(this, "$this");
            this.Name = "UserSceneData";
            this.Load += new System.EventHandler(this.UserSceneData_Load);
            this.groupScene.ResumeLayout(false);
            this.groupScene.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxMyScene;
        private System.Windows.Forms.GroupBox groupScene;
        private System.Windows.Forms.CheckBox checkScene0;
        private System.Windows.Forms.TextBox textScene15;
        private System.Windows.Forms.CheckBox checkScene15;
        private System.Windows.Forms.TextBox textScene14;
        private System.Windows.Forms.CheckBox checkScene14;
        private System.Windows.Forms.TextBox textScene13;
        private System.Windows.Forms.CheckBox checkScene13;
        private System.Windows.Forms.TextBox textScene12;
        private System.Windows.Forms.CheckBox checkScene12;
        private System.Windows.Forms.TextBox textScene11;
        private System.Windows.Forms.CheckBox checkScene11;
        private System.Windows.Forms.TextBox textScene10;
        private System.Windows.Forms.CheckBox checkScene10;
        private System.Windows.Forms.TextBox textScene9;
        private System.Windows.Forms.CheckBox checkScene9;
        private System.Windows.Forms.TextBox textScene8;
        private System.Windows.Forms.CheckBox checkScene8;
        private System.Windows.Forms.TextBox textScene7;
        private System.Windows.Forms.CheckBox checkScene7;
        private System.Windows.Forms.TextBox textScene6;
        private System.Windows.Forms.CheckBox checkScene6;
        private System.Windows.Forms.TextBox textScene5;
        private System.Windows.Forms.CheckBox checkScene5;
        private System.Windows.Forms.TextBox textScene4;
        private System.Windows.Forms.CheckBox checkScene4;
        private System.Windows.Forms.TextBox textScene3;
        private System.Windows.Forms.CheckBox checkScene3;
        private System.Windows.Forms.TextBox textScene2;
        private System.Windows.Forms.CheckBox checkScene2;
        private System.Windows.Forms.TextBox textScene1;
        private System.Windows.Forms.CheckBox checkScene1;
        private System.Windows.Forms.RadioButton radioDec;
        private System.Windows.Forms.RadioButton radioHex;
        private System.Windows.Forms.Button butSend;
        private System.Windows.Forms.Button butReadPara;
        public System.Windows.Forms.TextBox textScene0;
    }
}
