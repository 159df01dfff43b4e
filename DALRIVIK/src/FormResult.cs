/*
 * Shows the outcome of one programming or read run in a fixed, top-most window with no control
 * box. The constructor stores the error text and run-kind flag. Load then sets fonts, clears the
 * texts and calls Init. Init picks green for success or red for failure, bumps the shared success
 * or failure counter for programming runs only, and shows both counters. The OK button or the
 * Enter key closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonClassGrp;
using CommonLanguage;


namespace DALRIVIK
{
	public class FormResult : System.Windows.Forms.Form
	{
        /// <summary>
        /// Run kind: 0 counts as a programming run and updates the GlobalClass counters. Any other
        /// value is treated as a read, which only changes the success message.
        /// </summary>
        private int falg;
        private int DisFlag;
        /// <summary>
        /// Empty means success. Otherwise it is the error message, optionally prefixed with a code
        /// as "code;message".
        /// </summary>
        private string ErrStr = "";

		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Label label1;
        private ToolTip toolTip1;
        private TextBox textBox1;

		public FormResult(string str,int fa,int Disf)
		{
			InitializeComponent();

            ErrStr = str;
            falg = fa;
            DisFlag = Disf;

            // Set after InitializeComponent so this font overrides whatever the designer resources
            // applied.
            this.Font = new Font("Arial", 11.75f, FontStyle.Regular, GraphicsUnit.Pixel, ((System.Byte)(0)));
		}

		private void FormResult_Load(object sender, System.EventArgs e)
		{
            // Both texts are cleared before Init runs, so only the branch Init takes supplies
            // content and label2 stays blank on success.
            textBox1.Font = new Font("Arial", 13f, FontStyle.Regular, GraphicsUnit.Pixel, ((System.Byte)(0)));
            label2.Font = new Font("Arial", 11.2f, FontStyle.Regular, GraphicsUnit.Pixel, ((System.Byte)(0)));
            label2.Text = "";
            textBox1.Text = "";
            Text = TransCtr.Translate("Programming Result");

			Init();
		}

        private void Init()
        {
            if (ErrStr == "")
            {
                this.BackColor = Color.Green;
                button1.BackColor = Color.Green;
                textBox1.BackColor = Color.Green;
               
                // Only a programming run increments the shared success total. A successful read
                // just shows its own message.
                if (falg == 0)
                {
                    GlobalClass.RecordSuccCoun++;
                    textBox1.Text = TransCtr.Translate("Programming was successful!");
                }
                else
                {
                    textBox1.Text = TransCtr.Translate("Successful Data Reading!");
                }
            }
            else
            {
                // Example: "E12;Timeout" puts "Programming Result: Error E12" in the title and
                // leaves "Timeout" as the message. Anything after a second ';' is dropped.
                if (ErrStr.Contains(";"))
                {
                    string[] errtemp = ErrStr.Split(new char[] { ';' });
                    Text = TransCtr.Translate("Programming Result") + ": " + TransCtr.Translate("Error") + " " + errtemp[0];
                    ErrStr = errtemp[1];
                }

                this.BackColor = Color.Red;
                button1.BackColor = Color.Red;
                textBox1.BackColor = Color.Red;
               
                if (falg == 0)
                {
                    // Failed reads leave the failure total unchanged, matching the success branch.
                    GlobalClass.RecordFailedCount++;
                }

                // The (possibly trimmed) error text is itself used as the translation key.
                string transResult = TransCtr.Translate(ErrStr);
                textBox1.Text = transResult;
                label2.Text = TransCtr.Translate("Click OK to continues.");
            }
            button1.Text = TransCtr.Translate("OK");
            // Counters are read after Init's increment, so they already include this run.
            label5.Text = GlobalClass.RecordSuccCoun.ToString();
            label6.Text = GlobalClass.RecordFailedCount.ToString();
        }

		private void button1_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void FormResult_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter closes the window just like OK; this handler is wired to KeyUp in
			// InitializeComponent.
			if(e.KeyCode == Keys.Return)
			{
				Close();
			}
		}

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowError();
          
        }

        private void linkLabel1_MouseHover(object sender, EventArgs e)
        {
            ShowError();
        }

        private void ShowError()
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormResult));
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button1, "button1");
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.ForeColor = System.Drawing.Color.White;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // FormResult
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormResult";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormResult_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormResult_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
