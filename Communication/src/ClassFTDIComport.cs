/*
 * Drives a USB serial adapter through the FTD2XX_NET FTDI class. Each command is framed as 0x3A,
 * code byte, offset byte, data-length byte, data bytes, checksum, then 0x0D 0x0A, and replies are
 * parsed in the same layout. The static GetSerialName picks the device, for example one of the
 * serial numbers from GetFIDIDeviceList, and it must be set before the first send because
 * TransmitData opens and configures a closed device on demand. WritetoDriver and ReadfromDriver
 * build and send a frame, then record the expected size in the static Sendlen and the code in
 * SendCode. ReceiveData then waits through Receive, which polls until a terminator rule or the
 * timer1 deadline stops it, and checks the reply's code, offset and checksum. The fixed end, error
 * and reset frames each send one prebuilt frame, pause and close the device.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using FTD2XX_NET;
using CommonClassGrp;
using CommonLanguage;
namespace Communication
{
    public class ClassFTDIComport
    {
        /// <summary>
        /// Expected reply size used by Receive: each read buffer is Sendlen + 12 bytes, and an
        /// echoed frame counts as complete only after Sendlen + 8 bytes have arrived. Being static,
        /// it is shared by every instance.
        /// </summary>
        private static int Sendlen = 0;
        public static string GetSerialName = "";
        /// <summary>
        /// Set by the timer1 Elapsed handler on a timer thread and polled by the loop in Receive.
        /// </summary>
        private bool delay_occur;
        /// <summary>
        /// Code byte of the last frame sent. Receive accepts a reply whose second byte is SendCode
        /// + 1, or an echo of SendCode followed by more bytes.
        /// </summary>
        private byte SendCode;
        System.Timers.Timer timer1 = new System.Timers.Timer();
        System.Timers.Timer timer2 = new System.Timers.Timer();
        public static string Username = null;
        /// <summary>
        /// Applied by SetCom each time the device is opened on demand, so a change takes effect
        /// only at the next open.
        /// </summary>
        public static int BaudRate = 9600;
        /// <summary>
        /// When true, WritetoDriver and ReadfromDriver wait 1000 ms for a reply instead of 3300 ms.
        /// </summary>
        public bool flag = false;

        private FTDI.FT_STATUS ftStatus = new FTDI.FT_STATUS();
        /// <summary>
        /// Collects the bytes of one reply; Receive clears it at the start and returns a copy.
        /// </summary>
        private List<byte> receivedDataList = new List<byte>();
        private FTDI myFtdiDevice = new FTDI();
        private uint ftdiDeviceCount = 0;
        private uint numBytesWritten = 0;

        /// <summary>
        /// Elapsed handler for timer1: it marks the deadline as passed and disables the timer so it
        /// does not fire again.
        /// </summary>
        private void OnTimedEvent(object sender, System.EventArgs e)
        {
            delay_occur = true;
            timer1.Enabled = false;
        }

        private void OnTimedEvent2(object sender, EventArgs e)
        {
            delay_occur = true;
            timer2.Enabled = false;
        }
        /// <summary>
        /// Asks the driver for the COM port name of the opened device, and returns "" when the call
        /// does not report FT_OK.
        /// </summary>
        public string GetCOMPortName()
        {
            string PortName = "";
            ftStatus = myFtdiDevice.GetCOMPort(out PortName);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                return "";
            }
            return PortName;
        }
        /// <summary>
        /// Returns the serial numbers of the attached devices in the driver's list order. It
        /// returns null with a translated message when the count call fails, finds no device, or
        /// the list call fails.
        /// </summary>
        public string[] GetFIDIDeviceList(ref string Errstr)
        {
            Errstr = "";
            ftStatus = myFtdiDevice.GetNumberOfDevices(ref ftdiDeviceCount);
            if (ftStatus != FTDI.FT_STATUS.FT_OK || ftdiDeviceCount == 0)
            {
                Errstr = TransCtr.Translate("The Device is error");
                return null;
            }
            FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[ftdiDeviceCount];
            ftStatus = myFtdiDevice.GetDeviceList(ftdiDeviceList);
            if (ftStatus == FTDI.FT_STATUS.FT_OK)
            {
                string[] NameList = new string[ftdiDeviceCount];
                for (int i = 0; i < ftdiDeviceCount; i++)
                {
                    NameList[i] = ftdiDeviceList[i].SerialNumber.ToString();

                }
                return NameList;
            }
            Errstr = TransCtr.Translate("The Device is error");
            return null;
        }
        /// <summary>
        /// Opens the device whose serial number is GetSerialName. An empty name fails without
        /// calling the driver, and the message then shows the status of whichever driver call ran
        /// last.
        /// </summary>
        public void OpenSerialNumber(ref string ERR)
        {
            ERR = "";
            if (GetSerialName != "")
            {
                ftStatus = myFtdiDevice.OpenBySerialNumber(GetSerialName);
                if (ftStatus != FTDI.FT_STATUS.FT_OK)
                {
                    ERR = TransCtr.Translate("Failed to open device (error") + " " + ftStatus.ToString() + ")";
                    return;
                }
            }
            else
            {
                ERR = TransCtr.Translate("Failed to open device (error") + " " + ftStatus.ToString() + ")";
                return;
            }
        }
        /// <summary>
        /// Closes the device only when GetSerialName is set and the device is open, so closing a
        /// device that is already closed is not an error.
        /// </summary>
        public void CloseSerialNumber(ref string ERR)
        {
            ERR = "";
            if (GetSerialName != "")
            {
                if (myFtdiDevice.IsOpen)
                {
                    ftStatus = myFtdiDevice.Close();
                    if (ftStatus != FTDI.FT_STATUS.FT_OK)
                    {
                        ERR = TransCtr.Translate("Failed to close device (error") + " " + ftStatus.ToString() + ")";
                        return;
                    }
                }
            }
            else
            {
                ERR = TransCtr.Translate("Failed to close device (error") + " " + ftStatus.ToString() + ")";
                return;
            }

        }
        public string ClosePort()
        {
            string ERR = "";
            CloseSerialNumber(ref ERR);
            return ERR;
        }
        /// <summary>
        /// Configures the open device with BaudRate, 8 data bits, 2 stop bits and no parity; if
        /// setting the baud rate fails, the data format is not set.
        /// </summary>
        public void SetCom(ref string ERR)
        {
            ERR = "";

            ftStatus = myFtdiDevice.SetBaudRate((uint)BaudRate);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                ERR = TransCtr.Translate("Failed to set Baud rate (error") + " " + ftStatus.ToString() + ")";
                return;
            }

            ftStatus = myFtdiDevice.SetDataCharacteristics(FTDI.FT_DATA_BITS.FT_BITS_8, FTDI.FT_STOP_BITS.FT_STOP_BITS_2, FTDI.FT_PARITY.FT_PARITY_NONE);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                ERR = TransCtr.Translate("Failed to set data characteristics (error") + " " + ftStatus.ToString() + ")";
            }
        }
        /// <summary>
        /// Switches to 1 stop bit while keeping 8 data bits and no parity. ERR is written only on
        /// failure, so it keeps its earlier value on success.
        /// </summary>
        public void ReadSetCom(ref string ERR)
        {
            ftStatus = myFtdiDevice.SetDataCharacteristics(FTDI.FT_DATA_BITS.FT_BITS_8, FTDI.FT_STOP_BITS.FT_STOP_BITS_1, FTDI.FT_PARITY.FT_PARITY_NONE);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                ERR = TransCtr.Translate("Failed to set data characteristics (error") + " " + ftStatus.ToString() + ")";
            }
        }
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="SendData"></param>
        /// <param name="ERR"></param>
        public void TransmitData(byte[] SendData, ref string ERR)
        {
            // A closed device is opened by serial number and configured before the write, so
            // callers need only set GetSerialName beforehand.
            ERR = "";
            if (!myFtdiDevice.IsOpen)
            {
                OpenSerialNumber(ref ERR);
                SetCom(ref ERR);
            }
            ftStatus = myFtdiDevice.Write(SendData, SendData.Length, ref numBytesWritten);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                ERR = TransCtr.Translate("Failed to write to device (error") + " " + ftStatus.ToString() + ")";
            }
        }

        /// <summary>
        /// 结束总线
        /// </summary>
        public void EndFrame()
        {
            // Sends a fixed frame in the WritetoDriver layout, waits 200 ms and then closes the
            // device. Any error text is discarded, and the next send reopens the device.
            string Errstr = "";
            List<byte> byteList = new List<byte>()
            {
                0x3A,0x21,0x00,0x01,0x02,0x24,0x0D,0x0A
            };
            TransmitData(byteList.ToArray(), ref Errstr);
            Thread.Sleep(200);
            CloseSerialNumber(ref Errstr);
        }
        /// <summary>
        /// 发送F0  01 01  F2
        /// </summary>
        public void EndLineFrame()
        {
            // The checksum 0xF2 is the sum F0 + 00 + 01 + 01 of the bytes between the marker and
            // the checksum, as GetCS computes for built frames. ErrorEndFrame, ErrorSeriesEndFrame
            // and EndOffLineFrame send the same frame with only the fifth byte and that checksum
            // changed, and each waits 50 ms before closing.
            string Errstr = "";
            List<byte> byteList = new List<byte>()
            {
                0x3A,0xF0,0x00,0x01,0x01,0xF2,0x0D,0x0A
            };
            TransmitData(byteList.ToArray(), ref Errstr);
            Thread.Sleep(50);
            CloseSerialNumber(ref Errstr);
        }

        /// <summary>
        /// 驱动判别帧-电子镇流器帧—执行错误 
        /// </summary>
        public void ErrorEndFrame()
        {
            string Errstr = "";
            List<byte> byteList = new List<byte>()
            {
                0x3A,0xF0,0x00,0x01,0x03,0xF4,0x0D,0x0A
            };
            TransmitData(byteList.ToArray(), ref Errstr);
            Thread.Sleep(50);
            CloseSerialNumber(ref Errstr);
        }

        /// <summary>
        /// 驱动判别帧-(系列)DALI指令执行错误 
        /// </summary>
        public void ErrorSeriesEndFrame()
        {
            string Errstr = "";
            List<byte> byteList = new List<byte>()
            {
                0x3A,0xF0,0x00,0x01,0x04,0xF5,0x0D,0x0A
            };
            TransmitData(byteList.ToArray(), ref Errstr);
            Thread.Sleep(50);
            CloseSerialNumber(ref Errstr);
        }

        public void EndOffLineFrame()
        {
            string Errstr = "";
            List<byte> byteList = new List<byte>()
            {
                0x3A,0xF0,0x00,0x01,0x00,0xF1,0x0D,0x0A
            };
            TransmitData(byteList.ToArray(), ref Errstr);
            Thread.Sleep(50);
            CloseSerialNumber(ref Errstr);
        }

        /// <summary>
        /// 复位
        /// </summary>
        public void ResetFrame()
        {
            // Same layout with code 0x39; its checksum 0x3A is 39 + 00 + 01 + 00.
            string Errstr = "";
            List<byte> byteList = new List<byte>()
            {
                0x3A,0x39,0x00,0x01,0x00,0x3A,0x0D,0x0A
            };
            TransmitData(byteList.ToArray(), ref Errstr);
            Thread.Sleep(50);
            CloseSerialNumber(ref Errstr);
        }

        /// <summary>
        /// Sends one frame and returns the first data byte of the checked reply. On a failed send,
        /// a reply with no data, or any exception, it returns 0xff with Errflag set, and since 0xff
        /// can also be a real data byte, callers must check Errflag.
        /// </summary>
        public byte WritetoDriver(string CodeID, int offsetAdd, string Data, ref string Errflag)
        {
            try
            {
                Errflag = "";
                int receiveDelay = 3300;
                List<byte> byteList = new List<byte>();
                List<byte> CSList = new List<byte>();
                Byte[] bytes;
                byteList.Add(0x3A);
                byteList.Add(Convert.ToByte(CodeID, 16));
                byte b = Convert.ToByte(CodeID, 16);
                SendCode = b;
                // The offset must fit in one byte. Above 255, GetIntegerBytes returns null and
                // indexing it throws into the catch, giving "Exception error!"; offset 0 yields a
                // single zero byte.
                bytes = GetIntegerBytes(offsetAdd, 1);
                byteList.Add(bytes[0]);
                // The length byte counts the whole bytes of Data, so text of odd length loses its
                // last digit, both here and in GetHexStringBytes.
                bytes = GetIntegerBytes(Data.Length / 2, 1);//取后面数据个数
                byteList.Add(bytes[0]);
                bytes = GetHexStringBytes(Data);//后面数据
                byteList.AddRange(bytes);
                // The checksum covers every byte after the 0x3A marker. For example, CodeID "37",
                // offset 0 and Data "C164" give 37 00 02 C1 64; their sum 0x15E keeps the low byte
                // 0x5E, so the frame is 3A 37 00 02 C1 64 5E 0D 0A.
                for (int i = 0; i < byteList.Count - 1; i++)
                {
                    CSList.Add(byteList[i + 1]);
                }
                byte CS = GetCS(CSList.ToArray());
                byteList.Add(CS);
                byteList.Add(0x0D);
                byteList.Add(0x0A);

                TransmitData(byteList.ToArray(), ref Errflag);
                // Sendlen becomes the full frame length, so Receive can recognise an echo of this
                // frame arriving before the reply.
                Sendlen = byteList.Count;
                if (Errflag != "")
                {

                    // A failed write closes the device, so the next call reopens it.
                    CloseSerialNumber(ref Errflag);
                    Errflag = "Send data failed!";
                    return 0xff;
                }
                if (flag == true)
                {
                    receiveDelay = 1000;
                }
                Byte[] BytetoByte = ReceiveData(receiveDelay, b, offsetAdd, ref Errflag);
                if (BytetoByte.Length > 0)
                {
                    return BytetoByte[0];
                }
                else
                {
                    Errflag = "No response!";
                    return 0xff;
                }
            }

            catch
            {
                Errflag = "Exception error!";
                return 0xff;
            }
        }

        /// <summary>
        /// Sends a frame like WritetoDriver, but here Data is the hex count of bytes wanted.
        /// Returns the reply's data bytes as lowercase hex, two digits per byte, or "" with ErrFlag
        /// set when the send fails, an exception occurs, or ReceiveData rejects the reply.
        /// </summary>
        public string ReadfromDriver(string CodeID, int offsetAdd, string Data, ref string ErrFlag)
        {
            try
            {
                ErrFlag = "";
                List<byte> bytelist = new List<byte>();
                List<byte> bs = new List<byte>();
                int receiveDelay = 3300;
                Byte[] bytes;
                string returnString = string.Empty;
                bytelist.Add(0x3A);
                bytelist.Add(Convert.ToByte(CodeID, 16));
                string strValue;

                byte CodeIDByte = Convert.ToByte(CodeID, 16);
                bytes = GetIntegerBytes(offsetAdd, 1);
                bytelist.Add(bytes[0]);
                bytes = GetIntegerBytes(Data.Length / 2, 1);
                bytelist.Add(bytes[0]);
                bytes = GetHexStringBytes(Data);
                bytelist.AddRange(bytes);
                for (int i = 0; i < bytelist.Count - 1; i++)
                {
                    bs.Add(bytelist[i + 1]);
                }
                byte CS = GetCS(bs.ToArray());
                bytelist.Add(CS);
                bytelist.Add(0x0D);
                bytelist.Add(0x0A);
                // Data is the hex read length, so "0A" expects ten data bytes in the reply.
                Sendlen = bytelist.Count + Convert.ToInt16(Data, 16) - 1;
                SendCode = CodeIDByte;
                TransmitData(bytelist.ToArray(), ref ErrFlag);
                if (ErrFlag != "")
                {
                    CloseSerialNumber(ref ErrFlag);
                    ErrFlag = "Send data failed!";
                    return "";
                }
                if (flag == true)
                {
                    receiveDelay = 1000;
                }

                foreach (var chr in ReceiveData(receiveDelay, CodeIDByte, offsetAdd, ref ErrFlag))
                {
                    // Convert.ToString gives lowercase without a leading zero, so 0x0A becomes
                    // "a", then "00a", and the last two characters "0a" are kept.
                    strValue = Convert.ToString(chr, 16);
                    if (strValue.Length < 2)
                    {
                        strValue = "00" + strValue;
                        strValue = strValue.Substring(strValue.Length - 2, 2);
                    }
                    returnString = returnString + strValue;
                }
                return returnString;
            }
            catch
            {
                ErrFlag = "Exception error!";
                return "";
            }
        }
        /// <summary>
        /// Waits up to delaytime ms and returns the reply's data bytes. It returns an empty array
        /// with ErrFlag set when fewer than 8 bytes arrive, the offset byte differs, the checksum
        /// fails, or an exception occurs.
        /// </summary>
        private Byte[] ReceiveData(int delaytime, Byte codeID, int Offset, ref string ErrFlag)
        {
            Byte[] CloseValue = new Byte[] { };
            try
            {
                Byte[] receivedData = null;
                int len = 0;
                delay_occur = false;
                timer1.Enabled = false;
                if (!delay_occur)
                {
                    receivedData = Receive(delaytime);
                }

                if (receivedData.Length < 8)
                {
                    ErrFlag = "Over time!";
                    return CloseValue;
                }
                // A reply code other than codeID + 1 only sets ErrFlag to the first three bytes in
                // hex, and parsing continues, so data can still come back along with that message.
                // codeID 0x21 skips this test.
                if (codeID != 0x21 && Convert.ToInt16(receivedData[1]) != Convert.ToInt16(codeID) + 1)
                {
                    ErrFlag = TransCtr.Translate("Response error")+GetHexString(receivedData).Substring(0, 6);
                }
                len = Convert.ToInt16(receivedData[3]);
                // An offset above 255 makes GetIntegerBytes return null, so the comparison throws
                // and ends in the catch.
                Byte[] AddressBytes = GetIntegerBytes(Offset, 1);
                if (receivedData[2] != AddressBytes[0])
                {
                    ErrFlag = "Address is error!";
                    return CloseValue;
                }
                // The checksum covers bytes 1 to Length - 4, which is everything after the marker
                // and before the checksum, CR and LF. For an 8-byte reply, bytes 1 to 4 are summed
                // and compared with byte 5.
                Byte[] CSBytes = new byte[receivedData.Length - 4];
                int i;
                for (i = 0; i < receivedData.Length - 4; i++)
                {
                    CSBytes[i] = receivedData[i + 1];
                }
                if (GetCS(CSBytes) != receivedData[receivedData.Length - 3])
                {
                    ErrFlag = "CS is error!";
                    return CloseValue;
                }
                // len is taken from byte 3 of the reply. If len is larger than the bytes present,
                // the copy throws and is reported as an exception.
                Byte[] DataBytes = new byte[len];
                for (i = 0; i < len; i++)
                {
                    DataBytes[i] = receivedData[i + 4];
                }
                return DataBytes;
            }
            catch
            {
                ErrFlag = TransCtr.Translate("Exception Error!");
                return CloseValue;
            }
        }
        /// <summary>
        /// Polls the device until a complete reply is recognised or timer1 elapses after delaytime
        /// ms, then returns whatever was collected, so a timeout yields a partial or empty array
        /// for ReceiveData to reject.
        /// </summary>
        private byte[] Receive(int delaytime)
        {
            Boolean openflg = false;
            receivedDataList.Clear();
            delay_occur = false;
            try
            {
                timer1.Interval = delaytime;
                delay_occur = false;
                timer1.Enabled = true;
                // The Elapsed handler is removed before it is added, so only one stays attached.
                timer1.Elapsed -= new System.Timers.ElapsedEventHandler(OnTimedEvent);
                timer1.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
                // The timer is already running during this 80 ms pause, so the pause counts
                // against the deadline.
                Thread.Sleep(80);
                UInt32 BytesRead = 0;
                // Each read asks for up to Sendlen + 12 bytes, and a 1 ms read timeout is set
                // before every read, so the loop polls instead of blocking.
                UInt32 BytesNum = (UInt32)Sendlen + 12;
                while (!delay_occur && !openflg)
                {
                    Byte[] ReadData = new Byte[Sendlen + 12];
                    ftStatus = myFtdiDevice.SetTimeouts(1, 0);
                    ftStatus = myFtdiDevice.Read(ReadData, BytesNum, ref BytesRead);

                    if (BytesRead > 0)
                    {
                        //将数据放进容器
                        for (int i = 0; i < BytesRead; i++)
                        {
                            receivedDataList.Add(ReadData[i]);
                        }
                        //判断是否接收完成,生成接收格式 0-3A  1-21
                        if (receivedDataList.Count > 2)
                        {
                            //判断DALI指令
                            if (Convert.ToInt16(receivedDataList[1]) == Convert.ToInt16(SendCode) + 1 && receivedDataList[receivedDataList.Count - 2] == 13 && receivedDataList[receivedDataList.Count - 1] == 10)
                            {
                                openflg = true;
                            }
                            else if (receivedDataList[1] == SendCode && receivedDataList.Count >= (Sendlen + 8) && receivedDataList[receivedDataList.Count - 1] == 10 && receivedDataList[receivedDataList.Count - 2] == 13)
                            {
                                int LengthBytes = Convert.ToInt16(receivedDataList[3]);
                                receivedDataList.RemoveRange(0, LengthBytes + 7);
                                openflg = true;
                            }
                            //判断查询电子镇流器哦版本
                            else if (receivedDataList[1] == 0x21 && receivedDataList[receivedDataList.Count - 1] == 10 && receivedDataList[receivedDataList.Count - 2] == 13)
                            {
                                // Replies with code 0x21, as here, or 0xf0, as below, end the wait
                                // at a 0x0D 0x0A ending, whatever code was sent.
                                openflg = true;
                            }
                            //判断结束指令
                            else if (receivedDataList[1] == 0xf0 && receivedDataList[receivedDataList.Count - 1] == 10 && receivedDataList[receivedDataList.Count - 2] == 13)
                            {
                                openflg = true;
                            }
                            else
                            {
                                openflg = false;
                            }
                        }
                        else
                        {
                            openflg = false;
                        }

                    }
                    else
                    {
                        // An empty read ends the wait at once when SendCode is 0x41; for any other
                        // code the loop keeps polling until the deadline.
                        if (SendCode == 0x41)
                        {
                            openflg = true;
                        }
                        else
                        {
                            openflg = false;
                        }
                    }
                }

            }
            catch
            {

            }
            // The timer is stopped on every exit, including after an exception in the loop has
            // been swallowed.
            timer1.Enabled = false;
            return receivedDataList.ToArray();
        }
        /// <summary>
        /// Adds the bytes into a single byte, so the sum wraps modulo 256; an empty array gives 0.
        /// </summary>
        private static byte GetCS(byte[] bytes)
        {
            byte V = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                V += bytes[i];
            }
            return V;
        }
        /// <summary>
        /// Gives two uppercase hex digits per byte, high nibble first: for 0xAB the high nibble 10
        /// becomes 10 - 10 + 65, the letter "A", then comes "B", giving "AB".
        /// </summary>
        public string GetHexString(List<byte> sendByteList)
        {
            return string.Join("", sendByteList.ConvertAll<string>(delegate(byte a)
            {
                int one = a >> 4;
                int two = a % 16;
                string strOne = (one >= 10) ? Convert.ToString(Convert.ToChar(one - 10 + 65)) : one.ToString();
                string strTwo = (two >= 10) ? Convert.ToString(Convert.ToChar(two - 10 + 65)) : two.ToString();
                return strOne + strTwo;
            }).ToArray());
        }
        public string GetHexString(Byte[] sendBytes)
        {
            return GetHexString(new List<Byte>(sendBytes));
        }
        /// <summary>
        /// Returns the little-endian bytes of dataInteger padded with zeros to byteLength. 0x1234
        /// with length 2 gives 34 12, zero or a negative value skips the loop and gives all zeros,
        /// and a value needing more than byteLength bytes returns null.
        /// </summary>
        public Byte[] GetIntegerBytes(Int32 dataInteger, int byteLength)
        {
            try
            {
                List<Byte> byteList = new List<Byte>();
                for (; dataInteger > 0; dataInteger >>= 8)
                {
                    byteList.Add(Convert.ToByte(dataInteger % 256));
                }
                if (byteList.Count > byteLength)
                {
                    return null;
                }
                int byteValidLength = byteList.Count;
                for (int i = 0; i < byteLength - byteValidLength; i++)
                {
                    byteList.Add(0);
                }
                return byteList.ToArray();
            }
            catch
            {
                return new byte[0];
            }
        }
        /// <summary>
        /// Parses hex text two digits per byte after trimming, removing spaces and upper-casing, so
        /// "c1 64" gives C1 64. An odd trailing digit is dropped, and any other character makes the
        /// whole result empty.
        /// </summary>
        public static byte[] GetHexStringBytes(string hexString)
        {
            try
            {
                hexString = hexString.Trim().Replace(" ", "").ToUpper();
                char[] chars = hexString.ToCharArray();
                Boolean oddFlag = true;
                byte totalByte = 0;
                List<byte> byteList = new List<byte>();
                foreach (char c in chars)
                {
                    int currentByte = 0;
                    if (c >= 'A' && c <= 'F')
                    {
                        currentByte = c - 'A' + 10;
                    }
                    else if (c >= '0' && c <= '9')
                    {
                        currentByte = c - '0';
                    }
                    else
                    {
                        throw (new Exception("invaild input :" + hexString));
                    }
                    if (oddFlag)
                    {
                        totalByte = (Byte)(16 * currentByte);
                        oddFlag = false;
                    }
                    else
                    {
                        totalByte += (Byte)currentByte;
                        byteList.Add(totalByte);
                        oddFlag = true;
                    }
                }
                return byteList.ToArray();
            }
            catch (Exception)
            {
                return new byte[0];
            }
        }
    }
}
