namespace DALRIVIK.UControl
{
    partial class UCSelectNineTen
    {
        /// <summary> 
        /// 必要的設計工具變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 请勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxTenSet = new System.Windows.Forms.GroupBox();
            this.radTen = new System.Windows.Forms.RadioButton();
            this.radNine = new System.Windows.Forms.RadioButton();
            this.groupBoxTenSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTenSet
            // 
            this.groupBoxTenSet.Controls.Add(this.radTen);
            this.groupBoxTenSet.Controls.Add(this.radNine);
            this.groupBoxTenSet.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTenSet.Location = new System.Drawing.Point(3, 3);
            this.groupBoxTenSet.Name = "groupBoxTenSet";
            this.groupBoxTenSet.Size = new System.Drawing.Size(141, 63);
            this.groupBoxTenSet.TabIndex = 77;
            this.groupBoxTenSet.TabStop = false;
            // 
            // radTen
            // 
            this.radTen.Font = new System.Drawing.Font("Arial", 9F);
            this.radTen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radTen.Location = new System.Drawing.Point(9, 37);
            this.radTen.Name = "radTen";
            this.radTen.Size = new System.Drawing.Size(112, 20);
            this.radTen.TabIndex = 2;
            this.radTen.Text = "10V-100%";
            this.radTen.UseVisualStyleBackColor = true;
            this.radTen.CheckedChanged += new System.EventHandler(this.radTen_CheckedChanged);
            // 
            // radNine
            // 
            this.radNine.Checked = true;
            this.radNine.Font = new System.Drawing.Font("Arial", 9F);
            this.radNine.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radNine.Location = new System.Drawing.Point(9, 12);
            this.radNine.Name = "radNine";
            this.radNine.Size = new System.Drawing.Size(112, 20);
            this.radNine.TabIndex = 1;
            this.radNine.TabStop = true;
            this.radNine.Text = "9V-100%";
            this.radNine.UseVisualStyleBackColor = true;
            this.radNine.CheckedChanged += new System.EventHandler(this.radNine_CheckedChanged);
            // 
            // UCSelectNineTen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxTenSet);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCSelectNineTen";
            this.Size = new System.Drawing.Size(148, 70);
            this.groupBoxTenSet.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBoxTenSet;
        private System.Windows.Forms.RadioButton radTen;
        private System.Windows.Forms.RadioButton radNine;
    }
}
