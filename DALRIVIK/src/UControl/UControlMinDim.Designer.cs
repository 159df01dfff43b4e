namespace DALRIVIK.UControl
{
    partial class UControlMinDim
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
            this.groupBxMinDim = new System.Windows.Forms.GroupBox();
            this.label102 = new System.Windows.Forms.Label();
            this.comboBxMinDim = new System.Windows.Forms.ComboBox();
            this.labelmindim = new System.Windows.Forms.Label();
            this.groupBxMinDim.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBxMinDim
            // 
            this.groupBxMinDim.Controls.Add(this.label102);
            this.groupBxMinDim.Controls.Add(this.comboBxMinDim);
            this.groupBxMinDim.Controls.Add(this.labelmindim);
            this.groupBxMinDim.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBxMinDim.Location = new System.Drawing.Point(0, 0);
            this.groupBxMinDim.Name = "groupBxMinDim";
            this.groupBxMinDim.Size = new System.Drawing.Size(175, 80);
            this.groupBxMinDim.TabIndex = 82;
            this.groupBxMinDim.TabStop = false;
            this.groupBxMinDim.Text = "Min Dimming Value Setting";
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label102.Location = new System.Drawing.Point(124, 39);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(18, 15);
            this.label102.TabIndex = 6;
            this.label102.Text = "%";
            // 
            // comboBxMinDim
            // 
            this.comboBxMinDim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBxMinDim.FormattingEnabled = true;
            this.comboBxMinDim.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.comboBxMinDim.Location = new System.Drawing.Point(65, 35);
            this.comboBxMinDim.Name = "comboBxMinDim";
            this.comboBxMinDim.Size = new System.Drawing.Size(56, 23);
            this.comboBxMinDim.TabIndex = 5;
            this.comboBxMinDim.SelectedIndexChanged += new System.EventHandler(this.comboBxMinDim_SelectedIndexChanged);
            // 
            // labelmindim
            // 
            this.labelmindim.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelmindim.Location = new System.Drawing.Point(6, 36);
            this.labelmindim.Name = "labelmindim";
            this.labelmindim.Size = new System.Drawing.Size(54, 21);
            this.labelmindim.TabIndex = 2;
            this.labelmindim.Text = "Value:";
            this.labelmindim.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UControlMinDim
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBxMinDim);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "UControlMinDim";
            this.Size = new System.Drawing.Size(178, 85);
            this.Load += new System.EventHandler(this.UControlMinDim_Load);
            this.groupBxMinDim.ResumeLayout(false);
            this.groupBxMinDim.PerformLayout();
            this.ResumeLayout(false);

        }
            #endregion

            private System.Windows.Forms.GroupBox groupBxMinDim;
            private System.Windows.Forms.Label label102;
            private System.Windows.Forms.ComboBox comboBxMinDim;
            private System.Windows.Forms.Label labelmindim;
            private CommonClassGrp.ItemSeriesInfo iteminfo;
    }
}
