using System;

using System.Drawing;
using System.Windows.Forms;

using CSharpWin;

namespace DALRIVIK.UControl
{
    partial class UControlRelaySet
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UControlRelaySet));
            TrackBarColorTable trackBarColorTable1 = new CSharpWin.TrackBarColorTable();
            this.checkBoxMdyRelaySet = new System.Windows.Forms.CheckBox();
            this.groupBoxRelayTimeSet = new System.Windows.Forms.GroupBox();
            this.numericUpDnRelaySetValue = new System.Windows.Forms.NumericUpDown();
            this.labelTip = new System.Windows.Forms.Label();
            this.labelTimeValue = new System.Windows.Forms.Label();
            this.trackBarRelayValue = new CSharpWin.TrackBarEx();
            this.groupBoxRelayTimeSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnRelaySetValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRelayValue)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxMdyRelaySet
            // 
            resources.ApplyResources(this.checkBoxMdyRelaySet, "checkBoxMdyRelaySet");
            this.checkBoxMdyRelaySet.Name = "checkBoxMdyRelaySet";
            this.checkBoxMdyRelaySet.UseVisualStyleBackColor = true;
            this.checkBoxMdyRelaySet.CheckedChanged += new System.EventHandler(this.checkBoxMdyRelaySet_CheckedChanged);
            // 
            // groupBoxRelayTimeSet
            // 
            resources.ApplyResources(this.groupBoxRelayTimeSet, "groupBoxRelayTimeSet");
            this.groupBoxRelayTimeSet.Controls.Add(this.numericUpDnRelaySetValue);
            this.groupBoxRelayTimeSet.Controls.Add(this.labelTip);
            this.groupBoxRelayTimeSet.Controls.Add(this.labelTimeValue);
            this.groupBoxRelayTimeSet.Controls.Add(this.trackBarRelayValue);
            this.groupBoxRelayTimeSet.Name = "groupBoxRelayTimeSet";
            this.groupBoxRelayTimeSet.TabStop = false;
            // 
            // numericUpDnRelaySetValue
            // 
            resources.ApplyResources(this.numericUpDnRelaySetValue, "numericUpDnRelaySetValue");
            this.numericUpDnRelaySetValue.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numericUpDnRelaySetValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDnRelaySetValue.Name = "numericUpDnRelaySetValue";
            this.numericUpDnRelaySetValue.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDnRelaySetValue.ValueChanged += new System.EventHandler(this.numericUpDnRelaySetValue_ValueChanged);
            // 
            // labelTip
            // 
            resources.ApplyResources(this.labelTip, "labelTip");
            this.labelTip.Name = "labelTip";
            // 
            // labelTimeValue
            // 
            resources.ApplyResources(this.labelTimeValue, "labelTimeValue");
            this.labelTimeValue.Name = "labelTimeValue";
            // 
            // trackBarRelayValue
            // 
            resources.ApplyResources(this.trackBarRelayValue, "trackBarRelayValue");
            this.trackBarRelayValue.BackColor = System.Drawing.Color.White;
            this.trackBarRelayValue.ColorTable = trackBarColorTable1;
            this.trackBarRelayValue.Maximum = 3600;
            this.trackBarRelayValue.Minimum = 1;
            this.trackBarRelayValue.Name = "trackBarRelayValue";
            this.trackBarRelayValue.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarRelayValue.Value = 64;
            this.trackBarRelayValue.ValueChanged += new System.EventHandler(this.trackBarRelayValue_ValueChanged);
            // 
            // UControlRelaySet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxRelayTimeSet);
            this.Controls.Add(this.checkBoxMdyRelaySet);
            this.Name = "UControlRelaySet";
            this.groupBoxRelayTimeSet.ResumeLayout(false);
            this.groupBoxRelayTimeSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnRelaySetValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRelayValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxMdyRelaySet;
        private System.Windows.Forms.GroupBox groupBoxRelayTimeSet;
        private System.Windows.Forms.Label labelTimeValue;
        private TrackBarEx trackBarRelayValue;
        private System.Windows.Forms.Label labelTip;
        private System.Windows.Forms.NumericUpDown numericUpDnRelaySetValue;




    }
}
