/*
 * Keeps a 16-cell grid of clickable labels, where label index equals DALI group number and a Lime
 * background means "member", in step with the two shared group bytes in DALIGroup and with the
 * group flags in DALIGroup and ClassGroup. GetCfgTOUI turns a four-hex-digit string (groups 0–7
 * byte first) into label colours and the two bytes, and LabClickColor turns clicks back into the
 * same bytes, so both directions always agree. The Read and Write buttons check the programmer
 * interface and short address, disable the main form and run a background task inside a
 * CommunicationTip window. That task talks through the shared InterWrapper and returns results to
 * the grid on the UI thread via Invoke. The main form is re-enabled when that window closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Communication;
using CommonClassGrp;
using CommonDB;
using CommonLanguage;
using DALRIVIK.TestItems;


namespace DALRIVIK
{
    public partial class UserGroup : UserControl
    {
        /// <summary>
        /// Progress window for the current read or write; a new one is created on every button
        /// click, and the task methods use it only through Invoke.
        /// </summary>
        CommunicationTip readState = new CommunicationTip();
        /// <summary>
        /// Owning form, disabled for the length of a read or write and re-enabled only by
        /// readState_Closing.
        /// </summary>
        Form frmmain;
        List<string> lstFun = new List<string>();

        /// <summary>
        /// Interface captured at click time from ProtocolManager.nowProgrammeWapper and used by the
        /// background task, so the task must not start before the click handler has set it.
        /// </summary>
        IProgrammeWapper InterWrapper;
        /// <summary>
        /// Bound to the SetUpdateProBar of the readState created by the same click, so progress
        /// calls always reach the window that is currently open.
        /// </summary>
        private GlobalClass.SetUpdateProBarDelegate myAutoProDelegate;

        /// <summary>
        /// Filled by InitLable so that labGrp[n] is the label for group n; GrpSetUI, GetCfgTOUI and
        /// SetLabClCOn all depend on this index order.
        /// </summary>
        Label[] labGrp = new Label[16];
        ClassShortAdr clsa = new ClassShortAdr();
        /// <summary>
        /// Hex byte strings produced by ClassGroup.WriteGrpPara in butSend_Click and consumed, in
        /// order, by writeDALIGrp_Task.
        /// </summary>
        List<String> lstSendGrp = new List<string>();

        public UserGroup(Form frmm, ClassShortAdr clsadr)
        {
            frmmain = frmm;
            clsa = clsadr;
            // InitializeComponent must run before InitLable, because the labels it stores into
            // labGrp only exist afterwards; in the other order every labGrp entry would be null.
            InitializeComponent();
            InitLable();
        }

        public void setItemConditions(ItemSeriesInfo tmpInfo)
        {
            // PaseDataToUI runs before ApplyResource, so the shared values are loaded first and
            // the translated captions are applied last.
            PaseDataToUI();
            ApplyResource();

            // Read and Write are offered only when the active protocol is the DALI programmer;
            // other protocols hide both buttons.
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                butReadPara.Visible = true;
                butSend.Visible = true;
            }
            else
            {
                butReadPara.Visible = false;
                butSend.Visible = false;
            }
            // The group grid is editable only while the Read/Write checkbox is ticked.
            groupBoxGrpSet.Enabled = checkBoxGrp.Checked;
        }

        /// <summary>
        /// 
        ///以下是与界面对应的方法
        /// </summary>


        private void PaseDataToUI()
        {
            // Order matters because the control handlers write back into DALIGroup. If
            // BMdyDALIGroup is false while the box is ticked, checkBoxGrp_CheckedChanged zeroes
            // both group bytes. If BJoinGroup is false and Exit was not already selected,
            // radioButExitGrp_CheckedChanged zeroes them too. In either case the GetCfgTOUI call
            // below then shows "0000".
            checkBoxGrp.Checked = DALIGroup.BMdyDALIGroup;
            if(DALIGroup.BJoinGroup)
            {
                this.radioButJoinGrp.Checked = true;
            }
            else
            {
                this.radioButExitGrp.Checked = true;
            }
            // Builds the four-digit form GetCfgTOUI expects; for bytes 0x05 and 0x81 it passes
            // "0581".
            GetCfgTOUI(DALIGroup.UGroup0to7Value.ToString("X2") + DALIGroup.UGroup8to15Value.ToString("X2"));
        }

        /// <summary>
        /// Fires on every change of the box, including changes made in code by PaseDataToUI and
        /// SetCheckAdd.
        /// </summary>
        private void checkBoxGrp_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxGrpSet.Enabled = checkBoxGrp.Checked;
            DALIGroup.BMdyDALIGroup = checkBoxGrp.Checked;
            if (checkBoxGrp.Checked == false)
            {
                // On untick, clears every label and also zeroes both bytes through GetCfgTOUI; the
                // two assignments below repeat that zeroing.
                GetCfgTOUI("0000");
                DALIGroup.UGroup0to7Value = 0;
                DALIGroup.UGroup8to15Value = 0;
            }
        }

        /// <summary>
        /// TransCtr.ReturnString picks between the English and Chinese text given for each caption.
        /// </summary>
        public void ApplyResource()
        {
            butReadPara.Text = TransCtr.ReturnString("Read DALI", "读DALI");
            butSend.Text = TransCtr.ReturnString("Write DALI", "写DALI");
            checkBoxGrp.Text = TransCtr.ReturnString("Read/Write DALI Group","读/写DALI群组");
            labelGrpUI.Text = TransCtr.ReturnString("Group 0:7--8:15","群组0:7--8:15");
            this.groupBxSelGrp.Text = TransCtr.ReturnString("Select write Type", "选择操作类型");
            this.radioButJoinGrp.Text = TransCtr.ReturnString("Join selected group", "加入选中组");
            this.radioButExitGrp.Text = TransCtr.ReturnString("Exit all groups", "退出所有组");
        }

        /// <summary>
        /// Runs on the control's Load event, so the grid and both DALIGroup group bytes are reset
        /// to zero at that point, even if values were shown before it.
        /// </summary>
        private void UserGroup_Load(object sender, EventArgs e)
        {
            GetCfgTOUI("0000");
        }

        /// <summary>
        /// Pairs each designer label with its group index; labgrpV0 is group 0.
        /// </summary>
        private void InitLable()
        {
            labGrp[0] = this.labgrpV0;
            labGrp[8] = this.labgrp8;
            labGrp[1] = this.labgrp1;
            labGrp[9] = this.labgrp9;
            labGrp[2] = this.labgrp2;
            labGrp[10] = this.labgrp10;
            labGrp[3] = this.labgrp3;
            labGrp[11] = this.labgrp11;
            labGrp[4] = this.labgrp4;
            labGrp[12] = this.labgrp12;
            labGrp[5] = this.labgrp5;
            labGrp[13] = this.labgrp13;
            labGrp[6] = this.labgrp6;
            labGrp[14] = this.labgrp14;
            labGrp[7] = this.labgrp7;
            labGrp[15] = this.labgrp15;
        }

        /// <summary>
        /// Toggles one label between Lime and the normal control colour, then rebuilds both group
        /// bytes from the whole grid, not just the clicked label. The ref parameter is not
        /// reassigned here.
        /// </summary>
        private void LabClickColor(ref Label ulabelCk)
        {
            if (ulabelCk.BackColor == Color.Lime)
            {
                ulabelCk.BackColor = SystemColors.Control;
            }
            else
            {
                ulabelCk.BackColor = Color.Lime;
            }
            string tmpStr = GrpSetUI();
            textBoxGrpValue.Text = tmpStr.Substring(0, 8) + "--" + tmpStr.Substring(8, 8);
            // Parsing the eight characters as base 2 makes the first character the most
            // significant bit. With groups 0 and 2 set, "10100000" becomes 0xA0.
            byte G0to7 = Convert.ToByte(tmpStr.Substring(0, 8), 2);
            byte G8to15 = Convert.ToByte(tmpStr.Substring(8, 8), 2);
            // ReverseBits turns bit n into group n, so 0xA0 is stored as 0x05. That matches the
            // byte GetCfgTOUI would store for the same grid.
            DALIGroup.UGroup0to7Value = ReverseBits(G0to7);
            DALIGroup.UGroup8to15Value = ReverseBits(G8to15);
        }

        /// <summary>
        /// 将字节镜像翻转，例如0xC5反转为0xA3
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        static byte ReverseBits(byte b)
        {
            // Shifts the lowest bit of b into rb eight times, so bit 0 ends up as bit 7. For
            // example, 0xA0 (10100000) becomes 0x05 (00000101).
            byte rb = 0;
            for (int i = 0; i < 8; i++)
            {
                rb = (byte)((rb << 1) | (b & 1));
                b >>= 1;
            }
            return rb;
        }

        /// <summary>
        /// Returns exactly 16 characters, '1' for a Lime label and '0' otherwise, with group 0
        /// first; for groups 0, 2, 8 and 15 the result is "1010000010000001".
        /// </summary>
        public string GrpSetUI()
        {
            string retValue = "";
            for (int it = 0; it < labGrp.Length; it++)
            {
                if (labGrp[it].BackColor == Color.Lime)
                {
                    retValue = retValue + "1";
                }
                else
                {
                    retValue = retValue + "0";
                }
            }
            return retValue;
        }

        /// <summary>
        /// Sets labels 0–7 from the lowest byte of the parsed hex value, with bit j meaning group
        /// j. It refreshes the text box but leaves the DALIGroup bytes unchanged. Labels 8–15 are
        /// not touched.
        /// </summary>
        public void GetCfgTOUIHigh(string uTmpValue)
        {
            Int32 unum = Convert.ToInt32(uTmpValue, 16);
            Int32 unumL = unum & 0x0000FF;
            Int32 i = 1;
            int j;
            Int32 k;
            for (j = 0; j < 8; j++)
            {
                k = i << j;
                if ((unumL & k) == k)
                {
                    labGrp[j].BackColor = Color.Lime;
                }
                else
                {
                    labGrp[j].BackColor = SystemColors.Control;
                }
            }
            string tmpStr = GrpSetUI();
            textBoxGrpValue.Text = tmpStr.Substring(0, 8) + "--" + tmpStr.Substring(8, 8);
        }

        /// <summary>
        /// Same decoding as GetCfgTOUIHigh, but the lowest byte of the value drives labels 8–15, so
        /// bit j means group j+8. DALIGroup is again not updated.
        /// </summary>
        public void GetCfgTOUILow(string uTmpValue)
        {
            Int32 unum = Convert.ToInt32(uTmpValue, 16);
            Int32 unumL = unum & 0x0000FF;
            Int32 i = 1;
            int j;
            Int32 k;
            for (j = 0; j < 8; j++)
            {
                k = i << j;
                if ((unumL & k) == k)
                {
                    labGrp[j + 8].BackColor = Color.Lime;
                }
                else
                {
                    labGrp[j + 8].BackColor = SystemColors.Control;
                }
            }
            string tmpStr = GrpSetUI();
            textBoxGrpValue.Text = tmpStr.Substring(0, 8) + "--" + tmpStr.Substring(8, 8);
        }

        /// <summary>
        /// Expects four hex digits: the first two are the groups 0–7 byte and the last two the
        /// groups 8–15 byte. For "0581", labels 0 and 2 come from 0x05 and labels 8 and 15 from
        /// 0x81, and the text box shows "10100000--10000001".
        /// </summary>
        public void GetCfgTOUI(string uTmpValue)
        {
            //数值化
            Int32 unum = Convert.ToInt32(uTmpValue, 16);
            Int32 unumL = unum & 0x0000FF;
            // For a four-digit input, bits 8–15 of the value are the first two digits, which drive
            // labels 0–7.
            Int32 unumH = (unum & 0x00FF00) >> 8;
            Int32 i = 1;
            int j;
            Int32 k;
            for (j = 0; j < 8; j++)
            {
                k = i << j;
                //确定哪个led灯亮
                if ((unumH & k) == k)
                {
                    labGrp[j].BackColor = Color.Lime;
                }
                else
                {
                    labGrp[j].BackColor = SystemColors.Control;
                }
            }

            for (j = 0; j < 8; j++)
            {
                k = i << j;
                if ((unumL & k) == k)
                {
                    labGrp[j + 8].BackColor = Color.Lime;
                }
                else
                {
                    labGrp[j + 8].BackColor = SystemColors.Control;
                }
            }
            string tmpStr = GrpSetUI();
            textBoxGrpValue.Text = tmpStr.Substring(0, 8) + "--" + tmpStr.Substring(8, 8);
            // Stores the bytes straight from the text rather than from the grid. Inputs shorter
            // than four characters make Substring throw, and non-hex text makes the Convert calls
            // throw.
            DALIGroup.UGroup0to7Value = (Byte)Convert.ToInt16(uTmpValue.Substring(0, 2), 16);
            DALIGroup.UGroup8to15Value = (Byte)Convert.ToInt16(uTmpValue.Substring(2, 2), 16);
        }

        /// <summary>
        /// Each of the sixteen Click handlers passes its own label to LabClickColor.
        /// </summary>
        private void labgrpV0_Click(object sender, EventArgs e)
        {
            LabClickColor(ref this.labgrpV0);
        }

        private void labgrp1_Click(object sender, EventArgs e)
        {
            LabClickColor(ref this.labgrp1);
        }

        private void labgrp2_Click(object sender, EventArgs e)
        {
            LabClickColor(ref this.labgrp2);
        }

        private void labgrp3_Click(object sender, EventArgs e)
        {
            LabClickColor(ref this.labgrp3);
        }

        private void labgrp4_Click(object sender, EventArgs e)
        {
            LabClickColor(ref this.labgrp4);
        }

        private void labgrp5_Click(object sender, EventArgs e)
        {
            LabClickColor(ref this.labgrp5);
        }

        private void labgrp6_Click(object sender, EventArgs e)
        {
            LabClickColor(ref this.labgrp6);
        }

        private void labgrp7_Click(object sender, EventArgs e)
        {
            LabClickColor(ref this.labgrp7);
        }

        private void labgrp8_Click(object sender, EventArgs e)
        {
            LabClickColor(ref this.labgrp8);
        }

        private void labgrp9_Click(object sender, EventArgs e)
        {
            LabClickColor(ref this.labgrp9);
        }

        private void labgrp10_Click(object sender, EventArgs e)
        {
            LabClickColor(ref this.labgrp10);
        }

        private void labgrp11_Click(object sender, EventArgs e)
        {
            LabClickColor(ref this.labgrp11);
        }

        private void labgrp12_Click(object sender, EventArgs e)
        {
            LabClickColor(ref this.labgrp12);
        }

        private void labgrp13_Click(object sender, EventArgs e)
        {
            LabClickColor(ref this.labgrp13);
        }

        private void labgrp14_Click(object sender, EventArgs e)
        {
            LabClickColor(ref this.labgrp14);
        }

        private void labgrp15_Click(object sender, EventArgs e)
        {
            LabClickColor(ref this.labgrp15);
        }


        /// <summary>
        /// 读DALI分组设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butReadPara_Click(object sender, EventArgs e)
        {
            // SetProtocolParameters runs before the interface check. An empty serial name means no
            // programmer is available, so nothing is sent.
            ProtocolManager.SetProtocolParameters();
            if (ProtocolManager.nowProgrammeWapper.GetSerialName == "")
            {
                MessageBox.Show(TransCtr.Translate("No interface found. Please make true programmer devices connected to the computer."),
                    TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                return;
            }
            InterWrapper = ProtocolManager.nowProgrammeWapper;

            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                // An unticked group box makes the Read button do nothing, with no message.
                if (checkBoxGrp.Checked == false)
                {
                    return;
                }
                string errCheckStr = clsa.clsShortUI();
                if (errCheckStr != "")
                {
                    MessageBox.Show(errCheckStr);
                    return;
                }
                // Reading always selects Join. Through radioButJoinGrp_CheckedChanged this sets
                // both join flags to true, and the Exit handler does nothing when it is unchecked.
                this.radioButJoinGrp.Checked = true;
                // The main form stays disabled until readState raises Closing, which happens when
                // the task closes it.
                frmmain.Enabled = false;
                readState = new CommunicationTip();
                readState.Task += new GlobalClass.FormStateEventDelegate(readDALIGGrp_Task);
                myAutoProDelegate = new GlobalClass.SetUpdateProBarDelegate(readState.SetUpdateProBar);
                readState.Closing += new System.ComponentModel.CancelEventHandler(readState_Closing);

                readState.Come();
                readState.DoTask();
            }
        }


        /// <summary>
        /// Sequence: send command "21" with 0x04; then read the device at ClassShortAdr.byShortAdr
        /// with second byte C0 and then C1, taking the first response byte of each. The two bytes
        /// are joined into four hex digits for GetCfgTOUI. Any failure jumps to endP with a message
        /// in Errstr.
        /// </summary>
        private void readDALIGGrp_Task()
        {
            String Errstr = "";
            UInt32 u32BaseAdr = 4;
            byte[] ResVal = null;

            uint unResult;
            // The task uses Invoke for every progress update, so it assumes it is not on the UI
            // thread.
            this.Invoke(myAutoProDelegate, new Object[] { 0, false });

            this.Invoke(new System.Threading.ThreadStart(() =>
            {
                readState.SetUpdateProBar(2, false);

            }));

            //01写模式
            unResult = InterWrapper.ProgrammTransmit("21", 0,
                new byte[] { 0x04 }, ref Errstr, 1);
            // A non-zero result from the programmer aborts before any device read and marks the
            // error with the "R101;" prefix.
            if (unResult != 0)
            {
                Errstr = "R101;" + TransCtr.Translate("Response error(Programmer)");
                goto endP;
            }
            this.Invoke(myAutoProDelegate, new Object[] { 2, false });
            string curr = "";

            //addr+TriacLower
            unResult = InterWrapper.ReadfromTransmit("35", 0, 2, ClassShortAdr.byShortAdr.ToString("X2") + "C0",
                    out u32BaseAdr, out ResVal, out Errstr);
            // The C0 response becomes the first two digits, so it fills groups 0–7 and
            // UGroup0to7Value.
            if (Errstr == "" && unResult == 0)
            {
                curr = ResVal[0].ToString("X2");
            }
            else
            {
                Errstr = TransCtr.Translate("Response error(Driver)");
                goto endP;
            }

            //addr+TriacUpper
            unResult = InterWrapper.ReadfromTransmit("35", 0, 2, ClassShortAdr.byShortAdr.ToString("X2") + "C1", out u32BaseAdr, out ResVal, out Errstr);
            if (Errstr == "" && unResult == 0)
            {
                curr = curr + ResVal[0].ToString("X2");
            }
            else
            {
                Errstr = TransCtr.Translate("Response error(Driver)");
                goto endP;
            }
            // Reached only when both reads succeed; the result is, for example, "0581" for
            // responses 0x05 and 0x81.
            SetDALIParaValue(curr);
        // Both success and failure pass through here; a non-empty Errstr selects the closing frame
        // type below and is passed to the result dialog.
        endP:
            this.Invoke(myAutoProDelegate, new Object[] { 100, true });

            if (Errstr != "")
            {
                InterWrapper.ErrorEndFrame();
            }
            else
            {
                InterWrapper.EndLineFrame();
            }
            // The short pause comes after the closing frame and before the progress window is
            // closed.
            System.Threading.Thread.Sleep(200);
            // The window is closed and the result dialog is shown on the UI thread; FormResult is
            // given 1 here and 0 by the write task.
            this.Invoke(new System.Threading.ThreadStart(() =>
            {
                readState.Close();
                FormResult frm = new FormResult(Errstr, 1, 0);
                frm.ShowDialog();
            }));
        }

        /// <summary>
        /// Shared by read and write, so whichever task closes its window re-enables both the main
        /// form and this control.
        /// </summary>
        private void readState_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            frmmain.Enabled = true;
            this.Enabled = true;
        }

        /// <summary>
        /// 将读到的DALI Group设置赋值到UI
        /// </summary>
        /// <param name="itemValue"></param>
        private delegate void SetModelValueCallback(string itemValue);
        /// <summary>
        /// Called from the task thread, so it re-enters itself through Invoke and only then updates
        /// the grid, which also sets both DALIGroup bytes.
        /// </summary>
        private void SetDALIParaValue(string itemValue)
        {
            if (this.InvokeRequired)
            {
                SetModelValueCallback deDC = new SetModelValueCallback(SetDALIParaValue);
                this.Invoke(deDC, new object[] { itemValue });
                return;
            }
            GetCfgTOUI(itemValue);
        }

        /// <summary>
        /// 写DALI DALIGroup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butSend_Click(object sender, EventArgs e)
        {
            // Same interface, checkbox and short-address checks as the Read button, with the same
            // silent return when the box is unticked.
            ProtocolManager.SetProtocolParameters();
            if (ProtocolManager.nowProgrammeWapper.GetSerialName == "")
            {
                MessageBox.Show(TransCtr.Translate("No interface found. Please make true programmer devices connected to the computer."),
                    TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                return;
            }
            InterWrapper = ProtocolManager.nowProgrammeWapper;
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                if (checkBoxGrp.Checked == false)
                {
                    return;
                }
                string errCheckStr = clsa.clsShortUI();
                if (errCheckStr != "")
                {
                    MessageBox.Show(errCheckStr);
                    return;
                }

                /////////加入或分退群
                if (radioButExitGrp.Checked)
                {
                    //退群
                    ClassGroup.bJoinFlag = false;
                    // With Exit selected, every label is cleared first, so GrpSetUI below yields
                    // sixteen '0's.
                    SetLabClCOn();
                }
                else
                {
                    ClassGroup.bJoinFlag = true;
                }
                // ClassGroup.bJoinFlag is set just above, before WriteGrpPara builds the list from
                // the grid string.
                lstSendGrp = ClassGroup.WriteGrpPara(GrpSetUI());
                // An empty list ends the click without opening the progress window or sending
                // anything.
                if (lstSendGrp.Count == 0)
                {
                    return;
                }


                // From here the flow matches the Read button, but the task bound to the window is
                // writeDALIGrp_Task.
                frmmain.Enabled = false;
                readState = new CommunicationTip();
                readState.Task += new GlobalClass.FormStateEventDelegate(writeDALIGrp_Task);
                myAutoProDelegate = new GlobalClass.SetUpdateProBarDelegate(readState.SetUpdateProBar);
                readState.Closing += new System.ComponentModel.CancelEventHandler(readState_Closing);

                readState.Come();
                readState.DoTask();
            }
        }


        /// <summary>
        /// Sends command "21" with 0x04, then each lstSendGrp entry, and finally reads C1 from the
        /// same short address. Only the "21" result and the final read decide whether Errstr
        /// reports an error.
        /// </summary>
        private void writeDALIGrp_Task()
        {
            String Errstr = "";
            UInt32 u32BaseAdr;
            byte[] ResVal = null;
            uint unResult;

            this.Invoke(myAutoProDelegate, new Object[] { 0, false });
            this.Invoke(new System.Threading.ThreadStart(() =>
            {
                readState.SetUpdateProBar(7, false);
            }));
            //01写模式
            unResult = InterWrapper.ProgrammTransmit("21", 0,
                new byte[] { 0x04 }, ref Errstr, 1);
            // As in the read task, a programmer failure skips every group send.
            if (unResult != 0)
            {
                Errstr = "R101;" + TransCtr.Translate("Response error(Programmer)");
                goto endP;
            }

            //取存在组中的值，到lstSendGroup
            for (int k = 0; k < lstSendGrp.Count; k++)
            {
                //写指定载波寄存器址  FNC,addr,写入值
                InterWrapper.Comflag = 1;
                // Each entry is sent twice in a row under Comflag 1, as the short address followed
                // by the entry parsed as a hex byte. The value held in unResult here is replaced
                // by the final read before it is checked.
                unResult = InterWrapper.ProgrammTransmit("37", 0, 
                    new byte[] { ClassShortAdr.byShortAdr, (byte)Convert.ToInt16(lstSendGrp[k], 16) },
                    ref Errstr, 0);
                unResult = InterWrapper.ProgrammTransmit("37", 0,
                    new byte[] { ClassShortAdr.byShortAdr, (byte)Convert.ToInt16(lstSendGrp[k], 16) },
                    ref Errstr, 0);
                // Comflag goes back to 0 before the next entry and before the final read.
                InterWrapper.Comflag = 0;
            }
            //端口－－读后值，验证，发命令时不用。
            unResult = InterWrapper.ReadfromTransmit("35", 0, 2, ClassShortAdr.byShortAdr.ToString("X2") + "C1", out u32BaseAdr,
                out ResVal, out Errstr);
            // The bytes read here are not used; only the status and Errstr matter.
            if (Errstr != "" || unResult != 0)
            {
                Errstr = TransCtr.Translate("Response error(Driver)");
                goto endP;
            }
            // Full progress is reported only on success, because the error path jumps past this
            // line.
            this.Invoke(myAutoProDelegate, new Object[] { 100, true });
        // From here the write closes in the same way as the read task, with a closing frame chosen
        // by Errstr, a pause and a result dialog.
        endP:
            
            if (Errstr != "")
            {
                InterWrapper.ErrorEndFrame();
            }
            else
            {
                InterWrapper.EndLineFrame();
            }
            System.Threading.Thread.Sleep(200);
            this.Invoke(new System.Threading.ThreadStart(() =>
            {
                readState.Close();
                FormResult frm = new FormResult(Errstr, 0, 0);
                frm.ShowDialog();
            }));
        }

        /// <summary>
        /// 设置读写功能是否可用
        /// </summary>
        /// <param name="fg"></param>
        public void SetEnableRW(bool fg)
        {
            // True shows and enables both buttons; false disables them but leaves their visibility
            // unchanged.
            if (fg)
            {
                this.butReadPara.Visible = fg;
                this.butSend.Visible = fg;
            }
            this.butReadPara.Enabled = fg;
            this.butSend.Enabled = fg;
        }

        /// <summary>
        /// 设置读写可见
        /// </summary>
        /// <param name="fg"></param>
        public void SetRW(bool fg)
        {
            // Changes only visibility; the Enabled state set by SetEnableRW is kept.
            this.butReadPara.Visible = fg;
            this.butSend.Visible = fg;
        }

        /// <summary>
        /// checkbox不选择时->false,组禁用，清彩色
        /// </summary>
        public void SetCheckAdd()
        {
            // If the box was ticked, unticking it fires checkBoxGrp_CheckedChanged, which also
            // clears the grid and zeroes both group bytes.
            checkBoxGrp.Checked = false;
            groupBoxGrpSet.Enabled = false;
        }

        /// <summary>
        /// 写p文件是写入群状态
        /// </summary>
        /// <param name="RecordSedFun"></param>
        public void WriteDALIDimEn(ref List<string> RecordSedFun)
        {
            // The "Group" entry is added only while the group box is ticked; an unticked box
            // leaves the list unchanged.
            if (checkBoxGrp.Checked == true)
            {
                RecordSedFun.Add("Group");
            }
        }

        /// <summary>
        /// 写db时需获取config中的Group group0to7 group8to15
        /// </summary>
        public void WriteDALIDim(ref string D4iNFCAdrstr)
        {
            // Gives the caller the 16-character bit string with group 0 first, not the two
            // DALIGroup bytes. When unticked, the caller's string is left as it was.
            if (checkBoxGrp.Checked == true)
            {
                D4iNFCAdrstr = GrpSetUI();
            } 
        }

        private void radioButJoinGrp_CheckedChanged(object sender, EventArgs e)
        {
            // This handler fires on both check and uncheck, so both flags always match the Join
            // button, which also covers the case where Exit is chosen.
            ClassGroup.bJoinFlag = radioButJoinGrp.Checked;
            DALIGroup.BJoinGroup = radioButJoinGrp.Checked;
        }

        private void radioButExitGrp_CheckedChanged(object sender, EventArgs e)
        {
            // This handler acts only when Exit becomes checked. It clears the grid and zeroes the
            // bytes explicitly, because clearing labels alone does not update DALIGroup.
            if (radioButExitGrp.Checked == true)
            {
                ClassGroup.bJoinFlag = false;
                DALIGroup.BJoinGroup = false;
                SetLabClCOn();
                //设置值为0.
                DALIGroup.UGroup0to7Value = 0;
                DALIGroup.UGroup8to15Value = 0;
            }
        }

        /// <summary>
        /// 退群ui colon
        /// </summary>
        public void SetLabClCOn()
        {
            // Clears the grid only while ClassGroup.bJoinFlag is false, so callers must set the
            // flag before calling. The DALIGroup bytes are not changed here.
            if (ClassGroup.bJoinFlag == false)
            {
                for (int i = 0; i < labGrp.Length; i++)
                {
                    labGrp[i].BackColor = SystemColors.Control;
                    textBoxGrpValue.Text = "00000000" + "--" + "00000000";
                }
            }
        }

        /// <summary>
        /// 读p文件强制为join，outall只通过ui点击
        /// </summary>
        public void SetGroupRead()
        {
            // Selecting Join fires radioButJoinGrp_CheckedChanged, which sets both join flags to
            // true; the grid is left as it is.
            this.radioButJoinGrp.Checked = true;
        }
    }
}
