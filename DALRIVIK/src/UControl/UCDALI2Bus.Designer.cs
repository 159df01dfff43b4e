using System.ComponentModel;
using System.Windows.Forms;

namespace DALRIVIK.UControl
{
    partial class UCDALI2Bus
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.CheckBox checkBoxDALI2Bus;
        private System.Windows.Forms.GroupBox groupBoxBusSet;
        private System.Windows.Forms.RadioButton radioButDisEnBus;
        private System.Windows.Forms.RadioButton radioButEnBus;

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
            this.checkBoxDALI2Bus = new System.Windows.Forms.CheckBox();
            this.groupBoxBusSet = new System.Windows.Forms.GroupBox();
            this.radioButDisEnBus = new System.Windows.Forms.RadioButton();
            this.radioButEnBus = new System.Windows.Forms.RadioButton();
            this.groupBoxBusSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxDALI2Bus
            // 
            this.checkBoxDALI2Bus.AutoSize = true;
            this.checkBoxDALI2Bus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxDALI2Bus.Location = new System.Drawing.Point(29, 6);
            this.checkBoxDALI2Bus.Name = "checkBoxDALI2Bus";
            this.checkBoxDALI2Bus.Size = new System.Drawing.Size(128, 19);
            this.checkBoxDALI2Bus.TabIndex = 83;
            this.checkBoxDALI2Bus.Text = "Modify DALI-2 PSU";
            this.checkBoxDALI2Bus.UseVisualStyleBackColor = true;
            this.checkBoxDALI2Bus.CheckedChanged += new System.EventHandler(this.checkBoxDALI2Bus_CheckedChanged);
            // 
            // groupBoxBusSet
            // 
            this.groupBoxBusSet.Controls.Add(this.radioButDisEnBus);
            this.groupBoxBusSet.Controls.Add(this.radioButEnBus);
            this.groupBoxBusSet.Enabled = false;
            this.groupBoxBusSet.Location = new System.Drawing.Point(29, 37);
            this.groupBoxBusSet.Name = "groupBoxBusSet";
            this.groupBoxBusSet.Size = new System.Drawing.Size(241, 106);
            this.groupBoxBusSet.TabIndex = 84;
            this.groupBoxBusSet.TabStop = false;
            this.groupBoxBusSet.Text = "Integrated DALI-2 Bus Power Supply";
            // 
            // radioButDisEnBus
            // 
            this.radioButDisEnBus.AutoSize = true;
            this.radioButDisEnBus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButDisEnBus.Location = new System.Drawing.Point(22, 66);
            this.radioButDisEnBus.Name = "radioButDisEnBus";
            this.radioButDisEnBus.Size = new System.Drawing.Size(68, 19);
            this.radioButDisEnBus.TabIndex = 3;
            this.radioButDisEnBus.Text = "Disable";
            this.radioButDisEnBus.UseVisualStyleBackColor = true;
            this.radioButDisEnBus.CheckedChanged += new System.EventHandler(this.radioButDisEnBus_CheckedChanged);
            // 
            // radioButEnBus
            // 
            this.radioButEnBus.AutoSize = true;
            this.radioButEnBus.Checked = true;
            this.radioButEnBus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButEnBus.Location = new System.Drawing.Point(22, 34);
            this.radioButEnBus.Name = "radioButEnBus";
            this.radioButEnBus.Size = new System.Drawing.Size(64, 19);
            this.radioButEnBus.TabIndex = 2;
            this.radioButEnBus.TabStop = true;
            this.radioButEnBus.Text = "Enable";
            this.radioButEnBus.UseVisualStyleBackColor = true;
            this.radioButEnBus.CheckedChanged += new System.EventHandler(this.radioButEnBus_CheckedChanged);
            // 
            // UCDALI2Bus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxBusSet);
            this.Controls.Add(this.checkBoxDALI2Bus);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "UCDALI2Bus";
            this.Size = new System.Drawing.Size(784, 544);
            this.groupBoxBusSet.ResumeLayout(false);
            this.groupBoxBusSet.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
