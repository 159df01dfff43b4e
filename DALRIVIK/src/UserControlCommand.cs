using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using CommonClassGrp;
using CommonLanguage;
using Communication;
using DALRIVIK.TestItems;
using static CommonClassGrp.ClassMulChannel;

namespace DALRIVIK
{
    /// <summary>
    /// Command-line jobs called by Program.Main, and the feature-item engine shared with the main
    /// window (GetSeriesItems, CreateItems, WriteItems, ReadItems, IdentifyDriver). Answers take
    /// the form "code message" or the code's own "code;message" line: each is printed, copied to
    /// the -o log and its number becomes the exit code.
    /// </summary>
    public static class UserControlCommand
    {
        /// <summary>
        /// Interface chosen by -OTOTEN, -DALICOM, -DMXCOM or -n.
        /// </summary>
        public static ProtocolType eProtocolTypeCMD = ProtocolType.PRG_Programmer;

        /// <summary>
        /// Series entries of the items CreateItems made last; the transfers take the channel count,
        /// the NFC chip space and the NFC record start address from element 0.
        /// </summary>
        private static ItemSeriesInfo[] itemInfoNow = new ItemSeriesInfo[0];

        /// <summary>
        /// Items LoadFile made and filled from the feature file, written by the Write* jobs.
        /// </summary>
        private static List<ItemBase> lstItemsCMD = new List<ItemBase>();

        private static string strNoResponseDriver = "002;" + TransCtr.Translate("No Response(Driver)");
        private static string strResponseErrorDriver = "102;" + TransCtr.Translate("Data is error!");

        /// <summary>
        /// Appends one line to the -o log file, creating the file; does nothing without -o.
        /// </summary>
        public static void SaveFileIO(string sLine)
        {
            if (CommonClass.IsSaveFileIO != "")
            {
                File.AppendAllText(CommonClass.IsSaveFileIO, sLine + Environment.NewLine);
            }
        }

        /// <summary>
        /// Prints and logs (after the dated command line) one answer and sets the exit code.
        /// </summary>
        private static void ReturnMessage(string sMsg, int iCode)
        {
            ReturnLines(new List<string> { sMsg }, iCode);
        }

        /// <summary>
        /// Prints and logs several answer lines under one dated command line.
        /// </summary>
        private static void ReturnLines(List<string> lstMsg, int iCode)
        {
            if (CommonClass.IsSaveFileIO != "")
            {
                SaveFileIO(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + CommonClass.SendConsoleCom);
            }
            foreach (string sMsg in lstMsg)
            {
                SaveFileIO(sMsg);
                Console.WriteLine(sMsg);
            }
            GlobalClass.RtnMainValue = iCode;
        }

        /// <summary>
        /// Prints an error line of the code; its exit code is the number in the part before ';'
        /// ("R202;..." gives 202, "002;..." gives 2), or iCode when that part holds none.
        /// </summary>
        private static void ReturnError(string sErr, int iCode)
        {
            string sDigits = "";
            if (sErr.Contains(";"))
            {
                foreach (char c in sErr.Substring(0, sErr.IndexOf(';')))
                {
                    if (char.IsDigit(c))
                    {
                        sDigits += c;
                    }
                }
            }
            if (sDigits != "" && Convert.ToInt32(sDigits) != 0)
            {
                iCode = Convert.ToInt32(sDigits);
            }
            ReturnMessage(sErr, iCode);
        }

        /// <summary>
        /// Every device job needs an interface switch; without one the interface would silently
        /// default to PRG_Programmer, so the job answers 101 instead.
        /// </summary>
        private static bool InterfaceEntered()
        {
            if (!CommonClass.IsEnterCOM || CommonClass.TransmitComName == "")
            {
                ReturnMessage("101 There are no/wrong parameters to write", 101);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Selects the interface as FormConectSet.ConfirmPort does for the window: DMX uses the
        /// port name as name and ID, NFC the reader ID from -n with the reader type found by the
        /// scan, FTDI the COM name with the programmer's serial number found for it. Then builds
        /// the wrapper; like the pages, it refuses a wrapper without a serial name.
        /// </summary>
        private static bool SetInterface()
        {
            if (!InterfaceEntered())
            {
                return false;
            }
            string sName = CommonClass.TransmitComName;
            ProtocolManager.eProtocolType = eProtocolTypeCMD;
            if (eProtocolTypeCMD == ProtocolType.DMX_Programmer)
            {
                ProtocolManager.sProgrammeName = sName;
                ProtocolManager.sProgrammeID = sName;
            }
            else if (eProtocolTypeCMD == ProtocolType.NFC_Programmer)
            {
                ProtocolManager.sProgrammeName = "";
                ProtocolManager.sProgrammeID = sName;
                foreach (KeyValuePair<string, string> iter in GetNFCReaders())
                {
                    if (iter.Key == sName)
                    {
                        ProtocolManager.sProgrammeName = iter.Value;
                    }
                }
            }
            else
            {
                ProtocolManager.sProgrammeName = sName;
                ProtocolManager.sProgrammeID = "";
                foreach (KeyValuePair<string, string> iter in GetFTDIPorts())
                {
                    if (iter.Value.ToUpper() == sName.ToUpper())
                    {
                        ProtocolManager.sProgrammeID = iter.Key;
                    }
                }
            }
            ProtocolManager.SetProtocolParameters();
            if (ProtocolManager.nowProgrammeWapper.GetSerialName == "" || ProtocolManager.nowProgrammeWapper.GetSerialName == null)
            {
                ReturnMessage(TransCtr.Translate("No serial port and NFC Reader found. Please make true programmer or NFC reader connected to the computer."), 101);
                return false;
            }
            return true;
        }

        /// <summary>
        /// FTDI programmers as FormConectSet.GetRegfile finds them: serial number → COM name.
        /// </summary>
        private static Dictionary<string, string> GetFTDIPorts()
        {
            Dictionary<string, string> dicComport = new Dictionary<string, string>();
            IProgrammeWapper clsFTDIWapper = new FTDIPRGWapper();
            string sErrstr = "";
            string[] lstdevice = clsFTDIWapper.GetFIDIDeviceList(ref sErrstr);
            if (sErrstr == "")
            {
                for (int i = 0; i < lstdevice.Length; i++)
                {
                    clsFTDIWapper.GetSerialName = lstdevice[i];
                    clsFTDIWapper.OpenSerialNumber(ref sErrstr);
                    if (sErrstr == "")
                    {
                        string sComStr = clsFTDIWapper.GetCOMPortName();
                        clsFTDIWapper.ClosePort();
                        if (sComStr != "" && !dicComport.ContainsKey(lstdevice[i]))
                        {
                            dicComport.Add(lstdevice[i], sComStr);
                        }
                    }
                }
            }
            return dicComport;
        }

        /// <summary>
        /// NFC readers as FormConectSet.GetNFCInterfaceName finds them: reader ID → reader type.
        /// </summary>
        private static Dictionary<string, string> GetNFCReaders()
        {
            Dictionary<string, string> dicNfcpara = new Dictionary<string, string>();
            IProgrammeWapper clsFeigWapper = new NfcFEIGWapper();
            if (clsFeigWapper.FEIG_Scan() == 0)
            {
                foreach (KeyValuePair<string, string> iter in clsFeigWapper.DicScanReader)
                {
                    dicNfcpara.Add(iter.Key, iter.Value);
                    if (iter.Value.ToUpper().Contains("ID ISC.PRH101-U"))
                    {
                        clsFeigWapper.SetFEIGReaderSpecificCfg();
                    }
                }
            }
            return dicNfcpara;
        }

        /// <summary>
        /// -scan: the serial ports as FormConectSet lists them (FTDI programmers first, then the
        /// registry's ports except COM1) and the NFC readers with ID and type.
        /// </summary>
        public static void ScanInterface()
        {
            List<string> lstPort = new List<string>();
            foreach (KeyValuePair<string, string> iter in GetFTDIPorts())
            {
                if (!lstPort.Contains(iter.Value))
                {
                    lstPort.Add(iter.Value);
                }
            }
            try
            {
                RegistryKey myKey = Registry.LocalMachine.OpenSubKey(@"HARDWARE\\DEVICEMAP\\SERIALCOMM");
                foreach (string sPortName in myKey.GetValueNames())
                {
                    string sValue = (string)myKey.GetValue(sPortName);
                    if (sValue.ToUpper() != "COM1" && !lstPort.Contains(sValue))
                    {
                        lstPort.Add(sValue);
                    }
                }
            }
            catch
            {
            }
            List<string> lstLine = new List<string>();
            foreach (string sPort in lstPort)
            {
                lstLine.Add(TransCtr.ReturnString("Com Port", "串口设置") + ": " + sPort);
            }
            foreach (KeyValuePair<string, string> iter in GetNFCReaders())
            {
                lstLine.Add(TransCtr.ReturnString("NFC Reader", "NFC读卡器") + ": " + iter.Key + " " + iter.Value);
            }
            if (lstLine.Count == 0)
            {
                ReturnMessage(TransCtr.Translate("No serial port and NFC Reader found. Please make true programmer or NFC reader connected to the computer."), 101);
                return;
            }
            ReturnLines(lstLine, 0);
        }

        /// <summary>
        /// -drv: identifies the connected driver and prints its series and model.
        /// </summary>
        public static void GetDriverName()
        {
            if (!SetInterface())
            {
                return;
            }
            string sSeries, sModel;
            string sErr = IdentifyDriver(out sSeries, out sModel);
            if (sErr != "")
            {
                ReturnError(sErr, 1);
                return;
            }
            ReturnMessage(sSeries + " " + sModel, 0);
        }

        /// <summary>
        /// -sn: the driver's date code. The code keeps the 2-byte encoding (ClassFuncation.DateTimeNoW)
        /// but names no EEPROM, tag or bank place where a driver holds it, so after the driver is
        /// found the job answers with the code's "not supported" line.
        /// </summary>
        public static void ReadSerialNumber()
        {
            if (!SetInterface())
            {
                return;
            }
            string sSeries, sModel;
            string sErr = IdentifyDriver(out sSeries, out sModel);
            if (sErr == "")
            {
                sErr = "R001;" + TransCtr.Translate("The product is not supported");
            }
            ReturnError(sErr, 1);
        }

        /// <summary>
        /// -ver (0-10V programmer): the versions the code can read. The programmer reports none, so
        /// its version is the one the wrappers work with (GlobalClass.uPRGVersion); the LED driver
        /// version is its EEPROM byte 0x41, which the DALI branch of InterfaceTest reads as
        /// uDALIVersion. The software version comes from UpdateClass.GetVersion.
        /// </summary>
        public static void GetProgrammerDriver()
        {
            if (!SetInterface())
            {
                return;
            }
            IProgrammeWapper InterWrapper = ProtocolManager.nowProgrammeWapper;
            string sErr = "";
            uint ublocksize = 4;
            byte[] uResponseData;
            uint uRet = InterWrapper.InterfaceReady(3);
            if (uRet != 0)
            {
                sErr = "R101;" + TransCtr.Translate("Response error(Programmer)");
            }
            else
            {
                uRet = InterWrapper.ReadfromTransmit("35", 0x41, 1, "01", out ublocksize, out uResponseData, out sErr);
                if (uRet == 0 && uResponseData.Length == 1)
                {
                    GlobalClass.uDALIVersion = uResponseData[0];
                }
                else
                {
                    sErr = ClassFuncation.GetWriteErrStr("R", sErr, strNoResponseDriver, "102;" + TransCtr.Translate("Response error(Driver)"));
                }
            }
            EndInterface(InterWrapper, sErr);
            if (sErr != "")
            {
                ReturnError(sErr, 1);
                return;
            }
            List<string> lstLine = new List<string>();
            lstLine.Add("Software: " + new GeneralUpdate.UpdateClass().GetVersion().Trim());
            lstLine.Add("Programmer: " + GlobalClass.uPRGVersion.ToString());
            lstLine.Add("LED Driver: " + GlobalClass.uDALIVersion.ToString());
            ReturnLines(lstLine, 0);
        }

        /// <summary>
        /// Initialises the 0-10V programmer (mode frame) and reads its information, as -ver does.
        /// No switch reaches it today.
        /// </summary>
        public static void InitProgrammer()
        {
            GetProgrammerDriver();
        }

        /// <summary>
        /// -start -f: checks the feature file, identifies the driver, loads its series from the
        /// database, creates the items and fills them from the file. With -unmatch among other
        /// switches (IsConsoleMatch false) a driver whose model is not in the database still loads,
        /// with the series' first model. Any error is printed, sets the exit code and returns false.
        /// </summary>
        public static bool LoadFile()
        {
            if (!SetInterface())
            {
                return false;
            }
            if (!File.Exists(CommonClass.INIFilePath))
            {
                ReturnMessage("101 There are no/wrong parameters to write", 101);
                return false;
            }
            string sSeries, sModel;
            string sErr = IdentifyDriver(out sSeries, out sModel);
            if (sErr.StartsWith("R203") && !CommonClass.IsConsoleMatch)
            {
                List<string> lstModel = DBHelp.GetSeriesUISuffixView(sSeries, (int)ProtocolManager.eProtocolType);
                if (lstModel.Count > 0)
                {
                    sModel = lstModel[0];
                    sErr = "";
                }
            }
            if (sErr != "")
            {
                ReturnError(sErr, 1);
                return false;
            }
            ItemSeriesInfo[] info = GetSeriesItems(sSeries, sModel);
            if (info.Length == 0)
            {
                ReturnError("R202;" + TransCtr.Translate("The series does not find!"), 1);
                return false;
            }
            try
            {
                lstItemsCMD = CreateItems(info);
                foreach (ItemBase item in lstItemsCMD)
                {
                    sErr = item.LoadCFGFile(CommonClass.INIFilePath);
                    if (sErr != "")
                    {
                        ReturnMessage(sErr, 101);
                        return false;
                    }
                }
            }
            catch
            {
                ReturnMessage("101 There are no/wrong parameters to write", 101);
                return false;
            }
            return true;
        }

        public static void WriteNFCTag()
        {
            WriteJob();
        }

        public static void WriteDALIDriver()
        {
            WriteJob();
        }

        public static void WriteTenOrDMXDriver()
        {
            WriteJob();
        }

        /// <summary>
        /// Writes the items LoadFile filled through the chosen interface and prints the result.
        /// </summary>
        private static void WriteJob()
        {
            if (!InterfaceEntered())
            {
                return;
            }
            string sErr = WriteItems(lstItemsCMD, null);
            if (sErr != "")
            {
                ReturnError(sErr, 1);
                return;
            }
            ReturnMessage("0 " + TransCtr.Translate("Programming was successful!"), 0);
        }

        #region 引擎
        /// <summary>
        /// Builds the series entries as UControlNFCTest.GetModelInfo does: channel 1 from
        /// GetSeriesInfo, channels 2..UMulCount from GetMulCHInfo. Empty when the series or model
        /// is not found.
        /// </summary>
        public static ItemSeriesInfo[] GetSeriesItems(string sSeries, string sModel)
        {
            ItemSeriesInfo iteminfo = DBHelp.GetSeriesInfo(sSeries, sModel, 1);
            if (iteminfo == null || iteminfo.SSeriesName == null)
            {
                return new ItemSeriesInfo[0];
            }
            ItemSeriesInfo[] itemmulinfo = new ItemSeriesInfo[iteminfo.UMulCount];
            itemmulinfo[0] = iteminfo;
            for (int i = 2; i <= iteminfo.UMulCount; i++)
            {
                itemmulinfo[i - 1] = DBHelp.GetMulCHInfo(iteminfo, i);
            }
            return itemmulinfo;
        }

        /// <summary>
        /// Creates the feature items for the series and sets their addresses and default values.
        /// CurrentItems is left out: no page edits it, and CurrentMULItem, which both current
        /// pages edit, writes the same maximum-current byte (0x20 / bank 0x33 index 3).
        /// </summary>
        public static List<ItemBase> CreateItems(ItemSeriesInfo[] info)
        {
            itemInfoNow = info;
            List<ItemBase> lstItems = new List<ItemBase>
            {
                new ClassDMXOutFormat(info), new ClassDMXTestItem(info), new ClassDiagInfoItems(info),
                new ClassPowerTrandItem(info), new ClassSelectNineorTen(info), new CurrentMULItem(info),
                new DALIBusSupplyItems(info), new DALIDT6Item(info), new DALIDimSetting(info),
                new DALIGroup(info), new DALISceneDim(info),
                new DALIShortAdr(info), new EolItems(info), new InitialBootSetItems(info),
                new MinDimValueItems(info), new ModeSetItems(info), new NonStandardItems(info),
                new OLCItems(info), new OTPItems(info), new PowerOnLevelItems(info),
                new RelayDurationSetItems(info), new TimerModeItems(info), new XYDimModeItems(info),
                new HotPlugVolSetItems(info), new ClassDALILumInfoItems(info)
            };
            foreach (ItemBase item in lstItems)
            {
                item.EEPROMAdrIdentify();
                item.RestoreDefaultValue();
            }
            return lstItems;
        }

        /// <summary>
        /// Connects (InterfaceTest) and looks the model bytes up in the database. Returns "" with
        /// the names, or the code's error line (no response, R202 series or R203 model not found).
        /// The link is closed again.
        /// </summary>
        public static string IdentifyDriver(out string sSeries, out string sModel)
        {
            sSeries = "";
            sModel = "";
            IProgrammeWapper InterWrapper = ProtocolManager.nowProgrammeWapper;
            string sModelHex = "";
            string sErr = "";
            try
            {
                sErr = InterfaceConnect(InterWrapper, "R", ref sModelHex);
                if (sErr == "")
                {
                    DBHelp.GetModelINFO((int)ProtocolManager.eProtocolType, sModelHex, ref sSeries, ref sModel);
                    if (sSeries == "")
                    {
                        sErr = "R202;" + TransCtr.Translate("The series does not find!");
                    }
                    else if (sModel == "")
                    {
                        sErr = "R203;" + TransCtr.Translate("The Model does not find!");
                    }
                }
            }
            catch
            {
                sErr = TransCtr.Translate("Exception error!");
            }
            EndInterface(InterWrapper, sErr);
            return sErr;
        }

        /// <summary>
        /// Writes the items through ProtocolManager.nowProgrammeWapper: connects, sets the
        /// addresses for the chip found, collects every item's data and transfers it (NFC tag pages
        /// with change records, DALI frames and bank writes, 0-10V EEPROM pages, DMX EEPROM pages
        /// with the DMX parameters and the store command). Returns "" or the error line.
        /// </summary>
        public static string WriteItems(List<ItemBase> items, Action<int> progress)
        {
            return TransferItems(items, "W", progress, delegate (IProgrammeWapper InterWrapper, Action<int> step)
            {
                string sErr = "";
                ClassAdrSpace.DicRecWriteAdr.Clear();
                ClassAdrSpace.lstDALIRetInfo.Clear();
                ClassAdrSpace.lstDALICMDInfo.Clear();
                CollectAdr(items, ClassAdrSpace.DicRecWriteAdr, item => item.WriteAdrDataInfo());
                step(5);
                int ieveryNum = FrameStep(ClassAdrSpace.DicRecWriteAdr);
                if (ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer)
                {
                    sErr = WriteNFCPages(InterWrapper, (uint)itemInfoNow[0].UNFCChipSatAdr, ieveryNum, step);
                }
                else if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    sErr = WriteDALIFrames(InterWrapper, step);
                    if (sErr == "")
                    {
                        sErr = WriteDALIBanks(InterWrapper);
                    }
                }
                else if (ProtocolManager.eProtocolType == ProtocolType.DMX_Programmer)
                {
                    sErr = WritePages(InterWrapper, "97", ieveryNum, step);
                    if (sErr == "" && items.Exists(i => i is ClassDMXTestItem))
                    {
                        sErr = WriteDMXPara(InterWrapper);
                    }
                }
                else
                {
                    sErr = WritePages(InterWrapper, "37", ieveryNum, step);
                }
                return sErr;
            });
        }

        /// <summary>
        /// Reads the items back: connects, collects every item's read addresses, reads them into
        /// ClassAdrSpace.ItemEEPAdr (DALI: bank reads and query frames) and lets each item decode.
        /// Returns "" or the error line.
        /// </summary>
        public static string ReadItems(List<ItemBase> items, Action<int> progress)
        {
            return TransferItems(items, "R", progress, delegate (IProgrammeWapper InterWrapper, Action<int> step)
            {
                string sErr = "";
                if (ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer)
                {
                    sErr = NFCPendingRecord(InterWrapper, "R");
                    if (sErr != "")
                    {
                        return sErr;
                    }
                }
                ClassAdrSpace.DicReadRecAdr.Clear();
                ClassAdrSpace.lstDALIReadInfo.Clear();
                ClassAdrSpace.lstDALICMDInfo.Clear();
                ClassAdrSpace.lstDALICMDRead.Clear();
                CollectAdr(items, ClassAdrSpace.DicReadRecAdr, item => item.ReadAdrDataInfo());
                step(5);
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    sErr = ReadDALI(InterWrapper);
                }
                else
                {
                    sErr = ReadPages(InterWrapper, ProtocolManager.eProtocolType == ProtocolType.DMX_Programmer ? "99" : "35", FrameStep(ClassAdrSpace.DicReadRecAdr), step);
                }
                if (sErr == "")
                {
                    foreach (ItemBase item in items)
                    {
                        item.ReadFillDataInfo();
                    }
                }
                return sErr;
            });
        }

        /// <summary>
        /// The frame of WriteItems and ReadItems: connects (sCode "W" or "R"), reads the NFC chip
        /// type, sets every item's addresses for the chip found and runs the transfer, whose step
        /// adds to the progress; then ends the link. Returns "" or the error line.
        /// </summary>
        private static string TransferItems(List<ItemBase> items, string sCode, Action<int> progress, Func<IProgrammeWapper, Action<int>, string> transfer)
        {
            IProgrammeWapper InterWrapper = ProtocolManager.nowProgrammeWapper;
            string sErr = "";
            int uProgress = 0;
            try
            {
                string sModelHex = "";
                sErr = InterfaceConnect(InterWrapper, sCode, ref sModelHex);
                if (sErr == "" && ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer)
                {
                    sErr = NFCChipType(InterWrapper, itemInfoNow[0], sCode);
                }
                if (sErr == "")
                {
                    foreach (ItemBase item in items)
                    {
                        item.EEPROMAdrIdentify();
                    }
                    sErr = transfer(InterWrapper, uAdd => SetProgress(progress, ref uProgress, uAdd));
                }
            }
            catch
            {
                sErr = TransCtr.Translate("Exception error!");
            }
            EndInterface(InterWrapper, sErr);
            if (sErr == "")
            {
                SetProgress(progress, ref uProgress, 100);
            }
            return sErr;
        }

        /// <summary>
        /// Runs each item's collect step on an empty address list and merges the lists (first-seen
        /// order, the longer length), so items sharing a byte, such as the output-format byte at
        /// 33, do not collide in Dictionary.Add; the data is the shared ItemEEPAdr image either way.
        /// </summary>
        private static void CollectAdr(List<ItemBase> items, Dictionary<int, int> dicAdr, Action<ItemBase> collect)
        {
            Dictionary<int, int> dicAll = new Dictionary<int, int>();
            foreach (ItemBase item in items)
            {
                dicAdr.Clear();
                collect(item);
                foreach (KeyValuePair<int, int> kv in dicAdr)
                {
                    if (!dicAll.ContainsKey(kv.Key) || dicAll[kv.Key] < kv.Value)
                    {
                        dicAll[kv.Key] = kv.Value;
                    }
                }
            }
            dicAdr.Clear();
            foreach (KeyValuePair<int, int> kv in dicAll)
            {
                dicAdr.Add(kv.Key, kv.Value);
            }
        }

        private static void SetProgress(Action<int> progress, ref int uProgress, int uAdd)
        {
            uProgress = Math.Min(100, uProgress + uAdd);
            if (progress != null)
            {
                progress(uProgress);
            }
        }

        /// <summary>
        /// Progress per frame of at most 8 bytes: 95 shared out over the frames, at least 1.
        /// </summary>
        private static int FrameStep(Dictionary<int, int> dicAdr)
        {
            return Math.Max(1, 95 / Math.Max(1, ClassFuncation.CalculateFrameNumbers(dicAdr)));
        }

        /// <summary>
        /// The entries {address, byte count} as frames {address, length} of at most 8 bytes: a
        /// count of 20 at 100 gives 8 at 100, 8 at 108 and 4 at 116.
        /// </summary>
        private static IEnumerable<KeyValuePair<int, int>> Frames(Dictionary<int, int> dicAdr)
        {
            foreach (KeyValuePair<int, int> item in dicAdr)
            {
                int alltimes = (item.Value + 7) / 8;
                for (int i = 0; i < alltimes; i++)
                {
                    yield return new KeyValuePair<int, int>(item.Key + i * 8, (i != alltimes - 1 || item.Value % 8 == 0) ? 8 : item.Value % 8);
                }
            }
        }

        /// <summary>
        /// InterfaceTest with the answers the pages give to its results: 254 is a product mismatch,
        /// 253 carries on, anything else non-zero is no response.
        /// </summary>
        private static string InterfaceConnect(IProgrammeWapper InterWrapper, string sCode, ref string sModelHex)
        {
            uint uIcref = InterWrapper.InterfaceTest(true, ref sModelHex);
            if (uIcref == 0 && sModelHex.Length >= 10)
            {
                return "";
            }
            if (uIcref == 254)
            {
                return "001;" + TransCtr.Translate("Products matching failure!");
            }
            if (uIcref != 253)
            {
                return ClassFuncation.GetWriteErrStr(sCode, "No response", strNoResponseDriver, strResponseErrorDriver);
            }
            return "";
        }

        /// <summary>
        /// Ends a transfer as the pages do: end frame, result frame on the programmer, disconnect.
        /// </summary>
        private static void EndInterface(IProgrammeWapper InterWrapper, string sErr)
        {
            InterWrapper.EndFrame();
            if (sErr == "")
            {
                InterWrapper.EndLineFrame();
            }
            else
            {
                InterWrapper.ErrorEndFrame();
            }
            InterWrapper.FrontDisConnect();
            InterWrapper.ClosePort();
        }

        /// <summary>
        /// The tag's chip type from the 2 bytes at 18, as UControlNFCTest's write task reads it (the
        /// task calls this); EndSpace is set from the series first.
        /// </summary>
        internal static string NFCChipType(IProgrammeWapper InterWrapper, ItemSeriesInfo info, string sCode)
        {
            uint ublocksize = 4;
            byte[] uResponseData;
            string sErr = "";
            ProtocolManager.uComNFCchipEndSpace = info.UNFCChipspace;
            uint uIcref = InterWrapper.ReadfromTransmit("35", 18, 2, "02", out ublocksize, out uResponseData, out sErr);
            if (uIcref != 0)
            {
                return ClassFuncation.GetWriteErrStr(sCode, sErr, strNoResponseDriver, strResponseErrorDriver);
            }
            if ((uResponseData[0] == 0x4E && uResponseData[1] == 0x56) || (uResponseData[0] == 0x32 && uResponseData[1] == 0x53))
            {
                ProtocolManager.eEEPROMType = info.UMulCount > 1 ? EEPROMType.FOURTYPE : EEPROMType.THREEType;
            }
            else if (uResponseData[0] == 0x34 && uResponseData[1] == 0x53)
            {
                ProtocolManager.eEEPROMType = EEPROMType.FOURTYPE;
            }
            else if (uResponseData[0] == 0x35 && uResponseData[1] == 0x53)
            {
                ProtocolManager.eEEPROMType = EEPROMType.FIVETYPE;
            }
            else if (uResponseData[0] == 0x36 && uResponseData[1] == 0x53)
            {
                ProtocolManager.eEEPROMType = EEPROMType.SIXTYPE;
            }
            else
            {
                return sCode + "001;" + TransCtr.Translate("The product is not supported");
            }
            return "";
        }

        /// <summary>
        /// Replays a pending change record (12 bytes from EndSpace-76) before the tag is used, as
        /// UControlNFCTest's tasks do; readers reporting 56 or 57 keep no records.
        /// </summary>
        private static string NFCPendingRecord(IProgrammeWapper InterWrapper, string sCode)
        {
            if (InterWrapper.UReaderIcRef == 56 || InterWrapper.UReaderIcRef == 57)
            {
                return "";
            }
            string sNoResp = "001;" + TransCtr.Translate("No Response(NFC Reader)");
            string sRespErr = "101;" + TransCtr.Translate("Response error(NFC Reader)");
            uint ublocksize = 4;
            byte[] uResponseData;
            string sErr = "";
            string stremp = "";
            uint uIcref = InterWrapper.ReadfromTransmit("35", (uint)(ProtocolManager.uComNFCchipEndSpace - 76), 8, "08", out ublocksize, out uResponseData, out sErr);
            if (uIcref != 0)
            {
                return ClassFuncation.GetWriteErrStr(sCode, sErr, sNoResp, sRespErr);
            }
            stremp = ClassFuncation.GetStringHexBytes(uResponseData).ToUpper();
            uIcref = InterWrapper.ReadfromTransmit("35", (uint)(ProtocolManager.uComNFCchipEndSpace - 68), 4, "04", out ublocksize, out uResponseData, out sErr);
            if (uIcref != 0)
            {
                return ClassFuncation.GetWriteErrStr(sCode, sErr, sNoResp, sRespErr);
            }
            stremp = stremp + ClassFuncation.GetStringHexBytes(uResponseData).ToUpper();
            if (stremp.Length != 24)
            {
                return sNoResp;
            }
            uint startadr = 0;
            string strData = "";
            if (ClassFuncation.BackDataCheck(stremp, ref startadr, ref strData))
            {
                uIcref = InterWrapper.ProgrammTransmit("37", startadr, ClassFuncation.GetHexStringBytes(strData), ref sErr, 1);
                if (uIcref != 0)
                {
                    return ClassFuncation.GetWriteErrStr(sCode, sErr, sNoResp, sRespErr);
                }
            }
            return "";
        }

        /// <summary>
        /// The write part of UControlNFCTest.WriteDALICurveState_Task over DicRecWriteAdr, shared
        /// by that task and WriteItems: pending record, status byte, record list, a change record
        /// per chunk (ClearBank) before its data, then the record count and the closing status
        /// bytes. uAdrtmp is the record count block; step gets each progress share, ieveryNum per
        /// chunk.
        /// </summary>
        internal static string WriteNFCPages(IProgrammeWapper InterWrapper, uint uAdrtmp, int ieveryNum, Action<int> step)
        {
            string iwrite = "37";
            string sErr = "";
            string sNoResp = "001;" + TransCtr.Translate("No Response(NFC Reader)");
            string sRespErr = "101;" + TransCtr.Translate("Response error(NFC Reader)");
            List<string> lastRecordlst = new List<string>();
            bool isCombin = false;
            uint uNextAdr = 0;
            uint uAdrClear = 0;
            uint byteCount = 0;
            uint blockadr = 0;
            uint ublocksize = 4;
            byte[] uResponseData;
            uint uIcref;
            // Readers reporting 56 or 57 skip the record list upkeep before and after the data;
            // each chunk still gets its change record.
            bool bRecord = InterWrapper.UReaderIcRef != 56 && InterWrapper.UReaderIcRef != 57;

            if (bRecord)
            {
                sErr = NFCPendingRecord(InterWrapper, "W");
                if (sErr != "")
                {
                    return sErr;
                }
                string uReadherStatus = "BB";
                uIcref = InterWrapper.ReadfromTransmit("35", (uint)(ProtocolManager.uComNFCchipEndSpace - 50), 1, "01", out ublocksize, out uResponseData, out sErr);
                if (uIcref != 0)
                {
                    return ClassFuncation.GetWriteErrStr("W", sErr, sNoResp, sRespErr);
                }
                uReadherStatus = ClassFuncation.GetStringHexBytes(uResponseData).ToUpper();
                // "CC" or "00": a record list exists and new records merge into it.
                if (uReadherStatus == "CC" || uReadherStatus == "00")
                {
                    isCombin = true;
                    for (int i = 0; ; i++)
                    {
                        uIcref = InterWrapper.ReadfromTransmit("35", (uint)((uAdrtmp + 4) + i * 4), 4, "04", out ublocksize, out uResponseData, out sErr);
                        if (uIcref != 0)
                        {
                            return ClassFuncation.GetWriteErrStr("W", sErr, sNoResp, sRespErr);
                        }
                        string strBlockCR = ClassFuncation.GetStringHexBytes(uResponseData);
                        if (strBlockCR == "00000000" || strBlockCR.ToUpper() == "FFFFFFFF")
                        {
                            uAdrClear = (uint)((uAdrtmp + 4) + i * 4);
                            break;
                        }
                        lastRecordlst.Add(strBlockCR);
                        step(1);
                    }
                }
                uIcref = InterWrapper.ProgrammTransmit(iwrite, (uint)(ProtocolManager.uComNFCchipEndSpace - 50), new byte[] { 0xCC }, ref sErr, 1);
                if (uIcref != 0)
                {
                    return ClassFuncation.GetWriteErrStr("W", sErr, sNoResp, sRespErr);
                }
                uNextAdr = isCombin ? uAdrClear - 4 : uAdrtmp + 4;
                for (int i = 0; i < 3; i++)
                {
                    uIcref = InterWrapper.ProgrammTransmit(iwrite, (uint)((uNextAdr + 4) + i * 4), new byte[4], ref sErr, 1);
                    if (uIcref != 0)
                    {
                        return ClassFuncation.GetWriteErrStr("W", sErr, sNoResp, sRespErr);
                    }
                    step(2);
                }
                step(7);
            }

            foreach (KeyValuePair<int, int> frame in Frames(ClassAdrSpace.DicRecWriteAdr))
            {
                byte[] uResponseData1 = new byte[frame.Value];
                Array.Copy(ClassAdrSpace.ItemEEPAdr, frame.Key, uResponseData1, 0, frame.Value);
                // Record: address (4 hex digits), length (2), checksum; it goes out before the
                // chunk's own data.
                string fullString = frame.Key.ToString("X4") + frame.Value.ToString("X2") + ClassFuncation.GetCSNFC(frame.Key, frame.Value, uResponseData1);
                if (!ClearBank(InterWrapper, fullString, isCombin, uAdrtmp, ref blockadr, ref byteCount, ref uNextAdr, ref lastRecordlst, ref sErr))
                {
                    return ClassFuncation.GetWriteErrStr("W", sErr, sNoResp, sRespErr);
                }
                uIcref = InterWrapper.ProgrammTransmit(iwrite, (uint)frame.Key, uResponseData1, ref sErr, 1);
                if (uIcref != 0)
                {
                    return ClassFuncation.GetWriteErrStr("W", sErr, sNoResp, sRespErr);
                }
                step(ieveryNum);
            }

            if (bRecord)
            {
                // The count byte is the number of records placed in this run in fresh mode. In
                // combine mode it is the list size after QueryLocation, which receives the list by
                // ref. The byte cast keeps only the low 8 bits, so 256 becomes 0.
                byte byteCount1 = isCombin ? (byte)lastRecordlst.Count : (byte)byteCount;
                uIcref = InterWrapper.ProgrammTransmit(iwrite, uAdrtmp, new byte[] { byteCount1, byteCount1, byteCount1, byteCount1 }, ref sErr, 1);
                if (uIcref == 0)
                {
                    uIcref = InterWrapper.ProgrammTransmit(iwrite, (uint)(ProtocolManager.uComNFCchipEndSpace - 49), new byte[] { 0x00 }, ref sErr, 1);
                }
                if (uIcref == 0)
                {
                    uIcref = InterWrapper.ProgrammTransmit(iwrite, (uint)(ProtocolManager.uComNFCchipEndSpace - 76), new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, ref sErr, 1);
                }
                if (uIcref != 0)
                {
                    return ClassFuncation.GetWriteErrStr("W", sErr, sNoResp, sRespErr);
                }
            }
            return "";
        }

        /// <summary>
        /// Puts one change record in a 4-byte block after the count block at uAdrtmp. In combine
        /// mode QueryLocation picks the slot from the scanned list. Otherwise slots are handed out
        /// in turn: ucount 0, 1, 2 give uAdrtmp+4, +8, +12. uAdrClear is passed in as uNextAdr and
        /// works as a high-water mark.
        /// </summary>
        private static bool ClearBank(IProgrammeWapper InterWrapper, string sPrentsendstr, bool bIsCombin, uint uAdrtmp, ref uint ublockadr, ref uint ucount, ref uint uAdrClear, ref List<string> lastRecordlst, ref string sErrStr)
        {
            uint uIcref = 0;
            if (bIsCombin)
            {
                ublockadr = ClassFuncation.QueryLocation(sPrentsendstr, ref lastRecordlst, uAdrtmp + 4);
            }
            else
            {
                ublockadr = uAdrtmp + 4 + ucount * 4;
                ucount++;
            }

            // A slot at or past the high-water mark first zeroes the block three slots ahead, then
            // raises the mark. This keeps an all-zero block after the newest record, which is
            // where the scan in the write task stops. With uAdrtmp 0x100 in fresh mode, slot 0x104
            // zeroes 0x110 and slot 0x108 zeroes 0x114.
            if (ublockadr >= uAdrClear)
            {
                uIcref = InterWrapper.ProgrammTransmit("37", ublockadr + 12, new byte[] { 0x00, 0x00, 0x00, 0x00 }, ref sErrStr, 1);
                if (uIcref != 0)
                {
                    sErrStr = ClassFuncation.GetWriteErrStr("W", sErrStr, "", "");
                    return false;
                }

                uAdrClear = ublockadr;
            }

            // The record is written only after its terminator block, so a record never ends up
            // last in an unterminated list.
            uIcref = InterWrapper.ProgrammTransmit("37", ublockadr, ClassFuncation.GetHexStringBytes(sPrentsendstr), ref sErrStr, 1);
            if (uIcref != 0)
            {
                sErrStr = ClassFuncation.GetWriteErrStr("W", sErrStr, "", "");
                return false;
            }

            return true;
        }

        /// <summary>
        /// DicRecWriteAdr in chunks of at most 8 bytes: 0-10V EEPROM pages with "37" (the wrapper
        /// pages the address), DMX driver EEPROM with "97"; UControlNFCTest's write task uses it
        /// off the NFC reader. step gets ieveryNum per chunk.
        /// </summary>
        internal static string WritePages(IProgrammeWapper InterWrapper, string sWriteCode, int ieveryNum, Action<int> step)
        {
            string sErr = "";
            foreach (KeyValuePair<int, int> frame in Frames(ClassAdrSpace.DicRecWriteAdr))
            {
                byte[] uResponseData1 = new byte[frame.Value];
                Array.Copy(ClassAdrSpace.ItemEEPAdr, frame.Key, uResponseData1, 0, frame.Value);
                if (InterWrapper.ProgrammTransmit(sWriteCode, (uint)frame.Key, uResponseData1, ref sErr, 1) != 0)
                {
                    return ClassFuncation.GetWriteErrStr("W", sErr, strNoResponseDriver, strResponseErrorDriver);
                }
                step(ieveryNum);
            }
            return "";
        }

        /// <summary>
        /// DicReadRecAdr in chunks of at most 8 bytes into ClassAdrSpace.ItemEEPAdr, for the items
        /// and UControlNFCTest's read task. step gets ieveryNum per chunk.
        /// </summary>
        internal static string ReadPages(IProgrammeWapper InterWrapper, string sReadCode, int ieveryNum, Action<int> step)
        {
            string sErr = "";
            uint ublocksize = 4;
            byte[] uResponseData;
            int ubyteCount = 0;
            foreach (KeyValuePair<int, int> frame in Frames(ClassAdrSpace.DicReadRecAdr))
            {
                uint uIcref = InterWrapper.ReadfromTransmit(sReadCode, (uint)frame.Key, (uint)frame.Value, frame.Value.ToString("X2"), out ublocksize, out uResponseData, out sErr);
                if (uIcref != 0 || uResponseData.Length < frame.Value)
                {
                    return ClassFuncation.GetErrStr("R", sErr, strNoResponseDriver, "102;" + TransCtr.Translate("Response error(Driver)"), uResponseData == null ? 0 : uResponseData.Length, frame.Value, ubyteCount, out ubyteCount);
                }
                Array.Copy(uResponseData, 0, ClassAdrSpace.ItemEEPAdr, frame.Key, frame.Value);
                step(ieveryNum);
            }
            return "";
        }

        /// <summary>
        /// lstDALICMDInfo as DALIDimControl's write task runs it: mode frame, version query (a
        /// power-on delay needs version 12), then each frame its send count of times; frames that
        /// expect an answer are checked against their compare data, but for the short address's
        /// "Verify" query, which any reply passes, as UserShortAddress's write task takes it.
        /// </summary>
        private static string WriteDALIFrames(IProgrammeWapper InterWrapper, Action<int> step)
        {
            if (ClassAdrSpace.lstDALICMDInfo.Count == 0)
            {
                return "";
            }
            string Errstr = "";
            uint usendcount = 4;
            byte[] rBuff = null;
            uint num = 8;
            if (InterWrapper.ProgrammTransmit("21", 0, new byte[] { 4 }, ref Errstr, 0) != 0)
            {
                return "R101;" + TransCtr.Translate("Response error(Programmer)");
            }
            if (InterWrapper.ReadfromTransmit("35", 0, 2, ClassFuncation.GetHexString(new byte[] { ClassShortAdr.byShortAdr, 151 }), out usendcount, out rBuff, out Errstr) == 0)
            {
                num = rBuff[0];
            }
            if (DALIDimSetting.BMdyDALIPowOnDelay && num < 12)
            {
                return TransCtr.Translate("Power on delay is not supported.");
            }
            Errstr = "";
            foreach (ClassAdrSpace.DALIParaCMDInfo cmd in ClassAdrSpace.lstDALICMDInfo)
            {
                for (int j = 0; j < cmd.Usendcount; j++)
                {
                    if (cmd.Usendcount > 1)
                    {
                        InterWrapper.Comflag = 1;
                    }
                    if (!cmd.IsResp)
                    {
                        InterWrapper.ProgrammTransmit("37", 0, cmd.UdaliCmd, ref Errstr, 0);
                    }
                    else
                    {
                        if (InterWrapper.ReadfromTransmit("35", 0, 2, ClassFuncation.GetHexString(cmd.UdaliCmd), out usendcount, out rBuff, out Errstr) != 0)
                        {
                            InterWrapper.Comflag = 0;
                            return TransCtr.Translate("No Response(Driver)");
                        }
                        string text = cmd.StrCompareData;
                        if (cmd.Strfunname != "Verify" && !string.IsNullOrEmpty(text) && text.ToUpper() != ClassFuncation.GetStringHexBytes(rBuff).ToUpper())
                        {
                            InterWrapper.Comflag = 0;
                            return TransCtr.Translate("Response error(Driver)");
                        }
                    }
                }
                InterWrapper.Comflag = 0;
                step(Math.Max(1, 45 / ClassAdrSpace.lstDALICMDInfo.Count));
            }
            return "";
        }

        /// <summary>
        /// Entries for the maker's byte access: a DALI_COMMAND in the bank slot, or the 16-bit
        /// store type in the index slot (location 0 of a bank is never written).
        /// </summary>
        private static bool IsDALICommand(ClassAdrSpace.DALIRestoreInfo info)
        {
            int uBank = info.UBankAdr;
            return uBank == DALI_COMMAND.DALI_WRITE_BYTE || uBank == DALI_COMMAND.DALI_PAGE_SEL || uBank == DALI_COMMAND.DALI_WR_OLC_TMR
                || info.UIndex == (int)Main.Enum_AdrReStoreType.EnumReSoreType16Bit;
        }

        /// <summary>
        /// The driver access InterfaceTest chose from the chip ID: DALI-2 memory banks for the
        /// known chips, else the maker's byte access.
        /// </summary>
        private static DALIOptInterface DALIProgramItem()
        {
            if (ProtocolManager.eEEPROMType == EEPROMType.TWOSType || ProtocolManager.eEEPROMType == EEPROMType.FOURTYPE ||
                ProtocolManager.eEEPROMType == EEPROMType.FIVETYPE || ProtocolManager.eEEPROMType == EEPROMType.SIXTYPE)
            {
                return new ClassDALI2Opt();
            }
            return new ClassDALIOpt();
        }

        /// <summary>
        /// Executes lstDALIRetInfo: each entry writes its bytes into memory bank UBankAdr from
        /// location UIndex on (DALI-2 banks through ClassDALI2Opt, else ClassDALIOpt by EEPROM
        /// address). Entries for the maker's byte access (IsDALICommand) write their bytes at
        /// EEPROM UEEPAdr, the page set in ESZ byte 0.
        /// </summary>
        private static string WriteDALIBanks(IProgrammeWapper InterWrapper)
        {
            DALIOptInterface programItem = DALIProgramItem();
            DALIOptInterface programByte = new ClassDALIOpt();
            int sendadr = ClassShortAdr.byShortAdr;
            foreach (ClassAdrSpace.DALIRestoreInfo info in ClassAdrSpace.lstDALIRetInfo)
            {
                for (int j = 0; j < info.ULength; j++)
                {
                    string sData = info.UWriteData[j < info.UWriteData.Length ? j : info.UWriteData.Length - 1].ToString("X2");
                    bool bOK;
                    if (IsDALICommand(info))
                    {
                        int uAdr = info.UEEPAdr + j;
                        programByte.WriteMulCHESZbyte(0x00, sendadr, 0, (uAdr >> 8).ToString("X2"), InterWrapper);
                        bOK = programByte.WriteDriverInfo(0, (byte)uAdr, 0, sendadr, sData, 1, InterWrapper, 0, 0);
                    }
                    else
                    {
                        bOK = programItem.WriteDriverInfo(info.UBankAdr, (byte)(info.UEEPAdr + j), (byte)(info.UIndex + j), sendadr, sData, 1, InterWrapper, j, info.ULength - 1);
                    }
                    if (!bOK)
                    {
                        return ClassFuncation.GetWriteErrStr("W", "Response error", strNoResponseDriver, strResponseErrorDriver);
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// DALI read: query frames of lstDALICMDInfo (answers into lstDALICMDRead by name) and the
        /// bank reads of lstDALIReadInfo into ClassAdrSpace.ItemEEPAdr[UEEPAdr..]; the channel and
        /// ESZ selections queued among them (bank 0x33, index 0E/0F) are written.
        /// </summary>
        private static string ReadDALI(IProgrammeWapper InterWrapper)
        {
            string Errstr = "";
            uint usendcount = 4;
            byte[] rBuff = null;
            foreach (ClassAdrSpace.DALIParaCMDInfo cmd in ClassAdrSpace.lstDALICMDInfo)
            {
                if (!cmd.IsResp)
                {
                    InterWrapper.Comflag = (byte)(cmd.Usendcount > 1 ? 1 : 0);
                    for (int j = 0; j < cmd.Usendcount; j++)
                    {
                        InterWrapper.ProgrammTransmit("37", 0, cmd.UdaliCmd, ref Errstr, 0);
                    }
                    InterWrapper.Comflag = 0;
                }
                else if (InterWrapper.ReadfromTransmit("35", 0, 2, ClassFuncation.GetHexString(cmd.UdaliCmd), out usendcount, out rBuff, out Errstr) == 0 && rBuff.Length > 0)
                {
                    ClassAdrSpace.lstDALICMDRead[cmd.Strfunname] = ClassFuncation.GetStringHexBytes(rBuff);
                }
                else
                {
                    return "R" + strNoResponseDriver;
                }
            }
            DALIOptInterface programItem = DALIProgramItem();
            DALIOptInterface programByte = new ClassDALIOpt();
            int sendadr = ClassShortAdr.byShortAdr;
            foreach (ClassAdrSpace.DALIRestoreInfo info in ClassAdrSpace.lstDALIReadInfo)
            {
                if (info.UBankAdr == 0x33 && (info.UIndex == 0x0E || info.UIndex == 0x0F))
                {
                    if (!programItem.WriteDriverInfo(info.UBankAdr, 0, (byte)info.UIndex, sendadr, info.UWriteData[0].ToString("X2"), 1, InterWrapper, 0, 0))
                    {
                        return ClassFuncation.GetWriteErrStr("R", "Response error", strNoResponseDriver, "102;" + TransCtr.Translate("Response error(Driver)"));
                    }
                    continue;
                }
                for (int j = 0; j < info.ULength; j++)
                {
                    bool falg = false;
                    string ReadStr;
                    if (IsDALICommand(info))
                    {
                        int uAdr = info.UEEPAdr + j;
                        programByte.WriteMulCHESZbyte(0x00, sendadr, 0, (uAdr >> 8).ToString("X2"), InterWrapper);
                        ReadStr = programByte.ReadDriverInfo(0, (byte)uAdr, 0, sendadr, ref falg, InterWrapper, 0, 0);
                    }
                    else
                    {
                        ReadStr = programItem.ReadDriverInfo(info.UBankAdr, (byte)(info.UEEPAdr + j), (byte)(info.UIndex + j), sendadr, ref falg, InterWrapper, j, info.ULength - 1);
                    }
                    if (!falg || ReadStr.Length != 2)
                    {
                        return "R" + strNoResponseDriver;
                    }
                    ClassAdrSpace.ItemEEPAdr[info.UEEPAdr + j] = Convert.ToByte(ReadStr, 16);
                }
            }
            return "";
        }

        /// <summary>
        /// The DMX parameters of ClassDMXTestItem as UControlDMXTest's write task sends them:
        /// address and loss time on channel 0, then each selected channel's levels and curve, and
        /// the store command. Nothing is sent when nothing is selected.
        /// </summary>
        private static string WriteDMXPara(IProgrammeWapper InterWrapper)
        {
            string sErrstr = "";
            List<ClassDmxCmd> lstDmxOpert = GetDmxWriteFun();
            List<List<ClassDmxCmd>> lstDmxDimOpert = new List<List<ClassDmxCmd>>();
            int iCount = lstDmxOpert.Count;
            for (int i = 0; i < itemInfoNow[0].UMulCount && i < 4; i++)
            {
                lstDmxDimOpert.Add(GetDmxDimWriteFun(i));
                iCount += lstDmxDimOpert[i].Count;
            }
            if (iCount == 0)
            {
                return "";
            }
            InterWrapper.InterfaceReady(0);
            if (lstDmxOpert.Count > 0 && InterWrapper.ProgrammTransmit("9D", 162, new byte[1], ref sErrstr, 1) != 0)
            {
                return TransCtr.Translate("Response error(DMX512 Dimming)");
            }
            foreach (ClassDmxCmd DmxCmdTmp in lstDmxOpert)
            {
                if (InterWrapper.ProgrammTransmit(DmxCmdTmp.DmxCmdHead, DmxCmdTmp.DmxCmdOffset, ClassFuncation.GetHexStringBytes(DmxCmdTmp.DmxCmdData), ref sErrstr, 1) != 0 || sErrstr != "")
                {
                    return TransCtr.Translate("Response error(DMX512 Dimming)");
                }
            }
            for (int i = 0; i < lstDmxDimOpert.Count; i++)
            {
                if (lstDmxDimOpert[i].Count > 0 && InterWrapper.ProgrammTransmit("9D", 162, new byte[] { (byte)i }, ref sErrstr, 1) != 0)
                {
                    return TransCtr.Translate("Response error(DMX512 Dimming)");
                }
                foreach (ClassDmxCmd DmxCmdTmp in lstDmxDimOpert[i])
                {
                    if (InterWrapper.ProgrammTransmit(DmxCmdTmp.DmxCmdHead, DmxCmdTmp.DmxCmdOffset, ClassFuncation.GetHexStringBytes(DmxCmdTmp.DmxCmdData), ref sErrstr, 1) != 0 || sErrstr != "")
                    {
                        return TransCtr.Translate("Response error(DMX512 Dimming)");
                    }
                }
            }
            if (!ClassMulChSet.StorageData(InterWrapper, "W", "", "", ref sErrstr))
            {
                return sErrstr;
            }
            return "";
        }

        /// <summary>
        /// UControlDMXTest.GetDmxWriteFun over ClassDMXTestItem: address (written at 0, two
        /// bytes) and loss time (written at 0x82).
        /// </summary>
        private static List<ClassDmxCmd> GetDmxWriteFun()
        {
            List<ClassDmxCmd> DmxCmdTmp = new List<ClassDmxCmd>();
            if (ClassDMXTestItem.BWRDMXAdrEn)
            {
                DmxCmdTmp.Add(new ClassDmxCmd("91", 0, 2, ClassDMXTestItem.UWRDMXAdrValue.ToString("X4")));
            }
            if (ClassDMXTestItem.BWRLossDataTimeEn)
            {
                DmxCmdTmp.Add(new ClassDmxCmd("91", 0x82, 1, ClassDMXTestItem.UWRLossDataTimeValue.ToString("X2")));
            }
            return DmxCmdTmp;
        }

        /// <summary>
        /// UControlDMXTest.GetDmxDimWriteFun over ClassDMXTestItem for channel uMulCHFlag (0..3):
        /// max 08, min 07, power-on flag/level 03/04, loss flag/level 05/06, curve 02.
        /// </summary>
        private static List<ClassDmxCmd> GetDmxDimWriteFun(int uMulCHFlag)
        {
            List<ClassDmxCmd> DmxCmdTmp = new List<ClassDmxCmd>();
            bool[] bSelCH = { ClassDMXTestItem.BWRSelectDMXDimCH1, ClassDMXTestItem.BWRSelectDMXDimCH2, ClassDMXTestItem.BWRSelectDMXDimCH3, ClassDMXTestItem.BWRSelectDMXDimCH4 };
            int[] uMax = { ClassDMXTestItem.UMaxLevelValueCH1, ClassDMXTestItem.UMaxLevelValueCH2, ClassDMXTestItem.UMaxLevelValueCH3, ClassDMXTestItem.UMaxLevelValueCH4 };
            int[] uMin = { ClassDMXTestItem.UMinLevelValueCH1, ClassDMXTestItem.UMinLevelValueCH2, ClassDMXTestItem.UMinLevelValueCH3, ClassDMXTestItem.UMinLevelValueCH4 };
            int[] uPowerOn = { ClassDMXTestItem.UPowerOnValueCH1, ClassDMXTestItem.UPowerOnValueCH2, ClassDMXTestItem.UPowerOnValueCH3, ClassDMXTestItem.UPowerOnValueCH4 };
            bool[] bPowerOnEn = { ClassDMXTestItem.BPowerOnEnCH1, ClassDMXTestItem.BPowerOnEnCH2, ClassDMXTestItem.BPowerOnEnCH3, ClassDMXTestItem.BPowerOnEnCH4 };
            int[] uLoss = { ClassDMXTestItem.ULossLevelValueCH1, ClassDMXTestItem.ULossLevelValueCH2, ClassDMXTestItem.ULossLevelValueCH3, ClassDMXTestItem.ULossLevelValueCH4 };
            bool[] bLossEn = { ClassDMXTestItem.BLossEnCH1, ClassDMXTestItem.BLossEnCH2, ClassDMXTestItem.BLossEnCH3, ClassDMXTestItem.BLossEnCH4 };
            int[] uCurve = { ClassDMXTestItem.UDimCurveCH1, ClassDMXTestItem.UDimCurveCH2, ClassDMXTestItem.UDimCurveCH3, ClassDMXTestItem.UDimCurveCH4 };
            if (uMulCHFlag < 0 || uMulCHFlag > 3 || !bSelCH[uMulCHFlag])
            {
                return DmxCmdTmp;
            }
            if (ClassDMXTestItem.BSelectMaxLevelValue)
            {
                DmxCmdTmp.Add(new ClassDmxCmd("91", 0x08, 1, uMax[uMulCHFlag].ToString("X2")));
            }
            if (ClassDMXTestItem.BSelectMinLevelValue)
            {
                DmxCmdTmp.Add(new ClassDmxCmd("91", 0x07, 1, uMin[uMulCHFlag].ToString("X2")));
            }
            if (ClassDMXTestItem.BSelectPowerOnValue)
            {
                DmxCmdTmp.Add(new ClassDmxCmd("91", 0x03, 1, bPowerOnEn[uMulCHFlag] ? "01" : "00"));
                DmxCmdTmp.Add(new ClassDmxCmd("91", 0x04, 1, uPowerOn[uMulCHFlag].ToString("X2")));
            }
            if (ClassDMXTestItem.BSelectLossLevelValue)
            {
                DmxCmdTmp.Add(new ClassDmxCmd("91", 0x05, 1, bLossEn[uMulCHFlag] ? "01" : "00"));
                DmxCmdTmp.Add(new ClassDmxCmd("91", 0x06, 1, uLoss[uMulCHFlag].ToString("X2")));
            }
            if (ClassDMXTestItem.BSelectDimCurve)
            {
                DmxCmdTmp.Add(new ClassDmxCmd("91", 0x02, 1, uCurve[uMulCHFlag] == 1 ? "01" : "00"));
            }
            return DmxCmdTmp;
        }
        #endregion
    }
}
