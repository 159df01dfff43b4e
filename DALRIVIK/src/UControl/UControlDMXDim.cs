/*
 * Lets the user set DMX dimming levels (0–255) on up to four channel sliders and send them to the
 * connected device. setItemConditions must run before the first write: it stores the item info
 * whose UMulCount decides how many channel rows are shown and sent, then resets every slider to
 * zero. The write button copies the slider values into fields, disables the main form and hands
 * WriteDMXDimming_Task to a CommunicationTip. That task calls SendDMXDimming, which either reads
 * each channel's start address from the device and sends an address-to-level map, or sends the
 * first channel's level to all addresses. The task then closes the port and shows the result;
 * closing the tip form re-enables the main form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonClassGrp;
using Communication;
using CommonLanguage;

namespace DALRIVIK.UControl
{
    public partial class UControlDMXDim : UserControl
    {
        #region private member

        /// <summary>
        /// Replaced by ProtocolManager.nowProgrammeWapper on every write, so this initial
        /// DMXComport is only used if nothing has been written yet.
        /// </summary>
        private IProgrammeWapper InterWrapper = new DMXComport();
        /// <summary>
        /// Progress callback bound to readState.SetUpdateProBar; it is recreated on each write
        /// because readState is replaced.
        /// </summary>
        private GlobalClass.SetUpdateProBarDelegate myAutoProDelegate;
        CommunicationTip readState = new CommunicationTip();
        /// <summary>
        /// Copied from the check box, and read by SendDMXDimming to pick between per-address and
        /// all-address sending.
        /// </summary>
        private bool bAllAdr;
        /// <summary>
        /// Maps a device address to the level sent for it, and is rebuilt at the start of each
        /// write task.
        /// </summary>
        private Dictionary<int, Byte> dicchDim = new Dictionary<int, Byte>();
        /// <summary>
        /// The form that is disabled while a write runs, and re-enabled in readState_Closing.
        /// </summary>
        private Form frmmain;
        private ItemSeriesInfo iteminfo;
        /// <summary>
        /// Error text shared by SendDMXDimming and the result dialog; an empty string means the
        /// last write reported no error.
        /// </summary>
        private string sErrstr = string.Empty;

        /// <summary>
        /// Level snapshots taken when Write is clicked; a channel above UMulCount is not refreshed
        /// and keeps its earlier value.
        /// </summary>
        private int uDMXDimValueCH1;
        private int uDMXDimValueCH2;
        private int uDMXDimValueCH3;
        private int uDMXDimValueCH4;

        #endregion

        #region construct Function

        public UControlDMXDim( Form frmm )
        {
            // Designer setup has to run first, since the fields it creates are used by every other
            // member.
            InitializeComponent();
            this.frmmain = frmm;
        }

        #endregion

        #region Public Funtion

        /// <summary>
        /// Must be called before Write is used, because SendDMXDimming and SetDMXUIDispaly read
        /// iteminfo without a null check.
        /// </summary>
        public void setItemConditions(ItemSeriesInfo tmpInfo)
        {
            this.iteminfo = tmpInfo;

            SetDMXUIDispaly();
            ApplyResource();

            // Unchecking fires CheckedChanged only if the box was checked, which re-enables the
            // rows for channels 2–4.
            checkBoxAllAdr.Checked = false;
            labelAllAdr.Visible = false;

            // Setting a slider to zero fires ValueChanged whenever the value changes, so the
            // matching text box is reset too.
            trackBarExCH1.Value = 0;
            trackBarExCH2.Value = 0;
            trackBarExCH3.Value = 0;
            trackBarExCH4.Value = 0;
        }

        /// <summary>
        /// Shows one channel row per item output and shrinks the group box to fit. For example,
        /// UMulCount 2 shows CH1 and CH2 at a height of 130. A count outside 1–4 leaves visibility
        /// and size as they were, and CH1 is never hidden.
        /// </summary>
        private void SetDMXUIDispaly()
        {
            if (iteminfo.UMulCount == 1)//Single
            {
                SetCH2DDIMVisible( false ) ;
                SetCH3DDIMVisible( false ) ;
                SetCH4DDIMVisible(false);

                groupBox1.Size = new Size( 656, 98 );
            }
            else if (iteminfo.UMulCount == 2)//DUO
            {
                SetCH2DDIMVisible(true);
                SetCH3DDIMVisible( false ) ;
                SetCH4DDIMVisible(false);

                groupBox1.Size = new Size( 656, 130 );
            }
            else if (iteminfo.UMulCount == 3)//Three
            {
                SetCH2DDIMVisible( true ) ; 
                SetCH3DDIMVisible(true);
                SetCH4DDIMVisible(false);

                groupBox1.Size = new Size( 656, 166 );
            }
            else if (iteminfo.UMulCount == 4)//Four
            {
                SetCH2DDIMVisible( true ) ; 
                SetCH3DDIMVisible( true ) ; 
                SetCH4DDIMVisible( true ) ;

                groupBox1.Size = new Size( 656, 225 );
            }
        }

        /// <summary>
        /// Hides or shows every control in one channel row together, so no half-visible row is
        /// left.
        /// </summary>
        private void SetCH2DDIMVisible( bool bFlag ) 
        {
            labelCH2.Visible = bFlag;
            buttonSubCH2.Visible = bFlag;
            trackBarExCH2.Visible = bFlag;
            buttonAddCH2.Visible = bFlag;
            textBoxCH2.Visible = bFlag;
        }

        private void SetCH3DDIMVisible( bool bFlag )
        {
            labelCH3.Visible = bFlag;
            buttonSubCH3.Visible = bFlag;
            trackBarExCH3.Visible = bFlag;
            buttonAddCH3.Visible = bFlag;
            textBoxCH3.Visible = bFlag;

        }
        private void SetCH4DDIMVisible(bool bFlag)
        {
            labelCH4.Visible = bFlag;
            buttonSubCH4.Visible = bFlag;
            trackBarExCH4.Visible = bFlag;
            buttonAddCH4.Visible = bFlag;
            textBoxCH4.Visible = bFlag;
        }
        /// <summary>
        /// Apply language resource
        /// </summary>
        public void ApplyResource()
        {
            // Each caption passes both its English and its Chinese text to TransCtr.ReturnString.
            butWriteDMXDim.Text = TransCtr.ReturnString("Write DMX", "写DMX");
            groupBox1.Text = TransCtr.ReturnString("DMX Dimming", "DMX 调光");

            checkBoxAllAdr.Text = TransCtr.ReturnString("Unified Dimming", "统一调光");
            labelAllAdr.Text = TransCtr.ReturnString("All Address", "全地址");
        }

        #endregion

        #region private Function

        private void trackBarExCH1_ValueChanged(object sender, EventArgs e)
        {
            // Slider values stay within 0–255, so the Int16 conversion cannot overflow.
            textBoxCH1.Text = Convert.ToInt16(trackBarExCH1.Value).ToString();
        }

        private void trackBarExCH2_ValueChanged(object sender, EventArgs e)
        {
            textBoxCH2.Text = Convert.ToInt16(trackBarExCH2.Value).ToString();
        }

        private void trackBarExCH3_ValueChanged(object sender, EventArgs e)
        {
            textBoxCH3.Text = Convert.ToInt16(trackBarExCH3.Value).ToString();
        }

        /// <summary>
        /// Raises channel 1 by one step, held at 255 to match the slider Maximum. Setting Value
        /// raises ValueChanged, which updates the text box.
        /// </summary>
        private void buttonAddCH1_Click(object sender, EventArgs e)
        {
            int nTmpValue = trackBarExCH1.Value;

            if (nTmpValue < 0xFF)
            {
                nTmpValue++;
            }
            else
            {
                nTmpValue = 0xFF;
            }

            trackBarExCH1.Value = nTmpValue;

            // Processes pending window messages before the handler returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Lowers channel 1 by one step, held at 0 so it never goes below the slider Minimum.
        /// </summary>
        private void buttonSubCH1_Click(object sender, EventArgs e)
        {
            int nTmpValue = trackBarExCH1.Value;

            if (nTmpValue > 0)
            {
                nTmpValue--;
            }
            else
            {
                nTmpValue = 0;
            }

            trackBarExCH1.Value = nTmpValue;

            Application.DoEvents();
        }

        private void buttonSubCH2_Click(object sender, EventArgs e)
        {
            int nTmpValue = trackBarExCH2.Value;

            if (nTmpValue > 0)
            {
                nTmpValue--;
            }
            else
            {
                nTmpValue = 0;
            }

            trackBarExCH2.Value = nTmpValue;

            Application.DoEvents();
        }

        private void buttonAddCH2_Click(object sender, EventArgs e)
        {
            int nTmpValue = trackBarExCH2.Value;

            if (nTmpValue < 0xFF)
            {
                nTmpValue++;
            }
            else
            {
                nTmpValue = 0xFF;
            }

            trackBarExCH2.Value = nTmpValue;

            Application.DoEvents();
        }

        private void buttonSubCH3_Click(object sender, EventArgs e)
        {
            int nTmpValue = trackBarExCH3.Value;

            if (nTmpValue > 0)
            {
                nTmpValue--;
            }
            else
            {
                nTmpValue = 0;
            }

            trackBarExCH3.Value = nTmpValue;

            Application.DoEvents();
        }

        private void buttonAddCH3_Click(object sender, EventArgs e)
        {
            int nTmpValue = trackBarExCH3.Value;

            if (nTmpValue < 0xFF)
            {
                nTmpValue++;
            }
            else
            {
                nTmpValue = 0xFF;
            }

            trackBarExCH3.Value = nTmpValue;

            Application.DoEvents();
        }

        /// <summary>
        /// In unified mode only channel 1 stays enabled, because SendDMXDimming then sends channel
        /// 1's level to every address.
        /// </summary>
        private void checkBoxAllAdr_CheckedChanged(object sender, EventArgs e)
        {
            this.bAllAdr = checkBoxAllAdr.Checked;

            if (checkBoxAllAdr.Checked)
            {
                labelAllAdr.Visible = true;

                labelCH2.Enabled = false;
                trackBarExCH2.Enabled = false;
                textBoxCH2.Enabled = false;

                labelCH3.Enabled = false;
                trackBarExCH3.Enabled = false;
                textBoxCH3.Enabled = false;

                labelCH4.Enabled = false;
                trackBarExCH4.Enabled = false;
                textBoxCH4.Enabled = false;
            }
            else
            {
                labelAllAdr.Visible = false;

                labelCH2.Enabled = true;
                trackBarExCH2.Enabled = true;
                textBoxCH2.Enabled = true;

                labelCH3.Enabled = true;
                trackBarExCH3.Enabled = true;
                textBoxCH3.Enabled = true;

                labelCH4.Enabled = true;
                trackBarExCH4.Enabled = true;
                textBoxCH4.Enabled = true;
            }
        }
        // Write DMX Dimming Value to controller
        private void butWriteDMXDim_Click(object sender, EventArgs e)
        {
            // Refreshes the active protocol and wrapper before the port name is checked.
            ProtocolManager.SetProtocolParameters();

            // An empty port name stops the write, and the dialog's result is not used.
            if (ProtocolManager.nowProgrammeWapper.GetSerialName == "")
            {
                MessageBox.Show(TransCtr.Translate("No serial port and NFC Reader found. Please make true programmer or NFC reader connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                return;
            }

            InterWrapper = ProtocolManager.nowProgrammeWapper;

            // Under any other protocol type, nothing is sent after the port check.
            if (ProtocolManager.eProtocolType == ProtocolType.DMX_Programmer)
            {
                // Slider values are captured here on the UI thread, so the task reads the fields
                // and never touches the sliders.
                uDMXDimValueCH1 = trackBarExCH1.Value;
                if (iteminfo.UMulCount >= 2)
                {
                    uDMXDimValueCH2 = trackBarExCH2.Value;
                }
                if (iteminfo.UMulCount >= 3)
                {
                    uDMXDimValueCH3 = trackBarExCH3.Value;
                }
                if (iteminfo.UMulCount >= 4)
                {
                    uDMXDimValueCH4 = trackBarExCH4.Value;
                }

                // The main form stays disabled until the tip form closes, which blocks another
                // write from starting meanwhile.
                frmmain.Enabled = false;

                readState = new CommunicationTip();
                // Handlers must be attached before DoTask, since DoTask starts the task.
                readState.Task += new GlobalClass.FormStateEventDelegate(WriteDMXDimming_Task);
                myAutoProDelegate = new GlobalClass.SetUpdateProBarDelegate(readState.SetUpdateProBar);
                readState.Closing += new CancelEventHandler(readState_Closing);
                readState.Come();
                readState.DoTask();
            }
        }

        /// <summary>
        /// Drives the tip's progress through 0, 5, 80 and 100, with UI work marshalled through
        /// Invoke. The port is closed whether or not sending succeeds. The result dialog then shows
        /// sErrstr, which is empty after a successful read or an all-address send.
        /// </summary>
        private void WriteDMXDimming_Task()
        {
            this.Invoke(myAutoProDelegate, 0, false);

            // A fresh map is needed each time, because Dictionary.Add would throw on an address
            // left over from the previous write.
            dicchDim = new Dictionary<int, byte>();

            this.Invoke((ThreadStart)(() => readState.SetUpdateProBar(5, false)));

            // The port has to be prepared before SendDMXDimming reads the start addresses through
            // it.
            InterWrapper.InterfaceReady(0);

            if (SendDMXDimming())
            {
                // Progress reaches 100 only on success; on failure it stays at its last value
                // before the dialog shows the error.
                this.Invoke(myAutoProDelegate, 100, true);

                Thread.Sleep(500);
            }

            InterWrapper.ClosePort();

            this.Invoke((ThreadStart)(() =>
            {
                readState.Close();

                FormResult frmTip = new FormResult(sErrstr, 0, 0);
                frmTip.ShowDialog();
            }));

        }

        // Returns false when the controller's address response is invalid
        private bool SendDMXDimming()
        {
            Byte[] recData = new byte[0];
            UInt32 uint32_len = 4;

            UInt32 Return_Value = 0xFF;

            int nStartAddr = 0;
            int nStartAddr2 = 0;
            int nStartAddr3 = 0;
            int nStartAddr4 = 0;

            if (bAllAdr == false)
            {
                if (iteminfo.UMulCount == 1)//Single
                {
                    // The reply must be exactly two bytes and come with no error, or the write
                    // stops with a response error.
                    Return_Value = InterWrapper.ReadfromTransmit("9B", 64, 2, "02", out uint32_len, out recData, out sErrstr);
                    if (Return_Value == 0 && sErrstr == "" && recData.Length == 2)
                    {
                        // The two bytes form a big-endian number, and one is subtracted from it.
                        // For example, the bytes 0x00 0x0A give 10 − 1 = 9, and 0x01 0x00 give 256
                        // − 1 = 255.
                        nStartAddr = recData[0] * 256 + recData[1] - 1;
                    }
                    else 
                    {
                        sErrstr = TransCtr.Translate("Response error(DMX512 Dimming)");
                        return false;
                    }

                    // Progress is set to 80 only after valid addresses are read, and before the
                    // levels are sent.
                    this.Invoke(myAutoProDelegate, 80, false);

                    dicchDim.Add(nStartAddr, (byte)uDMXDimValueCH1);
                    InterWrapper.DMX512_SendDimCmd(dicchDim);
                }
                else if (iteminfo.UMulCount == 2)//Duo
                {
                    // Each channel takes two reply bytes, so two channels need four.
                    Return_Value = InterWrapper.ReadfromTransmit("9B", 80, 4, "04", out uint32_len, out recData, out sErrstr);
                    if (Return_Value == 0 && sErrstr == "" && recData.Length == 4)
                    {
                        nStartAddr = recData[0] * 256 + recData[1] - 1;
                        nStartAddr2 = recData[2] * 256 + recData[3] - 1;
                    }
                    else
                    {
                        sErrstr = TransCtr.Translate("Response error(DMX512 Dimming)");
                        return false;
                    }

                    this.Invoke(myAutoProDelegate, 80, false);

                    dicchDim.Add(nStartAddr, (byte)uDMXDimValueCH1);
                    // Dictionary.Add throws on a duplicate key. If both channels report the same
                    // address, only channel 1's level is sent for it.
                    if(nStartAddr != nStartAddr2)
                    {
                        dicchDim.Add(nStartAddr2, (byte)uDMXDimValueCH2);
                    }

                    InterWrapper.DMX512_SendDimCmd(dicchDim);
                }
                else if (iteminfo.UMulCount == 3)//Three
                {
                    Return_Value = InterWrapper.ReadfromTransmit("9B", 80, 6, "06", out uint32_len, out recData, out sErrstr);
                    if (Return_Value == 0 && sErrstr == "" && recData.Length == 6)
                    {
                        nStartAddr = recData[0] * 256 + recData[1] - 1;
                        nStartAddr2 = recData[2] * 256 + recData[3] - 1;
                        nStartAddr3 = recData[4] * 256 + recData[5] - 1;
                    }
                    else
                    {
                        sErrstr = TransCtr.Translate("Response error(DMX512 Dimming)");
                        return false;
                    }
                    this.Invoke(myAutoProDelegate, 80, false);

                    dicchDim.Add(nStartAddr, (byte)uDMXDimValueCH1);
                    // The first channel to claim an address wins. For example, if CH2 and CH3 both
                    // map to 9, then CH2's level is sent and CH3's is dropped.
                    if (!dicchDim.Keys.Contains(nStartAddr2))
                    {
                        dicchDim.Add(nStartAddr2, (byte)uDMXDimValueCH2);
                    }
                    if (!dicchDim.Keys.Contains(nStartAddr3))
                    {
                        dicchDim.Add(nStartAddr3, (byte)uDMXDimValueCH3);
                    }
                    InterWrapper.DMX512_SendDimCmd(dicchDim);
                }
                else if(iteminfo.UMulCount == 4)//Four
                {
                    // Four channels need an eight-byte reply, and the start addresses are decoded
                    // in pairs as in the other branches.
                    Return_Value = InterWrapper.ReadfromTransmit("9B", 80, 8, "08", out uint32_len, out recData, out sErrstr);
                    if (Return_Value == 0 && sErrstr == "" && recData.Length == 8)
                    {
                        nStartAddr = recData[0] * 256 + recData[1] - 1;
                        nStartAddr2 = recData[2] * 256 + recData[3] - 1;
                        nStartAddr3 = recData[4] * 256 + recData[5] - 1;
                        nStartAddr4 = recData[6] * 256 + recData[7] - 1;
                    }
                    else
                    {
                        sErrstr = TransCtr.Translate("Response error(DMX512 Dimming)");
                        return false;
                    }

                    this.Invoke(myAutoProDelegate, 80, false);

                    dicchDim.Add(nStartAddr, (byte)uDMXDimValueCH1);
                    if (!dicchDim.Keys.Contains(nStartAddr2))
                    {
                        dicchDim.Add(nStartAddr2, (byte)uDMXDimValueCH2);
                    }
                    if (!dicchDim.Keys.Contains(nStartAddr3))
                    {
                        dicchDim.Add(nStartAddr3, (byte)uDMXDimValueCH3);
                    }
                    if (!dicchDim.Keys.Contains(nStartAddr4))
                    {
                        dicchDim.Add(nStartAddr4, (byte)uDMXDimValueCH4);
                    }

                    InterWrapper.DMX512_SendDimCmd(dicchDim);
                }
            }
            else//All Address
            {
                // Clears any earlier error, since this branch reads nothing back and would
                // otherwise report a stale message.
                sErrstr = string.Empty;
                // Sends channel 1's level to all addresses; the other channels' levels are ignored
                // in this mode.
                InterWrapper.DMX512_SendALLDimCmd((byte)uDMXDimValueCH1);
            }

            // A true result means the read succeeded and the send call was made, not that the
            // device confirmed the levels.
            return true;
        }

        /// <summary>
        /// Undoes the disabling done in butWriteDMXDim_Click whenever the tip form closes,
        /// including after a failed write.
        /// </summary>
        private void readState_Closing(object sender, CancelEventArgs e)
        {
            frmmain.Enabled = true;
            this.Enabled = true;
        }

        private void trackBarExCH4_ValueChanged(object sender, EventArgs e)
        {
            textBoxCH4.Text = Convert.ToInt16(trackBarExCH4.Value).ToString();
        }

        /// <summary>
        /// Lowers channel 4 by one step, held at 0; the text box follows through ValueChanged.
        /// </summary>
        private void buttonSubCH4_Click(object sender, EventArgs e)
        {
            int nTmpValue = trackBarExCH4.Value;

            if (nTmpValue > 0)
            {
                nTmpValue--;
            }
            else
            {
                nTmpValue = 0;
            }

            trackBarExCH4.Value = nTmpValue;

            Application.DoEvents();
        }

        /// <summary>
        /// Raises channel 4 by one step, held at 255 to stay within the slider Maximum.
        /// </summary>
        private void buttonAddCH4_Click(object sender, EventArgs e)
        {
            int nTmpValue = trackBarExCH4.Value;

            if (nTmpValue < 0xFF)
            {
                nTmpValue++;
            }
            else
            {
                nTmpValue = 0xFF;
            }

            trackBarExCH4.Value = nTmpValue;

            Application.DoEvents();
        }

        #endregion
    }
}
