/*
 * Performs memory-bank reads and writes for a DALI-2 device through an IProgrammeWapper. It builds
 * two-byte frames sent with ProgrammTransmit("37", …) and fetches replies with
 * ReadfromTransmit("35", …). ReadDriverInfo and WriteDriverInfo are called repeatedly, once per
 * byte: the call with Count 0 sends the setup frames, every call moves one byte, and the call with
 * Count equal to leng sends the closing frames. The other three methods each complete a single
 * transfer. Replies become hex text through ClassFuncation.GetStringHexBytes, and success is
 * reported through RtnFlag or the bool result.
 */
using System;
using System.Windows.Forms;
using CommonClassGrp;
using CommonLanguage;
using System.Threading;

namespace Communication
{
    /// <summary>
    /// 本类主要实现DALI2优化的通信
    /// </summary>
    public class ClassDALI2Opt : DALIOptInterface
    {
        /// <summary>
        /// Reads one byte of a sequence, so callers step Count from 0 up to leng; with leng 0 a
        /// single call both opens and closes. The returned string is empty when the read fails or a
        /// closing frame reports an error, while RtnFlag reflects only the read itself.
        /// </summary>
        public string ReadDriverInfo(int BankValue, byte Adr, byte DTR0, int sendadr, ref bool RtnFlag, IProgrammeWapper InterFuncation, int Count, int leng)
        {
            string Data = "";
            uint ByteRtn = 4;
            byte[] dataarr = null;
            string Err = "";

            RtnFlag = false;
            if (Count == 0)
            {
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xc1, 0x64 }, ref Err);
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xa3, 0x88 }, ref Err);

                // Comflag is held at 1 only while the paired (sendadr, 0x23) frames go out, and it
                // is back at 0 before the bank and DTR0 frames.
                InterFuncation.Comflag = 1;
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { (byte)sendadr, 0x23 }, ref Err);
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { (byte)sendadr, 0x23 }, ref Err);
               
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xc3, (byte)BankValue }, ref Err);
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xa3, (byte)DTR0 }, ref Err);
                InterFuncation.Comflag = 0;
            }
            // The query is sendadr as at least two upper-case hex digits followed by C5: sendadr 5
            // gives "05C5" and 0x1A gives "1AC5". A return value of 0 counts as success.
            uint RtnFunValue = InterFuncation.ReadfromTransmit("35", 0x00, 2, sendadr.ToString("X").PadLeft(2, '0') + "C5", out ByteRtn, out dataarr, out Err);
            if (RtnFunValue == 0)
            {
                RtnFlag = true;
                Data = ClassFuncation.GetStringHexBytes(dataarr);
            }
            else
            {
                RtnFlag = false;
            }
            // Closing frames after the last byte; an error here discards the byte just read even
            // though RtnFlag is already true.
            if (Count == leng)
            {
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xa3, 0x00 }, ref Err);
                if (Err != "")
                {
                    return "";
                }

                InterFuncation.Comflag = 1;
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { (byte)sendadr, 0x23 }, ref Err);
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { (byte)sendadr, 0x23 }, ref Err);

                InterFuncation.Comflag = 0;
                if (Err != "")
                {
                    return "";
                }
            }
            return Data;
        }

        /// <summary>
        /// Writes one byte of a sequence and verifies it against the reply, with the same Count and
        /// leng ordering as ReadDriverInfo.
        /// </summary>
        public bool WriteDriverInfo(int BankValue, byte Adr, byte DTR0, int sendadr, string Data, int WriteCheck, IProgrammeWapper InterFuncation, int Count, int leng)
        {
            bool RtnFlag = false;
            string RdData = "";
            uint ByteRtn = 4;
            byte[] dataarr = null;
            string Err = "";
            uint RtnFunValue;

            if (Count == 0)
            {
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xc1, 0x64 }, ref Err);   // 命令类型 EEPROM
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xa3, 0x88 }, ref Err);   // block memory bank number
                
                InterFuncation.Comflag = 1;
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { (byte)sendadr, 0x23 }, ref Err);   // enable write 续上一字节
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { (byte)sendadr, 0x23 }, ref Err);   // enable write  DALI2协议要求Write-Enable需要发送两次

                System.Threading.Thread.Sleep(10);
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { (byte)sendadr, 0x81 }, ref Err);   // enable DTR as memory location
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { (byte)sendadr, 0x81 }, ref Err);

                InterFuncation.Comflag = 0;

                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xc3, (byte)BankValue }, ref Err);       // block memory bank number
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xa3, 0x02 }, ref Err);                  // memory location number

                RtnFunValue = InterFuncation.ReadfromTransmit("35", 0x00, 2, "C7" + "88", out ByteRtn, out dataarr, out Err);   // 进行只读操作，检测EEPROM是否有写入的地方
                // Setup is accepted only when the first reply byte is 0x88; any other byte, or a
                // failed read, ends the call with false before DTR0 is sent.
                if (RtnFunValue == 0)
                {
                    if (dataarr[0] != 0x88)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xa3, DTR0 }, ref Err);                  // memory location number
            }

            

            // Data is sent as hex text after C7, so "3F" gives "C73F". The reply is compared with
            // Data ignoring case, so "3f" matches "3F". A mismatch or failed read returns false at
            // once, which also skips the closing frames below.
            RtnFunValue = InterFuncation.ReadfromTransmit("35", 0x00, 2, "C7" + Data, out ByteRtn, out dataarr, out Err);
            if (RtnFunValue == 0)
            {
                RdData = ClassFuncation.GetStringHexBytes(dataarr);
                if (RdData.ToUpper() == Data.ToUpper())
                {
                    RtnFlag = true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }
            // Errors from these closing frames are not checked, so the result depends only on the
            // verification above.
            if (Count == leng)
            {
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xa3, 0x00 }, ref Err);

                InterFuncation.Comflag = 1;
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { (byte)sendadr, 0x23 }, ref Err);
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { (byte)sendadr, 0x23 }, ref Err);

                InterFuncation.Comflag = 0;
            }
            return RtnFlag;
        }

        /// <summary>
        /// Completes a read in one call: it selects bank Adr, sends (sendadr, 0xD6), then queries
        /// sendadr in hex plus 9D, so 0x0C gives "0C9D". It involves no Comflag change and no Count
        /// sequencing; on failure it returns an empty string with RtnFlag false.
        /// </summary>
        public string EEPByteReadUserID(byte Adr, int sendadr, ref bool RtnFlag, IProgrammeWapper InterFuncation)
        {
            string Data = "";
            uint ByteRtn = 4;
            byte[] dataarr = null;
            string Err = "";

            InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xc1, 0x64 }, ref Err);
            // 命令类型 EEPROM
            InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xc3, Adr }, ref Err);//block memory bank number

            InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { (byte)sendadr, 0xD6 }, ref Err);//read memory location  D6 



            uint RtnFunValue = InterFuncation.ReadfromTransmit("35", 0x00, 2, sendadr.ToString("X").PadLeft(2, '0') + "9D", out ByteRtn, out dataarr, out Err);
            if (RtnFunValue == 0)
            {
                RtnFlag = true;
                Data = ClassFuncation.GetStringHexBytes(dataarr);
            }
            else
            {
                RtnFlag = false;
                Data = "";
            }
            return Data;
        }



        /// <summary>
        /// Data is parsed as hex into one byte, so values above FF throw or wrap. Returns true when
        /// the write, and the readback check if requested, succeeds.
        /// </summary>
        public bool WriteMulCHESZbyte(byte DTR1, int sendadr, int WriteCheck, string Data, IProgrammeWapper InterFuncation)
        {
            Boolean RtnFlag = false;
            string RdData = "";
            uint ByteRtn = 4;
            byte[] dataarr = null;
            string Err = "";
            // Err is checked only after the whole write sequence has been sent.
            InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xc1, 0x64 }, ref Err);    // 命令类型 EEPROM
            InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xc3, DTR1 }, ref Err);    // block memory bank number

            InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xc5, (byte)Convert.ToInt16(Data, 16) }, ref Err);   // nechESC as memory location

            InterFuncation.Comflag = 1;
            InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { (byte)sendadr, 0xD9 }, ref Err);   // 命令加短地址，enablewrite
            InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { (byte)sendadr, 0xD9 }, ref Err);   // enable write 
            InterFuncation.Comflag = 0;

            if (Err != "")
            {
                return false;
            }

            // Any nonzero WriteCheck repeats the bank selection, sends the read frame and compares
            // the hex reply with Data as text, ignoring case. Data must therefore have the same
            // form as GetStringHexBytes output, or a correct write still fails the check.
            if (WriteCheck != 0)
            {
                string ReadByte = "";
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xc1, 0x64 }, ref Err);//命令类型 EEPROM
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xc3, DTR1 }, ref Err);//block memory bank number
                if (Err != "")
                {
                    return false;
                }
                InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { (byte)sendadr, 0xD8 }, ref Err);//read 命令方式读EEPROM
                if (Err != "")
                {
                    return false;
                }
                uint RtnFunValue = InterFuncation.ReadfromTransmit("35", 0x00, 2, sendadr.ToString("X").PadLeft(2, '0') + "9D", out ByteRtn, out dataarr, out Err);  // 反向读只读
                if (RtnFunValue == 0 && Err == "")
                {
                    ReadByte = ClassFuncation.GetStringHexBytes(dataarr);
                    if (ReadByte.ToUpper() != Data.ToUpper())
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }
            // Reached only when every checked step passed, or when WriteCheck is 0 and the write
            // frames raised no error.
            RtnFlag = true;
            return RtnFlag;
        }

      



        /// <summary>
        /// Uses the same frames as the readback in WriteMulCHESZbyte: bank DTR1, then (sendadr,
        /// 0xD8), then sendadr in hex plus 9D. It returns hex text with RtnFlag true, or an empty
        /// string with RtnFlag false.
        /// </summary>
        public string ReadMULChESZByte(byte DTR1, int sendadr, ref bool RtnFlag, IProgrammeWapper InterFuncation)
        {

            string Data = "";
            uint ByteRtn = 4;
            byte[] dataarr = null;
            string Err = "";
            

            InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xc1, 0x64 }, ref Err);                 // 命令类型 EEPROM
            InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { 0xc3, DTR1 }, ref Err);                 // block memory bank number
            InterFuncation.ProgrammTransmit("37", 0x00, new byte[2] { (byte)sendadr, 0xD8 }, ref Err);   // read 命令方式读EEPROM

            uint RtnFunValue = InterFuncation.ReadfromTransmit("35", 0x00, 2, sendadr.ToString("X").PadLeft(2, '0') + "9D", out ByteRtn, out dataarr, out Err);  // 反向读只读

            if (RtnFunValue == 0)
            {
                RtnFlag = true;
                Data = ClassFuncation.GetStringHexBytes(dataarr);               
            }
            else
            {
                RtnFlag = false;
                Data = "";               
            }
            return Data;
        }
    }
}
