/*
 * Presents a DALI short-address picker (entries 0 to 63 plus a translated "Unaddressed" entry at
 * index 64) and keeps its checkbox state and selected text mirrored in the static DALIShortAdr
 * settings, which callers read through WriteDALIAddEn, WriteDALIAdd and SummyDALIAdd. Under the
 * DALI programmer protocol, the read and write buttons check that a programmer is connected,
 * disable the main form and start a CommunicationTip whose task runs readDALIShort_Task or
 * writeDALIShort_Task against the current programmer wrapper. The read task probes for responding
 * addresses and pushes the result back into the combo through SetDALIParaValue. The write task
 * sends the command list that WriteAdrDALIPara builds in the shared ClassAdrSpace.lstDALICMDInfo.
 * Closing the tip re-enables the forms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using DALRIVIK.Properties;
using System.Linq;

using CommonClassGrp;
using DALRIVIK.TestItems;
using Communication;
using CommonLanguage;

namespace DALRIVIK
{
    public partial class UserShortAddress : UserControl
    {
        #region Variable

        /// <summary>
        /// Replaced by the instance passed to the constructor; it supplies the clsShortUI
        /// pre-check, the bCheckDev switch, dicShortAdr and FunAfreshAdr.
        /// </summary>
        private ClassShortAdr clsa = new ClassShortAdr();

        /// <summary>
        /// Disabled while a read or write task runs and re-enabled in readState_Closing.
        /// </summary>
        Form frmmain;
        /// <summary>
        /// Set by butSend_Click before the write task starts, 0xFF for the Unaddressed entry, and
        /// handed to clsa.FunAfreshAdr after a successful write.
        /// </summary>
        byte byAdr = 0xFF;
        List<string> lstFun = new List<string>();
        Dictionary<int, string> D4iShortPara = new Dictionary<int, string>();
        
        /// <summary>
        /// Captured from ProtocolManager.nowProgrammeWapper on each button click and used by the
        /// worker tasks.
        /// </summary>
        private IProgrammeWapper InterWrapper;
        /// <summary>
        /// Points at the current readState.SetUpdateProBar; tasks invoke it with a progress step
        /// and a finished flag.
        /// </summary>
        GlobalClass.SetUpdateProBarDelegate myAutoProDelegate;
        /// <summary>
        /// Device combo passed by reference to clsa.FunAfreshAdr after a successful write.
        /// </summary>
        private ComboBox cbDevice;

        /// <summary>
        /// Recreated on every read or write click so each run gets fresh Task and Closing
        /// subscriptions.
        /// </summary>
        CommunicationTip readState = new CommunicationTip();
        
        /// <summary>
        /// 子线程调用界面
        /// </summary>
        /// <param name="itemValue"></param>
        /// <param name="i"></param>
        private delegate void SetModelValueCallback(string itemValue, int i);
        #endregion

        /// <summary>
        /// Dependencies are stored first, and LangShortAdd must follow InitializeComponent because
        /// it fills comboShortAdd.
        /// </summary>
        public UserShortAddress(Form frmShort, ClassShortAdr clsadr, ComboBox cmadd)
        {
            frmmain = frmShort;
            clsa = clsadr;
            this.cbDevice = cmadd;
            InitializeComponent();
            LangShortAdd();
        }

        public void LangShortAdd()
        {
            // Defaults to 64 so the first fill selects Unaddressed; later calls keep whatever
            // index was selected before the rebuild.
            int indexs = 64;
            if (comboShortAdd.Items.Count > 0)
            {
                indexs = comboShortAdd.SelectedIndex;
            }
            // Rebuilding lets the last entry follow the current language; the 64 numeric entries
            // sit at the index equal to their address.
            comboShortAdd.Items.Clear();
            for (int i = 0; i < 64; i++)
            {
                comboShortAdd.Items.Add(i.ToString());
            }
            // Index 64 is the Unaddressed entry, and the other methods test SelectedIndex == 64
            // instead of comparing this translated text.
            comboShortAdd.Items.Add(TransCtr.Translate("Unaddressed"));
            comboShortAdd.SelectedIndex = indexs;
        }
        /// <summary>
        /// 打开用户控件时调用初始条件
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void setItemConditions(ItemSeriesInfo tmpInfo)
        {
            // Loads stored values first; ApplyResource then rebuilds the items and keeps the
            // selected index.
            PaseDataToUI();
            ApplyResource();

            // The read and write buttons are shown only for the DALI programmer protocol.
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

            // Set directly because assigning Checked the same value does not raise CheckedChanged.
            groupBoxAdr.Enabled = checkBoxMyAdd.Checked;
        }

        

        private void PaseDataToUI()
        {
            checkBoxMyAdd.Checked = DALIShortAdr.BMdyDALIAdr;
            comboShortAdd.Text = DALIShortAdr.SDALIShortAdrValue;
        }

        private void UserShortAddress_Load(object sender, EventArgs e)
        {
            PaseDataToUI();
            // Calls the handler directly so the group state and the static flag are applied even
            // when Checked did not change.
            checkBoxMyDimCurve_CheckedChanged(sender, e);
        }
        /// <summary>
        /// UI语言切换
        /// </summary>
        public void ApplyResource()
        {
            LangShortAdd();
            butReadPara.Text = TransCtr.ReturnString("Read DALI", "读DALI");
            butSend.Text = TransCtr.ReturnString("Write DALI", "写DALI");
            checkBoxMyAdd.Text = TransCtr.ReturnString("Read/Write DALI Short Address", "读/写DALI短地址");
            label1.Text = TransCtr.ReturnString("DALI Short Address:", "DALI短地址");
        }

        //是否自定义短地址
        private void checkBoxMyDimCurve_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxMyAdd.Checked)
            {
                groupBoxAdr.Enabled = true;
            }
            else
            {
                groupBoxAdr.Enabled = false;
            }
            // Keeps the stored flag in step with the checkbox so PaseDataToUI restores it later.
            DALIShortAdr.BMdyDALIAdr = checkBoxMyAdd.Checked;
        }
        //判断是否写短地址
        public void WriteDALIAddEn(ref List<string> RecordSedFun)
        {
            // Adds the "ShortAdd" marker to the caller's list only when the checkbox is on.
            if (checkBoxMyAdd.Checked)
            {
                RecordSedFun.Add("ShortAdd");
            }
        }
        //获取短地址值
        public void WriteDALIAdd(ref Dictionary<int, string> D4iNFCAdrLst)
        {
            if (checkBoxMyAdd.Checked)
            {
                int Numshort = 0;
                // Index 64 gives 255; otherwise the text is parsed, so "12" becomes 12 and is
                // stored as "0C" under key 34. Dictionary.Add throws if key 34 already exists.
                if (comboShortAdd.SelectedIndex == 64)
                {
                    Numshort = 255;
                }
                else
                {
                    Numshort = Convert.ToInt16(comboShortAdd.Text);
                }
                D4iNFCAdrLst.Add(34, Numshort.ToString("X2"));
            }
        }
        //摘要短地址值
        public string SummyDALIAdd()
        {
            // Returns the numeric text, or the translated Unaddressed label when index 64 is
            // selected.
            string strAdd = comboShortAdd.Text;
            if (comboShortAdd.SelectedIndex == 64)
            {
                strAdd = TransCtr.Translate("Unaddressed");
            }
            return strAdd;
        }
        //设置短地址值
        public void SetDALIDimValue(string tmpData)
        {
            // Convert.ToInt16 throws on non-numeric text. Values 0 to 63 select that entry, 255
            // selects Unaddressed, and anything else such as "70" leaves the combo unchanged.
            int tmpValue = Convert.ToInt16(tmpData);
            if ((tmpValue >= 0 && tmpValue < 64)||tmpValue==255)
            {
                if (tmpValue == 255)
                {
                    comboShortAdd.Text = TransCtr.Translate("Unaddressed");
                }
                else
                {
                    comboShortAdd.Text = tmpValue.ToString();
                }
            }
        }

        /// <summary>
        /// If the box was checked, clearing it raises CheckedChanged, which disables the group and
        /// clears DALIShortAdr.BMdyDALIAdr.
        /// </summary>
        public void SetCheckAdd()
        {
            checkBoxMyAdd.Checked = false;
        }

        /// <summary>
        /// 读DALI地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butReadPara_Click(object sender, EventArgs e)
        {
            // Refreshes the protocol settings; an empty serial name means no programmer was found,
            // so the user is told and nothing is sent.
            ProtocolManager.SetProtocolParameters();
            if (ProtocolManager.nowProgrammeWapper.GetSerialName == "")
            {
                MessageBox.Show(TransCtr.Translate("No interface found. Please make true programmer devices connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                return;
            }
            InterWrapper = ProtocolManager.nowProgrammeWapper;
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                // A non-empty string from clsShortUI blocks the read and is shown to the user.
                string strValue = clsa.clsShortUI();
                if (strValue != "")
                {
                    MessageBox.Show(strValue);
                    return;
                }

                // Reading runs only when the checkbox is on.
                if (!checkBoxMyAdd.Checked)
                {
                    return;
                }

                // The main form stays disabled until readState_Closing; handlers are attached
                // before DoTask starts the task.
                frmmain.Enabled = false;
                readState = new CommunicationTip();
                readState.Task += readDALIShort_Task;
                myAutoProDelegate = readState.SetUpdateProBar;
                readState.Closing += readState_Closing;
                readState.Come();
                readState.DoTask();
            }
        }
        /// <summary>
        /// 读DALI短地址
        /// </summary>
        private void readDALIShort_Task()
        {
            // Any text left in Errstr at the end selects ErrorEndFrame and is shown in the result
            // dialog.
            string Errstr = "";
            UInt32 Uid = 0x04;
            byte[] ByRelData = null;
            // UI updates from this task go through Invoke.
            this.Invoke(myAutoProDelegate, 0, false);
            this.Invoke(new ThreadStart(() => { readState.SetUpdateProBar(2, false); }));
            // A non-zero return from the opening programmer transmit ends the task with the R101
            // programmer error.
            UInt32 ret = InterWrapper.ProgrammTransmit("21", 0, new byte[] { 0x04 }, ref Errstr);
            if (ret != 0)
            {
                Errstr = "R101;" + TransCtr.Translate("Response error(Programmer)");
            }
            else
            {
                this.Invoke(myAutoProDelegate, 2, false);
                bool fgb = true;
                // The first query uses ClassShortAdr.byShortAdr; an error or non-zero return means
                // no device, so the combo is set to Unaddressed.
                ret = InterWrapper.ReadfromTransmit("35", 0, 2, ClassShortAdr.byShortAdr.ToString("X2") + "91", out Uid, out ByRelData, out Errstr);
                if (Errstr != "" || ret != 0)
                {
                    SetDALIParaValue("255", 1);
                    Errstr = TransCtr.Translate("There are no devices online");
                }
                else
                {
                    InterWrapper.Comflag = 0x01;
                    // A successful reply whose first byte is 0xFF sets the combo to Unaddressed
                    // and skips the address scan.
                    ret = InterWrapper.ReadfromTransmit("35", 0, 2, ClassShortAdr.byShortAdr.ToString("X2") + "96",out Uid, out ByRelData, out Errstr);
                    if (Errstr == "" && ret == 0 && ByRelData[0] == 0xFF)
                    {
                        fgb = false;
                        SetDALIParaValue("255", 1);
                    }
                    bool fgwff = true;
                    
                    this.Invoke(myAutoProDelegate, 3, false);
                    // Scans addresses 0 to 63; each probe byte is address*2+1, so address 5 gives
                    // 11 and the data string "0B91".
                    if (fgb)
                    {
                        List<int> lstID = new List<int>();
                        for (int tmpI = 0; tmpI < 64; tmpI++)
                        {
                            int tmpSpace = 2;
                            InterWrapper.Comflag = 0x01;
                            string strData = ((tmpI * 2) + 1).ToString("X2") + "91";
                            ret = InterWrapper.ReadfromTransmit("35", 0, 2, strData, out Uid, out ByRelData, out Errstr);
                            // With bCheckDev, every responder is collected and progress advances
                            // by 1; otherwise the first responder is shown, progress jumps by 32
                            // and the scan stops.
                            if (ret == 0 && Errstr == "")
                            {
                                fgwff = false;
                                if (clsa.bCheckDev)
                                {
                                    tmpSpace = 1;
                                    lstID.Add(tmpI);
                                }
                                else
                                {
                                    SetDALIParaValue(tmpI.ToString(), 1);

                                    this.Invoke(myAutoProDelegate, 32, false);
                                    break;
                                }
                            }
                            else
                            {
                                // Clears the probe error so a silent address does not become the
                                // task's final error.
                                Errstr = "";
                            }
                            // Silent addresses advance progress by 2.
                            this.Invoke(myAutoProDelegate, tmpSpace, false);
                        }

                        // No address answered, so the combo shows Unaddressed.
                        if (fgwff)
                        {
                            SetDALIParaValue("255", 1);
                        }

                        // A single responder is used directly; with several, clsa.FunAfreshAdr
                        // picks the address to show.
                        if (clsa.bCheckDev)
                        {
                            if (lstID.Count > 0)
                            {
                                int tmpA = lstID[0];
                                if (lstID.Count > 1)
                                {
                                    tmpA = clsa.FunAfreshAdr(lstID);
                                }
                                SetDALIParaValue(tmpA.ToString(), 1);
                            }
                        }
                        // Restores Comflag after the scan, which set it to 0x01 before each probe.
                        InterWrapper.Comflag = 0x00;
                    }
                }
            }
            // Completes the progress bar, then ends the frame according to whether an error
            // remains.
            this.Invoke(myAutoProDelegate, 100, true);
            if (Errstr != "")
            {
                InterWrapper.ErrorEndFrame();
            }
            else
            {
                InterWrapper.EndLineFrame();
            }
            // Pauses briefly, then closes the tip and shows FormResult on the UI thread; the read
            // task passes 1 where the write task passes 0.
            System.Threading.Thread.Sleep(200);
            this.Invoke(new ThreadStart(() =>
            {
                readState.Close();
                FormResult SubResult = new FormResult(Errstr, 1, 0);
                SubResult.ShowDialog();
            }));
        }

        /// <summary>
        /// Runs when the tip closes, so both forms are re-enabled after success or error.
        /// </summary>
        private void readState_Closing(object sender, CancelEventArgs e)
        {
            frmmain.Enabled = true;
            this.Enabled = true;
        }

        //子线程界面元件调用函数
        private void SetDALIParaValue(string itemValue, int i)
        {
            // Called from the worker thread, so it re-invokes itself on the UI thread before
            // touching the combo; the int argument is not used.
            if (this.InvokeRequired == true)
            {
                SetModelValueCallback delegateMV = SetDALIParaValue;
                this.Invoke(delegateMV, itemValue, i);
            }
            else
            {
                SetDALIDimValue(itemValue);
            }
        }

        #region DALI地址写入

        /// <summary>
        /// 发送DALI地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butSend_Click(object sender, EventArgs e)
        {
            // Same programmer and clsShortUI preconditions as the read button.
            ProtocolManager.SetProtocolParameters();
            if (ProtocolManager.nowProgrammeWapper.GetSerialName == "")
            {
                MessageBox.Show(TransCtr.Translate("No interface found. Please make true programmer devices connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                return;
            }
            InterWrapper = ProtocolManager.nowProgrammeWapper;
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                string strValue = clsa.clsShortUI();
                if (strValue != "")
                {
                    MessageBox.Show(strValue);
                    return;
                }

                if (!checkBoxMyAdd.Checked)
                {
                    return;
                }
                // Index 64 gives 0xFF; otherwise the selected text is parsed into the byte later
                // handed to FunAfreshAdr.
                if (comboShortAdd.SelectedIndex == 64)
                {
                    byAdr = 0xFF;
                }
                else
                {
                    byAdr = (byte)Convert.ToInt16(comboShortAdd.Text);
                }
                lstFun = new List<string>();
                D4iShortPara = new Dictionary<int, string>();
                // The command list is static and shared, so it is cleared to send only this
                // click's commands.
                ClassAdrSpace.lstDALICMDInfo.Clear();

                WriteAdrDALIPara();

                // With no queued commands, no task is started.
                if (ClassAdrSpace.lstDALICMDInfo.Count == 0)
                {
                    return;
                }

                frmmain.Enabled = false;
                readState = new CommunicationTip();
                readState.Task += writeDALIShort_Task;
                myAutoProDelegate = readState.SetUpdateProBar;
                readState.Closing += readState_Closing;
                readState.Come();
                readState.DoTask();
            }
        }

        private void WriteAdrDALIPara()
        {
            // Converts the selection to a frame byte. Unaddressed gives "FF" and 255; otherwise
            // the hex string is parsed back and doubled plus one, so 12 gives "0C", then 12, then
            // 25.
            int Numshort = 0;
            if (comboShortAdd.SelectedIndex == 64)
            {
                Numshort = 255;
            }
            else
            {
                Numshort = Convert.ToInt16(comboShortAdd.Text);
            }
            string strv = Numshort.ToString("X2");
            int tmpSwap = 0;
            if (strv.ToUpper() == "FF")
            {
                tmpSwap = 255;
            }
            else
            {
                tmpSwap = Convert.ToInt16(strv, 16) * 2 + 1;
            }

            // Queues three entries that the write task sends in list order; only the entry built
            // with true expects a reply.
            ClassAdrSpace.DALIParaCMDInfo strCMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { 0xA3, (byte)tmpSwap }, false, "ShortAdr", "", 1);
            ClassAdrSpace.lstDALICMDInfo.Add(strCMDInfo);

            strCMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { ClassShortAdr.byShortAdr, 0x80 }, false, "ShortAdr", "", 2);
            ClassAdrSpace.lstDALICMDInfo.Add(strCMDInfo);

            strCMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { (byte)tmpSwap , 0xA5 }, true, "Verify", "1", 1);
            ClassAdrSpace.lstDALICMDInfo.Add(strCMDInfo);

        }

        /// <summary>
        /// 写DALI短地址
        /// </summary>
        private void writeDALIShort_Task()
        {
            // Same opening programmer transmit and R101 error handling as the read task.
            string Errstr = "";
            UInt32 Uid = 0x04;
            byte[] ByRelData = null;

            this.Invoke(myAutoProDelegate, 0, false);
            this.Invoke(new ThreadStart(() => { readState.SetUpdateProBar(7, false); }));
            UInt32 ret = InterWrapper.ProgrammTransmit("21", 0, new byte[] { 0x04 }, ref Errstr);
            if (ret != 0)
            {
                Errstr = "R101;" + TransCtr.Translate("Response error(Programmer)");
            }
            else
            {
                bool fgNoResp = false;
                // Each entry is sent Usendcount times, and Comflag is set to 0x01 when an entry
                // repeats. Entries without a reply use the "37" frame; entries with a reply use
                // ReadfromTransmit, and a non-zero return stops the whole list with "No
                // Response(Driver)".
                for (int i = 0; i < ClassAdrSpace.lstDALICMDInfo.Count; i++)
                {
                    byte[] ucmdBytes = ClassAdrSpace.lstDALICMDInfo[i].UdaliCmd;
                    int sendCount = ClassAdrSpace.lstDALICMDInfo[i].Usendcount;
                    string strFun = ClassAdrSpace.lstDALICMDInfo[i].Strfunname;
                    string strCData = ClassAdrSpace.lstDALICMDInfo[i].StrCompareData;
                    bool isResp = ClassAdrSpace.lstDALICMDInfo[i].IsResp;
                    for (int j = 0; j < sendCount; j++)
                    {
                        if (sendCount > 1)
                        {
                            InterWrapper.Comflag = 0x01;
                        }
                        if (!isResp)
                        {
                            InterWrapper.ProgrammTransmit("37", 0, ucmdBytes, ref Errstr);
                        }
                        else
                        {
                            UInt32 tmpRet = InterWrapper.ReadfromTransmit("35", 0, 2, CommonClassGrp.ClassFuncation.GetHexString(ucmdBytes), out Uid, out ByRelData, out Errstr);
                            if (tmpRet == 0)
                            {
                                CommonClassGrp.ClassFuncation.GetStringHexBytes(ByRelData);
                            }
                            else
                            {
                               Errstr = TransCtr.Translate("No Response(Driver)");
                               fgNoResp = true;
                               break;
                            }
                        }
                    }
                    if (fgNoResp)
                    {
                        break;
                    }
                    // Resets Comflag after each entry and advances progress by 100 divided by the
                    // entry count, so three entries add 33 each.
                    InterWrapper.Comflag = 0x00;
                    this.Invoke(myAutoProDelegate, 100 / ClassAdrSpace.lstDALICMDInfo.Count, false);
                }

                // On success with bCheckDev and known addresses in dicShortAdr, FunAfreshAdr
                // updates the device combo with the new byAdr on the UI thread.
                if (!fgNoResp)
                {
                    if (clsa.bCheckDev)
                    {
                        if (clsa.dicShortAdr.Count > 0)
                        {
                            this.Invoke(new ThreadStart(delegate()
                            {
                                clsa.FunAfreshAdr(byAdr, ref cbDevice);                            
                            }));
                        }           
                    }
                    this.Invoke(myAutoProDelegate, 100, true);
                }
            }
            // A remaining error selects ErrorEndFrame; otherwise EndLineFrame closes the exchange.
            if (Errstr != "")
            {
                InterWrapper.ErrorEndFrame();
            }
            else
            {
                InterWrapper.EndLineFrame();
            }
            System.Threading.Thread.Sleep(200);
            this.Invoke(new ThreadStart(() =>
            {
                readState.Close();
                FormResult SubResult = new FormResult(Errstr, 0, 0);
                SubResult.ShowDialog();
            }));
        }
        

        /// <summary>
        /// Shows or hides both buttons together.
        /// </summary>
        public void SetRW(bool fg)
        {
            butReadPara.Visible = fg;
            butSend.Visible = fg;
        }

        /// <summary>
        /// True shows and enables both buttons; false only disables them and leaves their
        /// visibility as it was.
        /// </summary>
        public void SetEnableRW(bool fg)
        {
            if (fg)
            {
                butReadPara.Visible = fg;
                butSend.Visible = fg;
            }
            butReadPara.Enabled = fg;
            butSend.Enabled = fg;
        }

        /// <summary>
        /// Stores the selected text so PaseDataToUI can restore it when the control is reopened.
        /// </summary>
        private void comboShortAdd_SelectedIndexChanged(object sender, EventArgs e)
        {
            DALIShortAdr.SDALIShortAdrValue = comboShortAdd.Text;
        }
        #endregion 
    }
}
