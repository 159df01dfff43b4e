/*
 * A connection dialog that finds the programmer interfaces attached to the PC and stores the
 * chosen one in the static ProtocolManager fields. On load it translates the captions, fills the
 * port list from FTDI devices and then from the registry serial ports, and fills the NFC reader
 * lists from a FEIG scan. It then checks the radio button that matches the current
 * ProtocolManager.eProtocolType. The radio handlers swap TabPRG and TabNFC so only the page for
 * the chosen interface is shown. OK writes the selected port or reader back to ProtocolManager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using CommonLanguage;
using CommonClassGrp;
using Communication;

namespace DALRIVIK
{
    public partial class FormConectSet : Form
    {
        /// <summary>
        /// The FEIG wrapper scans NFC readers, and the FTDI wrapper lists FTDI devices and maps
        /// each one to its COM port name.
        /// </summary>
        IProgrammeWapper clsFeigWapper = new NfcFEIGWapper();
        IProgrammeWapper clsFTDIWapper = new FTDIPRGWapper();
        IProgrammeWapper clsDMXWapper = new DMXComport();

        /// <summary>
        /// Error out-string shared by the FTDI calls; an empty string after a call is taken as
        /// success.
        /// </summary>
        private string sErrstr = string.Empty;
        private List<string> RecordNFC = new List<string>();
        /// <summary>
        /// Reader driver ID to reader type name, as returned by the last NFC scan.
        /// </summary>
        private Dictionary<string, string> dicNfcpara = new Dictionary<string, string>();
        /// <summary>
        /// FTDI serial number to COM port name; ConfirmPort searches it by value to turn the chosen
        /// port back into a serial number.
        /// </summary>
        private Dictionary<string, string> dicComport = new Dictionary<string, string>();

        private string[] lstdevice;

        public FormConectSet()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 界面切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RadiobutPRG_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being unchecked, so the pages are changed
            // only for the newly checked button.
            if(RadioBtnVaux.Checked)
            {
                if (!tabControlSelectInter.TabPages.Contains(TabPRG))
                {
                    tabControlSelectInter.TabPages.Insert(0, TabPRG);
                }
                if (tabControlSelectInter.TabPages.Contains(TabNFC))
                {
                    tabControlSelectInter.TabPages.Remove(TabNFC);
                }
                // After the insert, index 0 is the PRG page. Going through -1 makes Mono show the
                // page, which it skips when the index stays the same across an insert or remove.
                tabControlSelectInter.SelectedIndex = -1;
                tabControlSelectInter.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 界面语言切换
        /// </summary>
        private void AppResoure()
        {
            // Each caption is given as an English and a Chinese text to TransCtr.ReturnString;
            // both tab pages share one caption because only one is shown at a time.
            label1.Text = TransCtr.ReturnString("Com Port", "串口设置");
            TabPRG.Text = TransCtr.ReturnString("Interface Selection", "接口选择");
            TabNFC.Text = TransCtr.ReturnString("Interface Selection", "接口选择");
            butRefresh.Text = TransCtr.ReturnString("Refresh", "刷新");
            butOk.Text = TransCtr.ReturnString("OK", "确定");
            label2.Text = TransCtr.ReturnString("Selected Interface", "选择接口");
            label3.Text = TransCtr.ReturnString("Selected Reader", "选择读卡器");
            this.Text = TransCtr.ReturnString("Connection Setting", "端口设置");
            groupBoxInterface.Text = TransCtr.ReturnString("Interface", "接口");
        }
        private void FormConectSet_Load(object sender, EventArgs e)
        {            
            // GetRegfile must run before GetDMXPort: it clears ComboBxPort, while GetDMXPort only
            // appends ports not already listed, so the reverse order would lose the registry
            // ports.
            AppResoure();
            GetRegfile();
            GetDMXPort();
            GetNFCInterfaceName();
            // The handler is also called directly because setting Checked to a value it already
            // has raises no event. RadioBtnVaux starts checked from the designer, so without the
            // call its page layout would not be applied. PRG_Programmer and any other type fall to
            // the Vaux branch.
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                RadioBtnDALI.Checked = true;
                RadioBtnDALI_CheckedChanged(sender, e);
            }
            else if (ProtocolManager.eProtocolType == ProtocolType.DMX_Programmer)
            {
                RadioBtnDMX.Checked = true;
                RadioBtnDMX_CheckedChanged(sender, e);
            }
            else if (ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer)
            {
                RadioBtnNFC.Checked = true;
                RadioBtnNFC_CheckedChanged(sender, e);
            }
            else
            {
                RadioBtnVaux.Checked = true;
                RadiobutPRG_CheckedChanged(sender, e);
            }
        }
        /// <summary>
        /// 获取FTDI设备串口
        /// </summary>
        public void GetRegfile()
        {
            try
            {
                // Any exception ends the scan silently, keeping whatever was added so far.
                ComboBxPort.Items.Clear();
                dicComport.Clear();
                sErrstr = string.Empty;
                lstdevice = clsFTDIWapper.GetFIDIDeviceList(ref sErrstr);
                if (sErrstr == "")
                {
                    for (int i = 0; i < lstdevice.Length; i++)
                    {
                        string sComStr = string.Empty;          //串口名
                        // The device is chosen by assigning its serial number to GetSerialName
                        // before OpenSerialNumber.
                        clsFTDIWapper.GetSerialName = lstdevice[i];
                        clsFTDIWapper.OpenSerialNumber(ref sErrstr);
                        if (sErrstr == "")
                        {
                            sComStr = clsFTDIWapper.GetCOMPortName();
                            // Only devices that report a non-empty COM name enter the list and the
                            // map.
                            if (sComStr != "")
                            {
                                ComboBxPort.Items.Add(sComStr);
                                clsFTDIWapper.ClosePort();
                                // A repeated serial number makes Add throw, and the catch then
                                // stops the scan early.
                                dicComport.Add(lstdevice[i], sComStr);
                            }
                        }
                    }
                    if (ComboBxPort.Items.Count > 0)
                    {
                        ComboBxPort.SelectedIndex = 0;
                    }
                }
                    
            }
            catch
            {

            }
        }
        /// <summary>
        /// 获取FEIG接口
        /// </summary>
        public void GetNFCInterfaceName()
        {
            try
            {
                dicNfcpara.Clear();
                ComboBxNFCType.Items.Clear();
                ComboBxNFCDrvID.Items.Clear();
                // A status of 0 is treated as a successful scan; any other value leaves both NFC
                // lists empty.
                UInt32 iStatus = clsFeigWapper.FEIG_Scan();
                if (iStatus == 0)
                {
                    string sKey;
                    foreach (KeyValuePair<string, string> iter in clsFeigWapper.DicScanReader)
                    {
                        sKey = iter.Key.ToString();
                        // Type names are de-duplicated but driver IDs are not, so the two lists
                        // need not line up. For example, two readers of one type give one type
                        // entry and two ID entries.
                        if (!ComboBxNFCType.Items.Contains(iter.Value.ToString()))
                        {
                            ComboBxNFCType.Items.Add(iter.Value.ToString());
                        }
                        
                        ComboBxNFCDrvID.Items.Add(sKey);
                        dicNfcpara.Add(sKey, iter.Value);
                        // The reader-specific setup runs once for each scanned entry whose type
                        // contains this name, compared in upper case.
                        if (iter.Value.ToString().ToUpper().Contains("ID ISC.PRH101-U"))
                        {
                            clsFeigWapper.SetFEIGReaderSpecificCfg();
                        }
                    }
                    if (ComboBxNFCType.Items.Count > 0)
                    {
                        // With DropDownList style, setting Text selects the matching item, here
                        // the first of each list.
                        ComboBxNFCType.Text = ComboBxNFCType.Items[0].ToString();
                        ComboBxNFCDrvID.Text = ComboBxNFCDrvID.Items[0].ToString();
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 获取DMX端口
        /// </summary>
        public void GetDMXPort()
        {
            try
            {
                RegistryKey myKey;
                RegistryKey hkml = Registry.LocalMachine;
                // If the key cannot be opened, OpenSubKey returns null and GetValueNames throws,
                // so the catch leaves the port list as GetRegfile left it.
                myKey = hkml.OpenSubKey(@"HARDWARE\\DEVICEMAP\\SERIALCOMM");
                string[] sPortName = myKey.GetValueNames();
                for (int i = 0; i < sPortName.Length; i++)
                {
                    string sValue = (string)myKey.GetValue(sPortName[i]);
                    // COM1 is skipped in any letter case. The Contains check is case-sensitive and
                    // keeps an FTDI port from being listed twice.
                    if (sValue.ToUpper() != "COM1" && !ComboBxPort.Items.Contains(sValue))
                    {
                        ComboBxPort.Items.Add(sValue);
                    }
                }
                if (ComboBxPort.Items.Count > 0)
                {
                    ComboBxPort.SelectedIndex = 0;
                }

            }
            catch
            {

            }
        }
        /// <summary>
        /// 确定
        /// </summary>
        public void ConfirmPort()
        {
            // The values written here are what FormConectSet_Load reads to restore the selection
            // next time.
            if (RadioBtnDMX.Checked)
            {
                ProtocolManager.eProtocolType = ProtocolType.DMX_Programmer;
                ProtocolManager.sProgrammeName = ComboBxPort.Text;
                // For DMX the port name serves as both name and ID.
                ProtocolManager.sProgrammeID = ComboBxPort.Text;
            }
            else if (RadioBtnNFC.Checked)
            {
                ProtocolManager.eProtocolType = ProtocolType.NFC_Programmer;
                ProtocolManager.sProgrammeName = ComboBxNFCType.Text;
                // For NFC the name is the reader type and the ID is the driver ID, taken from two
                // independent lists.
                ProtocolManager.sProgrammeID = ComboBxNFCDrvID.Text;
            }
            else//串口与SPI接口
            {
                if (RadioBtnVaux.Checked)
                {
                    ProtocolManager.eProtocolType = ProtocolType.PRG_Programmer;
                }
                else if (RadioBtnDALI.Checked)
                {
                    ProtocolManager.eProtocolType = ProtocolType.PRG_DALI_Programmer;
                }
                ProtocolManager.sProgrammeName = ComboBxPort.Text;
                // This is a case-insensitive reverse lookup. With a map of serial S to "COM5",
                // choosing "com5" sets sProgrammeID to S. A port that came only from the registry
                // matches nothing, and sProgrammeID keeps its previous value.
                foreach (KeyValuePair<string, string> iter in dicComport)
                {
                    if (iter.Value.ToUpper() == ProtocolManager.sProgrammeName.ToUpper())
                    {
                        ProtocolManager.sProgrammeID = iter.Key;
                    }
                }

            }
            
        }               


        private void butRefresh_Click(object sender, EventArgs e)
        {
            // The rescan keeps the same order as load. The radio choice is left alone, but each
            // list falls back to its first item.
            GetRegfile();
            GetDMXPort();
            GetNFCInterfaceName();
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            ConfirmPort();
            // On a modal dialog, setting DialogResult closes the form, which raises
            // FormConectSet_FormClosing.
            DialogResult = DialogResult.OK;
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            DialogResult = DialogResult.Cancel;
        }

        private void FormConectSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by OK stores the selection; the title-bar close leaves the dialog
            // cancelled and the protocol settings as they were.
            if (DialogResult == DialogResult.OK)
            {
                // This repeats ConfirmPort with the same control values, so the stored settings
                // are unchanged and DialogResult stays OK.
                butOk_Click(sender, e);
            }
        }

        private void RadioBtnDALI_CheckedChanged(object sender, EventArgs e)
        {
            // DALI uses the same port page as Vaux and differs only in the protocol type
            // ConfirmPort stores.
            if (RadioBtnDALI.Checked)
            {
                if (!tabControlSelectInter.TabPages.Contains(TabPRG))
                {
                    tabControlSelectInter.TabPages.Insert(0, TabPRG);
                }
                if (tabControlSelectInter.TabPages.Contains(TabNFC))
                {
                    tabControlSelectInter.TabPages.Remove(TabNFC);
                }
                tabControlSelectInter.SelectedIndex = -1;
                tabControlSelectInter.SelectedIndex = 0;
            }
        }

        private void RadioBtnNFC_CheckedChanged(object sender, EventArgs e)
        {
            // This is the mirror of the other handlers: the NFC page is put first and the port
            // page is removed.
            if (RadioBtnNFC.Checked)
            {
                if (!tabControlSelectInter.TabPages.Contains(TabNFC))
                {
                    tabControlSelectInter.TabPages.Insert(0, TabNFC);
                }
                if (tabControlSelectInter.TabPages.Contains(TabPRG))
                {
                    tabControlSelectInter.TabPages.Remove(TabPRG);
                }
                tabControlSelectInter.SelectedIndex = -1;
                tabControlSelectInter.SelectedIndex = 0;
            }
        }

        private void RadioBtnDMX_CheckedChanged(object sender, EventArgs e)
        {
            // DMX also takes its port from ComboBxPort, so it shows the port page.
            if (RadioBtnDMX.Checked)
            {
                if (!tabControlSelectInter.TabPages.Contains(TabPRG))
                {
                    tabControlSelectInter.TabPages.Insert(0, TabPRG);
                }
                if (tabControlSelectInter.TabPages.Contains(TabNFC))
                {
                    tabControlSelectInter.TabPages.Remove(TabNFC);
                }
                tabControlSelectInter.SelectedIndex = -1;
                tabControlSelectInter.SelectedIndex = 0;
            }
        }
    }
}
