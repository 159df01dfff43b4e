/*
 * Drives a programmer attached through an FTDI USB serial chip using the FTD2XX_NET driver; each
 * frame built here is 0x3A, a command byte, an address byte, a length byte, payload, a byte-sum
 * checksum and CR LF. Writes, reads, interface tests and the fixed end frames all pass their
 * frames through TransmitData, which opens the device by GetSerialName and sets 9600 8N1 when the
 * handle is closed. Most senders then wait in ReceiveData, which polls Receive until timer1 fires
 * or a complete reply arrives. SendCode and the static Sendlen carry the last command byte and
 * frame length from the sender to Receive, so a send must come just before its receive. The EEPROM
 * type set by InterfaceTest decides when a separate high-address frame is sent first.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Threading;
using CommonClassGrp;
using FTD2XX_NET;
using CommonLanguage;
using FT_STATUS = FTD2XX_NET.FTDI.FT_STATUS;

namespace Communication
{
    public class FTDIPRGWapper : IProgrammeWapper
    {
        /// <summary>
        /// Runs the reply deadline for Receive: its interval is set for each wait, and its Elapsed
        /// handler sets delay_occur so the polling loop stops.
        /// </summary>
        private System.Timers.Timer timer1 = new System.Timers.Timer();
        private System.Timers.Timer timer2 = new System.Timers.Timer();	//Vcc3sdelayflag

        /// <summary>
        /// Applied by SetCom when TransmitData opens the device; changing it changes the line speed
        /// for every frame.
        /// </summary>
        private int BaudRate = 9600;
        /// <summary>
        /// Set from the timer thread by OnTimedEvent and read by the Receive loop as its stop
        /// condition; ReceiveData and Receive clear it before each wait.
        /// </summary>
        private bool delay_occur;
        /// <summary>
        /// Command byte of the last frame sent. Receive compares reply byte 1 with it, or with it
        /// plus one, to tell an echo from an answer; the values 0xAE and 0x41 also change how
        /// Receive sizes its reads and ends its wait.
        /// </summary>
        private byte SendCode;
        private string ReaderName = "FTDI";
        public uint NFCReaderDeviceID { get; set; }

        /// <summary>
        /// Collects bytes across the many Read calls of a single Receive; cleared at the start of
        /// each call and returned as an array.
        /// </summary>
        private List<byte> receivedDataList = new List<byte>();

        /// <summary>
        /// Length in bytes of the last frame sent. Being static it is shared by every instance.
        /// Receive uses it to size reads and to recognise an echoed frame.
        /// </summary>
        private static int Sendlen;

        /// <summary>
        /// Single driver handle for the life of this object; opened by serial number on demand and
        /// closed after each end frame.
        /// </summary>
        private FTD2XX_NET.FTDI myFtdiDevice = new FTD2XX_NET.FTDI();
        /// <summary>
        /// Status of the last driver call; the open and close error messages embed its name, even
        /// when no driver call was made in that method.
        /// </summary>
        private FT_STATUS ftStatus;
        private uint ftdiDeviceCount;
        private uint numBytesWritten;

        /// <summary>
        /// Fixed value with no device query behind it, like the other fixed-value properties here.
        /// </summary>
        public string FEIGUID
        {
            get { return null; }
        }

        public byte ChipAFI
        {
            get { return 0; }
        }

        public uint ChipMemSize
        {
            get { return 0; }
        }

        public byte ChipICRef
        {
            get { return 0; }
        }


        public int UReaderIcRef { get; set; }

        public List<string> FEIGDeviceName
        {
            get 
            {
                return null; 
            }
        }
        /// <summary>
        /// When 1, Receive sleeps 10 ms instead of 60 ms before polling, and the reply deadlines
        /// drop to 800 ms for writes and 1000 ms for reads.
        /// </summary>
        public byte Comflag { get; set; }

        public string ReaderNameInterface
        {
            get 
            {
                return ReaderName; 
            }
        }

        /// <summary>
        /// Serial number of the device to open; OpenSerialNumber needs it non-empty, and
        /// TransmitData opens by it whenever the handle is closed.
        /// </summary>
        public string GetSerialName { get; set; }

        /// <summary>
        /// Runs on a timer thread when the Receive deadline passes; disabling the timer makes the
        /// deadline fire once per wait.
        /// </summary>
        private void OnTimedEvent(object sender, EventArgs e)
        {
            delay_occur = true;
            this.timer1.Enabled = false;
        }
       
        private void OnTimedEvent2(object sender, EventArgs e)
        {
            delay_occur = true;
            this.timer2.Enabled = false;
        }

        /// <summary>
        /// Asks the driver for the COM port name of the open device; any non-OK status yields an
        /// empty string.
        /// </summary>
        public string GetCOMPortName()
        {
            string COMPort = "";
            ftStatus = myFtdiDevice.GetCOMPort(out COMPort);
            if (ftStatus != FT_STATUS.FT_OK)
            {
                return "";
            }

            return COMPort;
        }

        /// <summary>
        /// Lists the serial numbers of all attached FTDI devices in driver order, as candidates for
        /// GetSerialName. Returns null with sErrstr set when the count call fails, finds zero
        /// devices, or the list call fails.
        /// </summary>
        public string[] GetFIDIDeviceList(ref string sErrstr)
        {
            sErrstr = "";

            ftStatus = myFtdiDevice.GetNumberOfDevices(ref ftdiDeviceCount);
            if (ftStatus != FT_STATUS.FT_OK || ftdiDeviceCount == 0)
            {
                sErrstr = TransCtr.Translate("The Device is error");
                return null;
            }

            // Sized to the count just read, so GetDeviceList fills one node per device.
            FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[ftdiDeviceCount];

            ftStatus = myFtdiDevice.GetDeviceList(ftdiDeviceList);
            if (ftStatus == FT_STATUS.FT_OK)
            {
                string[] SetialNames = new string[ftdiDeviceCount];
                for (int i = 0; i < ftdiDeviceCount; i++)
                {
                    SetialNames[i] = ftdiDeviceList[i].SerialNumber.ToString();
                }
                return SetialNames;
            }
            sErrstr = TransCtr.Translate("The Device is error");
            return null;
        }

        /// <summary>
        /// open com
        /// </summary>      
        public void OpenSerialNumber(ref string sErrstr)
        {
            sErrstr = "";
            // A null or empty serial name leaves the device closed and reports failure with
            // whatever ftStatus the previous driver call left.
            if (GetSerialName != "" && GetSerialName != null)
            {
                ftStatus = myFtdiDevice.OpenBySerialNumber(GetSerialName);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    sErrstr = TransCtr.Translate("Failed to open device (error") + " " + ftStatus.ToString() + ")";
                    return;
                }
            }
            else
            {
                sErrstr = TransCtr.Translate("Failed to open device (error") + " " + ftStatus.ToString() + ")";
            }
        }

        /// <summary>
        /// 关闭设备
        /// </summary>
        private void CloseSerialNumber(ref string sErrstr)
        {
            sErrstr = "";
            // A closed handle is not an error: with a serial name set and the device already
            // closed nothing happens and sErrstr stays empty. Only an empty serial name reports
            // failure.
            if (GetSerialName != "")
            {
                if (myFtdiDevice.IsOpen)
                {
                    ftStatus = myFtdiDevice.Close();
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        sErrstr = TransCtr.Translate("Failed to close device (error") + " " + ftStatus.ToString() + ")";
                        return;
                    }
                }
            }
            else
            {
                sErrstr = TransCtr.Translate("Failed to close device (error") + " " + ftStatus.ToString() + ")";
            }
        }

        /// <summary>
        /// Returns the close error text, empty on success or when the device was already closed.
        /// </summary>
        public string ClosePort()
        {
            string sErrstr = "";
            CloseSerialNumber(ref sErrstr);
            return sErrstr;
        }


        /// <summary>
        /// 配置端口
        /// </summary>
        private void SetCom(ref string sErrstr)
        {
            // Sets BaudRate, 8 data bits, 1 stop bit and no parity, stopping at the first failing
            // call with its error in sErrstr.
            sErrstr = "";

            //set baut rate
            ftStatus = myFtdiDevice.SetBaudRate((uint)BaudRate);
            if (ftStatus != FT_STATUS.FT_OK)
            {
                sErrstr = TransCtr.Translate("Failed to set Baud rate (error") + " " + ftStatus.ToString() + ")";
                return;
            }

            //set data characteristics
            ftStatus = myFtdiDevice.SetDataCharacteristics(FTDI.FT_DATA_BITS.FT_BITS_8, FTDI.FT_STOP_BITS.FT_STOP_BITS_1, FTDI.FT_PARITY.FT_PARITY_NONE);
            if (ftStatus != FT_STATUS.FT_OK)
            {
                sErrstr = TransCtr.Translate("Failed to set data characteristics (error") + " " + ftStatus.ToString() + ")";
                return;
            }
        }

        /// <summary>
        /// Writes one complete frame. When the handle is closed it first opens the device by
        /// GetSerialName and configures the line, so after an end frame or a failed send closes the
        /// port, the next send reopens it. Callers treat a non-empty sErrstr as a failed send.
        /// </summary>
        private void TransmitData(byte[] SendData, ref string sErrstr)
        {
            sErrstr = "";
            if (!myFtdiDevice.IsOpen)
            {
                OpenSerialNumber(ref sErrstr);
                SetCom(ref sErrstr);
            }
            {
                ftStatus = myFtdiDevice.Write(SendData, SendData.Length, ref numBytesWritten);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    sErrstr = TransCtr.Translate("Failed to write to device (error") + " " + ftStatus.ToString() + ")";
                    return;
                }
            }
        }



        /// <summary>
        /// 数据发送结束帧
        /// </summary>
        public void EndFrame()
        {
            string sErr = "";

            // Fixed eight-byte frame; its checksum byte is the byte sum of command, address,
            // length and data as GetCS would compute it: 0x21 + 0x00 + 0x01 + 0x02 = 0x24.
            List<byte> sSendData = new List<byte>();
            sSendData.Add(0x3A);
            sSendData.Add(0x21);  //功能码
            sSendData.Add(0x00);
            sSendData.Add(0x01);
            sSendData.Add(0x02);
            sSendData.Add(0x24);   //校验和
            sSendData.Add(0x0D);
            sSendData.Add(0x0A);

            TransmitData(sSendData.ToArray(), ref sErr);
            // The 200 ms pause separates the write from the close; closing here means the next
            // send reopens and reconfigures the port.
            System.Threading.Thread.Sleep(200);
            CloseSerialNumber(ref sErr);
        }


        /// <summary>
        ///数据发送结束于线上   
        /// </summary>
        public void EndLineFrame()
        {
            string sErr = "";

            // Uses command 0xF0 like the other end frames below; only the data byte differs (0x01
            // here), and the checksum follows: 0xF0 + 0x00 + 0x01 + 0x01 = 0xF2.
            List<byte> sSendData = new List<byte>();
            sSendData.Add(0x3A);
            sSendData.Add(0xF0);   //功能码 
            sSendData.Add(0x00);
            sSendData.Add(0x01);
            sSendData.Add(0x01);
            sSendData.Add(0xF2);   //校验和
            sSendData.Add(0x0D);
            sSendData.Add(0x0A);

            TransmitData(sSendData.ToArray(), ref sErr);
            System.Threading.Thread.Sleep(50);
            CloseSerialNumber(ref sErr);

        }



        /// <summary>
        /// 数据发送结束于错误	
        /// </summary>
        public void ErrorEndFrame()
        {
            string sErr = "";

            // Data byte 0x03; checksum 0xF0 + 0x01 + 0x03 = 0xF4.
            List<byte> sSendData = new List<byte>();
            sSendData.Add(0x3A);
            sSendData.Add(0xF0);   //功能码 
            sSendData.Add(0x00);
            sSendData.Add(0x01);
            sSendData.Add(0x03);
            sSendData.Add(0xF4);   //校验和
            sSendData.Add(0x0D);
            sSendData.Add(0x0A);


            TransmitData(sSendData.ToArray(), ref sErr);
            System.Threading.Thread.Sleep(50);
            CloseSerialNumber(ref sErr);

        }



        /// <summary>
        /// 数据发送结束于连续错误
        /// </summary>
        public void ErrorSeriesEndFrame()
        {
            string sErr = "";

            // Data byte 0x04; checksum 0xF0 + 0x01 + 0x04 = 0xF5.
            List<byte> sSendData = new List<byte>();
            sSendData.Add(0x3A);
            sSendData.Add(0xF0);   //功能码 
            sSendData.Add(0x00);
            sSendData.Add(0x01);
            sSendData.Add(0x04);
            sSendData.Add(0xF5);   //校验和
            sSendData.Add(0x0D);
            sSendData.Add(0x0A);

            TransmitData(sSendData.ToArray(), ref sErr);
            System.Threading.Thread.Sleep(50);
            CloseSerialNumber(ref sErr);
        }


        /// <summary>
        /// 设置到脱线模式
        /// </summary>
        public void EndOffLineFrame()
        {
            string sErr = "";

            // Data byte 0x00; checksum 0xF0 + 0x01 = 0xF1.
            List<byte> sSendData = new List<byte>();
            sSendData.Add(0x3A);
            sSendData.Add(0xF0);   //功能码 
            sSendData.Add(0x00);
            sSendData.Add(0x01);
            sSendData.Add(0x00);
            sSendData.Add(0xF1);   //校验和
            sSendData.Add(0x0D);
            sSendData.Add(0x0A);

            TransmitData(sSendData.ToArray(), ref sErr);
            System.Threading.Thread.Sleep(50);
            CloseSerialNumber(ref sErr);
        }

        /// <summary>
        /// 数据发送结束于命令连续出错
        /// </summary>
        public void EndCommandFrame()
        {
            string sErr = "";

            // Data byte 0x02, checksum 0xF3; unlike the other 0xF0 frames it waits 200 ms before
            // closing.
            List<byte> sSendData = new List<byte>();
            sSendData.Add(0x3A);
            sSendData.Add(0xF0);   //功能码 
            sSendData.Add(0x00);
            sSendData.Add(0x01);
            sSendData.Add(0x02);
            sSendData.Add(0xF3);   //校验和
            sSendData.Add(0x0D);
            sSendData.Add(0x0A);


            TransmitData(sSendData.ToArray(), ref sErr);
            System.Threading.Thread.Sleep(200);
            CloseSerialNumber(ref sErr);
        }


        /// <summary>
        /// 复位帧
        /// </summary>
        public void ResetFrame()
        {
            string sErr = "";

            // Command 0x39 with data 0x00; checksum 0x39 + 0x00 + 0x01 + 0x00 = 0x3A, the same
            // value as the start byte.
            List<byte> sSendData = new List<byte>();
            sSendData.Add(0x3A);
            sSendData.Add(0x39);   //功能码 
            sSendData.Add(0x00);
            sSendData.Add(0x01);  //1位数据长度
            sSendData.Add(0x00);
            sSendData.Add(0x3A);   //校验和
            sSendData.Add(0x0D);
            sSendData.Add(0x0A);

            TransmitData(sSendData.ToArray(), ref sErr);
            System.Threading.Thread.Sleep(50);
            CloseSerialNumber(ref sErr);
        }


        /// <summary>
        /// 向编程器传输数据
        /// </summary>
        public uint ProgrammTransmit(string CodeID, uint EepromAdr, byte[] udata, ref string Errflag, int uRepflag = 1)
        {
            // Builds one write frame for command CodeID (hex text such as "21") at the low byte of
            // EepromAdr with udata as payload, sends it and waits for the reply. Returns 0 on an
            // 0x55 acknowledgement, 0xFF on an 0xFF reply or no reply, 0xFFFFFFFF (int -1 cast) on
            // any other first byte or an exception; for command F0 the first reply byte itself is
            // returned. uRepflag 0 skips reply checks and returns 0 when no error was flagged.
            byte[] Senddata;
            int NReadCount = 0;

            try
            {
                Errflag = "";
                bool ProtocolFlag = false;
                // Reply deadline in ms for ReceiveData; Comflag 1 lowers it to 800 after the send.
                int DelayTime = 3300;  //3s
                                       //初期化;
                uint Length = (uint)udata.Length;
                List<byte> sSendData = new List<byte>();
                List<byte> sCheck = new List<byte>();

                byte[] Dat = null;
                byte uCmdWord = 0;
                // Splits the address: the byte cast keeps bits 0-7 and the shift keeps the rest,
                // e.g. 0x1234 gives uAdrL 0x34 and uAdrH 0x12.
                uint uAdrL = (byte)(EepromAdr & 0xFFFF);
                uint uAdrH = EepromAdr >> 8;
                sSendData.Add(0x3A);

                // Only programmer mode can add a high-address frame; other protocol types send
                // CodeID unchanged.
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_Programmer)
                {
                    if (CodeID.ToUpper() != "F7" && CodeID.ToUpper() != "F3")
                    {
                        bool hight = false;
                        // Four-, five- and six-type EEPROMs take the high-address step for every
                        // address; two- and three-type ones only above 0xFF; other types never
                        // take it.
                        if (ProtocolManager.eEEPROMType == EEPROMType.FOURTYPE ||
                            ProtocolManager.eEEPROMType == EEPROMType.FIVETYPE ||
                            ProtocolManager.eEEPROMType == EEPROMType.SIXTYPE)
                        {
                            hight = true;
                        }
                        else if (ProtocolManager.eEEPROMType == EEPROMType.TWOSType || ProtocolManager.eEEPROMType == EEPROMType.THREEType)
                        {
                            if (EepromAdr > 0xFF)
                                hight = true;
                        }

                        // Commands 21, AE and A5 are sent without a high-address step. When
                        // SetAddressHigh succeeds the command becomes 57, so the frame carries
                        // only the low byte; when it fails the original command goes out as is and
                        // NReadCount starts again from 0.
                        if (hight && CodeID != "21" && CodeID != "AE" && CodeID != "A5")
                        {
                            NReadCount = SetAddressHigh(uAdrH);	//写入地址
                            if (NReadCount != 0)
                            {
                                NReadCount = 0;
                            }
                            else
                            {
                                CodeID = "57";	//高位地址高
                            }
                        }

                    }
                    else
                    {
                        // F7 with an address above 0xFF first selects the offline page with
                        // SetAddressOfflineHigh and sets ProtocolFlag so the page is set back
                        // after the transfer; F3 and low F7 addresses take no extra step.
                        if (CodeID.ToUpper() == "F7")
                        {
                            if (EepromAdr > 0xFF)
                            {
                                ProtocolFlag = true;
                                NReadCount = SetAddressOfflineHigh(uAdrH);	//写入地址
                            }
                        }
                    }
                }

                // CodeID is parsed as hex; a non-hex string throws and ends in the catch block
                // with "Exception error!".
                sSendData.Add(Convert.ToByte(CodeID, 16));

                uCmdWord = Convert.ToByte(CodeID, 16);
                // SendCode is set after any SetAddress call, which overwrites it, and before
                // TransmitData, because Receive reads it to match this frame's reply.
                SendCode = Convert.ToByte(CodeID, 16);
                uint SCode = (uint)Convert.ToByte(CodeID, 16);

                {
                    // Address byte then length byte; the length comes from udata.Length through
                    // GetIntegerBytes and only the first byte it gives is used.
                    Dat = ClassFuncation.GetIntegerBytes(uAdrL, 1);
                    sSendData.Add(Dat[0]);
                    Dat = ClassFuncation.GetIntegerBytes(Length, 1);
                    sSendData.Add(Dat[0]);
                }

                sSendData.AddRange(udata);

                // The checksum covers every byte after the 0x3A start: command, address, length
                // and payload.
                for (int i = 0; i < sSendData.Count - 1; i++)
                {
                    sCheck.Add(sSendData[i + 1]);
                }
                byte CSdata = GetCS(sCheck.ToArray());
                sSendData.Add(CSdata);
                sSendData.Add(0x0D);
                sSendData.Add(0x0A);

                TransmitData(sSendData.ToArray(), ref Errflag);
                // Recorded for Receive, which sizes its reads as Sendlen + 12 and uses it to spot
                // the echoed frame.
                Sendlen = sSendData.Count;
                if (Errflag != "")
                {
                    // A failed write closes the handle so the next send reopens and reconfigures
                    // the device.
                    CloseSerialNumber(ref Errflag);
                    Errflag = "Send data failed!";
                    return 0xff;
                }

                if (Comflag == 1)
                {
                    DelayTime = 800;
                }

                // Command FD is matched differently in ReceiveData: the original EepromAdr becomes
                // code1, which reply byte 2 must equal plus one, and the first two payload bytes
                // form the 16-bit address the reply must repeat, e.g. udata 01 20 gives 0x0120.
                if (uCmdWord == 0xFD)
                {
                    SCode = EepromAdr;
                    EepromAdr = udata[0] * 256u + udata[1];
                }
                else
                {
                    // Other commands are matched on the low address byte alone.
                    EepromAdr = uAdrL;
                }

                Senddata = ReceiveData(DelayTime, uCmdWord, SCode, EepromAdr, ref Errflag, uRepflag);
                // Reading the reply needs a non-empty payload and uRepflag set; an empty payload
                // or uRepflag 0 goes to the else branch.
                if (Senddata.Length > 0 && uRepflag != 0)
                {
                    // Command F0 passes its first payload byte back as the result instead of an
                    // ack code.
                    if (CodeID.ToUpper() == "F0")	//DALI
                    {
                        NReadCount = Senddata[0];
                    }
                    else
                    {
                        // 0x55 is the acknowledgement; 0xFF and any other value both set the error
                        // text but return different codes, 0xFF and 0xFFFFFFFF.
                        if (Senddata[0] == 0xFF)
                        {
                            NReadCount = 0xff;
                            Errflag = "Response Error!";
                        }
                        else if (Senddata[0] != 0x55)
                        {
                            NReadCount = -1;
                            Errflag = "Response Error!";
                        }
                        else
                        {
                            NReadCount = 0;
                        }
                    }
                }
                else
                {
                    {
                        // With uRepflag 0 the reply content is not inspected, so a received
                        // payload also lands here: 0 is returned unless ReceiveData set an error
                        // such as "Over time!".
                        if (uRepflag == 0)
                        {
                            if (Errflag == "")
                                return 0;
                            else
                            {
                                Errflag = "No response!";
                                return 0xff;
                            }
                        }
                        else
                        {
                            Errflag = "No response!";
                            return 0xff;
                        }
                    }
                }

                // The offline page was changed for this transfer, so it is set back to 0 before
                // returning. On programmer versions below 165 the page is not reset. A failed
                // transfer keeps its own result; after a good one the reset's result is returned.
                if (ProtocolFlag)
                {
                    if (GlobalClass.uPRGVersion >= 165)
                    {
                        int nResetFlag = SetAddressOfflineHigh(0);
                        NReadCount = NReadCount != 0 ? NReadCount : nResetFlag;
                    }
                    if (NReadCount != 0)
                    {
                        Errflag = "No response!";
                        return (uint)NReadCount;
                    }
                }
            }
            catch
            {
                // Any exception, including a non-hex CodeID or an FD command with fewer than two
                // payload bytes, gives -1, which the uint return turns into 0xFFFFFFFF.
                Errflag = "Exception error!";
                NReadCount = -1;
            }
            return (uint)NReadCount;
        }

        /// <summary>
        /// Sends command 0xF9 with one data byte, the high address, and waits up to 1500 ms.
        /// Returns 0 on an 0x55 reply, 0xFF on an 0xFF reply, no reply, failed write or exception,
        /// and -1 on any other reply. It overwrites SendCode and Sendlen, so callers set their own
        /// afterwards; ProgrammTransmit and ReadfromTransmit also call it with 0 to set the page
        /// back.
        /// </summary>
        private int SetAddressOfflineHigh(uint uAdrH)
        {
            int nCheckFlag = -1;
            try
            {
                string Errflag = "";

                int DelayTime = 1500;

                List<byte> sSendData = new List<byte>();
                List<byte> sCheck = new List<byte>();
                byte[] Senddata;

                sSendData.Add(0x3A);
                sSendData.Add(0xF9);   //功能码      

                byte CodeCmd = 0xF9;
                SendCode = CodeCmd;
                uint SCode = CodeCmd;

                sSendData.Add(0x00);//地址
                sSendData.Add(0x01);  //1位数据长度
                // Only the low 8 bits of uAdrH fit in the data byte; an address of 0x12345 gives
                // uAdrH 0x123 and sends 0x23.
                sSendData.Add((byte)(uAdrH));

                for (int i = 0; i < sSendData.Count - 1; i++)
                {
                    sCheck.Add(sSendData[i + 1]);
                }
                byte CSdata = GetCS(sCheck.ToArray());
                sSendData.Add(CSdata);
                sSendData.Add(0x0D);
                sSendData.Add(0x0A);

                TransmitData(sSendData.ToArray(), ref Errflag);
                Sendlen = sSendData.Count;
                if (Errflag != "")
                {
                    CloseSerialNumber(ref Errflag);
                    Errflag = "Send data failed!";
                    return 0xff;
                }
                // Offset 0 matches this frame's 0x00 address byte against reply byte 2.
                Senddata = ReceiveData(DelayTime, CodeCmd, SCode, 0, ref Errflag);
                if (Senddata.Length > 0)
                {
                    if (Senddata[0] == 0xFF)
                    {
                        nCheckFlag = 0xff;
                    }
                    else if (Senddata[0] != 0x55)
                    {
                        nCheckFlag = -1;
                    }
                    else
                    {
                        nCheckFlag = 0;
                    }
                }
                else
                {
                    return 0xff;
                }
            }
            catch
            {
                return 0xff;
            }
            return nCheckFlag;

        }

        /// <summary>
        /// Same exchange as SetAddressOfflineHigh but with command 0x51, used before normal reads
        /// and writes that need the high address. Same return codes: 0 acknowledged, 0xFF on an
        /// 0xFF reply, silence or failure, -1 on other replies; it also overwrites SendCode and
        /// Sendlen.
        /// </summary>
        private int SetAddressHigh(uint uAdrH)
        {
            int nCheckFlag = -1;
            try
            {
                string Errflag = "";

                int DelayTime = 1500;

                List<byte> sSendData = new List<byte>();
                List<byte> sCheck = new List<byte>();
                byte[] Senddata;

                sSendData.Add(0x3A);
                sSendData.Add(0x51);   //功能码      

                byte CodeCmd = 0x51;
                SendCode = CodeCmd;
                uint SCode = CodeCmd;

                sSendData.Add(0x00);//地址
                sSendData.Add(0x01);  //1位数据长度
                sSendData.Add((byte)(uAdrH));

                for (int i = 0; i < sSendData.Count - 1; i++)
                {
                    sCheck.Add(sSendData[i + 1]);
                }
                byte CSdata = GetCS(sCheck.ToArray());
                sSendData.Add(CSdata);
                sSendData.Add(0x0D);
                sSendData.Add(0x0A);

                TransmitData(sSendData.ToArray(), ref Errflag);
                Sendlen = sSendData.Count;
                if (Errflag != "")
                {
                    CloseSerialNumber(ref Errflag);
                    Errflag = "Send data failed!";
                    return 0xff;
                }
                Senddata = ReceiveData(DelayTime, CodeCmd, SCode, 0, ref Errflag);
                if (Senddata.Length > 0)
                {
                    if (Senddata[0] == 0xFF)
                    {
                        nCheckFlag = 0xff;
                    }
                    else if (Senddata[0] != 0x55)
                    {
                        nCheckFlag = -1;
                    }
                    else
                    {
                        nCheckFlag = 0;
                    }
                }
                else
                {
                    return 0xff;
                }
            }
            catch
            {
                return 0xff;
            }
            return nCheckFlag;

        }

        /// <summary>
        /// 读数据
        /// </summary>
        public uint ReadfromTransmit(string CodeID, uint EepromAdr, uint Length, string data, out uint Sizecount, out byte[] ReadData, out string Errflag)
        {
            // Sends a read frame whose payload is the hex string data converted to bytes, with
            // data.Length / 2 as the length byte, e.g. "05EE" gives length 2. ReadData receives
            // the reply payload from ReceiveData. Returns 0 when a payload arrived and 0xFF on a
            // failed write, no valid reply or an exception; Sizecount stays 0.
            ReadData = null;
            Sizecount = 0;

            int nAddrFlag = 0;

            try
            {
                Errflag = "";
                bool ProtocolFlag = false;

                List<byte> sSendData = new List<byte>();
                List<byte> sCheck = new List<byte>();
                int DelayTime = 3300;  //3s
                byte[] Dat = null;
                string CSdatastr = string.Empty;

                uint uAdrL = (byte)(EepromAdr & 0xFFFF);
                uint uAdrH = EepromAdr >> 8;
                sSendData.Add(0x3A);
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_Programmer)
                {
                    // Same high-address logic as ProgrammTransmit, with F5 as the offline-page
                    // command and 55 replacing the command after a successful high-address step.
                    if (CodeID.ToUpper() != "F5" && CodeID.ToUpper() != "F3")
                    {
                        bool hight = false;
                        if (ProtocolManager.eEEPROMType == EEPROMType.FOURTYPE ||
                            ProtocolManager.eEEPROMType == EEPROMType.FIVETYPE ||
                            ProtocolManager.eEEPROMType == EEPROMType.SIXTYPE)
                        {
                            hight = true;
                        }
                        else if (ProtocolManager.eEEPROMType == EEPROMType.TWOSType || ProtocolManager.eEEPROMType == EEPROMType.THREEType)
                        {
                            if (EepromAdr > 0xFF)
                                hight = true;
                        }

                        if (hight && CodeID != "21" && CodeID != "AE" && CodeID != "A5")
                        {
                            nAddrFlag = SetAddressHigh(uAdrH);	//写入地址
                            if (nAddrFlag != 0)
                            {
                                nAddrFlag = 0;
                            }
                            else
                            {
                                CodeID = "55";	//地址高
                            }
                        }

                    }
                    else
                    {

                        if (CodeID.ToUpper() == "F5")
                        {
                            if (EepromAdr > 0xFF)
                            {
                                ProtocolFlag = true;
                                nAddrFlag = SetAddressOfflineHigh(uAdrH);	//写入地址
                            }
                        }
                    }
                }


                sSendData.Add(Convert.ToByte(CodeID, 16));
                byte CodeCmd = Convert.ToByte(CodeID, 16);
                {
                    Dat = ClassFuncation.GetIntegerBytes(uAdrL, 1);
                    sSendData.Add(Dat[0]);
                    sSendData.Add((byte)(data.Length / 2));
                    Dat = ClassFuncation.GetHexStringBytes(data);
                    sSendData.AddRange(Dat);
                }

                for (int i = 0; i < sSendData.Count - 1; i++)
                {
                    sCheck.Add(sSendData[i + 1]);
                }
               
                byte CSdata = GetCS(sCheck.ToArray());
                sSendData.Add(CSdata);
                sSendData.Add(0x0D);
                sSendData.Add(0x0A);

                // Sendlen and SendCode are set after any SetAddress call, which overwrites both.
                Sendlen = sSendData.Count;

                SendCode = CodeCmd;
                uint SCode = CodeCmd;
                // For FD the address the reply must repeat is the first two payload bytes, e.g.
                // data "0120" gives 0x0120, and the original EepromAdr becomes the code to match.
                if (CodeCmd == 0xFD)
                {
                    SCode = EepromAdr;
                    EepromAdr = Dat[0] * 256u + Dat[1];
                }
                else
                {
                    EepromAdr = uAdrL;
                }

                TransmitData(sSendData.ToArray(), ref Errflag);
                if (Errflag != "")
                {
                    CloseSerialNumber(ref Errflag);
                    Errflag = "Send data failed!";
                    nAddrFlag = 0xff;
                }
                else
                {
                    // Comflag 1 shortens the read deadline to 1000 ms.
                    if (Comflag == 1)
                    {
                        DelayTime = 1000;	//1s
                    }
                    ReadData = ReceiveData(DelayTime, CodeCmd, SCode, EepromAdr, ref Errflag);
                    // ReceiveData returns an empty array on any timeout, mismatch or checksum
                    // error, so emptiness is the failure test here; Errflag holds the reason.
                    if (ReadData.Length <= 0)
                    {
                        nAddrFlag = 0xff;
                    }

                }

                if (ProtocolFlag)
                {
                    if (GlobalClass.uPRGVersion >= 165)
                    {
                        // A failed read keeps its flag whatever the page reset answers.
                        int nResetFlag = SetAddressOfflineHigh(0);
                        nAddrFlag = nAddrFlag != 0 ? nAddrFlag : nResetFlag;
                    }
                    if (nAddrFlag != 0)
                    {
                        Errflag = "No response!";
                        return (uint)nAddrFlag;
                    }
                }
            }
            catch
            {
                // A failed conversion or an FD read with fewer than two data bytes ends here with
                // 0xFF.
                Errflag = "Exception error!";
                nAddrFlag = 0xff;
            }
            return (uint)nAddrFlag;
        }
     

        /// <summary>
        /// Readies the interface with InterfaceReady(4), sends command 37 with payload C1 06
        /// without checking its reply, then reads with command 35 and data made of the short
        /// address in hex plus EE, e.g. shtAdr 5 gives "05EE". A single-byte reply is returned; any
        /// other outcome returns 1 and sets sErrstr.
        /// </summary>
        public uint ReadDimCurve(byte shtAdr, uint index, int totalchcount, ref string sErrstr)
        {
            uint ReadCount = 1;
            uint ret = 0xff;
            uint nLenth = 4;
            byte[] Senddata = null;

            sErrstr = "";

            InterfaceReady(4);
            ret = ProgrammTransmit("37", 0x00, new byte[] { 0xC1, 0x06 }, ref sErrstr, 0);
            ret = ReadfromTransmit("35", 0, 2, shtAdr.ToString("X2") + "EE", out nLenth, out Senddata, out sErrstr);
            if (ret == 0 && sErrstr == "")
            {
                if (Senddata.Length == 1)
                {
                    ReadCount = Senddata[0];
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
            return ReadCount;
        }


        /// <summary>
        /// 链接编程器
        /// </summary>
        public uint InterfaceReady(int uproductfg)
        {
            // Sends command 21 with the product flag as its single data byte; 21 skips the
            // high-address step and ReceiveData's reply-code check. Any non-zero result or error
            // text collapses to 0xFF, so callers see only 0 or 0xFF.
            uint ReadCount = 0;
            string sErr = "";
            ReadCount = ProgrammTransmit("21", 0, new byte[] { (byte)uproductfg }, ref sErr);
            if (ReadCount != 0 || sErr != "")
            {
                ReadCount = 0xFF;
            }

            return ReadCount;
        }

        /// <summary>
        /// 读取编程器版本及芯片信息
        /// </summary>
        public uint InterfaceTest(bool bConnteFlag, ref string smodelinfo)
        {
            // Stays 0xFF and is returned unchanged when bConnteFlag is false, so nothing is sent.
            uint Errflag = 0xFF;
            uint ReadLength = 4;
            byte[] readData = null;
            string smsg = "";
            if (bConnteFlag)
            {
                //如果是烧录器，则走以下流程
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_Programmer)
                {
                    // Programmer path: after InterfaceReady(3) it reads model bytes, then a
                    // two-character type tag that sets ProtocolManager.eEEPROMType, which later
                    // decides when ProgrammTransmit and ReadfromTransmit send a high-address
                    // frame.
                    Errflag = InterfaceReady(3);
                    if (Errflag == 0)
                    {
                        Errflag = ReadfromTransmit("35", 11, 5, "05", out ReadLength, out readData, out smsg);	//读取地址11起的5个字节
                        if (Errflag == 0)
                        {
                            // smodelinfo takes the text ClassFuncation.GetStringHexBytes makes of
                            // the model bytes.
                            smodelinfo = ClassFuncation.GetStringHexBytes(readData);
                            // A high nibble of 0xF in the second model byte adds one more byte,
                            // read from address 17, to smodelinfo.
                            if ((readData[1] & 0xF0) == 0xF0)	//扩展IC
                            {
                                Errflag = ReadfromTransmit("35", 17, 1, "01", out ReadLength, out readData, out smsg);
                                if (Errflag == 0)
                                {
                                    smodelinfo += ClassFuncation.GetStringHexBytes(readData);
                                }
                                else
                                {
                                    Errflag = 0xff;
                                    return Errflag;
                                }
                            }
                            // The two bytes read here are compared as ASCII characters; NV, 2S and
                            // 3S all map to the three type, and an unknown pair returns 0xFF. A
                            // failed read returns its own code without changing the type.
                            Errflag = ReadfromTransmit("35", 18, 1, "02", out ReadLength, out readData, out smsg);
                            if (Errflag == 0)
                            {
                                if (readData[0] == 'N' && readData[1] == 'V'
                                    || readData[0] == '2' && readData[1] == 'S'
                                    || readData[0] == '3' && readData[1] == 'S')
                                {
                                    ProtocolManager.eEEPROMType = EEPROMType.THREEType;
                                }
                                else if (readData[0] == '4' && readData[1] == 'S')
                                {
                                    ProtocolManager.eEEPROMType = EEPROMType.FOURTYPE;
                                }
                                else if (readData[0] == '5' && readData[1] == 'S')
                                {
                                    ProtocolManager.eEEPROMType = EEPROMType.FIVETYPE;
                                }
                                else if (readData[0] == '6' && readData[1] == 'S')
                                {
                                    ProtocolManager.eEEPROMType = EEPROMType.SIXTYPE;
                                }
                                else
                                {
                                    Errflag = 0xff;
                                    return Errflag;
                                }
                            }

                            return Errflag;
                        }
                        else
                        {
                            Errflag = 0xff;
                            return Errflag;
                        }
                    }
                    else
                    {
                        Errflag = 0xff;
                        return Errflag;
                    }
                }
                //走以下流程，则表示是读取DALI的FAC区域，需要烧录器发送读取指令
                else
                {
                    // DALI path: the driver's data is read through the DALI operation classes,
                    // which get this object as their transport.
                    Errflag = InterfaceReady(4);
                    if (Errflag == 0)
                    {
                        DALIOptInterface programItem = new ClassDALIOpt();
                        DALIOptInterface programItem2 = new ClassDALI2Opt();

                        programItem.WriteMulCHESZbyte(0x00, ClassShortAdr.byShortAdr, 0, "00", this);
                        string sIDNum = "";
                        bool falg = false;
                        string ReadStr = "";
                        // Two identification bytes are read as two-character hex strings and
                        // joined, so sIDNum has four characters; a read that fails or yields
                        // another length returns 0xFF.
                        for (int i = 0; i < 2; i++)
                        {
                            ReadStr = programItem.ReadDriverInfo((byte)0x50, (byte)(0x12 + i), 0x15, ClassShortAdr.byShortAdr, ref falg, this, (byte)i, 1);
                            if (falg && ReadStr.Length == 2)
                            {
                                sIDNum += ReadStr.ToUpper();
                            }
                            else
                            {
                                Errflag = 0xff;
                                return Errflag;
                            }
                        }
                        // The ID selects the EEPROM type and switches the following reads to
                        // ClassDALI2Opt; an unknown ID returns 0xFC, distinct from the 0xFF read
                        // failures.
                        if (sIDNum == "3253" || sIDNum == "3353")
                        {
                            ProtocolManager.eEEPROMType = EEPROMType.TWOSType;
                            programItem = programItem2;
                        }
                        else if (sIDNum == "3453")
                        {
                            ProtocolManager.eEEPROMType = EEPROMType.FOURTYPE;
                            programItem = programItem2;
                        }
                        else if (sIDNum == "3553")
                        {
                            ProtocolManager.eEEPROMType = EEPROMType.FIVETYPE;
                            programItem = programItem2;
                        }
                        else if (sIDNum == "3653")
                        {
                            ProtocolManager.eEEPROMType = EEPROMType.SIXTYPE;
                            programItem = programItem2;
                        }
                        else
                        {
                            Errflag = 0xfc;
                            return Errflag;
                        }
                        // Five model bytes are appended to smsg as ten hex characters.
                        for (int i = 0; i < 5; i++)
                        {
                            ReadStr = programItem.ReadDriverInfo((byte)0x50, (byte)(0x0B + i), (byte)(0x0E + i), ClassShortAdr.byShortAdr,
                                                                                                               ref falg, this, (byte)i, 4);
                            if (falg && ReadStr.Length == 2)
                            {
                                smsg += ReadStr;
                            }
                            else
                            {
                                Errflag = 0xff;
                                return Errflag;
                            }
                        }
                        // Characters 2-3 of smsg are the second model byte, e.g. "F3" gives 0xF3 &
                        // 0xF0 = 0xF0, which adds a sixth byte as on the programmer path.
                        if ((System.Convert.ToInt16(smsg.Substring(2, 2), 16) & 0xF0) == 0xF0)
                        {
                            ReadStr = programItem.ReadDriverInfo(0x50, 0x11, 0x14,
                                                ClassShortAdr.byShortAdr, ref falg, this, 0, 1);
                            if (falg && ReadStr.Length == 2)
                            {
                                smsg += ReadStr;
                            }
                            else
                            {
                                Errflag = 0xff;
                                return Errflag;
                            }
                        }
                        // smodelinfo is set before the version read, so it stays filled even when
                        // that read fails.
                        smodelinfo = smsg;

                        // Reads the DALI version with the short address and 97 as data; its result
                        // becomes the return value, and uDALIVersion changes only on success.
                        Errflag = ReadfromTransmit("35", 0x41, 2, ClassShortAdr.byShortAdr.ToString("X2") + "97", out ReadLength, out readData, out smsg);
                        if (Errflag == 0)
                        {
                            GlobalClass.uDALIVersion = readData[0];
                        }

                    }
                    else
                    {
                        Errflag = 0xff;
                        return Errflag;
                    }
                }
            }
            return Errflag;
        }

        /// <summary>
        /// 计算和函数
        /// </summary>
        private static byte GetCS(byte[] bytes)
        {

            // Sums all bytes, wrapping at 8 bits in the default unchecked context: 0x80 + 0x90 =
            // 0x110 keeps 0x10, and an empty array gives 0. ReceiveData checks replies with the
            // same sum that frames are built with.
            byte CheckSum = 0;
            for (int j = 0; j < bytes.Length; j++)
            {
                CheckSum += bytes[j];
            }

            return CheckSum;

        }

        /// <summary>
        /// Sends one DALI command given as hex text. A responseStatus already below OK on entry
        /// skips the send and returns "N/A". Otherwise OK returns the text WriteToDALI produced,
        /// InvalidResponse gives "Invalid", ResponseNotExpected gives "NoData", and every other
        /// status gives "Errors".
        /// </summary>
        public string DaliCommandDownLoad(string daliData, bool daliSendTwice, bool daliExpectedResponse, ref byte responseStatus)
        {
            string ret = "N/A";
            if (responseStatus < (byte)yftCmd_ResponseStatus.OK)
                return ret;
            WriteToDALI(daliData, daliSendTwice, daliExpectedResponse, ref ret, ref responseStatus);
            if (responseStatus == (byte)yftCmd_ResponseStatus.OK)
                return ret.ToString();
            else if (responseStatus == (byte)yftCmd_ResponseStatus.InvalidResponse)
                return "Invalid";
            else if (responseStatus == (byte)yftCmd_ResponseStatus.ResponseNotExpected)
                return "NoData";
            return "Errors";
        }

        /// <summary>
        /// Always asks SendYftCmdPacket for echo handling. Statuses below ErrorLimit give "Error"
        /// and those from ErrorLimit up to OK give "N/A"; for a status not below OK the first reply
        /// byte becomes decimal text (0x7F gives "127"), or "OK" when no reply was expected.
        /// </summary>
        private void WriteToDALI(string daliData, bool daliSendTwice, bool responseExpected, ref string response, ref byte responseStatus)
        {
            if (responseStatus < (byte)yftCmd_ResponseStatus.OK)
                return;
            try
            {
                byte[] res = SendYftCmdPacket(daliData, daliSendTwice, true, responseExpected, ref responseStatus);
                if (responseStatus < (byte)yftCmd_ResponseStatus.OK)
                {
                    if (responseStatus < (byte)yftCmd_ResponseStatus.ErrorLimit)
                        response = "Error";
                    else response = "N/A";
                }
                else if (responseExpected)
                    response = res[0].ToString();
                else
                    response = "OK";
            }
            catch
            {
                // Exceptions are reported only through the status; response keeps its earlier
                // value.
                responseStatus = (byte)yftCmd_ResponseStatus.FunctionException;
            }
        }

        /// <summary>
        /// Sends a 0x37 frame carrying Data and reads the reply straight from the driver instead of
        /// through ReceiveData. A responseStatus below OK on entry returns null unchanged. Only a
        /// checksum-valid reply returns its data; every other path returns null.
        /// </summary>
        public byte[] SendYftCmdPacket(string Data, bool daliSendTwice, bool repeatAfterSend, bool responseExpected, ref byte responseStatus)
        {
            if (responseStatus < (byte)yftCmd_ResponseStatus.OK)
                return null;
            // Early null returns on driver errors below leave the status at FunctionStarted.
            responseStatus = (byte)yftCmd_ResponseStatus.FunctionStarted;
            try
            {
                string Errflag = "";
                List<byte> sSendData = new List<byte>();
                List<byte> sCheck = new List<byte>();
                byte[] Dat = null;
                sSendData.Add(0x3A);
                sSendData.Add(0x37);

                sSendData.Add(0x00); //address H
                // The length byte is fixed at 2, so Data is expected to convert to two bytes (four
                // hex characters); the checksum still covers whatever bytes Data gives.
                sSendData.Add(0x02);   //payload length
                Dat = ClassFuncation.GetHexStringBytes(Data);
                sSendData.AddRange(Dat);

                for (int i = 0; i < sSendData.Count - 1; i++)
                {
                    sCheck.Add(sSendData[i + 1]);
                }
                byte CSdata = GetCS(sCheck.ToArray());
                sSendData.Add(CSdata);
                sSendData.Add(0x0D);
                sSendData.Add(0x0A);

                TransmitData(sSendData.ToArray(), ref Errflag);
                if (Errflag != "")
                {
                    return null;
                }

                // The sent frame length, e.g. nine bytes for two data bytes (3A 37 00 02 d1 d2 cs
                // 0D 0A); it marks where the echo of this frame ends in the receive buffer.
                int Exp = sSendData.Count;

                // Second transmission: after 40 ms both driver buffers are purged, dropping the
                // first copy's echo and any reply to it before the frame is sent again.
                if (daliSendTwice)
                {
                    Thread.Sleep(40);
                    if (myFtdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_TX) != FT_STATUS.FT_OK)
                    {
                        return null;
                    }
                    if (myFtdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX) != FT_STATUS.FT_OK)
                    {
                        return null;
                    }
                    TransmitData(sSendData.ToArray(), ref Errflag);
                    if (Errflag != "")
                    {
                        return null;
                    }
                }

                byte[] Senddata = null;
                if (responseExpected)
                {
                    // Waits 100 ms, then reads everything queued in one call rather than polling
                    // like Receive.
                    Thread.Sleep(100);
                    uint NBytesInRxSendQueue = 0;
                    if (myFtdiDevice.GetRxBytesAvailable(ref NBytesInRxSendQueue) != FT_STATUS.FT_OK)	//读取获将求返回的字节数
                    {
                        return null;
                    }
                    // With an echo expected, bytes past Exp are the reply: 12 bytes read with Exp
                    // 9 makes bytes 9-11 the reply packet. Exactly Exp bytes means only the echo
                    // arrived, giving ResponseNotExpected if it passes its checksum and
                    // ResponseUnchanged if not; fewer gives ResponseUnchanged and none NoResponse.
                    if (repeatAfterSend)
                    {
                        if (NBytesInRxSendQueue > 0)
                        {
                            Senddata = new byte[NBytesInRxSendQueue];
                            uint ReadBytesSuccess = 0;
                            if (myFtdiDevice.Read(Senddata, NBytesInRxSendQueue, ref ReadBytesSuccess) != FT_STATUS.FT_OK)
                            {
                                return null;
                            }
                            if (Exp < ReadBytesSuccess)
                            {
                                List<byte> resultBytes = new List<byte>();
                                for (int i = Exp; i < ReadBytesSuccess; i++)
                                    resultBytes.Add(Senddata[i]);
                                // yftCmd_Packet parses the bytes after the echo; only its checksum
                                // flag and Data are used.
                                yftCmd_Packet response = new yftCmd_Packet(resultBytes.ToArray());
                                if (response.ChecksumPassFg)
                                {
                                    responseStatus = (byte)yftCmd_ResponseStatus.OK;
                                    return response.Data.ToArray();
                                }
                                else
                                {
                                    responseStatus = (byte)yftCmd_ResponseStatus.InvalidResponse;
                                }
                            }
                            else if (Exp == ReadBytesSuccess)
                            {
                                yftCmd_Packet response = new yftCmd_Packet(Senddata);
                                if (response.ChecksumPassFg)
                                {
                                    responseStatus = (byte)yftCmd_ResponseStatus.ResponseNotExpected;
                                }
                                else
                                {
                                    responseStatus = (byte)yftCmd_ResponseStatus.ResponseUnchanged;
                                }
                            }
                            else
                            {
                                responseStatus = (byte)yftCmd_ResponseStatus.ResponseUnchanged;
                            }
                        }
                        else
                        {
                            responseStatus = (byte)yftCmd_ResponseStatus.NoResponse;
                        }
                    }
                    else
                    {
                        // Without an echo the whole buffer is parsed as the reply, and failures
                        // use the WithoutEcho statuses.
                        if (NBytesInRxSendQueue > 0)
                        {
                            Senddata = new byte[NBytesInRxSendQueue];
                            uint ReadBytesSuccess = 0;
                            if (myFtdiDevice.Read(Senddata, NBytesInRxSendQueue, ref ReadBytesSuccess) != FT_STATUS.FT_OK)
                            {
                                return null;
                            }
                            yftCmd_Packet response = new yftCmd_Packet(Senddata);
                            if (response.ChecksumPassFg)
                            {
                                responseStatus = (byte)yftCmd_ResponseStatus.OK;
                                return response.Data.ToArray();
                            }
                            else
                            {
                                responseStatus = (byte)yftCmd_ResponseStatus.InvalidResponseWithoutEcho;
                            }
                        }
                        else
                        {
                            responseStatus = (byte)yftCmd_ResponseStatus.NoResponseWithoutEcho;
                        }

                    }
                }
                else if (repeatAfterSend)
                {
                    // No reply wanted but an echo is: after 60 ms a checksum-valid echo gives OK,
                    // any other buffer ResponseNotChanged and an empty queue NoEcho; null is
                    // returned in each case.
                    Thread.Sleep(60);

                    uint NBytesInRxSendQueue = 0;
                    if (myFtdiDevice.GetRxBytesAvailable(ref NBytesInRxSendQueue) != FT_STATUS.FT_OK)	//读取获将求返回的字节数
                    {
                        return null;
                    }
                    if (NBytesInRxSendQueue > 0)
                    {
                        Senddata = new byte[NBytesInRxSendQueue];
                        uint ReadBytesSuccess = 0;
                        if (myFtdiDevice.Read(Senddata, NBytesInRxSendQueue, ref ReadBytesSuccess) != FT_STATUS.FT_OK)
                        {
                            return null;
                        }
                        yftCmd_Packet response = new yftCmd_Packet(Senddata);
                        if (response.ChecksumPassFg)
                        {
                            responseStatus = (byte)yftCmd_ResponseStatus.OK;
                        }
                        else
                        {
                            responseStatus = (byte)yftCmd_ResponseStatus.ResponseNotChanged;
                        }
                    }
                    else
                    {
                        responseStatus = (byte)yftCmd_ResponseStatus.NoEcho;
                    }
                }
                else
                    responseStatus = (byte)yftCmd_ResponseStatus.OK;
            }
            catch
            {
                // Any exception turns into FunctionException, and null is returned.
                responseStatus = (byte)yftCmd_ResponseStatus.FunctionException;
            }
            return null;
        }

        #region 私有方法

        /// <summary>
        /// 接收数据
        /// </summary>
        /// <param name="delaytime">延时</param>
        /// <param name="codeID">命令</param>
        /// <returns>返回接收到的数据</returns>		
        private byte[] ReceiveData(int delaytime, byte codeID, uint code1, uint Offset, ref string ErrFlag, int uRepflag = 1)
        {
            // Waits for one reply frame and validates it, returning its payload or an empty array
            // with ErrFlag set. Byte 1 is the reply code, byte 2 the address, byte 3 the payload
            // length n, then the payload and the checksum at n + 4. Example: 3A 36 0B 01 55 97 0D
            // 0A, the reply to command 35 at address 0x0B, gives n = 1, checksum 0x36 + 0x0B +
            // 0x01 + 0x55 = 0x97 and payload {0x55}.
            byte[] readData = new byte[0];
            try
            {
                byte[] buffer = null;
                delay_occur = false;
                // Clearing delay_occur and stopping timer1 means Receive is always reached, with a
                // fresh deadline.
                this.timer1.Enabled = false;

                if (!delay_occur)
                {
                    buffer = Receive(delaytime, uRepflag);
                }
                // Anything under eight bytes, including an empty buffer after the deadline, is
                // reported as a timeout.
                if (buffer.Length < 8)
                {
                    ErrFlag = "Over time!";
                    return readData;
                }
                //刷新指令不验证
                if (codeID == 0x21 || codeID == 0xF0 || uRepflag == 0)
                {
                }
                else
                {
                    // Replies carry the command code plus one, e.g. 0x36 for 0x35; commands 21 and
                    // F0 and uRepflag 0 skip this check.
                    if (Convert.ToInt16(buffer[1]) != Convert.ToInt16(codeID) + 1)
                    {
                        ErrFlag = TransCtr.Translate("Response error") + ClassFuncation.GetHexString(buffer).Substring(0, 6);
                        return readData;
                    }
                }

                int i = Convert.ToInt16(buffer[3]);
                if (codeID == 0xFD)
                {
                    // For FD, reply byte 2 must be code1 + 1 and bytes 4-5 the 16-bit address
                    // passed as Offset; the length in byte 3 includes those two bytes.
                    if (buffer[2] != code1 + 1)
                    {
                        ErrFlag = "code is error!";
                        return readData;
                    }
                    int f2 = buffer[4] * 256 + buffer[5];
                    if (f2 != Offset)
                    {
                        ErrFlag = "Address is error!";
                        return readData;
                    }

                }
                else
                {
                    // Other commands compare byte 2 with the first byte GetIntegerBytes gives for
                    // Offset.
                    byte[] Addr = ClassFuncation.GetIntegerBytes(Offset, 1);
                    if (buffer[2] != Addr[0])
                    {
                        ErrFlag = "Address is error!";
                        return readData;
                    }
                }
                // The checksum spans code, address, length and the n payload bytes, n + 3 bytes
                // from index 1; a buffer shorter than its length byte claims throws and ends in
                // the catch.
                byte[] bytes = new byte[i + 3];

                for (int j = 0; j < i + 3; j++)
                {
                    bytes[j] = buffer[j + 1];
                }
                if (GetCS(bytes) != buffer[i + 4])
                {
                    ErrFlag = "CS is error!";
                    return readData;
                }
                int N = 0;
                // For FD the two repeated address bytes are skipped, so the payload is n - 2 bytes
                // starting at index 6.
                if (codeID == 0xFD)
                {
                    i -= 2;
                    N = 2;
                }

                byte[] data = new byte[i];
                for (int j = 0; j < i; j++)
                {
                    data[j] = buffer[j + 4 + N];
                }
                return data;
            }
            catch (Exception e)
            {
                // The exception text becomes ErrFlag, so callers see a non-empty error with an
                // empty payload.
                ErrFlag = e.ToString();
                return readData;
            }

        }

        /// <summary>
        /// 接收数据
        /// </summary>
        /// <returns>>数据值</returns>
        private byte[] Receive(int delaytime, int flag)
        {
            // Polls the driver until timer1 fires or the collected bytes form a recognised reply,
            // then returns all bytes collected, complete or not; ReceiveData decides whether they
            // are valid. flag 0 is the looser mode used when ProgrammTransmit is called with
            // uRepflag 0.
            bool bResponse = false;
            receivedDataList.Clear();
            delay_occur = false;

            try
            {
                // The deadline starts before the first sleep, so the 10 or 60 ms pause counts
                // against it.
                timer1.Interval = delaytime;

                delay_occur = false;
                this.timer1.Enabled = true;
                timer1.Elapsed += new ElapsedEventHandler(OnTimedEvent);

                if (Comflag == 1)
                {
                    System.Threading.Thread.Sleep(10);
                }
                else
                {
                    System.Threading.Thread.Sleep(60);
                }

                uint NBytes = 0;

                // For command AE the size base is four bytes smaller; since Sendlen is a field,
                // the smaller value stays until the next send sets it again.
                if (SendCode == 0xAE)
                {
                    Sendlen = Sendlen - 4;
                }
                // Each read asks for up to Sendlen + 12 bytes, e.g. 21 bytes after a 9-byte frame.
                uint Rclength = (uint)Sendlen + 12;

                while (!delay_occur && !bResponse)
                {
                    byte[] Readbuffer = new byte[Sendlen + 12];

                    // A 1 ms read timeout keeps each Read short, so the loop sees delay_occur
                    // change soon after the deadline.
                    ftStatus = myFtdiDevice.SetTimeouts(1, 0);      // 修改接收时间为1ms，进度条用

                    ftStatus = myFtdiDevice.Read(Readbuffer, Rclength, ref NBytes);
                    if (NBytes > 0)
                    {
                        for (int i = 0; i < NBytes; i++)
                        {
                            receivedDataList.Add(Readbuffer[i]);
                        }

                        // flag 0: two bytes suffice, and the wait ends when byte 1 is the command
                        // or the command plus one and the collected bytes end in CR LF.
                        if (flag == 0)
                        {
                            if (receivedDataList.Count >= 2)	//至少应该收到两个字节
                            {
                                if (Convert.ToInt16(receivedDataList[1]) == Convert.ToInt16(SendCode) + 1 &&
                                    receivedDataList[receivedDataList.Count - 2] == 0x0D && receivedDataList[receivedDataList.Count - 1] == 0x0A)
                                {
                                    bResponse = true;
                                }
                                else if (receivedDataList[1] == SendCode && receivedDataList[receivedDataList.Count - 2] == 0x0D &&
                                    receivedDataList[receivedDataList.Count - 1] == 0x0A)
                                {
                                    bResponse = true;
                                }
                                else
                                {
                                    bResponse = false;
                                }
                            }
                            else
                            {
                                bResponse = false;
                            }
                        }
                        else
                        {
                            // Normal mode needs more than two bytes. It accepts a reply code
                            // (command plus one) ending in CR LF; the echo of the sent frame
                            // followed by a reply, in which case the echo is removed; or byte 1
                            // equal to 0x21 or 0xF0 ending in CR LF.
                            if (receivedDataList.Count > 2)	//至少应该收到两个字节
                            {
                                //防止收到上位机发送的信号
                                if (Convert.ToInt16(receivedDataList[1]) == Convert.ToInt16(SendCode) + 1 &&
                                    receivedDataList[receivedDataList.Count - 2] == 0x0D && receivedDataList[receivedDataList.Count - 1] == 0x0A)
                                {
                                    bResponse = true;
                                }
                                else if (receivedDataList[1] == SendCode && receivedDataList.Count >= Sendlen + 8 &&
                                         receivedDataList[receivedDataList.Count - 1] == 0x0A &&
                                         receivedDataList[receivedDataList.Count - 2] == 0x0D)
                                {
                                    // The echo is its length byte plus 7 bytes (start, code,
                                    // address, length, data, checksum, CR, LF), e.g. 8 bytes for
                                    // one data byte; the Sendlen + 8 test makes sure at least
                                    // eight bytes follow it.
                                    int Recount = Convert.ToInt16(receivedDataList[3]);
                                    receivedDataList.RemoveRange(0, Recount + 7);
                                    bResponse = true;
                                }
                                else if (receivedDataList[1] == 0x21 && receivedDataList[receivedDataList.Count - 1] == 0x0A
                                    && receivedDataList[receivedDataList.Count - 2] == 0x0D)
                                {
                                    bResponse = true;
                                }
                                else if (receivedDataList[1] == 0xF0 && receivedDataList[receivedDataList.Count - 1] == 0x0A
                                    && receivedDataList[receivedDataList.Count - 2] == 0x0D)
                                {
                                    bResponse = true;
                                }
                                else
                                {
                                    bResponse = false;
                                }
                            }
                            else
                            {
                                bResponse = false;
                            }
                        }
                    }
                    else if (SendCode == 0x41)
                    {
                        bResponse = true;
                    }
                    else
                    {
                        bResponse = false;
                    }
                }
            }
            catch
            { }
            finally
            {
                // The timer is stopped on every exit, including after a swallowed exception.
                timer1.Enabled = false;
            }
            return receivedDataList.ToArray();
        }

#endregion

#region 不用处理的

        /// <summary>
        /// Empty body; the call has no effect.
        /// </summary>
        public void SetFEIGReaderSpecificCfg()
        {
        }
        public void SetFEIGReaderSpecificCfgCPR()
        {
        }
        /// <summary>
        /// Returns 0xFF without sending anything, as do the other numeric members below except
        /// FrontDisConnect.
        /// </summary>
        public uint DMX512_SendALLDimCmd(byte dimValue)
        {
            return 0xFF;
        }

        public Dictionary<string, string> DicScanReader { get; } = new Dictionary<string, string>();

        public string UiSelectReader { get; set; }

        public int UHalfOffsetAdr { get; set; }

        /// <summary>
        /// Write password
        /// </summary>
        /// <param name="PasswordNumber">Number/index of password</param>
        /// <param name="Password">Password</param>
        public uint WritePassword(byte PasswordNumber, string Password)
        {
            return 0xFF;
        }

        public void SetNFCChip(int flag)
        {
        }

        public uint PresentPassword(byte PasswordNumber, string Password)
        {
            return 0xFF;
        }


        public uint DMX512_SendDimCmd(Dictionary<int, byte> dicChannel)
        {
            return 0xFF;
        }

        public uint GetSystemInformation(out string ReaderUID, out int Memsize, out int NfcIcRef)
        {
            // Out values are cleared and 0xFF returned without device access.
            ReaderUID = "";
            Memsize = 0;
            NfcIcRef = 0;
            return 0xFF;
        }

        public uint FrontConnect()
        {
            return 0xFF;
        }

        public uint FEIG_Scan()
        {
            return 0xFF;
        }
        /// <summary>
        /// Closes the FTDI handle through ClosePort, discards its error text and always returns 0.
        /// </summary>
        public int FrontDisConnect()
        {
            ClosePort();
            return 0;
        }

        #endregion
    }
}
