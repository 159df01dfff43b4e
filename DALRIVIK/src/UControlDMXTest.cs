/*
 * A WinForms page that edits DMX512 settings of a device through a DMX programmer: a DMX address,
 * a loss-of-data time, and per-channel dimming values (maximum, minimum, power-on, loss-of-data
 * level and curve) for up to four channels. Most control changes are copied into static fields of
 * ClassDMXTestItem, and setItemConditions copies those fields back onto the controls, so a new
 * page can be filled from them. The Read and Write buttons turn the ticked parameters into
 * ClassDmxCmd lists and run a task inside a CommunicationTip progress window. That task selects
 * each channel, transfers the commands, shows read values on the controls and ends with a
 * FormResult dialog. Reads use head "9B" at offsets 0x40 above the "91" offsets that writes use
 * for the dimming values, and a write run ends with a store request through
 * ClassMulChSet.StorageData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Communication;
using CommonClassGrp;
using static CommonClassGrp.ClassMulChannel;
using CommonLanguage;
using DALRIVIK.TestItems;

namespace DALRIVIK
{
    public partial class UControlDMXTest : UserControl
    {
        /// <summary>
        /// The owning main form is kept so the read and write clicks can disable it while a task
        /// runs, and readState_Closing can enable it again.
        /// </summary>
        public UControlDMXTest(Form frmm)
        {
            frmmain = frmm;
            InitializeComponent();
        }

        /// <summary>
        /// 读写按钮状态
        /// </summary>
        /// <param name="bflag"></param>
        public void SetButtonDisplay(bool bflag)
        {
            // Only the page's own Read and Write buttons are shown or hidden; the ticked
            // parameters and ReadDMXPara keep working while they are hidden.
            butReadDMXTest.Visible = bflag;
            butWriteDMXTest.Visible = bflag;
        }

        /// <summary>
        /// 全选/取消读写
        /// </summary>
        private void SelectDMX512Dim()
        {
            // checkBxRWDimLel acts as a toggle button: its tick is cleared on every click and cDCt
            // holds the next action. With cDCt 1 a click ticks all five dimming parameters and
            // sets cDCt to 0, so the caption offers "Select None". The next click unticks them and
            // sets cDCt back to 1.
            checkBxRWDimLel.Checked = false;
            if (cDCt==1)
            {
                cDCt = 0;
                checkBxRWDimLel.Text = TransCtr.Translate("Select None(Read/Write)");
                SetDCheck(true);
            }
            else
            {
                cDCt = 1;
                checkBxRWDimLel.Text = TransCtr.Translate("Select All(Read/Write)");                
                SetDCheck(false);
            }
            // The toggle state is stored so PaseDataToUI can restore cDCt on a later page, and
            // with it the caption that ApplyResource picks.
            ClassDMXTestItem.UWRSelectDMXDimPara = cDCt;
        }

        /// <summary>
        /// 初始化页面
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void setItemConditions(ItemSeriesInfo tmpInfo)
        {
            // Order matters here. iteminfo must be set before SetDMXUIDispaly reads its channel
            // count, and ApplyResource rebuilds the curve combos only after PaseDataToUI has set
            // their selections. The SelectedIndexChanged handlers copy those selections into index
            // to index4 for ApplyResource to restore. The read and write clicks also use
            // iteminfo.UMulCount, so this method must run before either button is pressed.
            iteminfo = tmpInfo;
            SetDMXUIDispaly();
            PaseDataToUI();
            ApplyResource();
        }
        private void PaseDataToUI()
        {
            // An assignment that changes a control fires its change handler, which writes the same
            // value back to ClassDMXTestItem and recomputes the enabled states. Stored numbers
            // must lie in each box's range (address 1 to 512, time 2 to 240, levels 0 to 255),
            // because setting a NumericUpDown Value outside its range throws.
            checkBxRWDmxAdr.Checked = ClassDMXTestItem.BWRDMXAdrEn;
            numericUpDnDmxAdr.Value = ClassDMXTestItem.UWRDMXAdrValue;
            checkBxLossTime.Checked = ClassDMXTestItem.BWRLossDataTimeEn;
            numericUpDnLossTime.Value = ClassDMXTestItem.UWRLossDataTimeValue;

            // cDCt comes from the stored toggle, so the select-all caption set later by
            // ApplyResource matches the last click on checkBxRWDimLel.
            cDCt = (byte)ClassDMXTestItem.UWRSelectDMXDimPara;
            checkBoxSelDMXCH1.Checked = ClassDMXTestItem.BWRSelectDMXDimCH1;
            checkBoxSelDMXCH2.Checked = ClassDMXTestItem.BWRSelectDMXDimCH2;
            checkBoxSelDMXCH3.Checked = ClassDMXTestItem.BWRSelectDMXDimCH3;
            checkBoxSelDMXCH4.Checked = ClassDMXTestItem.BWRSelectDMXDimCH4;

            checkBoxDimCurve.Checked = ClassDMXTestItem.BSelectDimCurve;
            // At this point each combo holds the two items added from the designer resources, so a
            // stored curve index must be 0, 1 or -1 for no selection.
            comboBxDimCurveCH1.SelectedIndex = ClassDMXTestItem.UDimCurveCH1;
            comboBxDimCurveCH2.SelectedIndex = ClassDMXTestItem.UDimCurveCH2;
            comboBxDimCurveCH3.SelectedIndex = ClassDMXTestItem.UDimCurveCH3;
            comboBxDimCurveCH4.SelectedIndex = ClassDMXTestItem.UDimCurveCH4;

            // Each parameter tick is set before its four values. The values still reach the boxes
            // when the tick is off; they are only greyed out.
            checkBxMaxLel.Checked = ClassDMXTestItem.BSelectMaxLevelValue;
            numericUpDnMaxLevValueCH1.Value = ClassDMXTestItem.UMaxLevelValueCH1;
            numericUpDnMaxLevValueCH2.Value = ClassDMXTestItem.UMaxLevelValueCH2;
            numericUpDnMaxLevValueCH3.Value = ClassDMXTestItem.UMaxLevelValueCH3;
            numericUpDnMaxLevValueCH4.Value = ClassDMXTestItem.UMaxLevelValueCH4;
            checkBxMinLel.Checked = ClassDMXTestItem.BSelectMinLevelValue;
            numericUpDnMinLevValueCH1.Value = ClassDMXTestItem.UMinLevelValueCH1;
            numericUpDnMinLevValueCH2.Value = ClassDMXTestItem.UMinLevelValueCH2;
            numericUpDnMinLevValueCH3.Value = ClassDMXTestItem.UMinLevelValueCH3;
            numericUpDnMinLevValueCH4.Value = ClassDMXTestItem.UMinLevelValueCH4;
            checkBxPowerOnLel.Checked = ClassDMXTestItem.BSelectPowerOnValue;
            numericUpDnPowerOnLevValueCH1.Value = ClassDMXTestItem.UPowerOnValueCH1;
            numericUpDnPowerOnLevValueCH2.Value = ClassDMXTestItem.UPowerOnValueCH2;
            numericUpDnPowerOnLevValueCH3.Value = ClassDMXTestItem.UPowerOnValueCH3;
            numericUpDnPowerOnLevValueCH4.Value = ClassDMXTestItem.UPowerOnValueCH4;
            checkBxPLelEnCH1.Checked = ClassDMXTestItem.BPowerOnEnCH1;
            checkBxPLelEnCH2.Checked = ClassDMXTestItem.BPowerOnEnCH2;
            checkBxPLelEnCH3.Checked = ClassDMXTestItem.BPowerOnEnCH3;
            checkBxPLelEnCH4.Checked = ClassDMXTestItem.BPowerOnEnCH4;
            checkBxLossLel.Checked = ClassDMXTestItem.BSelectLossLevelValue;
            numericUpDnLossLevValueCH1.Value = ClassDMXTestItem.ULossLevelValueCH1;
            numericUpDnLossLevValueCH2.Value = ClassDMXTestItem.ULossLevelValueCH2;
            numericUpDnLossLevValueCH3.Value = ClassDMXTestItem.ULossLevelValueCH3;
            numericUpDnLossLevValueCH4.Value = ClassDMXTestItem.ULossLevelValueCH4;
            checkBxLossEnCH1.Checked = ClassDMXTestItem.BLossEnCH1;
            checkBxLossEnCH2.Checked = ClassDMXTestItem.BLossEnCH2;
            checkBxLossEnCH3.Checked = ClassDMXTestItem.BLossEnCH3;
            checkBxLossEnCH4.Checked = ClassDMXTestItem.BLossEnCH4;
        }

        /// <summary>
        /// DMX512支持多灯控
        /// </summary>
        private void SetDMXUIDispaly()
        {
            // With one channel the channel select boxes are hidden and only the CH1 column stays
            // visible. Each extra channel shows its select box and column and widens the dimming
            // group: 290, 434, 582 and 741 pixels for one to four channels. A UMulCount outside 1
            // to 4 leaves the designer layout as it is. Hidden select boxes keep their Checked
            // state, which still decides whether CH1 values are enabled and written.
            if (iteminfo.UMulCount == 1)
            {
                checkBoxSelDMXCH1.Visible = false;
                checkBoxSelDMXCH2.Visible = false;
                checkBoxSelDMXCH3.Visible = false;
                checkBoxSelDMXCH4.Visible = false;
                SetChannel2Enable(false);
                SetChannel3Enable(false);
                SetChannel4Enable(false);
                groupBxDimLel.Size = new Size(290, 203);
            }
            else if (iteminfo.UMulCount == 2)
            {
                checkBoxSelDMXCH1.Visible = true;
                checkBoxSelDMXCH2.Visible = true;
                checkBoxSelDMXCH3.Visible = false;
                checkBoxSelDMXCH4.Visible = false;
                SetChannel2Enable(true);
                SetChannel3Enable(false);
                SetChannel3Enable(false);
                SetChannel4Enable(false);
                groupBxDimLel.Size = new Size(434, 203);
            }
            else if (iteminfo.UMulCount == 3)
            {
                checkBoxSelDMXCH1.Visible = true;
                checkBoxSelDMXCH2.Visible = true;
                checkBoxSelDMXCH3.Visible = true;
                checkBoxSelDMXCH4.Visible = false;
                SetChannel2Enable(true);
                SetChannel3Enable(true);
                SetChannel4Enable(false);
                groupBxDimLel.Size = new Size(582, 203);
            }
            else if (iteminfo.UMulCount == 4)
            {
                checkBoxSelDMXCH1.Visible = true;
                checkBoxSelDMXCH2.Visible = true;
                checkBoxSelDMXCH3.Visible = true;
                checkBoxSelDMXCH4.Visible = true;
                SetChannel2Enable(true);
                SetChannel3Enable(true);
                SetChannel4Enable(true);
                groupBxDimLel.Size = new Size(741, 203);
            }
        }

        /// <summary>
        /// Shows or hides the six level and enable controls of the third column; whether they are
        /// enabled is decided separately by the Set...Enable methods. The column's curve combo is
        /// not touched here.
        /// </summary>
        private void SetChannel3Enable(bool bflagEn)
        {
            numericUpDnMaxLevValueCH3.Visible = bflagEn;
            numericUpDnMinLevValueCH3.Visible = bflagEn;
            numericUpDnPowerOnLevValueCH3.Visible = bflagEn;
            checkBxPLelEnCH3.Visible = bflagEn;
            numericUpDnLossLevValueCH3.Visible = bflagEn;
            checkBxLossEnCH3.Visible = bflagEn;
        }
        /// <summary>
        /// Same as SetChannel3Enable for the fourth column.
        /// </summary>
        private void SetChannel4Enable(bool bflagEn)
        {
            numericUpDnMaxLevValueCH4.Visible = bflagEn;
            numericUpDnMinLevValueCH4.Visible = bflagEn;
            numericUpDnPowerOnLevValueCH4.Visible = bflagEn;
            checkBxPLelEnCH4.Visible = bflagEn;
            numericUpDnLossLevValueCH4.Visible = bflagEn;
            checkBxLossEnCH4.Visible = bflagEn;
        }
        /// <summary>
        /// Second column. With a single channel it is called with false, so only the CH1 values
        /// remain on the page.
        /// </summary>
        private void SetChannel2Enable(bool bflagEn)
        {
            numericUpDnMaxLevValueCH2.Visible = bflagEn;
            numericUpDnMinLevValueCH2.Visible = bflagEn;
            numericUpDnPowerOnLevValueCH2.Visible = bflagEn;
            checkBxPLelEnCH2.Visible = bflagEn;
            numericUpDnLossLevValueCH2.Visible = bflagEn;
            checkBxLossEnCH2.Visible = bflagEn;
        }

        #region Evnet
        private void numericUpDnDmxAdr_ValueChanged(object sender, EventArgs e)
        {
            // The text is empty while the user has cleared the box. The label is blanked and the
            // stored address keeps its last value.
            if (string.IsNullOrEmpty(this.numericUpDnDmxAdr.Text))
            {
                this.labelNumDmxAdr.Text = "";
                return;
            }
            else
            {
                // The stored address is what PaseDataToUI puts back into this box on a later page.
                ClassDMXTestItem.UWRDMXAdrValue = (int)numericUpDnDmxAdr.Value;
                // The label shows the address as three hexadecimal digits: 300 gives "0x12C", 1
                // gives "0x001" and 512 gives "0x200".
                this.labelNumDmxAdr.Text = "0x" + Convert.ToInt16(numericUpDnDmxAdr.Value).ToString("X3");
            }
        }
        #endregion

        #region Read
        private void butReadAdr_Click(object sender, EventArgs e)
        {
            // The protocol settings are refreshed before the port check. An empty serial name
            // means no programmer was found, and nothing is read.
            ProtocolManager.SetProtocolParameters();
            if (ProtocolManager.nowProgrammeWapper.GetSerialName == "")
            {
                MessageBox.Show(TransCtr.Translate("No serial port and NFC Reader found. Please make true programmer or NFC reader connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                return;
            }
            // The page uses the shared wrapper for this run, and the task closes its port at the
            // end.
            InterWrapper = ProtocolManager.nowProgrammeWapper;

            // Only the DMX programmer protocol reads here; with any other protocol the click does
            // nothing after the port check.
            if (ProtocolManager.eProtocolType == ProtocolType.DMX_Programmer)
            {
                bWflag = false;              
                // The dimming list is built once and repeated for each channel in the task, while
                // the address list is read only after channel 0 is selected. When neither list has
                // anything ticked, no window opens.
                lstDmxDimOpert = GetDmxReadFun();
                lstDmxOpert = GetDmxReadAdrFun();
                if (lstDmxOpert.Count == 0 && lstDmxDimOpert.Count == 0)
                {
                    return;
                }

                // The main form stays disabled until the progress window closes and
                // readState_Closing enables it again. A new CommunicationTip is made for each run
                // and gets exactly these handlers.
                frmmain.Enabled = false;
                readState = new CommunicationTip();
                readState.Task += readDMXPara_Task;
                // myAutoProDelegate lets the task call SetUpdateProBar on the page's thread
                // through Invoke, with the argument pairs (0, false) and (100, true) used below.
                myAutoProDelegate = new GlobalClass.SetUpdateProBarDelegate(readState.SetUpdateProBar);
                readState.Closing += new CancelEventHandler(readState_Closing);
                readState.Come();
                readState.DoTask();
                this.Enabled = true;
            }
        }

        /// <summary>
        /// 读DMX
        /// </summary>
        private void readDMXPara_Task()
        {
            // Progress calls go through Invoke so that they reach the window on its own thread,
            // whichever thread runs the task.
            this.Invoke(myAutoProDelegate, 0, false);
            this.Invoke(new ThreadStart(delegate
            {
                readState.SetUpdateProBar(10, false);
            }));
            // 90 is split across every read: the address and loss-time reads plus the dimming
            // reads repeated for each channel. Example: address and loss time ticked (2) and
            // maximum and minimum on two channels (2 × 2 = 4) give 90 / 6 = 15 per step, using
            // integer division.
            int uBarCount = 90 / (lstDmxOpert.Count + lstDmxDimOpert.Count*iteminfo.UMulCount);
            // The step callback advances the bar after each successful read. A failing read
            // returns false before its step, so on error the bar never gets the final 100.
            if (ReadDMXParaFrames(delegate
            {
                this.Invoke(new ThreadStart(delegate
                {
                    readState.SetUpdateProBar(uBarCount, false);
                }));
            }))
            {
                // The 500 ms pause runs with the bar at 100, before the port and the window are
                // closed.
                this.Invoke(myAutoProDelegate, 100, true);
                Thread.Sleep(500);
            }
            // The success path and every error both end here. The port is always closed and the
            // result dialog always shown, with whatever sErrstr holds.
            InterWrapper.ClosePort();
            this.Invoke(new ThreadStart(delegate
                    {
                        readState.Close();
                        FormResult formResultTmp = new FormResult(sErrstr, IntelligentProgrammerResult.Read, 0);
                        formResultTmp.ShowDialog();
                    }));
        }

        /// <summary>
        /// The main window's Read on DMX: this page's read task over the parameters ticked here,
        /// shown on the page, without its own progress and result windows; returns "" or the error.
        /// </summary>
        public string ReadDMXPara()
        {
            // The command lists read checkbox states, so they are built on the control's own
            // thread through Invoke. Invoke waits for the delegate to finish, so both lists are
            // ready on the next line.
            this.Invoke(new MethodInvoker(delegate
            {
                lstDmxDimOpert = GetDmxReadFun();
                lstDmxOpert = GetDmxReadAdrFun();
            }));
            // When nothing is ticked the read counts as a success, and the port is neither
            // prepared nor closed.
            if (lstDmxOpert.Count == 0 && lstDmxDimOpert.Count == 0)
            {
                return "";
            }
            InterWrapper = ProtocolManager.nowProgrammeWapper;
            // bWflag false makes ReadDMXParaFrames show the address and loss-time replies on the
            // page.
            bWflag = false;
            // The step is empty because this path has no progress window.
            bool bOk = ReadDMXParaFrames(delegate { });
            // The port is closed whether or not the reads succeeded.
            InterWrapper.ClosePort();
            return bOk ? "" : sErrstr;
        }

        /// <summary>
        /// The read task's transfers: address and loss time on channel 0, then the ticked levels of
        /// every channel, each shown on the page; step runs after each read. False, with sErrstr
        /// set, at the first failure.
        /// </summary>
        private bool ReadDMXParaFrames(Action step)
        {
            uint uRet;
            uint uTimeOut = 4;
            // This local byte array has the same name as the field. Each reply lands here, and its
            // hex string goes to the field through this.sReadData.
            byte[] sReadData = new byte[0];
            List<ClassDmxCmd> lstDmxRecTmp;
            // The interface is prepared before the first transfer; closing the port is left to the
            // caller.
            InterWrapper.InterfaceReady(0);
            if (lstDmxOpert.Count > 0)
            {
                // A "9D" frame at 162 with one zero byte comes before the address and loss-time
                // reads, just as the same frame with byte i comes before channel i's dimming reads
                // below. It is sent only when there is something to read.
                uRet = InterWrapper.ProgrammTransmit("9D", 162, new byte[1], ref sErrstr, 1);
                if (uRet != 0)
                {
                    sErrstr = TransCtr.Translate("Response error(DMX512 Dimming)");
                    // A failed step replaces the device message with one fixed text and ends the
                    // reads; the caller still closes the port and shows the result, but skips the
                    // 100 percent step.
                    return false;
                }
            }

            lstDmxRecTmp = new List<ClassDmxCmd>();
            foreach (ClassDmxCmd DmxCmdTmp in lstDmxOpert)
            {
                // Each reply is recorded with the request's head and offset. The request's data
                // text ("02" for the address, "01" otherwise) is parsed as hex into the third
                // constructor argument, and the reply bytes as a hex string become the data that
                // SetDMXParaValue parses.
                uRet = InterWrapper.ReadfromTransmit(DmxCmdTmp.DmxCmdHead, DmxCmdTmp.DmxCmdOffset, DmxCmdTmp.DmxCmdLength, DmxCmdTmp.DmxCmdData, out uTimeOut, out sReadData, out sErrstr);
                // Success needs both a zero return and an empty error text. If either check fails,
                // the device message is replaced with the fixed text and the reads stop.
                if (uRet == 0 && sErrstr == "")
                {
                    this.sReadData = ClassFuncation.GetStringHexBytes(sReadData);
                    lstDmxRecTmp.Add(new ClassDmxCmd(DmxCmdTmp.DmxCmdHead, DmxCmdTmp.DmxCmdOffset, Convert.ToUInt16(DmxCmdTmp.DmxCmdData, 16), this.sReadData));
                }
                else
                {
                    sErrstr = TransCtr.Translate("Response error(DMX512 Dimming)");
                    return false;
                }
                step();
            }
            // Both read paths clear bWflag, so on reads the replies are always shown here; only
            // the write click sets the flag.
            if (!bWflag)
            {
                SetDMXParaValue(lstDmxRecTmp);
            }

            // Dimming reads cover every channel below UMulCount, whatever the per-channel select
            // boxes say. Each channel's replies are shown before the next channel is selected.
            for (int i = 0; i < iteminfo.UMulCount; i++)
            {
                if (lstDmxDimOpert.Count > 0)
                {
                    // (byte)i selects channel i, counted from 0, which matches uMulCHValue in
                    // SetMulDimParaValue.
                    uRet = InterWrapper.ProgrammTransmit("9D", 162, new byte[] { (byte)i }, ref sErrstr, 1);
                    if (uRet != 0)
                    {
                        sErrstr = TransCtr.Translate("Response error(DMX512 Dimming)");
                        return false;
                    }
                    List<ClassDmxCmd> lstDmxRecTmp2 = new List<ClassDmxCmd>();
                    foreach (ClassDmxCmd DmxCmdTmp in lstDmxDimOpert)
                    {
                        uRet = InterWrapper.ReadfromTransmit(DmxCmdTmp.DmxCmdHead, DmxCmdTmp.DmxCmdOffset, DmxCmdTmp.DmxCmdLength, DmxCmdTmp.DmxCmdData, out uTimeOut, out sReadData, out sErrstr);
                        if (uRet == 0 && sErrstr == "")
                        {
                            this.sReadData = ClassFuncation.GetStringHexBytes(sReadData);
                            lstDmxRecTmp2.Add(new ClassDmxCmd(DmxCmdTmp.DmxCmdHead, DmxCmdTmp.DmxCmdOffset, Convert.ToUInt16(DmxCmdTmp.DmxCmdData, 16), this.sReadData));
                        }
                        else
                        {
                            sErrstr = TransCtr.Translate("Response error(DMX512 Dimming)");
                            return false;
                        }
                        step();
                    }
                    //显示到UI
                    SetMulDimParaValue(lstDmxRecTmp2, i);
                }
            }

            return true;
        }
        void readState_Closing(object sender, CancelEventArgs e)
        {
            // This runs whenever the progress window closes, after success or failure. It is the
            // only place on this page that enables the main form again.
            frmmain.Enabled = true;
            this.Enabled = true;
        }


        /// <summary>
        /// 多通道赋值
        /// </summary>
        /// <param name="lstDmxReadTmp"></param>
        /// <param name="uMulCHValue"></param>
        public void SetMulDimParaValue(List<ClassDmxCmd> lstDmxReadTmp,int uMulCHValue)
        {
            // When called off the control's thread, the method re-invokes itself there with the
            // same arguments and returns. The switch below therefore always runs on the thread
            // that owns the controls.
            if (this.InvokeRequired)
            {
                // 当一个控件的InvokeRequired属性值为真时，说明有一个创建它以外的线程想访问它
                SetMULDimValueCallback d = new SetMULDimValueCallback(SetMulDimParaValue);
                this.Invoke(d, lstDmxReadTmp, uMulCHValue);
                return;
            }
            else
            {
                // uMulCHValue 0 to 3 selects the CH1 to CH4 controls, and any other value changes
                // nothing. The four branches are the same apart from the controls they write.
                if (uMulCHValue == 0)
                {
                    foreach (ClassDmxCmd DmxCmdTmp in lstDmxReadTmp)
                    {
                        uint uOffset = DmxCmdTmp.DmxCmdOffset;
                        // The data is the reply as hexadecimal text, so a reply of "C8" gives 200.
                        int nvalue = Convert.ToInt32(DmxCmdTmp.DmxCmdData, 16);
                        switch (uOffset)
                        {
                            case 0x48:
                                // Levels above 255 are skipped and the box keeps its value, since
                                // setting a Value above the box's maximum of 255 would throw.
                                if (nvalue <= 255)
                                {
                                    this.numericUpDnMaxLevValueCH1.Value = nvalue;
                                }
                                break;
                            case 0x47:
                                if (nvalue <= 255)
                                {
                                    this.numericUpDnMinLevValueCH1.Value = nvalue;
                                }
                                break;
                            case 0x43:
                                // Enable flags use bit 0 only: a reply of 0x03 ticks the box and
                                // 0x02 clears it.
                                if ((nvalue & 0x01) == 0x01)
                                {
                                    this.checkBxPLelEnCH1.Checked = true;
                                }
                                else
                                {
                                    this.checkBxPLelEnCH1.Checked = false;
                                }
                                break;                           
                            case 0x44:
                                if (nvalue <= 255)
                                {
                                    this.numericUpDnPowerOnLevValueCH1.Value = nvalue;
                                }
                                break;
                            case 0x45:
                                if ((nvalue & 0x01) == 0x01)
                                {
                                    this.checkBxLossEnCH1.Checked = true;
                                }
                                else
                                {
                                    this.checkBxLossEnCH1.Checked = false;
                                }
                                break;                            
                            case 0x46:
                                if (nvalue <= 255)
                                {
                                    this.numericUpDnLossLevValueCH1.Value = nvalue;
                                }
                                break;
                            case 0x41:
                                // For the curve, bit 0 set selects index 1, which ApplyResource
                                // fills as Logarithmic; bit 0 clear selects index 0, Linear.
                                if ((nvalue & 0x01) == 0x01)
                                {
                                    comboBxDimCurveCH1.SelectedIndex = 1;
                                }
                                else
                                {
                                    comboBxDimCurveCH1.SelectedIndex = 0;
                                }
                                break;
                        }
                    }                   

                }
                else if (uMulCHValue == 1)
                {
                    // Second channel: the same mapping onto the CH2 controls.
                    foreach (ClassDmxCmd DmxCmdTmp in lstDmxReadTmp)
                    {
                        uint uOffset = DmxCmdTmp.DmxCmdOffset;
                        int nvalue = Convert.ToInt32(DmxCmdTmp.DmxCmdData, 16);
                        switch (uOffset)
                        {
                            case 0x48:
                                if (nvalue <= 255)
                                {
                                    this.numericUpDnMaxLevValueCH2.Value = nvalue;
                                }
                                break;
                            case 0x47:
                                if (nvalue <= 255)
                                {
                                    this.numericUpDnMinLevValueCH2.Value = nvalue;
                                }
                                break;
                            case 0x43:
                                if ((nvalue & 0x01) == 0x01)
                                {
                                    this.checkBxPLelEnCH2.Checked = true;
                                }
                                else
                                {
                                    this.checkBxPLelEnCH2.Checked = false;
                                }
                                break;                           
                            case 0x44:
                                if (nvalue <= 255)
                                {
                                    this.numericUpDnPowerOnLevValueCH2.Value = nvalue;
                                }
                                break;
                            case 0x45:
                                if ((nvalue & 0x01) == 0x01)
                                {
                                    this.checkBxLossEnCH2.Checked = true;
                                }
                                else
                                {
                                    this.checkBxLossEnCH2.Checked = false;
                                }
                                break;                            
                            case 0x46:
                                if (nvalue <= 255)
                                {
                                    this.numericUpDnLossLevValueCH2.Value = nvalue;
                                }
                                break;
                            case 0x41:
                                if ((nvalue & 0x01) == 0x01)
                                {
                                    comboBxDimCurveCH2.SelectedIndex = 1;
                                }
                                else
                                {
                                    comboBxDimCurveCH2.SelectedIndex = 0;
                                }
                                break;
                        }
                    }
                }
                else if (uMulCHValue == 2)
                {
                    // Third channel: the same mapping onto the CH3 controls.
                    foreach (ClassDmxCmd DmxCmdTmp in lstDmxReadTmp)
                    {
     
                        uint uOffset = DmxCmdTmp.DmxCmdOffset;
                        int nvalue = Convert.ToInt32(DmxCmdTmp.DmxCmdData, 16);
                        switch (uOffset)
                        {
                            case 0x48:
                                if (nvalue <= 255)
                                {
                                    this.numericUpDnMaxLevValueCH3.Value = nvalue;
                                }
                                break;
                            case 0x47:
                                if (nvalue <= 255)
                                {
                                    this.numericUpDnMinLevValueCH3.Value = nvalue;
                                }
                                break;
                            case 0x43:
                                if ((nvalue & 0x01) == 0x01)
                                {
                                    this.checkBxPLelEnCH3.Checked = true;
                                }
                                else
                                {
                                    this.checkBxPLelEnCH3.Checked = false;
                                }
                                break;
                            case 0x44:
                                if (nvalue <= 255)
                                {
                                    this.numericUpDnPowerOnLevValueCH3.Value = nvalue;
                                }
                                break;
                            case 0x45:
                                if ((nvalue & 0x01) == 0x01)
                                {
                                    this.checkBxLossEnCH3.Checked = true;
                                }
                                else
                                {
                                    this.checkBxLossEnCH3.Checked = false;
                                }
                                break;
                            case 0x46:
                                if (nvalue <= 255)
                                {
                                    this.numericUpDnLossLevValueCH3.Value = nvalue;
                                }
                                break;
                            case 0x41:
                                if ((nvalue & 0x01) == 0x01)
                                {
                                    comboBxDimCurveCH3.SelectedIndex = 1;
                                }
                                else
                                {
                                    comboBxDimCurveCH3.SelectedIndex = 0;
                                }
                                break;
                        }
                    }
                }
                else if (uMulCHValue == 3)
                {
                    // Fourth channel: the same mapping onto the CH4 controls.
                    foreach (ClassDmxCmd DmxCmdTmp in lstDmxReadTmp)
                    {
                        uint uOffset = DmxCmdTmp.DmxCmdOffset;
                        int nvalue = Convert.ToInt32(DmxCmdTmp.DmxCmdData, 16);
                        switch (uOffset)
                        {
                            case 0x48:
                                if (nvalue <= 255)
                                {
                                    this.numericUpDnMaxLevValueCH4.Value = nvalue;
                                }
                                break;
                            case 0x47:
                                if (nvalue <= 255)
                                {
                                    this.numericUpDnMinLevValueCH4.Value = nvalue;
                                }
                                break;
                            case 0x43:
                                if ((nvalue & 0x01) == 0x01)
                                {
                                    this.checkBxPLelEnCH4.Checked = true;
                                }
                                else
                                {
                                    this.checkBxPLelEnCH4.Checked = false;
                                }
                                break;
                            case 0x44:
                                if (nvalue <= 255)
                                {
                                    this.numericUpDnPowerOnLevValueCH4.Value = nvalue;
                                }
                                break;
                            case 0x45:
                                if ((nvalue & 0x01) == 0x01)
                                {
                                    this.checkBxLossEnCH4.Checked = true;
                                }
                                else
                                {
                                    this.checkBxLossEnCH4.Checked = false;
                                }
                                break;
                            case 0x46:
                                if (nvalue <= 255)
                                {
                                    this.numericUpDnLossLevValueCH4.Value = nvalue;
                                }
                                break;
                            case 0x41:
                                if ((nvalue & 0x01) == 0x01)
                                {
                                    comboBxDimCurveCH4.SelectedIndex = 1;
                                }
                                else
                                {
                                    comboBxDimCurveCH4.SelectedIndex = 0;
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 单通道赋值
        /// </summary>
        /// <param name="lstDmxReadTmp"></param>
        public void SetDMXParaValue(List<ClassDmxCmd> lstDmxReadTmp)
        {
            // This method handles the replies read after channel 0 is selected. It has the address
            // and loss-time cases plus the CH1 level and enable cases of SetMulDimParaValue, but
            // no curve case, and the read path above passes it only the address and loss-time
            // replies.
            if (this.InvokeRequired)
            {
                // 当一个控件的InvokeRequired属性值为真时，说明有一个创建它以外的线程想访问它
                SetModelValueCallback d = new SetModelValueCallback(SetDMXParaValue);
                this.Invoke(d, lstDmxReadTmp);
                return;
            }
            else
            {
                foreach (ClassDmxCmd DmxCmdTmp in lstDmxReadTmp)
                {
 
                    uint uOffset = DmxCmdTmp.DmxCmdOffset;
                    int nvalue = Convert.ToInt32(DmxCmdTmp.DmxCmdData, 16);
                    switch (uOffset)
                    {
                        case 0x40:
                            // Address replies outside 1 to 512 are ignored. For example, "012C"
                            // gives 300 and is shown, while "0000" is skipped.
                            if (nvalue > 0 && nvalue <= 512)
                            {
                                numericUpDnDmxAdr.Value = nvalue;
                            }
                            break;
                        case 0x07:
                            // The loss time must lie in 2 to 240, the box's range; a reply of 1 or
                            // 241 leaves the box unchanged.
                            if (nvalue > 1 && nvalue <= 240)
                            {
                                numericUpDnLossTime.Value = nvalue;
                            }
                            break;
                        case 0x48:
                            if (nvalue <= 255)
                            {
                                this.numericUpDnMaxLevValueCH1.Value = nvalue;
                            }
                            break;
                        case 0x47:
                            if (nvalue <= 255)
                            {
                                this.numericUpDnMinLevValueCH1.Value = nvalue;
                            }
                            break;
                        case 0x43:
                            if ((nvalue & 0x01) == 0x01)
                            {
                                this.checkBxPLelEnCH1.Checked = true;
                            }
                            else
                            {
                                this.checkBxPLelEnCH1.Checked = false;
                            }
                            break;
                        case 0x44:
                            if (nvalue <= 255)
                            {
                                this.numericUpDnPowerOnLevValueCH1.Value = nvalue;
                            }
                            break;
                        case 0x45:
                            if ((nvalue & 0x01) == 0x01)
                            {
                                this.checkBxLossEnCH1.Checked = true;
                            }
                            else
                            {
                                this.checkBxLossEnCH1.Checked = false;
                            }
                            break;
                        case 0x46:
                            if (nvalue <= 255)
                            {
                                this.numericUpDnLossLevValueCH1.Value = nvalue;
                            }
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// DMX512读地址指令组
        /// </summary>
        public List<ClassDmxCmd> GetDmxReadAdrFun()
        {
            // The address is read at offset 64 with data "02" and the loss time at offset 7 with
            // "01". An empty list skips both the channel-0 select frame and these reads.
            List<ClassDmxCmd> lstDmxCmd = new List<ClassDmxCmd>();
            if (checkBxRWDmxAdr.Checked)
            {
                lstDmxCmd.Add(new ClassDmxCmd("9B", 64, 1, "02"));
            }
            if (checkBxLossTime.Checked)
            {
                lstDmxCmd.Add(new ClassDmxCmd("9B", 7, 1, "01"));
            }
            return lstDmxCmd;
        }
        /// <summary>
        /// DMX512读指令组
        /// </summary>
        public List<ClassDmxCmd> GetDmxReadFun()
        {
            // This one list is used for every channel. Offsets 72, 71, 67/68, 69/70 and 65 are
            // 0x48, 0x47, 0x43/0x44, 0x45/0x46 and 0x41, the cases in SetMulDimParaValue. Power-on
            // and loss each read an enable and a level, so with all five parameters ticked the
            // list holds seven commands.
            List<ClassDmxCmd> DmxCmdTmp = new List<ClassDmxCmd>();
            if (checkBxMaxLel.Checked)
            {
                DmxCmdTmp.Add(new ClassDmxCmd("9B", 72, 1, "01"));
            }
            if (checkBxMinLel.Checked)
            {
                DmxCmdTmp.Add(new ClassDmxCmd("9B", 71, 1, "01"));
            }           
            if (checkBxPowerOnLel.Checked)
            {
                DmxCmdTmp.Add(new ClassDmxCmd("9B", 67, 1, "01"));
                DmxCmdTmp.Add(new ClassDmxCmd("9B", 68, 1, "01"));
            }
            if (checkBxLossLel.Checked)
            {
                DmxCmdTmp.Add(new ClassDmxCmd("9B", 69, 1, "01"));
                DmxCmdTmp.Add(new ClassDmxCmd("9B", 70, 1, "01"));
            }
            if (checkBoxDimCurve.Checked)
            {
                DmxCmdTmp.Add(new ClassDmxCmd("9B", 65, 1, "01"));
            }
            return DmxCmdTmp;
        }
        #endregion

        private void checkBxPLelEn_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the CH1 power-on level from its own enable box only, without the parameter
            // and channel checks that SetPowerOnEnable applies.
            numericUpDnPowerOnLevValueCH1.Enabled = checkBxPLelEnCH1.Checked;
        }
        private void checkBxLossEn_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the CH1 loss level from its own enable box only, without the checks that
            // SetLossDataDimEnable applies.
            numericUpDnLossLevValueCH1.Enabled = checkBxLossEnCH1.Checked;
        }
        private void checkBxRWDmxAdr_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking greys out the address group; the same tick decides whether read and write
            // include the address.
            groupBxDmxAdr.Enabled = checkBxRWDmxAdr.Checked;
            ClassDMXTestItem.BWRDMXAdrEn = checkBxRWDmxAdr.Checked;
        }
        private void checkBxLossTime_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking greys out the loss-time group; the same tick decides whether read and
            // write include the loss time.
            groupBxLosTime.Enabled = checkBxLossTime.Checked;
            ClassDMXTestItem.BWRLossDataTimeEn = checkBxLossTime.Checked;
        }
        private void UserCtDMXTest_Load(object sender, EventArgs e)
        {
            // All enabled states are recomputed from the current ticks here. Change handlers fire
            // only when a value changes, so a control whose tick never changed would otherwise
            // keep its designer state.
            groupBxDmxAdr.Enabled = checkBxRWDmxAdr.Checked;
            groupBxLosTime.Enabled = checkBxLossTime.Checked;

            SetDimCurveEnable();
            SetMaxDimEnable();
            SetMinDimEnable();
            SetPowerOnEnable();
            SetLossDataDimEnable();
        }

        private void SetDimCurveEnable()
        {
            // All four combos are disabled first, then enabled for selected channels when the
            // curve parameter is ticked. The result therefore depends only on the current ticks
            // and not on the earlier state.
            comboBxDimCurveCH1.Enabled = false;
            comboBxDimCurveCH2.Enabled = false;
            comboBxDimCurveCH3.Enabled = false;
            comboBxDimCurveCH4.Enabled = false;
            if (checkBoxDimCurve.Checked)
            {
                if (checkBoxSelDMXCH1.Checked)
                {
                    comboBxDimCurveCH1.Enabled = true;
                }
                if (checkBoxSelDMXCH2.Checked)
                {
                    comboBxDimCurveCH2.Enabled = true;
                }
                if (checkBoxSelDMXCH3.Checked)
                {
                    comboBxDimCurveCH3.Enabled = true;
                }
                if (checkBoxSelDMXCH4.Checked)
                {
                    comboBxDimCurveCH4.Enabled = true;
                }
            }
        }

        private void SetMaxDimEnable()
        {
            // Same pattern for the maximum levels: disable all four, then enable the selected
            // channels when the parameter is ticked.
            numericUpDnMaxLevValueCH1.Enabled = false;
            numericUpDnMaxLevValueCH2.Enabled = false;
            numericUpDnMaxLevValueCH3.Enabled = false;
            numericUpDnMaxLevValueCH4.Enabled = false;
            if (checkBxMaxLel.Checked)
            {
                if (checkBoxSelDMXCH1.Checked)
                {
                    numericUpDnMaxLevValueCH1.Enabled = true;
                }
                if (checkBoxSelDMXCH2.Checked)
                {
                    numericUpDnMaxLevValueCH2.Enabled = true;
                }
                if (checkBoxSelDMXCH3.Checked)
                {
                    numericUpDnMaxLevValueCH3.Enabled = true;
                }
                if (checkBoxSelDMXCH4.Checked)
                {
                    numericUpDnMaxLevValueCH4.Enabled = true;
                }
            }
        }

        private void SetMinDimEnable()
        {
            // Same pattern for the minimum levels.
            numericUpDnMinLevValueCH1.Enabled = false;
            numericUpDnMinLevValueCH2.Enabled = false;
            numericUpDnMinLevValueCH3.Enabled = false;
            numericUpDnMinLevValueCH4.Enabled = false;
            if (checkBxMinLel.Checked)
            {
                if (checkBoxSelDMXCH1.Checked)
                {
                    numericUpDnMinLevValueCH1.Enabled = true;
                }
                if (checkBoxSelDMXCH2.Checked)
                {
                    numericUpDnMinLevValueCH2.Enabled = true;
                }
                if (checkBoxSelDMXCH3.Checked)
                {
                    numericUpDnMinLevValueCH3.Enabled = true;
                }
                if (checkBoxSelDMXCH4.Checked)
                {
                    numericUpDnMinLevValueCH4.Enabled = true;
                }
            }
        }

        private void SetPowerOnEnable()
        {
            // Power-on uses two levels of gating. The parameter tick and the channel select enable
            // that channel's enable box, and the level box also needs that enable box ticked.
            // Example: power-on ticked, CH2 selected and CH2 enable unticked leave the CH2 enable
            // box usable and its level greyed.
            numericUpDnPowerOnLevValueCH1.Enabled = false;
            numericUpDnPowerOnLevValueCH2.Enabled = false;
            numericUpDnPowerOnLevValueCH3.Enabled = false;
            numericUpDnPowerOnLevValueCH4.Enabled = false;
            checkBxPLelEnCH1.Enabled = false;
            checkBxPLelEnCH2.Enabled = false;
            checkBxPLelEnCH3.Enabled = false;
            checkBxPLelEnCH4.Enabled = false;
            if (checkBxPowerOnLel.Checked)
            {
                if (checkBoxSelDMXCH1.Checked)
                {
                    checkBxPLelEnCH1.Enabled = true;
                    if (checkBxPLelEnCH1.Checked)
                    {
                        numericUpDnPowerOnLevValueCH1.Enabled = true;
                    }
                }
                if (checkBoxSelDMXCH2.Checked)
                {
                    checkBxPLelEnCH2.Enabled = true;
                    if (checkBxPLelEnCH2.Checked)
                    {
                        numericUpDnPowerOnLevValueCH2.Enabled = true;
                    }
                }
                if (checkBoxSelDMXCH3.Checked)
                {
                    checkBxPLelEnCH3.Enabled = true;
                    if (checkBxPLelEnCH3.Checked)
                    {
                        numericUpDnPowerOnLevValueCH3.Enabled = true;
                    }
                }
                if (checkBoxSelDMXCH4.Checked)
                {
                    checkBxPLelEnCH4.Enabled = true;
                    if (checkBxPLelEnCH4.Checked)
                    {
                        numericUpDnPowerOnLevValueCH4.Enabled = true;
                    }
                }
            }
        }
        private void SetLossDataDimEnable()
        {
            // Same two-level gating as SetPowerOnEnable, applied to the loss-of-data enable boxes
            // and levels.
            numericUpDnLossLevValueCH1.Enabled = false;
            numericUpDnLossLevValueCH2.Enabled = false;
            numericUpDnLossLevValueCH3.Enabled = false;
            numericUpDnLossLevValueCH4.Enabled = false;
            checkBxLossEnCH1.Enabled = false;
            checkBxLossEnCH2.Enabled = false;
            checkBxLossEnCH3.Enabled = false;
            checkBxLossEnCH4.Enabled = false;
            if (checkBxLossLel.Checked)
            {
                if (checkBoxSelDMXCH1.Checked)
                {
                    checkBxLossEnCH1.Enabled = true;
                    if (checkBxLossEnCH1.Checked)
                    {
                        numericUpDnLossLevValueCH1.Enabled = true;
                    }
                }
                if (checkBoxSelDMXCH2.Checked)
                {
                    checkBxLossEnCH2.Enabled = true;
                    if (checkBxLossEnCH2.Checked)
                    {
                        numericUpDnLossLevValueCH2.Enabled = true;
                    }
                }
                if (checkBoxSelDMXCH3.Checked)
                {
                    checkBxLossEnCH3.Enabled = true;
                    if (checkBxLossEnCH3.Checked)
                    {
                        numericUpDnLossLevValueCH3.Enabled = true;
                    }
                }
                if (checkBoxSelDMXCH4.Checked)
                {
                    checkBxLossEnCH4.Enabled = true;
                    if (checkBxLossEnCH4.Checked)
                    {
                        numericUpDnLossLevValueCH4.Enabled = true;
                    }
                }
            }
        }

        private void checkBxDimValue_CheckedChanged(object sender, EventArgs e)
        {
            // The curve combos are updated before the flag is stored.
            SetDimCurveEnable();
            ClassDMXTestItem.BSelectDimCurve = checkBoxDimCurve.Checked;
        }
        private void checkBxRWDimLel_Click(object sender, EventArgs e)
        {
            // This handler is bound to Click rather than CheckedChanged. Setting Checked in code
            // does not raise Click, so the tick cleared inside SelectDMX512Dim does not start
            // another toggle.
            SelectDMX512Dim();
        }

        private void SetDCheck(bool check)
        {
            // Each of the five ticks fires its handler when it changes, which updates the enabled
            // states and stores the flag. The address and loss-time ticks are not affected.
            checkBoxDimCurve.Checked = check;
            checkBxMaxLel.Checked = check;
            checkBxMinLel.Checked = check;
            checkBxPowerOnLel.Checked = check;
            checkBxLossLel.Checked = check;
        }
        /// <summary>
        /// 多语言的切换
        /// </summary>
        public void ApplyResource()
        {
            // Captions come from English and Chinese pairs through TransCtr.ReturnString, so
            // calling this again after a language switch replaces every caption it sets.
            checkBxRWDmxAdr.Text = TransCtr.ReturnString("Read/Write DMX Address", "读/写 DMX地址");
            checkBxLossTime.Text = TransCtr.ReturnString("Read/Write Loss of Data Time", "读/写数据字段丢失判定时长");
            groupBxDmxAdr.Text = TransCtr.ReturnString("DMX512 Address", "DMX地址");
            label1.Text = TransCtr.ReturnString("Address", "地址设定");
            groupBxLosTime.Text = TransCtr.ReturnString("Loss of Data Time", "判定时长");
            label2.Text = TransCtr.ReturnString("Time Setting", "时长设定值");

            checkBoxDimCurve.Text = TransCtr.ReturnString("Dimming Curve", "调光曲线");
            // The curve items are rebuilt in the current language, item 0 Linear and item 1
            // Logarithmic, matching the "00"/"01" that writes send and the bit that reads check.
            // The selection is then put back from index to index4.
            comboBxDimCurveCH1.Items.Clear();
            comboBxDimCurveCH1.Items.Add(TransCtr.ReturnString("Linear", "线性曲线"));
            comboBxDimCurveCH1.Items.Add(TransCtr.ReturnString("Logarithmic", "对数曲线"));
            comboBxDimCurveCH1.SelectedIndex = index;
            comboBxDimCurveCH2.Items.Clear();
            comboBxDimCurveCH2.Items.Add(TransCtr.ReturnString("Linear", "线性曲线"));
            comboBxDimCurveCH2.Items.Add(TransCtr.ReturnString("Logarithmic", "对数曲线"));
            comboBxDimCurveCH2.SelectedIndex = index2;
            comboBxDimCurveCH3.Items.Clear();
            comboBxDimCurveCH3.Items.Add(TransCtr.ReturnString("Linear", "线性曲线"));
            comboBxDimCurveCH3.Items.Add(TransCtr.ReturnString("Logarithmic", "对数曲线"));
            comboBxDimCurveCH3.SelectedIndex = index3;
            comboBxDimCurveCH4.Items.Clear();
            comboBxDimCurveCH4.Items.Add(TransCtr.ReturnString("Linear", "线性曲线"));
            comboBxDimCurveCH4.Items.Add(TransCtr.ReturnString("Logarithmic", "对数曲线"));
            comboBxDimCurveCH4.SelectedIndex = index4;

            butReadDMXTest.Text = TransCtr.ReturnString("Read DMX", "读 DMX");
            butWriteDMXTest.Text = TransCtr.ReturnString("Write DMX", "写 DMX");
            groupBxDimLel.Text = TransCtr.ReturnString("DMX512 Dimming", "DMX512 调光选项");
            checkBxMaxLel.Text = TransCtr.ReturnString("Max Level Value", "DMX512 最大等级");
            checkBxMinLel.Text = TransCtr.ReturnString("Min Level Value", "DMX512 最小等级");
            checkBxPowerOnLel.Text = TransCtr.ReturnString("Power On Level", "DMX512 上电等级");
            checkBxLossLel.Text = TransCtr.ReturnString("Loss of Data Level", "DMX512 丢失等级");

            checkBxPLelEnCH1.Text = TransCtr.ReturnString("Enable", "使能");
            checkBxLossEnCH1.Text = TransCtr.ReturnString("Enable", "使能");
            checkBxPLelEnCH2.Text = TransCtr.ReturnString("Enable", "使能");
            checkBxLossEnCH2.Text = TransCtr.ReturnString("Enable", "使能");
            checkBxPLelEnCH3.Text = TransCtr.ReturnString("Enable", "使能");
            checkBxLossEnCH3.Text = TransCtr.ReturnString("Enable", "使能");
            checkBxPLelEnCH4.Text = TransCtr.ReturnString("Enable", "使能");
            checkBxLossEnCH4.Text = TransCtr.ReturnString("Enable", "使能");
            // The caption follows cDCt: with 0 the next click clears all ticks, and with 1 it sets
            // them.
            if (cDCt == 0)
            {
                checkBxRWDimLel.Text = TransCtr.Translate("Select None(Read/Write)");
            }
            else
            {
                checkBxRWDimLel.Text = TransCtr.Translate("Select All(Read/Write)");
            }
        }
        #region Write
        private void butWriteDMXTest_Click(object sender, EventArgs e)
        {
            // Same port check as the read click: with no serial name nothing is written.
            ProtocolManager.SetProtocolParameters();
            if (ProtocolManager.nowProgrammeWapper.GetSerialName == "")
            {
                MessageBox.Show(TransCtr.Translate("No serial port and NFC Reader found. Please make true programmer or NFC reader connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                return;
            }
            InterWrapper = ProtocolManager.nowProgrammeWapper;
            
            if (ProtocolManager.eProtocolType == ProtocolType.DMX_Programmer)
            {
                // The address and loss-time list is sent after channel 0 is selected, and each
                // channel's dimming list is built from its own controls and select box. Lists for
                // channels at or above UMulCount are not rebuilt here and keep their earlier
                // contents, which start empty. The task sends only channels below UMulCount.
                lstDmxOpert = GetDmxWriteFun();
                lstDmxDimOpertCH1 = GetDmxDimWriteFun(0);
                if (iteminfo.UMulCount >= 2)
                {
                    lstDmxDimOpertCH2 = GetDmxDimWriteFun(1);
                }
                if (iteminfo.UMulCount >= 3)
                {
                    lstDmxDimOpertCH3 = GetDmxDimWriteFun(2);
                }
                if (iteminfo.UMulCount >= 4)
                {
                    lstDmxDimOpertCH4 = GetDmxDimWriteFun(3);
                }
                // With nothing to send, no window opens and bWflag keeps its value.
                if (lstDmxOpert.Count == 0 && lstDmxDimOpertCH1.Count == 0 && lstDmxDimOpertCH2.Count == 0 && lstDmxDimOpertCH3.Count == 0 && lstDmxDimOpertCH4.Count==0)
                {
                    return;
                }

                // bWflag marks a write run; the write task itself does not read it.
                bWflag = true;
                frmmain.Enabled = false;
                readState = new CommunicationTip();
                readState.Task += WriteDMXPara_Task;
                myAutoProDelegate = new GlobalClass.SetUpdateProBarDelegate(readState.SetUpdateProBar);
                readState.Closing += new CancelEventHandler(readState_Closing);
                readState.Come();
                readState.DoTask();
            }

        }

        /// <summary>
        /// 写DMX512数据
        /// </summary>
        private void WriteDMXPara_Task()
        {
            // The write task follows the read task's shape: channel-0 frame and address or
            // loss-time writes, then each channel's frame and dimming writes, then a store
            // request. Any failure jumps to L1.
            byte[] sReadData = new byte[0];
            uint uRet;
            uint uTimeOut = 4;
            this.Invoke(myAutoProDelegate, 0, false);
            this.Invoke(new ThreadStart(delegate
            {
                readState.SetUpdateProBar(1, false);
            }));
            // 100 is split across the queued writes. Example: address plus maximum and minimum on
            // two channels make 1 + 2 + 2 = 5 writes, or 20 per step. The sum is at least 1,
            // because the click returns when every list is empty.
            int uBarCount = 100 / (lstDmxOpert.Count + lstDmxDimOpertCH1.Count + lstDmxDimOpertCH2.Count + lstDmxDimOpertCH3.Count + lstDmxDimOpertCH4.Count);
            InterWrapper.InterfaceReady(0);
            if (lstDmxOpert.Count > 0)
            {
                // Channel 0 is selected only when there are address or loss-time writes.
                uRet = InterWrapper.ProgrammTransmit("9D", 162, new byte[1], ref sErrstr, 1);
                if (uRet != 0)
                {
                    sErrstr = TransCtr.Translate("Response error(DMX512 Dimming)");
                    goto L1;
                }
            }
            foreach (ClassDmxCmd DmxCmdTmp in lstDmxOpert)
            {
                // ClassFuncation.GetHexStringBytes turns the data text into the bytes written at
                // the command's offset, and both a zero return and an empty error text count as
                // success.
                uRet = InterWrapper.ProgrammTransmit(DmxCmdTmp.DmxCmdHead, DmxCmdTmp.DmxCmdOffset, ClassFuncation.GetHexStringBytes(DmxCmdTmp.DmxCmdData), ref sErrstr, 1);
                if (uRet == 0 && sErrstr == "")
                {
                    sErrstr = "";
                }
                else
                {
                    sErrstr = TransCtr.Translate("Response error(DMX512 Dimming)");
                    goto L1;
                }
                this.Invoke(new ThreadStart(delegate
                {
                    readState.SetUpdateProBar(uBarCount, false);
                }));
            }
            for (int i = 0; i < iteminfo.UMulCount; i++)
            {
                List<ClassDmxCmd> lstDmxWrite=new List<ClassDmxCmd>();
                // i picks the list for channel i + 1. The loop stops at UMulCount, so at most four
                // lists are used.
                if (i == 0)
                {
                    lstDmxWrite = lstDmxDimOpertCH1;
                }
                else if (i == 1)
                {
                    lstDmxWrite = lstDmxDimOpertCH2;
                }
                else if (i == 2)
                {
                    lstDmxWrite = lstDmxDimOpertCH3;
                }
                else if (i == 3)
                {
                    lstDmxWrite = lstDmxDimOpertCH4;
                }
                // A channel with an empty list gets no select frame and no writes, and is skipped
                // without error.
                if (lstDmxWrite.Count > 0)
                {
                    uRet = InterWrapper.ProgrammTransmit("9D", 162, new byte[] { (byte)i }, ref sErrstr, 1);
                    if (uRet != 0)
                    {
                        sErrstr = TransCtr.Translate("Response error(DMX512 Dimming)");
                        goto L1;
                    }
                }
                foreach (ClassDmxCmd DmxCmdTmp in lstDmxWrite)
                {
                    // A command with head "00" at offset 0 is not written to a register. The
                    // device's DMX address is read back, turned into a 0-based slot, and the value
                    // is sent as a dim command to that slot. This needs at least two reply bytes.
                    // Example: reply bytes 0x01 and 0x2C give 300, so the slot is 299.
                    if (DmxCmdTmp.DmxCmdHead == "00" && DmxCmdTmp.DmxCmdOffset == 0)
                    {
                        uRet = InterWrapper.ReadfromTransmit("9B", 64, 1, "02", out uTimeOut, out sReadData, out sErrstr);
                        if (uRet == 0 && sErrstr == "")
                        {
                            int uAdd = ((sReadData[0] * 256) + sReadData[1]) - 1;
                            Dictionary<int, byte> dicCmdTmp = new Dictionary<int, byte>();
                            // The command's data text is parsed as hex into the single byte sent
                            // to that slot, so "80" sends 128.
                            dicCmdTmp.Add(uAdd, (byte)Convert.ToInt16(DmxCmdTmp.DmxCmdData, 16));
                            InterWrapper.DMX512_SendDimCmd(dicCmdTmp);
                        }
                        else
                        {
                            sErrstr = TransCtr.Translate("Response error(DMX512 Dimming)");
                            goto L1;
                        }
                    }
                    else
                    {
                        uRet = InterWrapper.ProgrammTransmit(DmxCmdTmp.DmxCmdHead, DmxCmdTmp.DmxCmdOffset, ClassFuncation.GetHexStringBytes(DmxCmdTmp.DmxCmdData), ref sErrstr, 1);
                        if (uRet == 0 && sErrstr == "")
                        {
                            sErrstr = "";
                        }
                        else
                        {
                            sErrstr = TransCtr.Translate("Response error(DMX512 Dimming)");
                            goto L1;
                        }
                    }
                    this.Invoke(new ThreadStart(delegate
                    {
                        readState.SetUpdateProBar(uBarCount, false);
                    }));
                }
 
            }
            //发指令让芯片保存数据
            if (ClassMulChSet.StorageData(InterWrapper, "W", "", "", ref sErrstr))
            {
                // This is reached only when every write succeeded. StorageData runs with "W" after
                // all channels, and only its success moves the bar to 100 and pauses half a
                // second.
                this.Invoke(myAutoProDelegate, 100, true);
                Thread.Sleep(500);
            }
        // L1 is the single exit for success and failure. The port closes, the progress window
        // closes and the result dialog shows whatever sErrstr then holds.
        L1:
            InterWrapper.ClosePort();
            this.Invoke(new ThreadStart(delegate
                   {
                       readState.Close();
                       FormResult formResultTmp = new FormResult(sErrstr, IntelligentProgrammerResult.Write, 0);
                       formResultTmp.ShowDialog();
                   }));
            
        }

        /// <summary>
        /// DMX512Dim Write
        /// </summary>
        public List<ClassDmxCmd> GetDmxDimWriteFun(int uMulCHFlag)
        {
            // Writes are built for channel uMulCHFlag (0 to 3) only when that channel's select box
            // is ticked; any other value, or an unticked channel, gives an empty list. The order
            // per channel is maximum 0x08, minimum 0x07, power-on enable 0x03 and level 0x04, loss
            // enable 0x05 and level 0x06, then curve 0x02, each one byte written as two hex
            // digits.
            List<ClassDmxCmd> DmxCmdTmp = new List<ClassDmxCmd>();
            string sTmp = "";
            if (uMulCHFlag == 0)
            {
                if (checkBoxSelDMXCH1.Checked)
                {
                    if (checkBxMaxLel.Checked)
                    {
                        // X2 gives two uppercase digits: 200 becomes "C8" and 5 becomes "05".
                        sTmp = Convert.ToInt16(numericUpDnMaxLevValueCH1.Value).ToString("X2").PadLeft(2, '0');
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x08, 1, sTmp));
                    }
                    if (checkBxMinLel.Checked)
                    {
                        sTmp = Convert.ToInt16(numericUpDnMinLevValueCH1.Value).ToString("X2").PadLeft(2, '0');
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x07, 1, sTmp));
                    }
                    if (checkBxPowerOnLel.Checked)
                    {
                        // The enable byte is always written together with the level: "01" when the
                        // channel's enable box is ticked, "00" otherwise, even while the level box
                        // is greyed.
                        sTmp = "00";
                        if (checkBxPLelEnCH1.Checked)
                        {
                            sTmp = "01";
                        }
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x03, 1, sTmp));
                        sTmp = Convert.ToInt16(numericUpDnPowerOnLevValueCH1.Value).ToString("X2").PadLeft(2, '0');
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x04, 1, sTmp));
                    }
                    if (checkBxLossLel.Checked)
                    {
                        sTmp = "00";
                        if (checkBxLossEnCH1.Checked)
                        {
                            sTmp = "01";
                        }
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x05, 1, sTmp));
                        sTmp = Convert.ToInt16(numericUpDnLossLevValueCH1.Value).ToString("X2").PadLeft(2, '0');
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x06, 1, sTmp));
                    }
                    if (checkBoxDimCurve.Checked)
                    {
                        // The curve byte is written only when an item is selected (index 0 or 1);
                        // with index -1 it is left out.
                        if (comboBxDimCurveCH1.SelectedIndex == 1)
                        {
                            sTmp = "01";                           
                        }
                        else if (comboBxDimCurveCH1.SelectedIndex == 0)
                        {
                            sTmp = "00";
                        }
                        if (comboBxDimCurveCH1.SelectedIndex >= 0)
                        {
                            DmxCmdTmp.Add(new ClassDmxCmd("91", 0x02, 1, sTmp));
                        }
                    }
                }
            }
            else if (uMulCHFlag == 1)
            {
                // Channels 2 to 4 repeat the same steps with their own select box and controls.
                if (checkBoxSelDMXCH2.Checked)
                {
                    if (checkBxMaxLel.Checked)
                    {
                        sTmp = Convert.ToInt16(numericUpDnMaxLevValueCH2.Value).ToString("X2").PadLeft(2, '0');
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x08, 1, sTmp));
                    }
                    if (checkBxMinLel.Checked)
                    {
                        sTmp = Convert.ToInt16(numericUpDnMinLevValueCH2.Value).ToString("X2").PadLeft(2, '0');
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x07, 1, sTmp));
                    }
                    if (checkBxPowerOnLel.Checked)
                    {
                        sTmp = "00";
                        if (checkBxPLelEnCH2.Checked)
                        {
                            sTmp = "01";
                        }
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x03, 1, sTmp));
                        sTmp = Convert.ToInt16(numericUpDnPowerOnLevValueCH2.Value).ToString("X2").PadLeft(2, '0');
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x04, 1, sTmp));
                    }
                    if (checkBxLossLel.Checked)
                    {
                        sTmp = "00";
                        if (checkBxLossEnCH2.Checked)
                        {
                            sTmp = "01";
                        }
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x05, 1, sTmp));
                        sTmp = Convert.ToInt16(numericUpDnLossLevValueCH2.Value).ToString("X2").PadLeft(2, '0');
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x06, 1, sTmp));
                    }
                    if (checkBoxDimCurve.Checked)
                    {
                        if (comboBxDimCurveCH2.SelectedIndex == 1)
                        {
                            sTmp = "01";
                        }
                        else if (comboBxDimCurveCH2.SelectedIndex == 0)
                        {
                            sTmp = "00";
                        }
                        if (comboBxDimCurveCH2.SelectedIndex >= 0)
                        {
                            DmxCmdTmp.Add(new ClassDmxCmd("91", 0x02, 1, sTmp));
                        }
                    }
                }
            }
            else if(uMulCHFlag==2)
            {
                if (checkBoxSelDMXCH3.Checked)
                {
                    if (checkBxMaxLel.Checked)
                    {
                        sTmp = Convert.ToInt16(numericUpDnMaxLevValueCH3.Value).ToString("X2").PadLeft(2, '0');
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x08, 1, sTmp));
                    }
                    if (checkBxMinLel.Checked)
                    {
                        sTmp = Convert.ToInt16(numericUpDnMinLevValueCH3.Value).ToString("X2").PadLeft(2, '0');
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x07, 1, sTmp));
                    }
                    if (checkBxPowerOnLel.Checked)
                    {
                        sTmp = "00";
                        if (checkBxPLelEnCH3.Checked)
                        {
                            sTmp = "01";
                        }
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x03, 1, sTmp));
                        sTmp = Convert.ToInt16(numericUpDnPowerOnLevValueCH3.Value).ToString("X2").PadLeft(2, '0');
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x04, 1, sTmp));
                    }
                    if (checkBxLossLel.Checked)
                    {
                        sTmp = "00";
                        if (checkBxLossEnCH3.Checked)
                        {
                            sTmp = "01";
                        }
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x05, 1, sTmp));
                        sTmp = Convert.ToInt16(numericUpDnLossLevValueCH3.Value).ToString("X2").PadLeft(2, '0');
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x06, 1, sTmp));
                    }
                    if (checkBoxDimCurve.Checked)
                    {
                        if (comboBxDimCurveCH3.SelectedIndex == 1)
                        {
                            sTmp = "01";
                        }
                        else if (comboBxDimCurveCH3.SelectedIndex == 0)
                        {
                            sTmp = "00";
                        }
                        if (comboBxDimCurveCH3.SelectedIndex >= 0)
                        {
                            DmxCmdTmp.Add(new ClassDmxCmd("91", 0x02, 1, sTmp));
                        }
                    }
                }
            }
            else if (uMulCHFlag == 3)
            {
                if (checkBoxSelDMXCH4.Checked)
                {
                    if (checkBxMaxLel.Checked)
                    {
                        sTmp = Convert.ToInt16(numericUpDnMaxLevValueCH4.Value).ToString("X2").PadLeft(2, '0');
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x08, 1, sTmp));
                    }
                    if (checkBxMinLel.Checked)
                    {
                        sTmp = Convert.ToInt16(numericUpDnMinLevValueCH4.Value).ToString("X2").PadLeft(2, '0');
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x07, 1, sTmp));
                    }
                    if (checkBxPowerOnLel.Checked)
                    {
                        sTmp = "00";
                        if (checkBxPLelEnCH4.Checked)
                        {
                            sTmp = "01";
                        }
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x03, 1, sTmp));
                        sTmp = Convert.ToInt16(numericUpDnPowerOnLevValueCH4.Value).ToString("X2").PadLeft(2, '0');
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x04, 1, sTmp));
                    }
                    if (checkBxLossLel.Checked)
                    {
                        sTmp = "00";
                        if (checkBxLossEnCH4.Checked)
                        {
                            sTmp = "01";
                        }
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x05, 1, sTmp));
                        sTmp = Convert.ToInt16(numericUpDnLossLevValueCH4.Value).ToString("X2").PadLeft(2, '0');
                        DmxCmdTmp.Add(new ClassDmxCmd("91", 0x06, 1, sTmp));
                    }
                    if (checkBoxDimCurve.Checked)
                    {
                        if (comboBxDimCurveCH4.SelectedIndex == 1)
                        {
                            sTmp = "01";
                        }
                        else if (comboBxDimCurveCH4.SelectedIndex == 0)
                        {
                            sTmp = "00";
                        }
                        if (comboBxDimCurveCH4.SelectedIndex >= 0)
                        {
                            DmxCmdTmp.Add(new ClassDmxCmd("91", 0x02, 1, sTmp));
                        }
                    }
                }
            }

            return DmxCmdTmp;
        }
        public List<ClassDmxCmd> GetDmxWriteFun()
        {
            List<ClassDmxCmd> DmxCmdTmp = new List<ClassDmxCmd>();
            string sTmp = "";
            // The address goes out as two bytes at offset 0 (300 gives "012C") and the loss time
            // as one byte at 0x82 (240 gives "F0"). A box with empty text is left out even when
            // its tick is set.
            if (checkBxRWDmxAdr.Checked && !string.IsNullOrEmpty(numericUpDnDmxAdr.Text))
            {
                sTmp = Convert.ToInt16(numericUpDnDmxAdr.Value).ToString("X4").PadLeft(4, '0');
                DmxCmdTmp.Add(new ClassDmxCmd("91", 0, 2, sTmp));
            }
            if (checkBxLossTime.Checked && !string.IsNullOrEmpty(numericUpDnLossTime.Text))
            {
                sTmp = Convert.ToInt16(numericUpDnLossTime.Value).ToString("X2");
                DmxCmdTmp.Add(new ClassDmxCmd("91", 0x82, 1, sTmp));
            }
            return DmxCmdTmp;
        }
        #endregion

        private void checkBoxSelDMXCH1_CheckedChanged(object sender, EventArgs e)
        {
            // A channel select change recomputes all five enabled sets, since each of them depends
            // on the channel ticks, then stores the tick.
            SetDimCurveEnable();
            SetMaxDimEnable();
            SetMinDimEnable();
            SetPowerOnEnable();
            SetLossDataDimEnable();
            ClassDMXTestItem.BWRSelectDMXDimCH1 = checkBoxSelDMXCH1.Checked;
        }


        private void checkBoxSelDMXCH3_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the CH1 handler for the third channel's select box.
            SetDimCurveEnable();
            SetMaxDimEnable();
            SetMinDimEnable();
            SetPowerOnEnable();
            SetLossDataDimEnable();
            ClassDMXTestItem.BWRSelectDMXDimCH3 = checkBoxSelDMXCH3.Checked;
        }

        private void checkBoxSelDMXCH2_CheckedChanged(object sender, EventArgs e)
        {
            SetDimCurveEnable();
            SetMaxDimEnable();
            SetMinDimEnable();
            SetPowerOnEnable();
            SetLossDataDimEnable();
            ClassDMXTestItem.BWRSelectDMXDimCH2 = checkBoxSelDMXCH2.Checked;
        }

        private void comboBxDimCurveCH1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // index keeps the selection so ApplyResource can restore it after rebuilding the
            // items. A value of -1 is stored too when nothing is selected.
            index= comboBxDimCurveCH1.SelectedIndex;
            ClassDMXTestItem.UDimCurveCH1 = comboBxDimCurveCH1.SelectedIndex;
        }

        private void comboBxDimCurveCH2_SelectedIndexChanged(object sender, EventArgs e)
        {
            index2 = comboBxDimCurveCH2.SelectedIndex;
            ClassDMXTestItem.UDimCurveCH2 = comboBxDimCurveCH2.SelectedIndex;
        }

        private void comboBxDimCurveCH3_SelectedIndexChanged(object sender, EventArgs e)
        {
            index3 = comboBxDimCurveCH3.SelectedIndex;
            ClassDMXTestItem.UDimCurveCH3 = comboBxDimCurveCH3.SelectedIndex;
        }

        private void comboBxDimCurveCH4_SelectedIndexChanged(object sender, EventArgs e)
        {
            index4 = comboBxDimCurveCH4.SelectedIndex;
            ClassDMXTestItem.UDimCurveCH4 = comboBxDimCurveCH4.SelectedIndex;
        }

        private void checkBoxSelDMXCH4_CheckedChanged(object sender, EventArgs e)
        {
            SetDimCurveEnable();
            SetMaxDimEnable();
            SetMinDimEnable();
            SetPowerOnEnable();
            SetLossDataDimEnable();
            ClassDMXTestItem.BWRSelectDMXDimCH4 = checkBoxSelDMXCH4.Checked;
        }

        private void numericUpDnLossTime_ValueChanged(object sender, EventArgs e)
        {
            // Value handlers copy each number into ClassDMXTestItem so PaseDataToUI can show it
            // again. They also run when a read sets a value, so values read from the device are
            // stored as well.
            ClassDMXTestItem.UWRLossDataTimeValue = (int)numericUpDnLossTime.Value;
        }

        private void numericUpDnMaxLevValueCH1_ValueChanged(object sender, EventArgs e)
        {
            ClassDMXTestItem.UMaxLevelValueCH1 = (int)numericUpDnMaxLevValueCH1.Value;
        }

        private void numericUpDnMaxLevValueCH2_ValueChanged(object sender, EventArgs e)
        {
            ClassDMXTestItem.UMaxLevelValueCH2 = (int)numericUpDnMaxLevValueCH2.Value;
        }

        private void numericUpDnMaxLevValueCH3_ValueChanged(object sender, EventArgs e)
        {
            ClassDMXTestItem.UMaxLevelValueCH3 = (int)numericUpDnMaxLevValueCH3.Value;
        }

        private void numericUpDnMaxLevValueCH4_ValueChanged(object sender, EventArgs e)
        {
            ClassDMXTestItem.UMaxLevelValueCH4 = (int)numericUpDnMaxLevValueCH4.Value;
        }

        private void numericUpDnMinLevValueCH1_ValueChanged(object sender, EventArgs e)
        {
            ClassDMXTestItem.UMinLevelValueCH1 = (int)numericUpDnMinLevValueCH1.Value;
        }

        private void numericUpDnMinLevValueCH2_ValueChanged(object sender, EventArgs e)
        {
            ClassDMXTestItem.UMinLevelValueCH2 = (int)numericUpDnMinLevValueCH2.Value;
        }

        private void numericUpDnMinLevValueCH3_ValueChanged(object sender, EventArgs e)
        {
            ClassDMXTestItem.UMinLevelValueCH3 = (int)numericUpDnMinLevValueCH3.Value;
        }

        private void numericUpDnMinLevValueCH4_ValueChanged(object sender, EventArgs e)
        {
            ClassDMXTestItem.UMinLevelValueCH4 = (int)numericUpDnMinLevValueCH4.Value;
        }

        private void numericUpDnPowerOnLevValueCH1_ValueChanged(object sender, EventArgs e)
        {
            ClassDMXTestItem.UPowerOnValueCH1 = (int)numericUpDnPowerOnLevValueCH1.Value;
        }

        private void numericUpDnPowerOnLevValueCH2_ValueChanged(object sender, EventArgs e)
        {
            ClassDMXTestItem.UPowerOnValueCH2 = (int)numericUpDnPowerOnLevValueCH2.Value;
        }

        private void numericUpDnPowerOnLevValueCH3_ValueChanged(object sender, EventArgs e)
        {
            ClassDMXTestItem.UPowerOnValueCH3 = (int)numericUpDnPowerOnLevValueCH3.Value;
        }

        private void numericUpDnPowerOnLevValueCH4_ValueChanged(object sender, EventArgs e)
        {
            ClassDMXTestItem.UPowerOnValueCH4 = (int)numericUpDnPowerOnLevValueCH4.Value;
        }

        private void numericUpDnLossLevValueCH1_ValueChanged(object sender, EventArgs e)
        {
            ClassDMXTestItem.ULossLevelValueCH1 = (int)numericUpDnLossLevValueCH1.Value;
        }

        private void numericUpDnLossLevValueCH2_ValueChanged(object sender, EventArgs e)
        {
            ClassDMXTestItem.ULossLevelValueCH2 = (int)numericUpDnLossLevValueCH2.Value;
        }

        private void numericUpDnLossLevValueCH3_ValueChanged(object sender, EventArgs e)
        {
            ClassDMXTestItem.ULossLevelValueCH3 = (int)numericUpDnLossLevValueCH3.Value;
        }

        private void numericUpDnLossLevValueCH4_ValueChanged(object sender, EventArgs e)
        {
            ClassDMXTestItem.ULossLevelValueCH4 = (int)numericUpDnLossLevValueCH4.Value;
        }

        private void checkBxMaxLel_CheckedChanged(object sender, EventArgs e)
        {
            // A parameter tick first recomputes the enabled state of its four channel boxes, then
            // stores the flag.
            SetMaxDimEnable();
            ClassDMXTestItem.BSelectMaxLevelValue = checkBxMaxLel.Checked;
        }

        private void checkBxMinLel_CheckedChanged(object sender, EventArgs e)
        {
            SetMinDimEnable();
            ClassDMXTestItem.BSelectMinLevelValue = checkBxMinLel.Checked;
        }

        private void checkBxPowerOnLel_CheckedChanged(object sender, EventArgs e)
        {
            SetPowerOnEnable();
            ClassDMXTestItem.BSelectPowerOnValue = checkBxPowerOnLel.Checked;
        }

        private void checkBxLossLel_CheckedChanged(object sender, EventArgs e)
        {
            SetLossDataDimEnable();
            ClassDMXTestItem.BSelectLossLevelValue = checkBxLossLel.Checked;
        }

        private void checkBxPLelEnCH1_CheckedChanged(object sender, EventArgs e)
        {
            // A per-channel enable box changes its level box only through SetPowerOnEnable, which
            // keeps the parameter and channel conditions in force.
            SetPowerOnEnable();
            ClassDMXTestItem.BPowerOnEnCH1 = checkBxPLelEnCH1.Checked;
        }

        private void checkBxPLelEnCH2_CheckedChanged(object sender, EventArgs e)
        {
            SetPowerOnEnable();
            ClassDMXTestItem.BPowerOnEnCH2 = checkBxPLelEnCH2.Checked;
        }

        private void checkBxPLelEnCH3_CheckedChanged(object sender, EventArgs e)
        {
            SetPowerOnEnable();
            ClassDMXTestItem.BPowerOnEnCH3 = checkBxPLelEnCH3.Checked;
        }

        private void checkBxPLelEnCH4_CheckedChanged(object sender, EventArgs e)
        {
            SetPowerOnEnable();
            ClassDMXTestItem.BPowerOnEnCH4 = checkBxPLelEnCH4.Checked;
        }

        private void checkBxLossEnCH1_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the power-on enable handlers, through SetLossDataDimEnable.
            SetLossDataDimEnable();
            ClassDMXTestItem.BLossEnCH1 = checkBxLossEnCH1.Checked;
        }

        private void checkBxLossEnCH2_CheckedChanged(object sender, EventArgs e)
        {
            SetLossDataDimEnable();
            ClassDMXTestItem.BLossEnCH2 = checkBxLossEnCH2.Checked;
        }

        private void checkBxLossEnCH3_CheckedChanged(object sender, EventArgs e)
        {
            SetLossDataDimEnable();
            ClassDMXTestItem.BLossEnCH3 = checkBxLossEnCH3.Checked;
        }

        private void checkBxLossEnCH4_CheckedChanged(object sender, EventArgs e)
        {
            SetLossDataDimEnable();
            ClassDMXTestItem.BLossEnCH4 = checkBxLossEnCH4.Checked;
        }
    }
}
