/*
 * Drives a DMX programmer on a serial port through the IProgrammeWapper interface. Each request is
 * a frame of 0x3A, command, low offset byte, length, data, checksum, 0x0D, 0x0A. Send reopens the
 * port at 57600 baud, writes a single 0x00, then switches to 250000 baud for the frame.
 * ReceiveUnderCom polls the port until a whole reply frame arrives or timer1 fires. ReceiveData
 * then checks the reply and strips it to its data bytes. Commands 97 and 99 first send a 9D frame
 * carrying the high offset byte. Several interface members do nothing and return 0xFF or null.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO.Ports;
using CommonClassGrp;
using CommonLanguage;
using System.Timers;

namespace Communication
{
    public class DMXComport : IProgrammeWapper
    {
        /// <summary>
        /// Arms the reply timeout in ReceiveUnderCom; its interval is the delaytime passed in, in
        /// milliseconds.
        /// </summary>
        private System.Timers.Timer timer1 = new System.Timers.Timer();
        
        private System.Timers.Timer timer2 = new System.Timers.Timer();

        private SerialPort com = new SerialPort();

        private List<String> receivedDataName = new List<String>();

        /// <summary>
        /// Collects the bytes of one reply; ReceiveUnderCom clears it at the start of each wait.
        /// </summary>
        private List<Byte> receivedDataList = new List<byte>();
        private string ReaderName = "DMX";
        public DMXComport()
        {
        }
        /// <summary>
        /// Set from the timer thread when the reply time runs out; it ends the polling loop in
        /// ReceiveUnderCom.
        /// </summary>
        bool delay_occur = false;

        // 数据接收 延时 超时处理
        private void OnTimedEvent(object sender, EventArgs e)
        {
            // Disabling the timer makes it fire once per wait.
            delay_occur = true;
            timer1.Enabled = false;
        }
        private void OnTimedEvent2(object sender, System.EventArgs e)
        {
            delay_occur = true;
            timer2.Enabled = false;
        }
         
        public String GetSerialName { get; set; }
        public Byte Comflag { get; set; }
        public int UReaderIcRef{ get; set; }

        public string GetCOMPortName()
        {
            return GetSerialName;
        }

        // 编程器 数据发送 指令和数据封装
        private bool Send(byte[] SendDt)
        {
            // The frame is written with no reply check, so true only means no exception was thrown
            // while writing.
            bool bflag = false;

            try
            {
                //串口准备
                com.Close();
                // The port is reopened at 57600 baud so that the single 0x00 below lasts longer
                // than it would at DMX speed.
                com.BaudRate = 57600;
                com.Open();
                //2.发送指令 
                timer2.Enabled = false;
                // The 25 ms pause lets the freshly opened port settle before both buffers are
                // emptied.
                Thread.Sleep(25);
                com.DiscardOutBuffer();
                com.DiscardInBuffer();

                List<byte> lstSendByte00 = new List<byte>();
                lstSendByte00.Add(0x00);
                // At 57600 baud, a 0x00 holds the line low for a start bit plus eight zero bits,
                // about 9 × 17.4 µs ≈ 156 µs. That is longer than a DMX512 break, so a 250000-baud
                // receiver sees it as the break before the frame.
                com.Write(lstSendByte00.ToArray(), 0, lstSendByte00.ToArray().Length);
                System.Threading.Thread.Sleep(1);
              
                // DMX512 runs at 250000 baud. The frame goes out at that speed while the port
                // stays open.
                com.BaudRate = 250000;
                com.Write(SendDt, 0, SendDt.Length);
                System.Threading.Thread.Sleep(1);
                bflag = true;
            }
            catch
            {
                bflag = false;
            }

            return bflag;
        }
        /// <summary>
        /// The numeric codes are parity 1 None, 2 Odd, 3 Even, 4 Mark, 5 Space, and stop bits 0, 1
        /// or 2. Any other code leaves the port's previous setting in place. Any exception closes
        /// the port.
        /// </summary>
        public void Setcom(string comname, int parity, int databits, int stopbits)
        {
            try
            {
                com.RtsEnable = true;
                com.PortName = comname;
                //Parity
                switch (parity)
                {
                    case 1:
                        com.Parity = Parity.None;
                        break;
                    case 2:
                        com.Parity = Parity.Odd;
                        break;
                    case 3:
                        com.Parity = Parity.Even;
                        break;
                    case 4:
                        com.Parity = Parity.Mark;
                        break;
                    case 5:
                        com.Parity = Parity.Space;
                        break;
                }

                //DataBits
                com.DataBits = databits;

                //StopBits

                switch (stopbits)
                {
                    case 1:
                        com.StopBits = StopBits.One;
                        break;
                    case 0:
                        com.StopBits = StopBits.None;
                        break;
                    case 2:
                        com.StopBits = StopBits.Two;
                        break;
                }
                com.BaudRate = 57600;
            }
            catch (Exception ex)
            {                
                com.Close();                
            }
        }
        public void Setcom(ref string sErrstr)
        {
            sErrstr = "";
            // No parity, 8 data bits and 2 stop bits (8N2) is the DMX512 character format.
            this.Setcom( GetSerialName, 1, 8, 2);
        }
        public void Open_port()
        {
            // Closing first lets a reopen apply changed port settings; exceptions from Open reach
            // the caller.
            if (com.IsOpen == true)
            {
                com.Close();
            }
            com.Open();
        }
        public string ClosePort()
        {
            com.Close();
            return "";
        }

        public bool PortStateIsOpen()
        {
            return com.IsOpen;
        }

        /// <summary>
        /// 串口准备
        /// </summary>
        /// <returns></returns>
        private bool OpenCom(ref string sErrstr)
        {
            bool bflag = true;
            // An already open port is left as it is and counts as success. Send reopens the port
            // again anyway.
            if (!com.IsOpen)
            {
                try
                {
                    com.BaudRate = 57600;
                    com.Open();
                }
                catch (Exception ex)
                {
                    bflag = false;
                    // On failure, the error text is the only report besides the false result.
                    sErrstr = "DMX 串口无法打开，检查是否被占用";
                }
            }
            return bflag;
        }

        /// <summary>
        /// DMX 512 Send
        /// </summary>
        /// <param name="ReadDt"></param>
        /// <returns></returns>
        /// 
        #region DMX 512 burn
        /// <summary>
        /// Send all dim0-dim1000
        /// </summary>
        /// <param name="dimValue"></param>
        /// <returns></returns>
        public uint DMX512_SendALLDimCmd(byte dimValue)
        {
            uint iRepflag = 0;
            string sErrstr = "";
            //1，open ,com
            if (this.OpenCom(ref sErrstr) == false)
            {
                // Returns 0xFF only when the port cannot open; otherwise 0, whatever Send does.
                return iRepflag = 0xFF;
            }
            //2，send data
            List<byte> SendData = new List<byte>();
            SendData.Clear();
            // The DMX512 start code comes first, then the slot values.
            SendData.Add(0x00);
            // 255 + 255 + 2 = 512 slots, the full DMX512 universe, all set to dimValue.
            for (int i = 0; i < 255 + 255 + 2; i++)
            {
                SendData.Add(dimValue);
            }
            this.Send(SendData.ToArray());
            return iRepflag;
        }

        /// <summary>
        /// Read Dim 0-1000 data read Curve
        /// </summary>
        /// <param name="dimValue"></param>
        /// <returns></returns>
        public uint ReadDimCurve(byte shtAdr, uint index, int totalchcount, ref string sErrstr)
        {
            uint rdByte = 0x01;
            uint rtnFlag = 0xFF;
            uint BlockSize = 0x04;
            byte[] Read = null;
            sErrstr = "";
            if (totalchcount > 0)
            {
                // With channels present, the index is first sent as a 9D frame at offset 0xA2.
                // This is the same frame SetCSZByteFrame sends, and the read below needs it to
                // succeed first.
                rtnFlag = this.ProgrammTransmit("9D", 0xA2, new byte[] { (byte)index }, ref sErrstr,1);
                if (rtnFlag != 0)
                {
                    sErrstr = CommonLanguage.TransCtr.Translate("Response error(Dimming Curve)");
                    return rtnFlag;
                }
            }

            // Reads one byte at offset 0x41 with command 9B. The result counts only when the flag
            // is 0 and the error text is empty.
            rtnFlag = this.ReadfromTransmit("9B", 0x41, 1, "01", out BlockSize, out Read, out sErrstr);
            
            if (rtnFlag == 0 && sErrstr == "")
            {
                if (Read.Length == 1)
                {
                    rdByte = Read[0];
                }
                else
                {
                    sErrstr = CommonLanguage.TransCtr.Translate("Response error(Dimming Curve)");
                }
            }
            else
            {
                sErrstr = CommonLanguage.TransCtr.Translate("Response error(Dimming Curve)");
            }

            // On any read failure this is still 0x01, so callers must check sErrstr to tell a real
            // value from a failure.
            return rdByte;
        }
        
        /// <summary>
        /// DMx512 CMD 
        /// </summary>
        /// <param name="gDtlst"></param>
        /// <returns></returns>
        public uint DMX512_SendDimCmd(Dictionary<int, byte> dicChannel)
        {
            uint iRepflag = 0;
            string sErrstr = "";
            //1，open ,com
            if (this.OpenCom(ref sErrstr) == false)
            {
                return iRepflag = 0xFF;
            }
            //2，send data
            List<byte> SendData = new List<byte>();
            SendData.Clear();
            SendData.Add(0x00);

            List<int> lstkey = new List<int>();
            foreach (KeyValuePair<int, byte> kvp in dicChannel)
            {
                int key = kvp.Key;
                lstkey.Add(key);
            }
            // Sorting puts each level at the position its channel number gives; dictionary order
            // is not used.
            lstkey.Sort();

            int tempCount = 0;
            for (int i = 0; i < lstkey.Count; i++)
            {
                //前面补0
                for (int j = tempCount; j < lstkey[i]; j++)
                {
                    SendData.Add(0x00);
                }
                SendData.Add(dicChannel[lstkey[i]]);
                // Slots up to and including this channel are now filled, so padding for the next
                // key starts one slot later.
                tempCount = lstkey[i] + 1;
            }
            this.Send(SendData.ToArray());
            return iRepflag;

        }
        #endregion

        /// <summary>
        /// Returns 0 when the programmer acknowledges with 0x55, or when no reply is awaited
        /// (uRepflag 0). Otherwise it returns 0xFF and sets sErrstr. It also returns 0xFF when the
        /// port will not open or the 97 prefix frame fails.
        /// </summary>
        public uint ProgrammTransmit(string codecmd, uint uoffsetAdd, byte[] udata, ref string sErrstr, int uRepflag = 1)
        {
            bool bReturnManage = false;
            uint rdByte = 0;
            sErrstr = "";
            string sRtnstr = "";

            //1，open ,com
            if (this.OpenCom(ref sErrstr) == false)
            {
                return rdByte = 0x0ff;
            }
            if (uRepflag != 0) { bReturnManage = true; }
            uint length = (uint)udata.Length;

            //2，construct data            
            List<byte> lstsenddata = new List<byte>();
            lstsenddata = new List<byte>();

            lstsenddata.Add(0x3A);
            byte code = Convert.ToByte(codecmd, 16);
            lstsenddata.Add(code);

            // Splits the offset into bytes: 0x1A2 gives Lowaddr 0xA2 and Hiaddr 0x01. Only the low
            // byte goes into the frame.
            uint Lowaddr = (byte)((uoffsetAdd) & 0xffff); ;
            uint Hiaddr = (uoffsetAdd >> 8);

            // For command 97, the high offset byte goes first as a 9D/0xA1 frame. That frame
            // itself uses command 9D, so this prefix step does not repeat.
            if (codecmd == "97")//ESZ Set
            {
                bool bflag = this.SetESZByteFrame((int)Hiaddr);
                if (bflag == false)
                {
                    sErrstr = CommonLanguage.TransCtr.Translate("No Response(DMX Programmer)");
                    return 0xFF;
                }
            }

            lstsenddata.Add((byte)Lowaddr);
            lstsenddata.Add((byte)length);    
            lstsenddata.AddRange(udata);

            List<byte> lstsenddatacs = new List<byte>();
            // The checksum input is every byte after 0x3A, from the command through the data. For
            // 9D, offset A2 and data 02, that is 9D A2 01 02.
            for (int i = 0; i < lstsenddata.Count - 1; i++)
            {
                lstsenddatacs.Add(lstsenddata[i + 1]);
            }
            //获取CS
            byte bycs = ClassFuncation.GetCS(lstsenddatacs.ToArray());
            lstsenddata.Add(bycs);
            lstsenddata.Add(0x0D);
            lstsenddata.Add(0x0A);

            //发送程序
            this.Send(lstsenddata.ToArray());
     
            if (bReturnManage == true)
            {
                //3,Receive        
                byte[] UrdRecbytes = this.ReceiveData( 1000, code, Lowaddr, ref sErrstr, ref sRtnstr);
                // ReceiveData returns only the data bytes, so index 0 is the first data byte of
                // the reply.
                if (UrdRecbytes.Length > 0)
                {
                    rdByte = (uint)UrdRecbytes[0];
                    if (rdByte == 0x55)
                    {
                        sErrstr = "";
                        rdByte = 0;
                    }
                    else
                    {
                        sErrstr = CommonLanguage.TransCtr.Translate("No Response(DMX Programmer)");
                        rdByte = 0xFF;
                    }
                }
                else
                {
                    sErrstr = "DMX Send data failed";
                    rdByte = 0xFF;
                }
            }
            return rdByte;
        }

        /// <summary>
        /// Returns 0 and sets ReadData to the reply's data bytes on success, or 0xFF with an error
        /// text. Callers check both the result and sErrstr, because ReceiveData can set an error
        /// text and still return data when the reply's command byte does not match.
        /// </summary>
        public uint ReadfromTransmit(string codecmd, uint uoffsetAdd, uint length, string sData, out uint BlockSize, out byte[] ReadData, out string sErrstr)
        {
            sErrstr = "";
            string sRtnstr="";
            ReadData = new byte[0];
            BlockSize = 0x04;
            uint rdByte = 0;

            //1，open ,com
            if (this.OpenCom(ref sErrstr) == false)
            {
                return 0x0ff;
            }
            byte code = Convert.ToByte(codecmd, 16);
            //2，construct data
            List<byte> lstsenddata = new List<byte>();
            lstsenddata = new List<byte>();

            lstsenddata.Add(0x3A);
            lstsenddata.Add(code);
            uint Lowaddr = (byte)((uoffsetAdd) & 0xffff); ;
            uint Hiaddr = (uoffsetAdd >> 8);
            // Command 99 sends the high offset byte first as a 9D/0xA1 frame, as command 97 does
            // in ProgrammTransmit.
            if (codecmd == "99")
            {
                bool bflag = this.SetESZByteFrame((int)Hiaddr);
                if (bflag == false)
                {
                    sErrstr = CommonLanguage.TransCtr.Translate("No Response(DMX Programmer)");
                    return 0xFF;
                }
            }
            lstsenddata.Add((byte)Lowaddr);
            // The request's length field is fixed at 0x01 whatever length is passed. sData is the
            // payload.
            lstsenddata.Add(0x01);
            byte[] Writebyte = ClassFuncation.GetHexStringBytes(sData);
            lstsenddata.AddRange(Writebyte);
            List<byte> lstsenddatacs = new List<byte>();
            for (int i = 0; i < lstsenddata.Count - 1; i++)
            {
                lstsenddatacs.Add(lstsenddata[i + 1]);
            }
            //获取CS
            byte bycs = ClassFuncation.GetCS(lstsenddatacs.ToArray());
            lstsenddata.Add(bycs);
            lstsenddata.Add(0x0D);
            lstsenddata.Add(0x0A);

            //发送程序
            this.Send(lstsenddata.ToArray());
            //3,Receive
            ReadData = this.ReceiveData( 1500, code, Lowaddr, ref sErrstr, ref sRtnstr);

            if (ReadData.Length <= 0)
            {
                sErrstr = CommonLanguage.TransCtr.Translate("No Response(DMX Programmer)");
                return 0xFF;
            }
            return rdByte;
        }

        /// <summary>
        /// Sends a raw command byte, with no 9D prefix frame, and returns the reply data as
        /// lowercase hex text. On failure it returns an empty string and sets sErrstr.
        /// </summary>
        public string TransferTest512Com(byte codecmd, uint uoffsetAdd, int uDataLength, string sData, ref string sErrstr, ref string sRrnStr)
        {
            string RtnStr = "";
            sErrstr = "";
            //1，open ,com
            if (this.OpenCom(ref sErrstr) == false)
            {
                return "";
            }
            //2，construct data
            List<byte> lstsenddata = new List<byte>();
            lstsenddata = new List<byte>();

            lstsenddata.Add(0x3A);
            lstsenddata.Add(codecmd);
            lstsenddata.Add((byte)uoffsetAdd);
            // The length byte is uDataLength as given, not the size of the decoded sData.
            lstsenddata.Add((byte)uDataLength);
            byte[] Writebyte = ClassFuncation.GetHexStringBytes(sData);
            lstsenddata.AddRange(Writebyte);
            List<byte> lstsenddatacs = new List<byte>();
            for (int i = 0; i < lstsenddata.Count - 1; i++)
            {
                lstsenddatacs.Add(lstsenddata[i + 1]);
            }
            //获取CS
            byte bycs = ClassFuncation.GetCS(lstsenddatacs.ToArray());
            lstsenddata.Add(bycs);
            lstsenddata.Add(0x0D);
            lstsenddata.Add(0x0A);

            //发送程序
            this.Send(lstsenddata.ToArray());

            //3,Receive
            byte[] UrdRecbytes = this.ReceiveData( 1500, codecmd, uoffsetAdd, ref sErrstr, ref sRrnStr);

            if (UrdRecbytes.Length > 0)
            {
                string str1 = "";
                for (int i = 0; i < UrdRecbytes.Length; i++)
                {
                    // Convert.ToString(b, 16) gives lowercase hex with no padding. 0x0A becomes
                    // "a", then "00a", and the last two characters give "0a". So bytes 3A 0A come
                    // out as "3a0a".
                    str1 = Convert.ToString(UrdRecbytes[i], 16);
                    if (str1.Length < 2)
                    {
                        str1 = "00" + str1;
                        str1 = str1.Substring(str1.Length - 2, 2);
                    }
                    RtnStr = RtnStr + str1;
                }
            }
            else
            {
                sErrstr = CommonLanguage.TransCtr.Translate("No Response(DMX Programmer)");
                return "";
            }

            return RtnStr;
        }

        #region 数据 读和受

        /// <summary>
        /// Receive Ctr
        /// </summary>
        /// <returns></returns>
        private byte[] ReceiveData( int delaytime, byte codeID, uint uOffsetAdr, ref string ErrFlag, ref string rtunstr)
        {
            byte[] FailBytes = new byte[0];
            byte[] RecBytes = new byte[0];
            try
            {
                rtunstr = "";
                int length = 0;
                //接收发送指令是否正确的化
                delay_occur = false;
                // delay_occur was just cleared, so the test below always passes and
                // ReceiveUnderCom always runs.
                timer1.Enabled = false;
                if (!delay_occur)
                {
                    RecBytes = ReceiveUnderCom( delaytime,  codeID);
                }

                //接收回收的指令数据
                //------------------------------------------------------------
                rtunstr = "Return the frame:" + ClassFuncation.GetHexString(RecBytes).ToUpper();
                // Four header bytes, checksum, 0x0D and 0x0A make seven, so at least eight bytes
                // means at least one data byte. Shorter input, including a partial frame cut off
                // by the timeout, counts as a timeout.
                if (RecBytes.Length < 8)
                {
                    ErrFlag = "DMX Over time!";
                    return FailBytes;
                }


                //解析失败不成功
                if (Convert.ToInt16(RecBytes[1]) != (Convert.ToInt16(codeID) + 1))
                {
                    
                    // This case sets ErrFlag but does not return, so the address and checksum
                    // checks still run.
                    ErrFlag = "DMX Response error" + ClassFuncation.GetHexString(RecBytes);
                }

                // Taken from the reply itself. If it claims more bytes than arrived, the copy
                // below throws and the catch returns the empty array.
                length = Convert.ToInt16(RecBytes[3]);

                //识别出来的过来地址不一致 
                if (RecBytes[2] != uOffsetAdr)
                {
                    ErrFlag = "DMX Address is error! " + ClassFuncation.GetHexString(RecBytes);
                    return FailBytes;
                }

                //解析数据
                byte[] OnlyDtBytes = new byte[RecBytes.Length - 4];
                for (int i = 0; i < RecBytes.Length - 4; i++)
                {
                    OnlyDtBytes[i] = RecBytes[i + 1];
                }

                //校验
                if (ClassFuncation.GetCS(OnlyDtBytes) != RecBytes[RecBytes.Length - 3])
                {
                    ErrFlag = "DMX CS is error! " + ClassFuncation.GetHexString(RecBytes);
                    return FailBytes;
                }

                byte[] data = new byte[length];
                for (int i = 0; i < length; i++)
                {
                    data[i] = RecBytes[i + 4];
                }
                return data;
            }
            catch
            {
                ErrFlag = "DMX Exception " + ClassFuncation.GetHexString(RecBytes);
                return FailBytes;
            }

        }

        /// <summary>
        /// 指定时间段 receive 并且
        /// </summary>
        /// <param name="delaytime"></param>
        /// <returns></returns>
        private byte[] ReceiveUnderCom(int delaytime, byte sendcode)
        {
            // Gathers bytes until a frame starting 0x3A, then sendcode+1, and ending 0x0D 0x0A has
            // arrived, or until delaytime ms pass. It returns whatever was gathered either way, so
            // a timeout can yield a partial frame.
            bool bok = false;

            receivedDataList.Clear();
            delay_occur = false;
            //接收发送指令是否正确的化
            try
            {
                 timer1.Interval = delaytime;
                //接收发送指令是否正确的化
                delay_occur = false;
                // The timer is armed before the first read, so the whole wait, including the 30 ms
                // pause, counts toward delaytime.
                timer1.Enabled = true;     // 触发 Elapsed 事件 
                timer1.Elapsed += new ElapsedEventHandler(OnTimedEvent);
                Thread.Sleep(30);

                // Polls BytesToRead continuously with no sleep until a frame is complete or the
                // timer sets delay_occur.
                while (!delay_occur && !bok)
                {
                    int byteTotal = com.BytesToRead;
                    byte[] byteRec = new byte[byteTotal];

                    if (byteTotal > 0)
                    {
                        com.Read(byteRec, 0, byteTotal);
                        receivedDataList.AddRange(byteRec);
                        //校正

                        //1. 解析帧数
                        if (receivedDataList.Count < 2)
                        {
                            bok = false;
                        }
                        //2. 帧头
                        else if (receivedDataList[0] == 0x3A)
                        {
                            //3. 帧ID
                            if (receivedDataList[1] == sendcode + 1)
                            {
                                //4. 帧尾
                                if (receivedDataList[receivedDataList.Count - 2] == 0x0D
                                    && receivedDataList[receivedDataList.Count - 1] == 0x0A)
                                {
                                    bok = true;
                                }
                                else
                                {
                                    bok = false;
                                }
                            }
                            else
                            {
                                bok = false;
                            }
                        }
                        else
                        {
                            bok = false;
                        }
                    }
                    else
                    {
                        bok = false;
                    }
                    // A timeout ends the loop the same way a complete frame does; ReceiveData
                    // tells them apart by length and content.
                    if (delay_occur)
                    {
                        bok = true;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            // Stops the timer so a late Elapsed cannot set delay_occur during the next wait.
            timer1.Enabled = false;   // 禁止（暂停）Elapsed触发
            return receivedDataList.ToArray();
        }

        #endregion

        #region 端口转换
        /// <summary>
        /// Sends 9D at offset 0xA2 with the index byte, and returns true only when the programmer
        /// answers 0x55.
        /// </summary>
        public bool SetCSZByteFrame(int chindex)
        {
            string sErrstr = "";
            //1,发送ESZ  数据帧  9D 与 A2
            uint rdbyte = this.ProgrammTransmit("9D", 0xA2,
                new byte[] { (byte)chindex }, ref sErrstr, 1);
            if (rdbyte != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same as SetCSZByteFrame but at offset 0xA1. ProgrammTransmit and ReadfromTransmit use it
        /// to send the high offset byte before commands 97 and 99.
        /// </summary>
        public bool SetESZByteFrame(int chindex)
        {
            string sErrstr = "";
            //1,发送ESZ  数据帧  9D 与 A1
            uint rdbyte = this.ProgrammTransmit("9D", 0xA1,
                new byte[] { (byte)chindex }, ref sErrstr, 1);
            if (rdbyte != 0)
            {
                return false;
            }

            return true;
        }

        #endregion
       
        #region  Function

        public uint InterfaceReady(int uproductfg) //from caller
        {
            uint iRepflag = 0;
            // Takes the port name from ProtocolManager.sProgrammeName and sets 8N2. The port is
            // opened later by OpenCom or Send.
            Setcom(ProtocolManager.sProgrammeName, 1, 8, 2);
            return iRepflag;
        }

        static public string Username = null;
        static public int BaudRate = 57600;

        /// <summary>
        /// Returns 0 when the device answers, with smodelinfo built from the reply, and 0xFF
        /// otherwise. smodelinfo keeps any text set before a later failure.
        /// </summary>
        public uint InterfaceTest(bool bConnteFlag,  ref string smodelinfo)
        {
            uint iRepflag = 0xff;
            this.InterfaceReady(3);
          
            bool CHE = true;
            if (CHE)
            {
                uint BlockSize = 0x04;
                byte[] Read;
                string sErrstr = "";
                // Reads at offset 11 with command 99. The high byte is 0, so the 9D/0xA1 prefix
                // frame carries 0.
                iRepflag = this.ReadfromTransmit("99", 11, 5, "05", out BlockSize, out Read, out sErrstr);
                if (iRepflag == 0 && sErrstr == "")
                {
                    smodelinfo = ClassFuncation.GetStringHexBytes(Read);
                    //滤除ES420/ES425混淆的问题
                    if ((Read[1] & 0xf0) == 0xf0)
                    {
                        iRepflag = this.ReadfromTransmit("99", 17, 1, "01", out BlockSize, out Read, out sErrstr);
                        if (iRepflag == 0 && sErrstr == "")
                        {
                            smodelinfo = smodelinfo+ ClassFuncation.GetStringHexBytes(Read);
                        }
                        else
                        {
                            iRepflag = 0xFF;
                            return iRepflag;
                        }
                    }
                }
                else
                {
                    iRepflag = 0xFF;
                    return iRepflag;
                }
            }

            return iRepflag;
        }


        #region "IProgrammeWapper  成员"

        /// <summary>
        /// Always empty in this class.
        /// </summary>
        public Dictionary<string, string> DicScanReader { get; } = new Dictionary<string, string>();

        public string UiSelectReader { get; set; }
        public void EndFrame()
        {
        }

        public void EndCommandFrame()
        {
        }

        public void EndOffLineFrame()
        {
        }

        public void ErrorEndFrame()
        {
        }

        public void ErrorSeriesEndFrame()
        {
        }

        public void EndLineFrame()
        {
        }

        public string[] GetFIDIDeviceList(ref string Errstr)
        {
            Errstr = "";
            // Returns null with an empty error text, so callers must handle null.
            return null;
        }

        public void OpenSerialNumber(ref string ERR)
        {
        }

        public string ReaderNameInterface { get { return ReaderName; } }

        #endregion

        #region IProgrammeWapper 成员


        public string DaliCommandDownLoad(string daliData, bool Dalitwice, bool daliExpectedResponse, ref byte responseStatus)
        {
            return null;
        }

        #endregion

        #region IProgrammeWapper 成员


        public uint FEIG_Scan()
        {
            return 0xFF;
        }

        #endregion

        #region IProgrammeWapper 成员


        public uint FrontConnect()
        {
            // Exceptions from Open_port reach the caller; otherwise the result is 0xFF.
            this.Open_port();
            return 0xFF;
        }

        #endregion

        #region IProgrammeWapper 成员


        public int FrontDisConnect()
        {
           // The result is always 0 after closing.
           this.ClosePort();
           return 0;
        }

        #endregion

        #region IProgrammeWapper 成员

        public void LineOtherEndFrame()
        {
        }

        public void ResetFrame()
        {
        }

        #endregion

        #region IProgrammeWapper 成员


        public void SetFEIGReaderSpecificCfg()
        {
        }

        public void SetFEIGReaderSpecificCfgCPR()
        {
        }

        // IProgrammeWapper 成员

        public List<string> FEIGDeviceName
        {
            // Returns the internal list itself, so changes a caller makes show up here.
            get { return receivedDataName; }
        }

        #endregion

        #region IProgrammeWapper 成员

        public uint PresentPassword(byte PasswordNumber, string Password)
        {
            return 0xFF;
        }

        public uint WritePassword(byte PasswordNumber, string Password)
        {
            return 0xFF;
        }

        #endregion

        #region IProgrammeWapper 成员


        /// <summary>
        /// Sets all outputs to empty or zero and returns 0xFF.
        /// </summary>
        public uint GetSystemInformation(out string ReaderUID, out int Memsize, out int NfcIcRef)
        {
            string retstu="";
            int iMemSize=0;
            int iNfcicRef=0;
            ReaderUID = retstu;
            Memsize = iMemSize;
            NfcIcRef = iNfcicRef;
            return 0xFF;
        }

        #endregion
        #endregion
    }
}
