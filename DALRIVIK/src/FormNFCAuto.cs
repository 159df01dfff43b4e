/*
 * Runs automatic NFC programming from a small status window on the UI thread. AutoWrite polls the
 * reader, writes each newly seen tag through UserControlCommand.WriteItems, and reports progress
 * through SetUpdateProBar and the outcome through SetResultInfo. The window switches among a
 * neutral detecting screen with Cancel, a progress screen, a yellow no-reader screen, and green or
 * red result screens that show success and failure counts kept in GlobalClass. IsClose is the stop
 * signal: the button and SetClose set it, and the loop checks it between passes, so a click only
 * takes effect when Application.DoEvents lets it through.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using CommonLanguage;
using CommonClassGrp;
using Communication;

namespace DALRIVIK
{
    public partial class FormNFCAuto : Form
    {
        /// <summary>
        /// Stop request shared by the button, SetClose and the AutoWrite loop; Load clears it so a
        /// reopened form starts running.
        /// </summary>
        private bool IsClose = false;
        
        public FormNFCAuto()
        {
            InitializeComponent();
            this.Font = new Font("Arial", 11.75F, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);

            // The counter captions are translated here, while the counter values are filled in by
            // SetResultInfo.
            labSuc.Text = TransCtr.ReturnString("Success: ", "成功计数");
            labFaild.Text = TransCtr.ReturnString("Failure: ", "失败计数");
        }
        #region Update Prog Bar
        /// <summary>
        /// Switches to the progress screen and moves the bar; with isMax false, val is added to the
        /// current value, and with isMax true, val picks an absolute position.
        /// </summary>
        public void SetUpdateProBar(int val,bool isMax)
        {
            this.BackColor=System.Drawing.SystemColors.Control;
            textBoxResult.Visible = false;

            labelUI.Visible = true;
            labelUI.BackColor = System.Drawing.SystemColors.Control;
            labelUI.ForeColor = Color.Black;
            labelUI.Text = TransCtr.ReturnString("Communicating,please wait...", "通信中，请等待...");

            buttonStop.Visible = false;
            labelPro.Visible = true;
            updateProBar.Visible = true;
            if (!isMax)
            {
                // Clamps at Maximum, so overshooting progress shows as full: Value 90 plus val 20
                // becomes Maximum (100 by default) instead of 110.
                if ((updateProBar.Value + val) > updateProBar.Maximum)
                {
                    updateProBar.Value = updateProBar.Maximum;
                }
                else
                {
                    updateProBar.Value += val;
                }
            }
            else
            {
                // Values above 100 reset the bar to 0, which AutoWrite uses by passing 110 before
                // each write; any other value fills the bar.
                if (val > 100)
                {
                    updateProBar.Value = 0;
                }
                else
                {
                    updateProBar.Value = 100;
                }
            }
            labelPro.Text = (updateProBar.Value.ToString() + "%");
            // Pumps pending messages so the bar repaints while the caller keeps the UI thread
            // busy.
            Application.DoEvents();
        }
        #endregion
        #region Perform Result
        /// <param name="text">result text</param>
        /// <param name="VaFlag">0:OK,1:NG,2:UpDate,3:NFC Connect</param>
        public void SetResultInfo(string text, int VaFlag)
        {
            // An empty text means success whatever VaFlag is, so this branch is tested before the
            // flag, and it counts one success.
            if (text == "")
            {
                GlobalClass.RecAutoNfcSucCut++;
                this.BackColor = System.Drawing.Color.Green;
                textBoxResult.Visible = true;
                textBoxResult.BackColor = System.Drawing.Color.Green;
                textBoxResult.ForeColor = Color.White;

                labelUI.Visible = false;
                labelPro.Visible = false;
                updateProBar.Visible = false;

                buttonStop.Visible = true;
                buttonStop.BackColor = System.Drawing.Color.Green;
                buttonStop.ForeColor = Color.White;
                buttonStop.Text = TransCtr.Translate("OK");

                labSuc.Visible = true;
                labsucCut.Visible = true;
                labfaildCut.Visible = true;
                labFaild.Visible = true;

                labSuc.ForeColor = Color.White;
                labSuc.BackColor = System.Drawing.Color.Green;
                labsucCut.ForeColor = Color.White;
                labsucCut.BackColor = System.Drawing.Color.Green;

                labfaildCut.ForeColor = Color.White;
                labfaildCut.BackColor = System.Drawing.Color.Green;
                labFaild.ForeColor = Color.White;
                labFaild.BackColor = System.Drawing.Color.Green;

                labsucCut.Text = GlobalClass.RecAutoNfcSucCut.ToString();
                labfaildCut.Text = GlobalClass.RecAutoNfcFldCut.ToString();

                buttonStop.Location = new Point(96, 88);
                // Only flag 0 reports programming; any other flag reaches here as a read success.
                if (VaFlag == 0)
                {
                    textBoxResult.Text = TransCtr.Translate("Programming was successful!");
                }
                else
                {
                    textBoxResult.Text = TransCtr.Translate("Successful Data Reading!");
                }
            }
            else if (VaFlag==2)
            {
                // Flag 2 with text shows the given status in neutral colours, with the button
                // turned into Cancel and the counters hidden.
                this.BackColor = System.Drawing.SystemColors.Control;
                textBoxResult.Visible = false;
                updateProBar.Visible = false;
                labelPro.Visible = false;

                labelUI.Visible = true;

                buttonStop.Location = new Point(118, 88);

                buttonStop.Visible = true;
                buttonStop.BackColor = System.Drawing.SystemColors.Control;
                buttonStop.ForeColor = Color.Black;
                buttonStop.Text = TransCtr.Translate("Cancel");

                labelUI.BackColor = System.Drawing.SystemColors.Control;
                labelUI.ForeColor = Color.Black;
                labelUI.Text = TransCtr.Translate(text);

                labSuc.Visible = false;
                labsucCut.Visible = false;
                labfaildCut.Visible = false;
                labFaild.Visible = false;
            }
            else if (VaFlag == 3)
            {
                // The no-reader screen ignores text and shows a fixed message; the button is
                // hidden, so only SetClose can stop from here.
                this.BackColor = System.Drawing.Color.Yellow;
                textBoxResult.Visible = true;
                textBoxResult.BackColor = System.Drawing.Color.Yellow;
                textBoxResult.ForeColor = Color.Black;
                textBoxResult.Text = TransCtr.ReturnString("No NFC Reader is Connected","读卡器未连接");

                labelUI.Visible = false;
                updateProBar.Visible = false;

                buttonStop.Visible = false;

                labSuc.Visible = false;
                labsucCut.Visible = false;
                labfaildCut.Visible = false;
                labFaild.Visible = false;
            }
            else
            {
                #region error code and message
                // Any other non-empty text is a failure; "code;message" splits into an error code
                // for the title and a message for the box, e.g. "E5;Write failed" gives title
                // "Programming Result: Error E5" and text "Write failed".
                string textmsg = text;
                if (text.Contains(";"))
                {
                    string[] str = text.Split(';');
                    this.Text = TransCtr.Translate("Programming Result") + ": " + TransCtr.Translate("Error") + " " + str[0];
                    textmsg = str[1];
                }
                #endregion

                this.BackColor = System.Drawing.Color.Red;
                textBoxResult.Visible = true;
                textBoxResult.Text = TransCtr.Translate(textmsg);
                textBoxResult.BackColor = System.Drawing.Color.Red;
                textBoxResult.ForeColor = Color.White;
                labelUI.Visible = false;
                labelPro.Visible = false;
                labelPro.Text = "";
                labelPro.Focus();
                updateProBar.Visible = false;

                // Every failure shown counts once, and the count is shared through GlobalClass
                // with later runs.
                GlobalClass.RecAutoNfcFldCut++;

                labSuc.Visible = true;
                labsucCut.Visible = true;
                labfaildCut.Visible = true;
                labFaild.Visible = true;

                labSuc.ForeColor = Color.White;
                labSuc.BackColor = System.Drawing.Color.Red;
                labsucCut.ForeColor = Color.White;
                labsucCut.BackColor = System.Drawing.Color.Red;

                labfaildCut.ForeColor = Color.White;
                labfaildCut.BackColor = System.Drawing.Color.Red;
                labFaild.ForeColor = Color.White;
                labFaild.BackColor = System.Drawing.Color.Red;

                labsucCut.Text = GlobalClass.RecAutoNfcSucCut.ToString();
                labfaildCut.Text = GlobalClass.RecAutoNfcFldCut.ToString();

                buttonStop.Location = new Point(96, 88);
                buttonStop.Visible = true;
                buttonStop.BackColor = System.Drawing.Color.Red;
                buttonStop.ForeColor = Color.White;
                buttonStop.Text = TransCtr.Translate("OK");
            }
        }
        #endregion
        #region load
        /// <summary>
        /// Resets the stop flag and fonts, then opens on the detecting screen before AutoWrite
        /// makes its first pass.
        /// </summary>
        private void FormNFCAuto_Load(object sender, EventArgs e)
        {
            
            IsClose = false;

            textBoxResult.Font = new Font("Arial", 15F, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);
            labelUI.Text = TransCtr.ReturnString("Communicating,please wait...", "通信中，请等待...");
            labelUI.Font = new Font("Arial", 15F, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);
            labelPro.Text = "0%";
            labelPro.Font = new Font("Arial", 14.75F, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);

            this.Text = TransCtr.Translate("CommunicationTip");

            SetResultInfo("NFC Reader detection......", 2);
        }
        #endregion
        #region Stop
        /// <summary>
        /// Only records the request; AutoWrite notices it between passes and CloseAutoForm closes
        /// the form.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        { 
            IsClose = true;
        }
        #endregion
        #region Close Auto Form
        /// <summary>
        /// Closes the form only once a stop was requested, then pumps messages so the close is
        /// processed.
        /// </summary>
        public void CloseAutoForm()
        {
            if (IsClose)
            {
                this.Close();
            }
            Application.DoEvents();
        }
        #endregion

        #region Is Close

        public bool ReturnStopFlag()
        {
            return IsClose;
        }
        #endregion

        #region 显示当前窗口
        /// <summary>
        /// Shows the form on top and pumps messages so it paints before the blocking loop starts.
        /// </summary>
        public void Come()
        {
            this.Show();
            this.TopMost = true;
            this.Activate();
            Application.DoEvents();
        }
        #endregion

        /// <summary>
        /// Lets other code request a stop, or clear a pending one, without the button.
        /// </summary>
        public void SetClose(bool ValueFlag)
        {
            IsClose = ValueFlag;
        }

        #region 自动编程
        /// <summary>
        /// Automatic NFC programming until Stop: waits for a tag, writes the items to it through
        /// the engine, shows the result and the counters, then waits for the next tag. A tag is
        /// written once while it stays in the field.
        /// </summary>
        public void AutoWrite(List<TestItems.ItemBase> items)
        {
            // UID of the tag already handled; clearing it lets the same tag be written again once
            // it has left the field.
            string sLastUID = "";
            // Remembers that the yellow no-reader screen is up, so a reconnect switches back to
            // the detecting screen just once.
            bool bNoReader = false;
            Come();
            while (!ReturnStopFlag())
            {
                // Read again on each pass, so the loop follows whichever wrapper ProtocolManager
                // holds at that time.
                IProgrammeWapper InterWrapper = ProtocolManager.nowProgrammeWapper;
                string sUID = "";
                int uMemsize, uIcRef;
                // A failed scan means no reader; the last UID is cleared so a tag already on the
                // reader is written again after reconnecting.
                if (InterWrapper.FEIG_Scan() != 0)
                {
                    SetResultInfo("No NFC Reader is Connected", 3);
                    bNoReader = true;
                    sLastUID = "";
                }
                else
                {
                    if (bNoReader)
                    {
                        SetResultInfo("NFC Reader detection......", 2);
                        bNoReader = false;
                    }
                    // A failed connect or info read is taken as no tag present, which again allows
                    // the next tag to be written.
                    if (InterWrapper.FrontConnect() != 0 || InterWrapper.GetSystemInformation(out sUID, out uMemsize, out uIcRef) != 0)
                    {
                        sLastUID = "";
                    }
                    else if (sUID != sLastUID)
                    {
                        sLastUID = sUID;
                        // 110 takes the reset branch of SetUpdateProBar, so each write starts from
                        // 0.
                        SetUpdateProBar(110, true);
                        // The engine reports absolute percentages, so the callback passes the
                        // difference from the current value, which SetUpdateProBar adds back: at
                        // 30, a report of 45 passes 15 and the bar shows 45.
                        string sErr = UserControlCommand.WriteItems(items, p => SetUpdateProBar(p - updateProBar.Value, false));
                        // WriteItems returns an empty string on success, which SetResultInfo turns
                        // into the green screen; any other text takes the red branch.
                        SetResultInfo(sErr, 0);
                    }
                    // Runs on every pass with a reader present, including after a failed connect,
                    // so each pass starts from a fresh connection.
                    InterWrapper.FrontDisConnect();
                }
                // Waits about 200 ms between polls in 10 ms steps, pumping messages so a Stop
                // click is seen and ends the wait early.
                for (int i = 0; i < 20 && !ReturnStopFlag(); i++)
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                }
                // After a stop request this closes the form, and the loop condition then ends
                // AutoWrite.
                CloseAutoForm();
            }
        }
        #endregion

    }
}
