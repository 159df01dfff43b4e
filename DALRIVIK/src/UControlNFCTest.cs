/*
 * Provides a panel that reads and writes one curve-selection byte on a connected product and shows
 * it as either the linear or the logarithmic radio button. Each button click checks for an
 * interface, then starts a CommunicationTip progress window whose Task runs the read or write
 * task; those tasks reach the UI only through Invoke. Both tasks identify the product from the
 * interface test response, look up its series in the database, settle the EEPROM type, and build a
 * list of one-byte addresses in TestItems.ClassAdrSpace. Shared UserControlCommand helpers then
 * read that list into, or write it from, the ItemEEPAdr mirror. The tasks share iteminfo,
 * sIsSeriesRight, sCommErrorInfo and InterfaceCurrent, and both finish at Run_End by closing the
 * frames and the port and showing FormResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using CommonLanguage;
using Communication;
using CommonClassGrp;
using CommonDB;


namespace DALRIVIK
{
    public partial class UControlNFCTest : UserControl
    {
        /// <summary>
        /// Both delegates are rebound to the new CommunicationTip on every click, before its task
        /// starts, because the tasks invoke them to move the progress bar.
        /// </summary>
        private GlobalClass.SetUpdateProBarDelegate myAutoProDelegate;
        private GlobalClass.SetTipDelegate myAutoTipDelegate;

        /// <summary>
        /// Replaced by ProtocolManager.nowProgrammeWapper whenever one of the T1Bn2, T1Bn4,
        /// btnLinear or btnLogair handlers finds a serial port.
        /// </summary>
        IProgrammeWapper InterWrapper = new FTDIPRGWapper();

        Dictionary<string, string> dicNfcpara = new Dictionary<string, string>();

        IProgrammeWapper clsFeigWapper = new NfcFEIGWapper();
        /// <summary>
        /// The interface that the read and write tasks talk to. Each button click overwrites it
        /// with ProtocolManager.nowProgrammeWapper before its task starts.
        /// </summary>
        IProgrammeWapper InterfaceCurrent = new NfcFEIGWapper();

        bool bIsContainDriver = false;
        bool bIsContainSeries = false;

        /// <summary>
        /// Series record for the product found by the last GetModelInfo call. The address lists and
        /// the FIVETYPE channel cases depend on its UMulCount.
        /// </summary>
        ItemSeriesInfo iteminfo;

        /// <summary>
        /// Progress window of the current operation. It is recreated on each click, so an earlier
        /// instance's handlers are not reused.
        /// </summary>
        CommunicationTip operateState = new CommunicationTip();

        /// <summary>
        /// Holds the reply of the latest ReadfromTransmit. On a failed read its Length goes to the
        /// error formatter.
        /// </summary>
        byte[] uResponseData;
        /// <summary>
        /// An empty string means no error. Every task path ends by passing this text to FormResult.
        /// </summary>
        string sCommErrorInfo = string.Empty;
        int uCommDisplayFlag;

        /// <summary>
        /// bIsLastSuc is not read anywhere in the code shown here.
        /// </summary>
        bool bIsLastSuc = false;

        /// <summary>
        /// Holds "R202;…" (series missing) or "R203;…" (model missing) from the last lookup, or an
        /// empty string when both names were found.
        /// </summary>
        private string sIsSeriesRight = string.Empty;
        /// <summary>
        /// Each ReadfromTransmit call overwrites this through its out parameter, so the starting
        /// value of 4 only matters before the first read.
        /// </summary>
        uint ublocksize = 4;

        /// <summary>
        /// GetModelInfo resizes this array to iteminfo.UMulCount and fills one entry per channel.
        /// </summary>
        ItemSeriesInfo[] itemmulinfo = new ItemSeriesInfo[1];

        /// <summary>
        /// The curve group stays disabled until checkBoxMyDimCurve is ticked. The same checkbox
        /// also gates both action buttons.
        /// </summary>
        public UControlNFCTest()
        {
            InitializeComponent();
            groupBxCurve.Enabled = false;
        }

        #region 加载资源文件改变
        /// <summary>
        /// tmpInfo is ignored. The only effect of this call is ApplyResource.
        /// </summary>
        public void setItemConditions(ItemSeriesInfo tmpInfo)
        {

            ApplyResource();
        }
        /// <summary>
        /// Reapplies the Arial 11.75-pixel font and the localized resources to the control and its
        /// children. It runs the same resource lookup that InitializeComponent runs, so a changed
        /// UI culture takes effect.
        /// </summary>
        public void ApplyResource()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UControlNFCTest));

            foreach (Control item in this.Controls)
            {
                // Controls named "labCruve" keep their font and resources. Every other top-level
                // child, GroupBoxes included, is refreshed here.
                if (item.Name != "labCruve")
                {
                    item.Font = new System.Drawing.Font("Arial", 11.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
                    resources.ApplyResources(item, item.Name);
                }
                // GroupBox children need their own pass because this.Controls does not list them.
                if (item is GroupBox)
                {
                    foreach (Control itemsub in item.Controls)
                    {
                        // TextBoxes only get the font, so text the user typed is not overwritten
                        // by resource text.
                        if (itemsub is TextBox)
                        {
                            itemsub.Font = new System.Drawing.Font("Arial", 11.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
                        }
                        else if (itemsub.Name != "checkBoxMyScene" && itemsub.Name != "labCruve")
                        {
                            itemsub.Font = new System.Drawing.Font("Arial", 11.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
                            resources.ApplyResources(itemsub, itemsub.Name);
                        }
                    }
                }
            }
            this.Font = new System.Drawing.Font("Arial", 11.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            // The control's own resources are applied last, after every child has been refreshed.
            resources.ApplyResources(this, "$this");
        }
#endregion

        /// <summary>
        /// Refreshes the protocol settings. If no serial port name is found, it warns the user and
        /// leaves InterWrapper as it was; otherwise it stores the current wrapper in InterWrapper.
        /// </summary>
        private void T1Bn2_Click(object sender, EventArgs e)
        {
            ProtocolManager.SetProtocolParameters();
            if (ProtocolManager.nowProgrammeWapper.GetSerialName == "")
            {
                MessageBox.Show(TransCtr.Translate("No serial port and NFC Reader found. Please make true programmer or NFC reader connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                InterWrapper = ProtocolManager.nowProgrammeWapper;
                return;
            }
        }

        /// <summary>
        /// Same check and assignment as T1Bn2_Click.
        /// </summary>
        private void T1Bn4_Click(object sender, EventArgs e)
        {
            ProtocolManager.SetProtocolParameters();
            if (ProtocolManager.nowProgrammeWapper.GetSerialName == "")
            {
                MessageBox.Show(TransCtr.Translate("No serial port and NFC Reader found. Please make true programmer or NFC reader connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                InterWrapper = ProtocolManager.nowProgrammeWapper;
                return;
            }
        }

        /// <summary>
        /// Same check and assignment as T1Bn2_Click.
        /// </summary>
        private void btnLinear_Click(object sender, EventArgs e)
        {
            ProtocolManager.SetProtocolParameters();
            if (ProtocolManager.nowProgrammeWapper.GetSerialName == "")
            {
                MessageBox.Show(TransCtr.Translate("No serial port and NFC Reader found. Please make true programmer or NFC reader connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                InterWrapper = ProtocolManager.nowProgrammeWapper;
                return;
            }
        }

        /// <summary>
        /// Same check and assignment as T1Bn2_Click.
        /// </summary>
        private void btnLogair_Click(object sender, EventArgs e)
        {
            ProtocolManager.SetProtocolParameters();
            if (ProtocolManager.nowProgrammeWapper.GetSerialName == "")
            {
                MessageBox.Show(TransCtr.Translate("No serial port and NFC Reader found. Please make true programmer or NFC reader connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                InterWrapper = ProtocolManager.nowProgrammeWapper;
                return;
            }
        }

        /// <summary>
        /// These keep the last names that were found. A lookup that finds nothing leaves them
        /// unchanged, so a later GetSeriesInfo call can use names from an earlier product.
        /// </summary>
        private string strseiesname = "";
        private string strseriesModename = "";
        /// <summary>
        /// Resolves itemValue, the interface test response, to series and model names for the
        /// current protocol type. It records a missing series as R202 or a missing model as R203 in
        /// sIsSeriesRight, then loads the series record and its per-channel records into iteminfo
        /// and itemmulinfo.
        /// </summary>
        private void GetModelInfo(string itemValue)
        {
            string sSeriesname = "";
            string sSeriesModename = "";
            sIsSeriesRight = "";
            DBHelp.GetModelINFO((int)ProtocolManager.eProtocolType, itemValue, ref sSeriesname, ref sSeriesModename);
            if (sSeriesname != "")
            {
                strseiesname = sSeriesname;
                if (sSeriesModename != "")
                {
                    strseriesModename = sSeriesModename;
                }
                else
                {
                    sIsSeriesRight = "R203;" + TransCtr.Translate("The Model does not find!");
                }
            }
            else
            {
                sIsSeriesRight = "R202;" + TransCtr.Translate("The series does not find!");
            }

            // This runs even when a lookup failed, using whatever names are stored in the fields.
            iteminfo = DBHelp.GetSeriesInfo(strseiesname, strseriesModename, 1);
            if (iteminfo.SSeriesName != null && iteminfo != null)
            {
                // Index 0 is always written, so UMulCount must be at least 1. Index 1 is filled
                // for 2 or 3 channels, index 2 only for exactly 3.
                itemmulinfo = new ItemSeriesInfo[iteminfo.UMulCount];
                itemmulinfo[0] = iteminfo;
                if (iteminfo.UMulCount > 1)
                {
                    itemmulinfo[1] = DBHelp.GetMulCHInfo(iteminfo, 2);
                    if (iteminfo.UMulCount == 3)
                    {
                        itemmulinfo[2] = DBHelp.GetMulCHInfo(iteminfo, 3);
                    }
                }

            }
        }

        #region 读取曲线
        private string lastUID = "";
        /// <summary>
        /// Does the same name lookup as GetModelInfo on the UI thread, marshaling through Invoke
        /// when called from another thread. It does not load the series record.
        /// </summary>
        private void SetModelValue(string itemValue)
        {
            if (this.InvokeRequired)
            {
                SetValueCallback d = new SetValueCallback(SetModelValue);
                this.Invoke(d, new object[] {itemValue });
            }
            else
            {
                sIsSeriesRight = "";
                string sSeriesname = "";
                string sSeriesModename = "";
                DBHelp.GetModelINFO((int)ProtocolManager.eProtocolType, itemValue, ref sSeriesname, ref sSeriesModename);
                if (sSeriesname != "")
                {
                    strseiesname = sSeriesname;
                    if (sSeriesModename != "")
                    {
                        strseriesModename = sSeriesModename;
                    }
                    else
                    {
                        sIsSeriesRight = "R203;" + TransCtr.Translate("The Model does not find!");
                    }
                }
                else
                {
                    sIsSeriesRight = "R202;" + TransCtr.Translate("The series does not find!");
                }
            }
        }

        /// <summary>
        /// Matches the two-argument SetModelValue, so that overload can re-invoke itself on the UI
        /// thread.
        /// </summary>
        private delegate void SetModelValueCallback(string itemValue,int i);

        /// <summary>
        /// Takes the current interface and, only when the protocol is NFC_Programmer and curve
        /// editing is ticked, disables the panel and starts the read task in a new progress window.
        /// </summary>
        private void butReadNFCCurve_Click(object sender, EventArgs e)
        {
            ProtocolManager.SetProtocolParameters();
            if (ProtocolManager.nowProgrammeWapper.GetSerialName == "")
            {
                MessageBox.Show(TransCtr.Translate("No interface found. Please make true programmer devices connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                InterfaceCurrent = ProtocolManager.nowProgrammeWapper;
            }

            if (ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer)
            {
                if (checkBoxMyDimCurve.Checked)
                {
                    this.Enabled = false;
                    operateState = new CommunicationTip();
                    operateState.Task += readDALICurveState_Task;

                    // Binding must happen before DoTask, because the task's first statement after
                    // setup invokes myAutoProDelegate.
                    myAutoProDelegate = new GlobalClass.SetUpdateProBarDelegate(operateState.SetUpdateProBar);
                    myAutoTipDelegate = new GlobalClass.SetTipDelegate(operateState.SetResultInfo);

                    // Re-enables the panel whenever the progress window closes, whether the task
                    // succeeded or failed.
                    operateState.Closing += State_Closing;

                    operateState.Come();

                    operateState.DoTask();
                }
            }
        }

        /// <summary>
        /// Uses Invoke, so the panel is re-enabled on the UI thread whichever thread raises
        /// Closing.
        /// </summary>
        private void State_Closing(object sender, CancelEventArgs e)
        {
            this.Invoke(new ThreadStart(delegate { this.Enabled = true; }));
        }

        /// <summary>
        /// Read task. It tests the interface, identifies the product and EEPROM type, and may first
        /// write back the data that BackDataCheck returns. It then reads the listed addresses into
        /// ItemEEPAdr and sets the radio buttons from the curve byte. Every failure jumps to
        /// Run_End with sCommErrorInfo set.
        /// </summary>
        void readDALICurveState_Task()
        {
            // Stays false for the whole read and is set back to true at Run_End on every path,
            // because exceptions are caught before the label.
            GlobalClass.bReadLEDflag = false;

            // "35" is the read command passed to every ReadfromTransmit and ReadPages call. "R"
            // prefixes the error codes built by the ClassFuncation formatters.
            string iRead = "35";
            string strCurve = "R";
            uint uIcref = 0;
            sCommErrorInfo = string.Empty;

            int ubyteCount = 0;

            int itotalNum = 1;
            int ieveryNum = 1;

            // These two prefixed texts are what GetErrStr and GetWriteErrStr choose from when the
            // driver is silent or answers wrongly.
            string strNoResponseDriver = "002;" + TransCtr.Translate("No Response(Driver)");
            string strResponseErrorDriver = "102;" + TransCtr.Translate("Response error(Driver)");


            this.Invoke(myAutoProDelegate, new object[] { 110, true });

            // Cleared first so this run's addresses can be added again without clashing with keys
            // left from an earlier read.
            TestItems.ClassAdrSpace.DicReadRecAdr.Clear();

            try
            {
                string strTestres = "";

                // A return of 0 with a response of at least 10 characters counts as a usable
                // product. The response text is the key for the database lookup.
                uIcref = InterfaceCurrent.InterfaceTest(true, ref strTestres);
                if (uIcref == 0 && strTestres.Length >= 10)
                {
                    GetModelInfo(strTestres);
                    // Only a missing series stops the read here. A missing model (R203) lets the
                    // read go on, and the message is shown at the end.
                    if (sIsSeriesRight.Contains("202"))
                    {
                        goto Run_End;
                    }

                    // EndSpace must be set before the trailer reads below, whose addresses count
                    // back from it.
                    ProtocolManager.uComNFCchipEndSpace = iteminfo.UNFCChipspace;
                    // Reads 2 bytes starting at address 18.
                    uIcref = InterfaceCurrent.ReadfromTransmit(iRead, 18, 2, "02", out ublocksize, out uResponseData, out sCommErrorInfo);
                    if (uIcref != 0)
                    {
                        sCommErrorInfo = ClassFuncation.GetErrStr(strCurve, sCommErrorInfo, strNoResponseDriver, strResponseErrorDriver, uResponseData.Length, 2, ubyteCount, out ubyteCount);
                        goto Run_End;
                    }
                    else
                    {
                        // The 2 bytes at address 18 identify the EEPROM type. For the first ID
                        // pair the type also depends on the channel count. This task has no branch
                        // for the ID mapped to SIXTYPE in the write task, so that ID ends with
                        // R001.
                        if ((uResponseData[0] == 0x4E && uResponseData[1] == 0x56) || (uResponseData[0] == 0x32 && uResponseData[1] == 0x53))
                        {
                            if(iteminfo.UMulCount>1)
                            {
                                ProtocolManager.eEEPROMType = EEPROMType.FOURTYPE;
                            }
                            else
                            {
                                ProtocolManager.eEEPROMType = EEPROMType.THREEType;
                            }                          
                        }
                        else if (uResponseData[0] == 0x34 && uResponseData[1] == 0x53)
                        {
                            ProtocolManager.eEEPROMType = EEPROMType.FOURTYPE;
                        }                                                                 
                        else if (uResponseData[0] == 0x35 && uResponseData[1] == 0x53)
                        {
                            ProtocolManager.eEEPROMType = EEPROMType.FIVETYPE;
                        }
                        else
                        {
                            sCommErrorInfo = "R001;" + TransCtr.Translate("The product is not supported");
                            goto Run_End;
                        }
                    }
                    // Must follow the type decision, because the address list depends on
                    // eEEPROMType and UMulCount.
                    ReadAdrDataInfo();

                    // Progress points per frame come from 95 divided by the frame count. For
                    // example, 3 frames give 31 points each. The floor of 1 keeps the bar moving
                    // when there are more than 95 frames.
                    itotalNum = ClassFuncation.CalculateFrameNumbers(TestItems.ClassAdrSpace.DicReadRecAdr);
                    ieveryNum = (int)(95 / itotalNum + 0.5);
                    if (ieveryNum < 1)
                    {
                        ieveryNum = 1;
                    }

                }
                else
                {
                    // 254 and any code other than 253 end the task. With 253 neither branch jumps:
                    // the task goes on with both counts at 1, an empty read list, and the EEPROM
                    // type and iteminfo left from before.
                    if (uIcref == 254)
                    {
                        sCommErrorInfo = "001;" + TransCtr.Translate("Products matching failure!");
                        goto Run_End;
                    }
                    else if (uIcref != 253)
                    {
                        sCommErrorInfo = "No response";
                        sCommErrorInfo = ClassFuncation.GetWriteErrStr(strCurve, sCommErrorInfo, strNoResponseDriver, strResponseErrorDriver);
                        goto Run_End;
                    }
                }

                // Reader IC references 56 and 57 skip this block. For the others, 12 bytes near
                // the end of the chip space are read before the pages.
                if (ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer && InterfaceCurrent.UReaderIcRef != 56 && InterfaceCurrent.UReaderIcRef != 57)
                {
                    string stremp = "";
                    // The two reads are contiguous. With an EndSpace of 2048, for example, 8 bytes
                    // come from 1972 to 1979 and 4 from 1980 to 1983, which makes 12 bytes or 24
                    // hex characters.
                    uIcref = InterfaceCurrent.ReadfromTransmit(iRead, (uint)(ProtocolManager.uComNFCchipEndSpace - 76), 8, "08", out ublocksize, out uResponseData, out sCommErrorInfo);
                    if (uIcref == 0)
                    {
                        stremp = ClassFuncation.GetStringHexBytes(uResponseData).ToUpper();
                    }
                    else
                    {
                        sCommErrorInfo = ClassFuncation.GetErrStr(strCurve, sCommErrorInfo, strNoResponseDriver, strResponseErrorDriver, uResponseData.Length, 8, ubyteCount, out ubyteCount);
                        goto Run_End;
                    }

                    uIcref = InterfaceCurrent.ReadfromTransmit(iRead, (uint)(ProtocolManager.uComNFCchipEndSpace - 68), 4, "04", out ublocksize, out uResponseData, out sCommErrorInfo);
                    if (uIcref == 0)
                    {
                        stremp = stremp + ClassFuncation.GetStringHexBytes(uResponseData).ToUpper();
                    }
                    else
                    {
                        sCommErrorInfo = ClassFuncation.GetErrStr(strCurve, sCommErrorInfo, strNoResponseDriver, strResponseErrorDriver, uResponseData.Length, 4, ubyteCount, out ubyteCount);
                        goto Run_End;
                    }

                    // 24 hex characters is the full 12 bytes that the two reads should give.
                    if (stremp.Length != 24)
                    {
                        sCommErrorInfo = strCurve + "001;" + TransCtr.Translate("No Response(NFC Reader)");
                    }

                    uint startadr = 0;
                    string strData = "";
                    // When BackDataCheck accepts the 24-character string, it yields a start
                    // address and hex data. Those are written with command "37" before the pages
                    // are read, and a failed write ends the task.
                    if (ClassFuncation.BackDataCheck(stremp, ref startadr, ref strData))
                    {
                        uIcref = InterfaceCurrent.ProgrammTransmit("37", startadr, ClassFuncation.GetHexStringBytes(strData), ref sCommErrorInfo, 1);
                        if (uIcref != 0)
                        {
                            sCommErrorInfo = ClassFuncation.GetWriteErrStr(strCurve, sCommErrorInfo, strNoResponseDriver, strResponseErrorDriver);
                            goto Run_End;
                        }
                    }

                    this.Invoke(myAutoProDelegate, new object[] { 3, false });
                }

                // Chunks of at most 8 bytes into the mirror, each byte at its own EEPROM address,
                // so SetModelValue can look values up by absolute address.
                sCommErrorInfo = UserControlCommand.ReadPages(InterfaceCurrent, iRead, ieveryNum, delegate (int uStep)
                {
                    // Runs once per step reported by ReadPages, pumping pending messages and then
                    // adding uStep points to the bar on the UI thread.
                    Application.DoEvents();
                    this.Invoke(myAutoProDelegate, new object[] { uStep, false });
                });
                // ReadPages reports success with an empty string. Any text is the error to show.
                if (sCommErrorInfo != "")
                {
                    goto Run_End;
                }

                try
                {
                    // Marshals to the UI thread. Any exception raised there, for example from an
                    // index into ItemEEPAdr, is turned into the generic exception message.
                    SetModelValue("", 0);
                }
                catch
                {
                    sCommErrorInfo = TransCtr.Translate("Exception Error!");
                    goto Run_End;
                }


                this.Invoke(myAutoProDelegate, new object[] { 100, true });
                Thread.Sleep(200);
            }
            catch
            {
                // Any exception in the try still falls through to Run_End, so the frames and the
                // port are closed on every path.
                sCommErrorInfo = TransCtr.Translate("Exception Error!");
            }

            Run_End:
            uCommDisplayFlag = 1;
            GlobalClass.bReadLEDflag = true;
            InterfaceCurrent.EndFrame();

            // A lookup message (R203, since R202 has already jumped here) becomes the result only
            // when communication itself succeeded.
            if (sCommErrorInfo == "" && sIsSeriesRight != "")
            {
                ubyteCount = 2;
                sCommErrorInfo = sIsSeriesRight;
            }

            // A successful run closes with EndLineFrame and a failed one with ErrorEndFrame.
            // FrontDisConnect and ClosePort follow in both cases.
            if (sCommErrorInfo == "")
            {
                InterfaceCurrent.EndLineFrame();
            }
            else
            {
                InterfaceCurrent.ErrorEndFrame();
            }

            InterfaceCurrent.FrontDisConnect();
            InterfaceCurrent.ClosePort();

            // Invoke blocks this thread until the modal result dialog is dismissed. Closing
            // operateState here raises State_Closing, which re-enables the panel.
            this.Invoke(new ThreadStart(delegate
            {
                operateState.Close();

                FormResult formResult = new FormResult(sCommErrorInfo, 1, uCommDisplayFlag);
                formResult.ShowDialog();
            }));
        }

        /// <summary>
        /// Builds the list of one-byte reads keyed by EEPROM address. Address 33 is always listed;
        /// the others depend on the EEPROM type and the channel count.
        /// </summary>
        public void ReadAdrDataInfo()
        {
            // Address 33 holds the bit that chooses between 1118 and 1374 on FIVETYPE.
            TestItems.ClassAdrSpace.DicReadRecAdr.Add(33, 1);

            // THREEType reads only address 33. SIXTYPE matches no branch here.
            if (ProtocolManager.eEEPROMType == EEPROMType.FIVETYPE)
            {
                // One channel lists only 1374. Two and three channels both list 1118 and 1374.
                if (iteminfo.UMulCount == 1)
                {
                    TestItems.ClassAdrSpace.DicReadRecAdr.Add(1374, 1);
                }
                else if(iteminfo.UMulCount ==2)
                {
                    TestItems.ClassAdrSpace.DicReadRecAdr.Add(1118, 1);
                    TestItems.ClassAdrSpace.DicReadRecAdr.Add(1374, 1);
                }
                else if (iteminfo.UMulCount == 3)
                {
                    TestItems.ClassAdrSpace.DicReadRecAdr.Add(1118, 1);
                    TestItems.ClassAdrSpace.DicReadRecAdr.Add(1374, 1);
                }
            }
            else if (ProtocolManager.eEEPROMType == EEPROMType.FOURTYPE)
            {
                TestItems.ClassAdrSpace.DicReadRecAdr.Add(606, 1);
            }
        }

        /// <summary>
        /// Matches the one-argument SetModelValue for its Invoke marshaling.
        /// </summary>
        private delegate void SetValueCallback(string itemValue);

        /// <summary>
        /// Sets the radio buttons from the curve byte in the ItemEEPAdr mirror. The byte is looked
        /// up at 1374 or 1118 on FIVETYPE and at 606 on FOURTYPE.
        /// </summary>
        private void SetModelValue(string itemValue, int i)
        {
            // Check if the calling thread requires marshaling and
            // delegate the call to the main thread.
            if (this.InvokeRequired)
            {
                SetModelValueCallback d = new SetModelValueCallback(SetModelValue);
                this.Invoke(d, new object[] { itemValue, i });
            }
            else
            {
                // Any other EEPROM type leaves this at 0, which selects logarithmic.
                byte bytecurve = 0;

                if (ProtocolManager.eEEPROMType == EEPROMType.FIVETYPE)
                {
                    // On FIVETYPE, bit 0 of byte 33 picks the curve location: set means 1374,
                    // clear means 1118. Address 33 is always read first, see ReadAdrDataInfo.
                    if ((TestItems.ClassAdrSpace.ItemEEPAdr[33] & 0x01) == 0x01)
                    {
                        bytecurve = TestItems.ClassAdrSpace.ItemEEPAdr[1374];
                    }
                    else
                    {
                        bytecurve = TestItems.ClassAdrSpace.ItemEEPAdr[1118];
                    }
                }
                else if (ProtocolManager.eEEPROMType == EEPROMType.FOURTYPE)
                {
                    bytecurve = TestItems.ClassAdrSpace.ItemEEPAdr[606];
                }
                // Only the value 1 means linear. Every other value, including 0, shows
                // logarithmic. For example, a byte of 2 checks radioButLogarit.
                if (bytecurve == 1)
                {
                    radioButLine.Checked = true;
                }
                else
                {
                    radioButLogarit.Checked = true;
                }         
            }
        }

        /// <summary>
        /// Enables or disables the curve radio buttons together with the checkbox state.
        /// </summary>
        private void checkBoxMyDimCurve_CheckedChanged(object sender, EventArgs e)
        {
            groupBxCurve.Enabled = checkBoxMyDimCurve.Checked;
        }
        #endregion

        #region 写曲线
        /// <summary>
        /// Returns 1 for linear and 0 otherwise, the inverse of the mapping in SetModelValue, so a
        /// value written and then read shows the same button.
        /// </summary>
        private byte GetCurve()
        {
            byte byteCurve = 0;
            if (radioButLine.Checked)
            {
                byteCurve = 1;
            }
            return byteCurve;
        }

        /// <summary>
        /// Puts uwriteCurve into the mirror at each curve address and lists each address as a
        /// one-byte write for the page writers. Addresses not listed here are not written.
        /// </summary>
        public void WriteAdrDataInfo()
        {
            if (ProtocolManager.eEEPROMType == EEPROMType.FIVETYPE)
            {
                // FIVETYPE addresses are 256 apart. One channel writes 1374, two channels write
                // 1118 to 1630, and three channels write 1118 to 1886.
                if (iteminfo.UMulCount == 1)
                {
                    TestItems.ClassAdrSpace.ItemEEPAdr[1374]= uwriteCurve;                                           
                    TestItems.ClassAdrSpace.DicRecWriteAdr.Add(1374, 1);
                }
                else if (iteminfo.UMulCount == 2)
                {
                    TestItems.ClassAdrSpace.ItemEEPAdr[1118] = uwriteCurve;
                    TestItems.ClassAdrSpace.ItemEEPAdr[1374] = uwriteCurve;
                    TestItems.ClassAdrSpace.ItemEEPAdr[1630] = uwriteCurve;

                    TestItems.ClassAdrSpace.DicRecWriteAdr.Add(1118,1);
                    TestItems.ClassAdrSpace.DicRecWriteAdr.Add(1374, 1);
                    TestItems.ClassAdrSpace.DicRecWriteAdr.Add(1630, 1);                   
                }
                else if (iteminfo.UMulCount == 3)
                {

                    TestItems.ClassAdrSpace.ItemEEPAdr[1118] = uwriteCurve;
                    TestItems.ClassAdrSpace.ItemEEPAdr[1374] = uwriteCurve;
                    TestItems.ClassAdrSpace.ItemEEPAdr[1630] = uwriteCurve;
                    TestItems.ClassAdrSpace.ItemEEPAdr[1886] = uwriteCurve;                 

                    TestItems.ClassAdrSpace.DicRecWriteAdr.Add(1118, 1);
                    TestItems.ClassAdrSpace.DicRecWriteAdr.Add(1374, 1);
                    TestItems.ClassAdrSpace.DicRecWriteAdr.Add(1630, 1);
                    TestItems.ClassAdrSpace.DicRecWriteAdr.Add(1886, 1);
                }


            }
            else if (ProtocolManager.eEEPROMType == EEPROMType.FOURTYPE)
            {
                // FOURTYPE keeps a single curve byte at 606. Any other type lists nothing.
                TestItems.ClassAdrSpace.ItemEEPAdr[606] = uwriteCurve;
                TestItems.ClassAdrSpace.DicRecWriteAdr.Add(606, 1);
            }
        }
        /// <summary>
        /// Set on the UI thread before the write task starts, so the task reads this field instead
        /// of the radio buttons.
        /// </summary>
        byte uwriteCurve;
        /// <summary>
        /// Like the read click, this acts only for NFC_Programmer with curve editing ticked. It
        /// captures the chosen curve first and then starts the write task.
        /// </summary>
        private void butWriteCurve_Click(object sender, EventArgs e)
        {
            ProtocolManager.SetProtocolParameters();
            if (ProtocolManager.nowProgrammeWapper.GetSerialName == "")
            {
                MessageBox.Show(TransCtr.Translate("No interface found. Please make true programmer devices connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                InterfaceCurrent = ProtocolManager.nowProgrammeWapper;
            }

            if (ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer)
            {
                if (checkBoxMyDimCurve.Checked)
                {
                    uwriteCurve = GetCurve();
                    this.Enabled = false;
                    operateState = new CommunicationTip();
                    operateState.Task += WriteDALICurveState_Task;
                    myAutoProDelegate = new GlobalClass.SetUpdateProBarDelegate(operateState.SetUpdateProBar);
                    myAutoTipDelegate = new GlobalClass.SetTipDelegate(operateState.SetResultInfo);

                    operateState.Closing += State_Closing;

                    operateState.Come();

                    operateState.DoTask();
                }
            }
        }

        /// <summary>
        /// Write task. It tests the interface, identifies the product, has NFCChipType settle the
        /// chip type, lists the curve addresses, and writes them through the page helpers. Every
        /// failure jumps to Run_End.
        /// </summary>
        void WriteDALICurveState_Task()
        {
            string strNoResponseDriver = "002;" + TransCtr.Translate("No Response(Driver)");
            string strResponseErrorDriver = "102;" + TransCtr.Translate("Data is error!");

            sCommErrorInfo = string.Empty;

            string strCurve = "W";
            uint uIcref = 255;

            // This default of half the chip space is kept only when the interface test returns
            // 253. A usable test replaces it with the series start address.
            uint uAdrtmp = (uint)ProtocolManager.uComNFCchipEndSpace / 2;

            int ieveryNum = 1;

            // The shared write steps hand their progress shares to the progress window.
            Action<int> myStepPro = delegate (int uStep) { this.Invoke(myAutoProDelegate, new object[] { uStep, false }); };

            this.Invoke(myAutoProDelegate, new object[] { 110, true });
            // Cleared so WriteAdrDataInfo can add this run's addresses again.
            TestItems.ClassAdrSpace.DicRecWriteAdr.Clear();
            try
            {
                string strTestres = "";
                uIcref = InterfaceCurrent.InterfaceTest(true, ref strTestres);
                // Same acceptance rule as the read task: code 0 and a response of at least 10
                // characters.
                if (uIcref == 0 && strTestres.Length >=10)
                {
                    GetModelInfo(strTestres);
                    if (sIsSeriesRight.Contains("202"))
                    {
                        goto Run_End;
                    }
                    uAdrtmp = (uint)iteminfo.UNFCChipSatAdr;

                    /********************机型检查****************************************/
                    // EndSpace from the series, then the EEPROM type from the 2 bytes at 18.
                    sCommErrorInfo = UserControlCommand.NFCChipType(InterfaceCurrent, iteminfo, strCurve);
                    if (sCommErrorInfo != "")
                    {
                        goto Run_End;
                    }
                }
                else
                {
                    // Same result codes as in the read task: 254 fails matching, 253 continues
                    // without identification, and anything else counts as no response.
                    if (uIcref == 254)
                    {
                        sCommErrorInfo = "001;" + TransCtr.Translate("Products matching failure!");
                        goto Run_End;
                    }
                    else if (uIcref != 253)
                    {
                        sCommErrorInfo = "No response";
                        sCommErrorInfo = ClassFuncation.GetWriteErrStr(strCurve, sCommErrorInfo, strNoResponseDriver, strResponseErrorDriver);
                        goto Run_End;
                    }
                }

                /****************曲线编写***************************/
                {
                    WriteAdrDataInfo();

                    // Same share of 95 progress points as in the read task, but without the added
                    // 0.5. For example, 4 frames give 23 points each.
                    ieveryNum = 95 / ClassFuncation.CalculateFrameNumbers(TestItems.ClassAdrSpace.DicRecWriteAdr);
                    if (ieveryNum < 1)
                    {
                        ieveryNum = 1;
                    }
                }
                /*****************写曲线值********************/
                // On the NFC reader each chunk also gets its change record and the record list is
                // kept up around the data (UserControlCommand.WriteNFCPages); off it only the curve
                // data is written.
                if (ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer)
                {
                    sCommErrorInfo = UserControlCommand.WriteNFCPages(InterfaceCurrent, uAdrtmp, ieveryNum, myStepPro);
                }
                else
                {
                    sCommErrorInfo = UserControlCommand.WritePages(InterfaceCurrent, "37", ieveryNum, myStepPro);
                }
                // An empty string from the page writer means every listed byte was written.
                if (sCommErrorInfo != "")
                {
                    goto Run_End;
                }

                this.Invoke(myAutoProDelegate, new object[] { 100, false });
            }
            catch
            {
                // Any exception still reaches Run_End, so the port is released.
                sCommErrorInfo = TransCtr.Translate("Exception error!");
            }

            Run_End:
            uCommDisplayFlag = 0;
            InterfaceCurrent.EndFrame();

            // As in the read task, a missing-model message is reported only when the write itself
            // succeeded.
            if (sCommErrorInfo == "" && sIsSeriesRight != "")
            {
                sCommErrorInfo = sIsSeriesRight;
            }

            // EndLineFrame runs on success and ErrorEndFrame on failure. FrontDisConnect and
            // ClosePort then run either way.
            if (sCommErrorInfo == "")
            {
                InterfaceCurrent.EndLineFrame();
            }
            else
            {
                InterfaceCurrent.ErrorEndFrame();
            }

            InterfaceCurrent.FrontDisConnect();
            InterfaceCurrent.ClosePort();

            // Result mode 0 and display flag 0 mark this as the write result. The task thread
            // waits here until the dialog is closed.
            this.Invoke(new ThreadStart(delegate
            {
                operateState.Close();

                FormResult formResult = new FormResult(sCommErrorInfo, 0, uCommDisplayFlag);
                formResult.ShowDialog();
            }));
        }

        #endregion
    }
}
