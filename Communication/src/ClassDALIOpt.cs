/*
 * Reads or writes single values on a device through an IProgrammeWapper link, by sending two-byte
 * messages with ProgrammTransmit under code "37" and fetching replies with ReadfromTransmit under
 * code "35". Every method begins with the same two sends, { 0xc1, 0x64 } then { 0xc3, selector },
 * before the operation byte goes to sendadr. Each send is checked at once, and the first non-empty
 * Errstr ends the method. Writes add a { 0xc5, value } send and then send the operation twice,
 * setting Comflag to 1 before each. Reads turn the reply into hex text with
 * ClassFuncation.GetStringHexBytes and report success through RtnFlag.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Timers;
using FTD2XX_NET;
using CommonClassGrp;

using CommonLanguage;
namespace Communication
{
    /// <summary>
    /// Holds no state of its own; the link comes in as a parameter on every call, so one instance
    /// can serve any IProgrammeWapper.
    /// </summary>
    public class ClassDALIOpt : DALIOptInterface
    {

        //2016-06-16新增的
        public string ReadDriverInfo(int BankValue, Byte Adr, Byte DTR0, int sendadr, ref Boolean RtnFlag, IProgrammeWapper InterFuncation, int Count, int leng)
        {
            // Returns the value for selector Adr as hex text. A failed send returns "" and leaves
            // RtnFlag as the caller passed it, while a failed read sets RtnFlag to false.
            UInt32 pdNum = 4;
            Byte CodeID = 0;
            string Result = "";
            Byte[] ReceiveDataBytes;
            string Errstr = "";

            // Adr picks the operation code: 0 to 15 give 0xd3 and 16 or more give 0xd1, so Adr 15
            // sends 0xd3 and Adr 16 sends 0xd1.
            if (Adr <= 15)
            {
                CodeID = 0xd3;
            }
            else
            {
                CodeID = 0xd1;
            }
            InterFuncation.ProgrammTransmit("37", 0, new Byte[] { 0xc1, 0x64 }, ref Errstr, 0);
            if (Errstr != "")
            {
                return "";
            }
            InterFuncation.ProgrammTransmit("37", 0, new Byte[] { 0xc3, Adr }, ref Errstr, 0);
            if (Errstr != "")
            {
                return "";
            }
            // The (Byte) cast keeps only the low byte, so sendadr must be within 0 to 255 for the
            // sent byte to equal it.
            InterFuncation.ProgrammTransmit("37", 0, new Byte[] { (Byte)sendadr, CodeID }, ref Errstr, 0);
            if (Errstr != "")
            {
                return "";
            }
            // This read builds its match string from sendadr, as the other reads do.
            // A return of 0 means success here, not a byte count.
            UInt32 ByteNum = InterFuncation.ReadfromTransmit("35", 0, 2, sendadr.ToString("X").PadLeft(2, '0') + "9D", out pdNum, out ReceiveDataBytes, out Errstr);
            // The match string is sendadr as at least two hex digits plus "9D": sendadr 5 gives
            // "059D" and 0xA3 gives "A39D". Errstr from this read is not looked at; only the zero
            // return decides success.
            if (ByteNum == 0)
            {
                RtnFlag = true;
                Result = ClassFuncation.GetStringHexBytes(ReceiveDataBytes);
            }
            else
            {
                RtnFlag = false;
                return "";
            }
            return Result;
        }

        /// <summary>
        /// Writes the hex byte Data for selector Adr and, when WriteCheck is non-zero, reads it
        /// back and compares. Returns false at the first failed send, failed read or mismatch; with
        /// WriteCheck 0, true only means that every send reported no error.
        /// </summary>
        public Boolean WriteDriverInfo(int BankValue, Byte Adr, Byte DTR0, int sendadr, string Data, int WriteCheck, IProgrammeWapper InterFuncation, int Count, int leng)
        {
            UInt32 pdNum = 4;
            Byte CodeID = 0;
            Byte CheckCodeID = 0;
            Byte[] ReceiveDataBytes;
            string Errstr = "";
            // The same Adr split as ReadDriverInfo: 0 to 15 write with 0xd2 and check with 0xd3,
            // while 16 or more write with 0xd0 and check with 0xd1.
            if (Adr <= 15)
            {
                CodeID = 0xd2;
                CheckCodeID = 0xd3;
            }
            else
            {
                CodeID = 0xd0;
                CheckCodeID = 0xd1;
            }
            InterFuncation.ProgrammTransmit("37", 0, new Byte[] { 0xc1, 0x64 }, ref Errstr, 0);
            if (Errstr != "")
            {
                return false;
            }
            InterFuncation.ProgrammTransmit("37", 0, new Byte[] { 0xc3, Adr }, ref Errstr, 0);
            if (Errstr != "")
            {
                return false;
            }
            // Data is parsed as hex, so "A5" sends 0xA5; text that is not hex throws, and nothing
            // in this method catches it.
            InterFuncation.ProgrammTransmit("37", 0, new Byte[] { 0xc5, (Byte)Convert.ToInt16(Data, 16) }, ref Errstr, 0);
            if (Errstr != "")
            {
                return false;
            }
            // The operation byte goes out twice, with Comflag set to 1 before each send, and both
            // sends must report no error.
            InterFuncation.Comflag = 1;
            InterFuncation.ProgrammTransmit("37", 0, new Byte[] { (Byte)sendadr, CodeID }, ref Errstr, 0);
            if (Errstr != "")
            {
                return false;
            }
            InterFuncation.Comflag = 1;
            InterFuncation.ProgrammTransmit("37", 0, new Byte[] { (Byte)sendadr, CodeID }, ref Errstr, 0);
            if (Errstr != "")
            {
                return false;
            }
            // The check repeats the ReadDriverInfo sequence using CheckCodeID, so it reads back
            // the value just written.
            if (WriteCheck != 0)
            {
                string DT8 = "";
                InterFuncation.ProgrammTransmit("37", 0, new Byte[] { 0xc1, 0x64 }, ref Errstr, 0);
                if (Errstr != "")
                {
                    return false;
                }
                InterFuncation.ProgrammTransmit("37", 0, new Byte[] { 0xc3, Adr }, ref Errstr, 0);
                if (Errstr != "")
                {
                    return false;
                }
                InterFuncation.ProgrammTransmit("37", 0, new Byte[] { (Byte)sendadr, CheckCodeID }, ref Errstr, 0);
                if (Errstr != "")
                {
                    return false;
                }
                UInt32 ByteNum = InterFuncation.ReadfromTransmit("35", 0, 2, sendadr.ToString("X").PadLeft(2, '0') + "9D", out pdNum, out ReceiveDataBytes, out Errstr);
                // Unlike the plain reads, success here needs both a zero return and an empty
                // Errstr.
                if (ByteNum == 0 && Errstr == "")
                    {
                        DT8 = ClassFuncation.GetStringHexBytes(ReceiveDataBytes);
                        // The comparison is on text, ignoring only letter case, so Data must be in
                        // the same hex form as the GetStringHexBytes output for a matching byte to
                        // pass.
                        if (DT8.ToUpper() != Data.ToUpper())
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

            }


            return true;
        }
        //01B0读备注部分
        public string EEPByteReadUserID(byte Adr, int sendadr, ref bool RtnFlag, IProgrammeWapper InterFuncation)
        {

            // Reads with the fixed operation 0xD6 for selector Adr, with no choice of code by
            // address. It returns the hex text and sets RtnFlag, or returns "" with RtnFlag
            // untouched if a send fails.
            string result = "";

            Byte[] DataOut = null;
            UInt32 ByteNum;

            UInt32 pdNum = 4;
            string Errstr = "";
            //首先写地址
            InterFuncation.ProgrammTransmit("37", 0, new Byte[] { 0xc1, 0x64 }, ref Errstr, 0);
            if (Errstr != "")
            {
                return "";
            }
            InterFuncation.ProgrammTransmit("37", 0, new Byte[] { 0xc3, Adr }, ref Errstr, 0);
            if (Errstr != "")
            {
                return "";
            }
            InterFuncation.ProgrammTransmit("37", 0, new Byte[] { (Byte)sendadr, 0xD6 }, ref Errstr, 0);
            if (Errstr != "")
            {
                return "";
            }
            ByteNum = InterFuncation.ReadfromTransmit("35", 0, 2, sendadr.ToString("X").PadLeft(2, '0') + "9D", out pdNum, out DataOut, out Errstr);
            if (ByteNum == 0)
            {
                RtnFlag = true;
                result = ClassFuncation.GetStringHexBytes(DataOut);
            }
            else
            {
                RtnFlag = false;
                result = "";
            }

            return result;
        }

        ////0413推编址系统控制变比
        public Boolean WriteMulCHESZbyte(Byte DTR1, int sendadr, int WriteCheck, string Data, IProgrammeWapper InterFuncation)
        {
            // Writes the hex byte Data for selector DTR1 using the fixed operation 0xd9, and
            // returns false at the first send that sets Errstr.
            string Errstr = "";
            InterFuncation.ProgrammTransmit("37", 0, new Byte[] { 0xc1, 0x64 }, ref Errstr, 0);
            if (Errstr != "")
            {
                return false;
            }
            InterFuncation.ProgrammTransmit("37", 0, new Byte[] { 0xc3, DTR1 }, ref Errstr, 0);
            if (Errstr != "")
            {
                return false;
            }
            // Convert.ToByte throws for values above FF, such as "100", and for text that is not
            // hex; the exception reaches the caller.
            InterFuncation.ProgrammTransmit("37", 0, new Byte[] { 0xc5, Convert.ToByte(Data, 16) }, ref Errstr, 0);
            if (Errstr != "")
            {
                return false;
            }
            // As in WriteDriverInfo, 0xd9 is sent twice with Comflag set to 1 before each send.
            InterFuncation.Comflag = 1;
            InterFuncation.ProgrammTransmit("37", 0, new Byte[] { (Byte)sendadr, 0xd9 }, ref Errstr, 0);
            if (Errstr != "")
            {
                return false;
            }
            InterFuncation.Comflag = 1;
            InterFuncation.ProgrammTransmit("37", 0, new Byte[] { (Byte)sendadr, 0xd9 }, ref Errstr, 0);
            if (Errstr != "")
            {
                return false;
            }

            return true;
        }
        //0413读取变比
        public string ReadMULChESZByte(byte DTR1, int sendadr, ref Boolean RtnFlag, IProgrammeWapper InterFuncation)
        {
            // Reads the value for selector DTR1 with operation 0xD8. A failed read sets RtnFlag to
            // false and returns "", while a failed send returns "" without touching RtnFlag.
            string result = "";
            Byte[] DataOut = null;
            string Errstr = "";
            UInt32 pdNum = 4;
            InterFuncation.ProgrammTransmit("37", 0, new Byte[] { 0xc1, 0x64 }, ref Errstr, 0);
            if (Errstr != "")
            {
                return "";
            }
            InterFuncation.ProgrammTransmit("37", 0, new Byte[] { 0xc3, DTR1 }, ref Errstr, 0);
            if (Errstr != "")
            {
                return "";
            }
            InterFuncation.ProgrammTransmit("37", 0, new Byte[] { (Byte)sendadr, 0xD8 }, ref Errstr, 0);
            if (Errstr != "")
            {
                return "";
            }
            UInt32 ByteNum = InterFuncation.ReadfromTransmit("35", 0, 2, sendadr.ToString("X").PadLeft(2, '0') + "9D", out pdNum, out DataOut, out Errstr);
            if (ByteNum == 0)
            {
                RtnFlag = true;
                result = ClassFuncation.GetStringHexBytes(DataOut);
            }
            else
            {
                RtnFlag = false;
                return "";
            }

            return result;
        }
    }
}
