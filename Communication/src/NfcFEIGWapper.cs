/*
 * Adapts a USB NFC reader, driven through the FEDM and OBID library classes, to the
 * IProgrammeWapper interface. InterfaceReady runs FEIG_Scan, which repeats Scan to fill
 * usbScanList and DicReader, then FrontConnect, which repeats Connect to open the USB port, run an
 * inventory and keep the found tags in listTagHandler. InterfaceTest then stores the tag UID,
 * memory size and IC reference in UIDSTR, MemorySize and uReaderIcRef; those fields choose the
 * chip type in ReturnChipInfo and the frame layout in ReadMultipleBlocks and WriteMultipleBlocks,
 * so they must be set before those run. Results use 0 for success and 0xFF for failure, with 0xFE
 * from Scan when no device is found, and many interface members return fixed values or do nothing.
 */
using FEDM.Core;
using FEDM.Core.TagHandler;
using FEDM.Core.Utility;
using OBID;
using System;
using System.Collections.Generic;
using System.Threading;
using CommonLanguage;
using Communication;
using CommonClassGrp;

namespace Communication
{
    /// <summary>
    /// 为了绑定到NFC Reader的一个类
    /// </summary>
    public partial class NfcFEIGWapper : IProgrammeWapper
    {
        #region 定义需要用到的变量
        /// <summary>
        /// Used for port, command and inventory calls; the configuration methods replace FEIGReader
        /// with this module's GetReaderImpl().
        /// </summary>
        ReaderModule reader = new ReaderModule();
        FedmIscReader FEIGReader = new FedmIscReader();
        UsbManager usbMan = UsbManager.Instance;
        /// <summary>
        /// Filled by Scan and read by Connect and NFCReaderConnect, so a scan must come first.
        /// </summary>
        List<UsbManager.ScanListItem> usbScanList = new List<UsbManager.ScanListItem>();//NFC Reader
        /// <summary>
        /// Keyed result of the last inventory that found at least one tag.
        /// </summary>
        Dictionary<string, FEDM.Core.TagHandler.TH_Base> tagList;
        /// <summary>
        /// Live view over tagList values, iterated by the password methods; null until a Connect
        /// finds a tag.
        /// </summary>
        Dictionary<string, FEDM.Core.TagHandler.TH_Base>.ValueCollection listTagHandler;
        /// <summary>
        /// Maps each scanned device ID, as uppercase hex without padding, to its device name.
        /// </summary>
        Dictionary<string, string> DicReader = new Dictionary<string, string>();
        String SettingReaderID = "";//连接的Reader名
        int ReaderBlockCount = 255;//Closed SES01 Default 256 block  2048 bytes
        /// <summary>
        /// The default 36 (0x24) matches the default in GetSystemInformation; InterfaceTest
        /// overwrites it, and it selects both the chip type and the block command layout.
        /// </summary>
        private int uReaderIcRef = 36;
        private string ReaderInterfaceNa = "FEIG";
        /// <summary>
        /// UID as hex text from GetSystemInformation; its byte pairs are reversed before going into
        /// block commands, and it is passed as is in the password parameters.
        /// </summary>
        private string UIDSTR = "";
        private int MemorySize = 2048;
        #endregion 

        /// <summary>
        /// 搜寻到得Reader
        /// </summary>
        public Dictionary<string, string> DicScanReader
        {
            // Returns the same dictionary instance, so a caller's reference is cleared and
            // refilled by each Scan.
            get { return this.DicReader; }
        }

        /// <summary>
        /// 选择指定的Reader
        /// </summary>
        public String UiSelectReader
        {
            get
            {
                // Connect selects devices by ProtocolManager.sProgrammeID, not by this value.
                return this.SettingReaderID;
            }
            set
            {
                SettingReaderID = value;
            }
        }

        /// <summary>
        /// 正在连接的读写器接口
        /// </summary>
        public string ReaderNameInterface
        {
            get { return ReaderInterfaceNa; }
        }

        /// <summary>
        /// 
        /// </summary>
        public int UReaderIcRef
        {
            get { return uReaderIcRef; }
            set
            {
                // Changing it changes what ReturnChipInfo reports and which frame layout the block
                // methods build.
                uReaderIcRef = value;
            }
        }  

        #region FEIG NFC Reader基础命令

        /// <summary>
        /// Tries Scan up to five times without delay, stopping at the first 0 and otherwise
        /// returning the last code.
        /// </summary>
        public uint FEIG_Scan()
        {
            uint Res = 0;
            //最多尝试5次
            for (int k = 0; k < 5; k++)
            {
                Res = this.Scan();
                if (Res == 0)
                    break;
            }
            return Res;
        }

        /// <summary>
        /// 搜索系统可见的Reader
        /// </summary>
        /// <returns></returns>
        public uint Scan()
        {
            int res = 0xFF;
            try
            {
                // Clearing first keeps devices from an earlier scan out of the new results.
                if (this.DicReader != null)
                    this.DicReader.Clear();
                if (this.usbScanList != null)
                    this.usbScanList.Clear();

                // An open connection is closed before rescanning.
                if (reader.IPort.IsConnected())  //front scan
                {
                    //存在通信连接
                    this.FrontDisConnect();
                }

                //启用Hm,大表
                res = this.reader.IHmTable.SetSize(250);
                // A nonzero SetSize result is returned unchanged and no device search is done.
                if (res == 0)
                {//SetSize成功才继续执行
                    //找到延长USB接口上连接的所有Feig设备,延长USB 3m
                    this.usbScanList = this.usbMan.Scan(15);
                    // 0xFE separates "no device" from the 0xFF of an exception.
                    if (this.usbScanList.Count == 0)
                    {//搜索不到设备
                        res = 0xFE;
                    }
                    else
                    {
                        // Dictionary.Add throws on a repeated device ID, which the catch turns
                        // into 0xFF with the dictionary partly filled.
                        for (int i = 0; i < this.usbScanList.Count; i++)
                        {
                            //存储到 DicReader，在调用界面进行显示选择
                            this.DicReader.Add(usbScanList[i].deviceID.ToString("X"), usbScanList[i].deviceName);
                        }
                        res = 0;
                    }
                }
            }
            catch
            {
                res = 0xFF;
            }
            return (uint)res;
        }

        /// <summary>
        /// 前方带有延长线的库拉斯连接，main for communication
        /// </summary>
        /// <returns></returns>
        public uint FrontConnect()
        {
            // Tries Connect up to three times, stopping at the first 0.
            uint Res = 0;
            //最多尝试三次
            for (int k = 0; k < 3; k++)
            {
                //前方带有延长线的库拉斯连接
                Res = this.Connect();
                if (Res == 0)
                    break;
            }
            return Res;
        }

        /// <summary>
        /// Opens the USB port like Connect but sends no command and runs no inventory; the
        /// configuration methods call it and ignore its result, which is 0 even when usbScanList is
        /// empty.
        /// </summary>
        private uint NFCReaderConnect()
        {
            uint Res = 0;
            //找到延长USB接口上连接的所有Feig设备,延长USB 3m
            try
            {
                for (int i = 0; i < this.usbScanList.Count; i++)
                {
                    //连接usb接口对象，可以是reader 对象也可以是FEIGReader对象。作用一样。ConnectUSB
                    if (ProtocolManager.sProgrammeID != "")
                    {
                        // With a programme ID set, only the device whose hex ID equals it is
                        // connected; otherwise ConnectUSB is called for every scanned device in
                        // turn.
                        if (ProtocolManager.sProgrammeID == usbScanList[i].deviceID.ToString("X"))
                        {
                            this.reader.IPort.ConnectUSB(this.usbScanList[i].deviceID);
                        }
                    }
                    else
                    {
                        this.reader.IPort.ConnectUSB(this.usbScanList[i].deviceID);
                    }
                }
            }
            catch
            {
                //Res=255,出错返回255
                Res = 255;
            }
            return Res;
        }

        // connect
        public uint Connect()
        {
            //判断是否发现Reader,当发现MULTI-ISO Reader之后才能进行通信
            int Res = 0;

            //找到延长USB接口上连接的所有Feig设备,延长USB 3m
            try
            {
                // Same device selection as NFCReaderConnect, so it relies on usbScanList from the
                // last Scan.
                for (int i = 0; i < this.usbScanList.Count; i++)
                {
                    //2014.01.07 connect 2nd com
                    if (ProtocolManager.sProgrammeID != "")
                    {
                        if (ProtocolManager.sProgrammeID == usbScanList[i].deviceID.ToString("X"))
                        {
                            this.reader.IPort.ConnectUSB(this.usbScanList[i].deviceID);
                        }
                    }
                    else
                    {
                        this.reader.IPort.ConnectUSB(this.usbScanList[i].deviceID);
                    }
                }

                //在OBIDISC4.Net环境中已经建立连接
                Res = this.reader.ICmd.SendProtocol(0x69); //start inventory
                if (Res == 0)
                {
                    //HOST command response:Inventory
                    //列表TagID
                    this.tagList = this.reader.ITag.Inventory(true, 0, 1);
                    // Finding no tag gives 0xFF and a disconnect.
                    if (this.tagList.Count > 0)
                    {//查询到设备
                        string sRFState;
                        // This command's result replaces Res, so it becomes the return value when
                        // tags were found.
                        Res = this.reader.ICmd.SendProtocol(0xB0, "2600", out sRFState);
                        // Only set here, so after a failed Connect the handlers from an earlier
                        // success remain.
                        listTagHandler = this.tagList.Values;
                    }
                    else
                    {
                        //连接不到设备
                        Res = 0xFF;
                        this.FrontDisConnect();
                    }
                }
                else
                {
                    this.FrontDisConnect();
                }
                
                
            }
            catch
            {
                // An exception leaves the port in whatever state it had reached.
                Res = 0xFF;
            }
            return (uint)Res;
        }

        /// <summary>
        /// 断开前方连接
        /// </summary>
        /// <returns></returns>
        public int FrontDisConnect()
        {
            // RF is switched off before the port closes; with no open connection nothing is done
            // and 0 is returned.
            int Res = 0;
            try
            {
                if (reader.IPort.IsConnected())
                {
                    reader.RfOff();
                    reader.IPort.DisConnect();
                }
            }
            catch
            {
                Res = 0xFF;
            }
            return Res;
        }

        /// <summary>
        /// Retries GetSystemInformationTag up to five times; the outputs, and UIDSTR, take the last
        /// attempt's values even when every attempt failed.
        /// </summary>
        public uint GetSystemInformation(out string ReaderUID, out int Memsize, out int NfcIcRef)
        {
            uint Res = 0;
            string ReaderUID1 = "";
            Int32 Memsize1 = 2048;
            Int32 Nfcicref = 0x24;
            for (int k = 0; k < 5; k++)
            {
                Res = this.GetSystemInformationTag(out ReaderUID1, out Memsize1, out Nfcicref);
                if (Res == 0)
                    break;
            }
            this.UIDSTR = ReaderUID1;
            ReaderUID = ReaderUID1;
            Memsize = Memsize1;
            NfcIcRef = Nfcicref;
            return Res;
        }

        /// <summary>
        /// 调试用  
        /// </summary>
        /// <returns></returns>
        public byte ReturnChipInfo()
        {
            // The first three checks ignore the low two bits of the reference (mask 0xFC), so four
            // neighbouring values map to one type; the later checks need an exact match, and their
            // order decides which one wins.
            byte iRes = 0;
            if ((this.uReaderIcRef & 0xFC) == (byte)REFMARK.StM_ST25DV04K)
            {
                iRes = (int)ClassFuncation.FEIGSPECIAL.ST25DV04K;
            }
            else if ((this.uReaderIcRef & 0xFC) == (byte)REFMARK.StM_ST25DV04K_I2C)
            {
                iRes = (int)ClassFuncation.FEIGSPECIAL.ST25DV04K_I2C;
            }
            else if ((this.uReaderIcRef & 0xFC) == (byte)REFMARK.StM_ST25DV16K)
            {
                iRes = (int)ClassFuncation.FEIGSPECIAL.ST25DV16K;
            }
            else if (this.uReaderIcRef == (byte)REFMARK.StM_ST25DV64K_I2C)
            {
                iRes = (int)ClassFuncation.FEIGSPECIAL.ST25DV64K_I2C;
            }
            else if (this.uReaderIcRef == (byte)REFMARK.StM_ST25DV64K || this.uReaderIcRef == 0)
            {//2014.12.29 not defined NFC byte mem 
                // A reference of 0 is reported as ST25DV64K, as is any unmatched value in the
                // final else.
                iRes = (int)ClassFuncation.FEIGSPECIAL.ST25DV64K;
            }
            else if (this.uReaderIcRef == (byte)REFMARK.FujiFilm || this.uReaderIcRef == (byte)REFMARK.FujiFilmE2)
            {
                iRes = (int)ClassFuncation.FEIGSPECIAL.FUJIFILM;
            }
            else if (this.uReaderIcRef == (byte)REFMARK.ST25TV64K)
            {
                iRes = (int)ClassFuncation.FEIGSPECIAL.ST25TV64K;
            }
            else if (this.uReaderIcRef == (byte)REFMARK.TexasI2C)
            {
                iRes = (int)ClassFuncation.FEIGSPECIAL.TI;
            }
            else
            {
                iRes = (int)ClassFuncation.FEIGSPECIAL.ST25DV64K;
            }
            return iRes;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="shtAdr"></param>
        /// <param name="chindex"></param>
        /// <param name="sErrstr"></param>
        /// <returns></returns>
        public UInt32 ReadDimCurve(byte shtAdr, UInt32 chindex, int totalcount,ref string sErrstr)
        {
            // Returns 1 when the curve cannot be read, with the reason in sErrstr.
            uint uc_DimmingCurve = 1U;
            uint res = 0xFF;
            uint misc6 = 4;//response length
            byte[] respdata = null;
            sErrstr = "";
            uint dimmingAddress = 0x25E;
            // The address depends on ProtocolManager.eEEPROMType; any other type keeps 0x25E.
            if (ProtocolManager.eEEPROMType == EEPROMType.FOURTYPE)
            {
                dimmingAddress = 0x25E;
            }
            else if (ProtocolManager.eEEPROMType == EEPROMType.FIVETYPE)
            {
                //fivetype check dim for qtouch
                res = this.ReadfromTransmit("35", 0x021, 1, "01", out misc6, out respdata, out sErrstr);
                // For the fifth type, bit 0 of the first byte read from 0x021 selects a
                // per-channel address 256 apart, e.g. chindex 2 gives 0x55E + 512 = 0x75E;
                // otherwise the fixed 0x45E is used.
                if (((respdata[0] & 0x01) == 0x01))
                {
                    dimmingAddress = 0x55E + chindex * 256;
                }
                else
                {
                    dimmingAddress = 0x45E;
                }
            }
            else if (ProtocolManager.eEEPROMType == EEPROMType.SIXTYPE)
            {
                //sixtype check dim for qtouch
                res = this.ReadfromTransmit("35", 0x021, 1, "01", out misc6, out respdata, out sErrstr);
                // Here channels are 512 apart, e.g. chindex 1 gives 0x45E + 512 = 0x65E.
                if (((respdata[0] & 0x01) == 0x01))
                {
                    dimmingAddress = 0x45E + chindex * 512;
                }
                else
                {
                    dimmingAddress = 0x25E;
                }

            }
            res = this.ReadfromTransmit("35", dimmingAddress, 1, "01", out misc6, out respdata, out sErrstr);
            // Success needs a zero result, an empty error string and exactly one returned byte;
            // every failure overwrites sErrstr with the same translated text.
            if (res == 0 && sErrstr == "")
            {
                if (respdata.Length == 1)
                {
                    uc_DimmingCurve = respdata[0];
                }
                else
                {
                    sErrstr = TransCtr.Translate("Response error(Dimming Curve)");
                }
            }
            else
            {
                sErrstr = TransCtr.Translate("Response error(Dimming Curve)");
            }
            return uc_DimmingCurve;
        }

        /// <summary>
        /// 密码传送
        /// </summary>
        /// <param name="PasswordNumber"></param>
        /// <param name="Password"></param>
        /// <returns></returns>
        public uint PresentPassword(byte PasswordNumber, string Password)
        {
            uint Res = 0;
            try
            {
                // The chip type is computed once; each tag from the last inventory is then
                // handled, and Res ends as the last tag's result.
                byte chipInfo = ReturnChipInfo();
                //list command reader
                foreach (TH_Base tag in this.listTagHandler)
                {
                    if (chipInfo == (int)ClassFuncation.FEIGSPECIAL.ST25DV64K)
                    {
                        //present pwd
                        TH_ISO15693_STM_ST25DVxxK SendTag = (TH_ISO15693_STM_ST25DVxxK)tag;
                        // Handled through the library's tag handler, so a handler of another type
                        // causes an invalid cast, which the catch turns into 0xFF.
                        Res = SendTag.PresentPassword(PasswordNumber, Password);
                    }
                    else
                    {
                        // Other chips get a raw command: parameters including UIDSTR, the password
                        // number and the password are set in order, then command 0xB1 is sent.
                        // This branch differs from WritePassword's only in this first value, 0xB3
                        // here.
                        this.reader.ICmd.SetCommandPara("03 10 11 00 01 00 00", (byte)0xB3);
                        this.reader.ICmd.SetCommandPara("03 10 11 01 01 00 00", (byte)0x0);
                        this.reader.ICmd.SetCommandPara("03 10 11 01 01 00 03", (byte)0x1);
                        this.reader.ICmd.SetCommandPara("03 10 11 06 08 00 00", this.UIDSTR);
                        this.reader.ICmd.SetCommandPara("03 10 12 14 01 00 00", PasswordNumber);

                        this.reader.ICmd.SetCommandPara("03 10 12 15 04 00 00", Password);
                        this.reader.ICmd.SetCommandPara("03 10 11 02 01 00 00", (byte)0x2);
                        Res = (uint)this.reader.ICmd.SendProtocol((byte)0xB1);
                    }
                }
            }
            catch
            {
                // Also reached when no Connect has found tags yet, since listTagHandler is then
                // null.
                Res = 0xFF;
            }
            return Res;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="PasswordNumber"></param>
        /// <param name="Password"></param>
        /// <returns></returns>
        public uint WritePassword(byte PasswordNumber, string Password)
        {
            uint Res = 0;
            try
            {
                // Same structure as PresentPassword, with the write call for that chip type and
                // 0xB1 as the first raw parameter.
                byte chipInfo = ReturnChipInfo();

                //list command reader
                foreach (TH_Base tag in this.listTagHandler)
                {
                    if (chipInfo == (int)ClassFuncation.FEIGSPECIAL.ST25DV64K)
                    {
                        //present pwd
                        TH_ISO15693_STM_ST25DVxxK SendTag = (TH_ISO15693_STM_ST25DVxxK)tag;
                        Res = SendTag.WritePassword(PasswordNumber, Password);
                    }
                    else
                    {
                        this.reader.ICmd.SetCommandPara("03 10 11 00 01 00 00", (byte)0xB1);
                        this.reader.ICmd.SetCommandPara("03 10 11 01 01 00 00", (byte)0x0);
                        this.reader.ICmd.SetCommandPara("03 10 11 01 01 00 03", (byte)0x1);
                        this.reader.ICmd.SetCommandPara("03 10 11 06 08 00 00", this.UIDSTR);
                        this.reader.ICmd.SetCommandPara("03 10 12 14 01 00 00", PasswordNumber);
                        this.reader.ICmd.SetCommandPara("03 10 12 15 04 00 00", Password);
                        this.reader.ICmd.SetCommandPara("03 10 11 02 01 00 00", (byte)0x2);
                        Res = (uint)this.reader.ICmd.SendProtocol((byte)0xB1);
                    }
                }
            }
            catch
            {
                Res = 0xFF;
            }
            return Res;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="NfcUpTmptag"></param>
        /// <param name="uAdr"></param>
        /// <param name="uBlocklen"></param>
        /// <param name="uReadByte"></param>
        /// <returns></returns>
        private int ReadMultipleBlocks(TH_ISO15693 NfcUpTmptag, uint uAdr, uint uBlocklen, out byte[] uReadByte)
        {
            //read
            int res = 0xFF;
            // Reads uBlocklen four-byte blocks from block uAdr by sending a hex-built frame
            // through TransparentCommand; the expected reply length in bits is (blocks × 4 + 3) ×
            // 8, e.g. 8 blocks give 280. uReadByte stays a one-byte placeholder unless the call
            // succeeds.
            uReadByte = new byte[1];
            byte flag = 2;
            // calculate len_nBits value for data length greater the 256!
            int len_nBits = (int)(((uBlocklen * 4) + 3) * 8);
            uint mode = 0;
            uint timeout = 0;
            uint OptionTimeout = 0;
            byte[] blockaddr = null;
            byte[] cmdbyte = null;
            string cmd = "";
            // References 110 and 78 use flag 1, a different prefix, and a two-byte address in
            // reversed byte order plus a one-byte count.
            if (uReaderIcRef == 110 || uReaderIcRef == 78)
            {
                flag = 1;
                cmd = "2A23" + ReverseChar(UIDSTR) + ReverseChar(uAdr.ToString("X4")) + (uBlocklen - 1).ToString("X2");
            }
            else
            {
                // Other chips switch to a two-byte address and a two-byte count, both
                // byte-reversed, once the range ends past block 256; e.g. uAdr 0x120 and 4 blocks
                // give "2001" and "0300".
                if (uAdr + uBlocklen > 256)
                {
                    cmd = "2233" + ReverseChar(UIDSTR) + ReverseChar(uAdr.ToString("X4")) + ReverseChar((uBlocklen - 1).ToString("X4"));
                }
                else
                {
                    // Within the first 256 blocks the address and count are single bytes; the
                    // count is always sent as blocks minus one.
                    cmd = "2223" + ReverseChar(UIDSTR) + uAdr.ToString("X2") + (uBlocklen - 1).ToString("X2");
                }
            }
            // prepare the CSN buffer
            blockaddr = ClassFuncation.GetHexStringBytes(cmd);

            res = NfcUpTmptag.TransparentCommand(flag, (uint)len_nBits, mode, timeout, OptionTimeout, blockaddr, out cmdbyte);
            //return value
            if (res == 0)
            {
                // The first byte and the last two bytes of the reply are dropped, e.g. a 35-byte
                // reply leaves 32 data bytes.
                uReadByte = new byte[cmdbyte.Length - 3];
                for (int k = 0; k < (cmdbyte.Length - 3); k++)
                {
                    uReadByte[k] = cmdbyte[k + 1];
                }
            }
            return res;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="NfcUpTmptag"></param>
        /// <param name="uWriteData"></param>
        /// <param name="uAdr"></param>
        /// <param name="uBlocklen"></param>
        /// <returns></returns>
        private int WriteMultipleBlocks(TH_ISO15693 NfcUpTmptag, byte[] uWriteData, uint uAdr, uint uBlocklen)
        {
            //write
            int res = 0xFF;
            // Returns the last TransparentCommand result, or the initial 0xFF when no command was
            // sent.
            byte flag = 2;
            uint len_nBits = 3 * 8;//0x18;
            uint mode = 0;
            uint timeout = 0;
            uint OptionTimeout = 0;
            byte[] blockaddr = null;
            byte[] cmdbyte = null;
            string cmd = "0223";
            // For references 110 and 78 each block goes in its own command, with a 5 ms pause
            // before each and a stop at the first failure.
            if (uReaderIcRef == 110 || uReaderIcRef == 78)
            {
                for (int i = 0; i < (int)uBlocklen; i++)
                {
                    flag = 5;
                    len_nBits = (3 * 8);
                    mode = 543;

                    Thread.Sleep(5);//add
                    byte[] bytes = new byte[4];
                    for (int k = 0; k < 4; k++)
                    {
                        // Block i takes bytes i × 4 to i × 4 + 3 of uWriteData, e.g. block 2 uses
                        // bytes 8 to 11 and goes to uAdr + 2; uWriteData needs at least 4 ×
                        // uBlocklen bytes.
                        bytes[k] = uWriteData[k + i * 4];
                    }

                    cmd = "2A21" + ReverseChar(this.UIDSTR) + ReverseChar((uAdr + (uint)i).ToString("X4")) + ClassFuncation.GetHexString(bytes);
                    blockaddr = ClassFuncation.GetHexStringBytes(cmd);
                    res = NfcUpTmptag.TransparentCommand(flag, len_nBits, mode, timeout, OptionTimeout, blockaddr, out cmdbyte);
                    if (res != 0)
                        break;
                }
            }
            else
            {
                // Other chips receive all data in one command, with address and count sized as in
                // ReadMultipleBlocks.
                if (uAdr + uBlocklen > 256)
                {
                    cmd = "2234" + ReverseChar(UIDSTR) + ReverseChar((uAdr).ToString("X4")) + ReverseChar((uBlocklen - 1).ToString("X4")) + ClassFuncation.GetHexString(uWriteData);
                }
                else
                {
                    cmd = "2224" + ReverseChar(UIDSTR) + (uAdr).ToString("X2") + (uBlocklen - 1).ToString("X2") + ClassFuncation.GetHexString(uWriteData);
                }
                blockaddr = ClassFuncation.GetHexStringBytes(cmd);
                res = NfcUpTmptag.TransparentCommand(flag, len_nBits, mode, timeout, OptionTimeout, blockaddr, out cmdbyte);
            }
            return res;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="SourceBy"></param>
        /// <returns></returns>
        private byte[] CopyByte(byte[] SourceBy)
        {
            // Copies element by element into a new array of the same length.
            byte[] Res = new byte[SourceBy.Length];
            for (int i = 0; i < SourceBy.Length; i++)
            {
                Res[i] = SourceBy[i];
            }
            return Res;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sourcestr"></param>
        /// <returns></returns>
        private string ReverseChar(string sourcestr)
        {
            // Reverses the order of two-character pairs, not of characters, so a hex value is sent
            // least significant byte first, e.g. "0120" becomes "2001"; an odd last character is
            // dropped.
            string res = "";
            int Count = sourcestr.Length / 2;
            for (int i = 0; i < Count; i++)
            {
                res += sourcestr.Substring((Count - i - 1) * 2, 2);
            }
            return res;
        }

        /// <summary>
        /// 
        /// </summary>
        public void SetFEIGReaderSpecificCfgCPR()
        {
            // Applies a reader configuration; every library return code is ignored and any
            // exception is swallowed, so the caller gets no sign of failure.
            try
            {
                int iRet = 0;
                uint uValue = 0;
                // Its result is ignored, so configuration continues even if no device was
                // connected.
                this.NFCReaderConnect();
                FEIGReader = reader.GetReaderImpl();
                iRet = FEIGReader.ResetCompleteConfiguration(true);

                Thread.Sleep(300);//必须等待一会儿
                //获取当前的信息
                iRet = FEIGReader.ReadCompleteConfiguration(true);
                iRet = FEIGReader.GetConfigPara("OperatingMode.Mode", out uValue, true);
                // Each setting goes into the read configuration and takes effect only with
                // ApplyConfiguration.
                iRet = FEIGReader.SetConfigPara("OperatingMode.Mode", (uint)0, true);
                iRet = FEIGReader.ApplyConfiguration(true);

                // The nonzero preset means that if TestConfigPara throws, which is swallowed, the
                // persistence reset block is skipped.
                iRet = -150; //不支持，防止调用中断
                try
                {
                    iRet = FEIGReader.TestConfigPara("Transponder.PersistenceReset.Antenna.No1.PersistenceResetTime");
                }
                catch (Exception e)
                {
                }
                if (iRet == 0)
                {
                    uValue = 0;
                    iRet = FEIGReader.GetConfigPara("Transponder.PersistenceReset.Antenna.No1.PersistenceResetTime", out uValue, true);
                    iRet = FEIGReader.SetConfigPara("Transponder.PersistenceReset.Antenna.No1.PersistenceResetTime", (uint)0, true);
                    iRet = FEIGReader.ApplyConfiguration(true);
                }
                //记录环境配置
                iRet = FEIGReader.GetConfigPara("Transponder.HF.ISO_15693.Anticollision.NoOfTimeslots", out uValue, true);
                // The time-slot count is set to 1 and applied after the re-read below.
                iRet = FEIGReader.SetConfigPara("Transponder.HF.ISO_15693.Anticollision.NoOfTimeslots", 1, true);

                //记录环境配置
                iRet = FEIGReader.GetConfigPara("Transponder.HF.ISO_15693.Anticollision.NoOfTimeslots", out uValue, true);
                iRet = FEIGReader.ApplyConfiguration(true);


                //产品信息
                Byte hwVersion = 0;
                Byte swVersion = 0;
                FedmIscReaderInfo readerInfo = FEIGReader.ReadReaderInfo();
                if (readerInfo != null)
                {
                    hwVersion = readerInfo.RfcSwVer[0];
                    swVersion = readerInfo.RfcSwVer[1];
                }

                // Runs only when the first RfcSwVer byte is 1 and the second at least 7, or the
                // first is 2 or more; e.g. {1, 6} skips it and {2, 0} runs it. Without reader info
                // both stay 0 and it is skipped.
                if (((hwVersion == 1) && (swVersion >= 7)) ||
                     (hwVersion >= 2))
                {
                    String responseData;
                    int ret = FEIGReader.SendProtocol(0x80, "04", out responseData);
                    if (ret == 0)
                    {
                        byte[] buffer = FEDM.Core.Utility.HexConvert.HexStringToByteArray(responseData);
                        // Byte 4 of the returned block gets bit 1 (value 2) set, then the whole
                        // buffer is written back with the same "04" prefix.
                        byte userConfiguration = buffer[4];
                        userConfiguration |= (1 << 1);
                        buffer[4] = userConfiguration;
                        FEIGReader.SendProtocol(0x81, "04" + FEDM.Core.Utility.HexConvert.ByteArrayToHexString(buffer), out responseData);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public void SetFEIGReaderSpecificCfg()
        {
            // Same sequence as SetFEIGReaderSpecificCfgCPR with longer waits (3000 ms after the
            // reset, 300 ms between later steps), no reader-info step, and a final buzzer setting.
            try
            {
                this.NFCReaderConnect();
            
                FEIGReader = reader.GetReaderImpl();
                int iRet = 0;
                uint uValue = 0;
               // ++++++记录环境配置+++

                iRet = FEIGReader.ResetCompleteConfiguration(true);
                Thread.Sleep(3000);

                //获取当前的信息
                iRet = FEIGReader.ReadCompleteConfiguration(true);
                Thread.Sleep(300);
                iRet = FEIGReader.GetConfigPara("OperatingMode.Mode", out uValue, true);
                iRet = FEIGReader.SetConfigPara("OperatingMode.Mode", (uint)0, true);
                iRet = FEIGReader.ApplyConfiguration(true);
                Thread.Sleep(300);

                //记录环境配置
                iRet = -150; //不支持，防止调用中断
                // The -150 preset above means an exception here skips the persistence reset block.
                try
                {
                    iRet = FEIGReader.TestConfigPara("Transponder.PersistenceReset.Antenna.No1.PersistenceResetTime");
                }
                catch (Exception E)
                {
                }

                if (iRet == 0)
                {
                    Thread.Sleep(300);
                    uValue = 0;
                    iRet = FEIGReader.GetConfigPara("Transponder.PersistenceReset.Antenna.No1.PersistenceResetTime", out uValue, true);
                    iRet = FEIGReader.SetConfigPara("Transponder.PersistenceReset.Antenna.No1.PersistenceResetTime", (uint)0, true);
                    iRet = FEIGReader.ApplyConfiguration(true);
                }
                // The time-slot step has its own try, so its failure does not stop the buzzer
                // step.
                try
                {
                    Thread.Sleep(300);
                    //记录环境配置
                    iRet = FEIGReader.GetConfigPara("Transponder.HF.ISO_15693.Anticollision.NoOfTimeslots", out uValue, true);
                    iRet = FEIGReader.SetConfigPara("Transponder.HF.ISO_15693.Anticollision.NoOfTimeslots", 1, true);

                    //记录环境配置
                    iRet = FEIGReader.GetConfigPara("Transponder.HF.ISO_15693.Anticollision.NoOfTimeslots", out uValue, true);
                    iRet = FEIGReader.ApplyConfiguration(true);
                }
                catch (Exception e)
                {
                }                
                // ----记录环境配置----
                Thread.Sleep(300);
                // ++++++去掉蜂鸣器+++
                Byte Enbl = 0;
                iRet = FEIGReader.GetConfigPara("DigitalIO.Signaler.Buzzer.ActiveState", out Enbl, true);

                int ilenable = 2;
                // ActiveState is written as 2 and applied last.
                iRet = FEIGReader.SetConfigPara("DigitalIO.Signaler.Buzzer.ActiveState", (long)ilenable, true);
                iRet = FEIGReader.ApplyConfiguration(true);
                // ----去掉蜂鸣器----
            }
            catch (Exception e)
            {
                // The exception is turned into text and discarded.
                e.ToString();
            }
        }

        /// <summary>
        /// 结合Protocal生成对应接口对象协议
        /// </summary>
        /// <param name="uproductfg"></param>
        /// <returns></returns>
        public uint InterfaceReady(int uproductfg)
        {
            // Any nonzero result from scanning or connecting becomes 0xFF, so Scan's 0xFE does not
            // reach the caller.
            uint Res = 0xFF;

            Res = this.FEIG_Scan();
            if (Res == 0)
            {
                Res = this.FrontConnect();
                if (Res != 0)
                {
                    Res = 0xFF;
                }
            }
            else
            {
                Res = 0xFF;
            }
            return (uint)Res;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="bConnteFlag"></param>
        /// <param name="smodelinfo"></param>
        /// <returns></returns>
        public UInt32 InterfaceTest(bool bConnteFlag,ref string smodelinfo)
        {
            // With bConnteFlag the interface is prepared first and its failure returned.
            uint Res = 0;
            if (bConnteFlag)
            {
                Res = InterfaceReady(3);
                if (Res != 0)
                {
                    return Res;
                }
            }
            uint misc6 = 4; //定义需要读取到的记录数量
            byte[] respdata = null;
            string sErrstr = "";
            // The out arguments write straight into UIDSTR, MemorySize and uReaderIcRef, which the
            // later chip and block logic read.
            Res = this.GetSystemInformation(out UIDSTR, out MemorySize, out uReaderIcRef);
            if (Res == 0)
            {
                smodelinfo = string.Empty;
                Res = ReadfromTransmit("",11, 5, "05", out misc6, out respdata, out sErrstr);
                if (Res == 0)
                {
                    // The returned bytes become lowercase hex text in smodelinfo.
                    smodelinfo = ClassFuncation.GetStringHexBytes(respdata);
                    // When the upper nibble of the second byte is all ones, a further read is
                    // appended; if that read fails, 0xFF is returned.
                    if ((respdata[1] & 0xF0) == 0xF0)
                    {
                        //The product identifier OD1 shall either have the value 0x0 or 0x4.
                        Res = ReadfromTransmit("", 17, 1, "01", out misc6, out respdata, out sErrstr);
                        if ((Res != 0) || (sErrstr != ""))
                        {
                            Res = 0xFF;
                            return Res;
                        }
                        smodelinfo = smodelinfo + ClassFuncation.GetStringHexBytes(respdata);
                    }

                    // Res takes this read's result, so a failure sets the version to 0x08 and is
                    // also what the method returns; a nonzero sErrstr with a zero result also
                    // falls back to 0x08 but returns 0.
                    Res = ReadfromTransmit("", 65, 1, "01", out misc6, out respdata, out sErrstr);
                    if ((Res != 0) || (sErrstr != ""))
                    {
                        GlobalClass.uDALIVersion = 0x08;
                    }
                    else
                    {
                        GlobalClass.uDALIVersion = respdata[0];
                    }
                }
                else
                {
                    // A failed model read returns 0xFF and leaves smodelinfo empty.
                    Res = 0xFF;
                    return Res;
                }
            }
            return Res;
        }
        #endregion

        #region 无用接口
        /// <summary>
        /// for feetech
        /// </summary>
        public string GetSerialName { get; set; }

        /// <summary>
        /// for feetech
        /// </summary>
        public List<string> FEIGDeviceName { get; set; }

        /// <summary>
        /// 2014.01.07 new feature 
        /// </summary>
        /// <returns></returns>
        public string GetCOMPortName()
        {
            // Returns an empty name.
            return "";
        }

        /// <summary>
        /// For Feetech
        /// </summary>
        /// <param name="Errstr"></param>
        /// <returns></returns>
        public string[] GetFIDIDeviceList(ref string Errstr)
        {
            // Returns null rather than a list.
            return null;
        }

        /// <summary>
        /// Open COM Port
        /// </summary>
        public void OpenSerialNumber(ref string ERR)
        {

        }

        /// <summary>
        /// close current com
        /// </summary>
        /// <returns></returns>
        public string ClosePort()
        {
            return "";
        }

        /// <summary>
        /// 
        /// </summary>
        public void EndFrame()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public void EndLineFrame()
        {

        }

        /// <summary>
        /// 
        /// </summary>
        public void ErrorEndFrame()
        {

        }

        /// <summary>
        /// 
        /// </summary>
        public void EndCommandFrame()
        {

        }

        /// <summary>
        /// 
        /// </summary>
        public void ErrorSeriesEndFrame()
        {

        }

        /// <summary>
        /// 
        /// </summary>
        public void EndOffLineFrame()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public void ResetFrame()
        {

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="dicChannel"></param>
        /// <returns></returns>
        public uint DMX512_SendDimCmd(Dictionary<int, byte> dicChannel)
        {
            // Always returns 0xFF, the failure code used elsewhere in this class.
            return 0xFF;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="dimValue"></param>
        /// <returns></returns>
        public uint DMX512_SendALLDimCmd(byte dimValue)
        {
            // Always returns the same 0xFF.
            return 0xFF;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="daliData"></param>
        /// <param name="Dalitwice"></param>
        /// <param name="daliExpectedResponse"></param>
        /// <param name="responseStatus"></param>
        /// <returns></returns>
        public string DaliCommandDownLoad(string daliData, bool Dalitwice, bool daliExpectedResponse, ref byte responseStatus)
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// 
        /// </summary>
        public byte Comflag { get; set; }
        #endregion
    }
}
