/*
 * Static helpers shared by the communication code: hex text to and from bytes, 8-bit additive
 * checksums over hex strings or byte arrays, little-endian integer encoding, a packed two-byte
 * date, slot lookup and merging for string lists keyed by their first six characters, error-string
 * building and resistance text parsing. Every checksum adds bytes with wrap-around modulo 256, so
 * GetCSNFC, GetstrCS and the check inside BackDataCheck agree for the same hex text. GetCSNFC(int,
 * int, byte[]) goes through GetHexString before reusing the string overload, and GetErrStr hands
 * its chosen error text to GetWriteErrStr. The only static state is the byte-to-hex converter
 * delegate, which no method reassigns, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;

namespace CommonClassGrp
{
    /// <summary>
    /// 
    /// </summary>
    public static class ClassFuncation
    {
        /// <summary>
        /// Turns one byte into exactly two uppercase hex characters; GetHexString(List&lt;byte&gt;)
        /// applies it to every element.
        /// </summary>
        private static Converter<byte, string> ByteToHexStringConverter = (byte value) =>
        {
            // The high nibble comes from the shift and the low nibble from the remainder, e.g.
            // 0x3C gives 3 and 12.
            int left = value >> 4;
            int right = (byte)(value % 16);
            // Digits 10 to 15 map to character codes 65 to 70 ('A' to 'F'), so 12 becomes "C" and
            // 0x3C becomes "3C".
            string leftHexWireString = left >= 10 ? System.Convert.ToString(System.Convert.ToChar(left - 10 + 65)) : left.ToString();
            string rightHexWireString = right >= 10 ? System.Convert.ToString(System.Convert.ToChar(right - 10 + 65)) : right.ToString();
            return leftHexWireString + rightHexWireString;
        };

        ///   <summary>   
        /// CheckData 计算CenCode功能中的CS   
        ///   </summary>   
        ///  <param   name="Adr">EepAdr   EEP   偏移地址   </param>   
        ///   <param   name="length">DataLength   转换的长度   </param>   
        ///   <param   name="Data">写入的字符串值   </param>   
        ///   <returns>string   CS校验字符串   </returns>   
        public static string GetCSNFC(UInt32 Adr, UInt32 length, string Data)
        {
            // The sum starts at zero and is kept in a byte, so only the low 8 bits of the total
            // survive.
            byte crc = 0;
            // X4 and X2 are minimum widths: an address above 0xFFFF or a length above 0xFF
            // produces more digits, which shifts every following byte pair.
            string tmp = Adr.ToString("X4");
            string DtLength = length.ToString("X2");
            // Example: Adr 0x10, length 2, Data "0102" give "0010020102", the bytes 00 10 02 01
            // 02, sum 0x15 and the result "15".
            string tmpstr = tmp + DtLength + Data;
            // An odd trailing character is never summed.
            int Count = tmpstr.Length / 2;
            for (int i = 0; i < Count; i++)
            {
                // A pair that is not hex makes Convert throw, and nothing here catches it.
                byte TmpCRC = Convert.ToByte(Convert.ToInt16(tmpstr.Substring(i * 2, 2), 16));
                // Byte addition wraps in the default unchecked context, e.g. 0xF0 + 0x20 leaves
                // 0x10.
                crc += TmpCRC;
            }
            return crc.ToString("X2");
        }

        ///   <summary>   
        /// BackDataCheck 检查返回的NFCData   是否正确   
        ///   </summary>   
        ///   <param   name="RespNfcData">EndRespNFCData   传入的数据   </param>   
        ///   <param   name="EepAdr">out   EepAdr   转换的地址   </param>   
        /// <param   name="data"> out  data 检查转换的数据   </param>   
        ///   <returns> Boolean  true:成功 false:失败   </returns>   
        public static bool BackDataCheck(string RespNfcData, ref UInt32 EepAdr, ref string data)
        {
            // Expected layout: four hex digits of address, two of data length, length × 2 digits
            // of data, then two checksum digits at the very end. Any exception from parsing or
            // Substring ends in false.
            bool flag = false;
            try
            {
                byte CRC = 0;
                // The address is parsed as at most 16 bits.
                UInt32 Adr = Convert.ToUInt16(RespNfcData.Substring(0, 4), 16);
                int DtLength = Convert.ToInt16(RespNfcData.Substring(4, 2), 16);
                // The checksum is always taken from the last two characters, whatever the declared
                // length.
                int TmpCRC = Convert.ToInt16(RespNfcData.Substring((RespNfcData.Length - 2), 2), 16);
                // A zero address or length fails before either ref argument is written.
                if (Adr == 0 || DtLength == 0)
                {
                    flag = false;
                }
                else
                {
                    // The caller receives the address times four, e.g. 0x0010 becomes 64.
                    EepAdr = Adr * 4;
                    // Data is taken right after the six header characters; if the string is too
                    // short this throws after EepAdr has already been updated.
                    data = RespNfcData.Substring(6, DtLength * 2);
                    // The checked bytes are the header plus data, the same sum GetCSNFC produces,
                    // so "0010020102" followed by "15" returns true with EepAdr 64 and data
                    // "0102".
                    string tmpdstr = RespNfcData.Substring(0, 6) + data;
                    for (int i = 0; i < (tmpdstr.Length / 2); i++)
                    {
                        byte CheckCRC = Convert.ToByte(Convert.ToInt16(tmpdstr.Substring((i * 2), 2), 16));
                        CRC = (byte)(CRC + CheckCRC);
                    }
                    if (CRC != TmpCRC)
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                }
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// GetstrCS CS
        /// </summary>
        /// <param name="tmp">string   转换的字符串   </param>
        /// <returns>string   检查字串</returns>
        public static string GetstrCS(string tmp)
        {
            // Same wrap-around sum as GetCSNFC but over the caller's hex text as is; an empty
            // string gives "00" and an odd last character is skipped.
            byte crc = 0;
            int len = tmp.Length / 2;
            for (int i = 0; i < len; i++)
            {
                byte TmpCRC = Convert.ToByte(Convert.ToInt16(tmp.Substring((i * 2), 2), 16));
                crc += TmpCRC;
            }
            return crc.ToString("X2");

        }

        /// <summary>
        /// 字节校验和
        /// </summary>
        /// <param name="bytes">需要求哈的字节数组</param>
        /// <returns>返回的字节校验和</returns>
        /// <remarks>[Dali接口规范] 2014.12.24.add.合并几个功能相同的方法.去掉重载方法GetCS(byte[])</remarks>
        public static byte GetCS(byte[] bytes)
        {
            // Empty input returns 0; e.g. {0xF0, 0x20} returns 0x10 because the byte cast drops
            // the carry.
            byte sum = 0;
            for (int k = 0; k < bytes.Length; k++)
            {
                sum = (byte)(sum + bytes[k]);
            }
            return sum;
        }

        /// <summary>
        /// 将整型数值转为指定长度的字节数组buffer
        /// </summary>
        /// <param name="dataInteger">需要转换的整型数值</param>
        /// <param name="byteLength">转换成字节数组后的字节长度</param>
        /// <returns>返回数值相当的字节数组</returns>
        /// <remarks>[Dali接口规范] 2014.12.24.add.代替方法GetCS(int,int)</remarks>
        public static byte[] GetIntegerBytes(UInt32 dataInteger, int byteLength)
        {
            // Produces the value least significant byte first, padded with zeros up to byteLength.
            try
            {
                List<byte> integerBytes = new List<byte>();
                // Zero never enters the loop, so it yields byteLength zero bytes.
                while (dataInteger > 0)
                {
                    integerBytes.Add(System.Convert.ToByte(dataInteger % 256));
                    dataInteger >>= 8;
                }
                // A value needing more bytes than allowed returns null, e.g. 0x1234 with
                // byteLength 1, while 0x1234 with byteLength 4 gives {0x34, 0x12, 0, 0}.
                if (integerBytes.Count > byteLength)
                {
                    return null;
                }
                else
                {
                    int bytesCount = integerBytes.Count;
                    for (int k = 0; k < (byteLength - bytesCount); k++)
                    {
                        integerBytes.Add(0);
                    }
                    return integerBytes.ToArray();
                }
            }
            catch
            {
                // Any exception yields an empty array, which callers can tell apart from the null
                // of the too-long case.
                return new byte[] { };
            }

        }

        /// <summary>
        /// 单字节转十六进制字符串
        /// </summary>
        /// <param name="sendBytes">被转换的单字节</param>
        /// <returns>返回单字节的十六进制字符串</returns>
        /// <remarks>[Dali接口规范] 2014.12.24.先整理再优化.</remarks>
        public static string GetHexString(byte[] sendBytes)
        {
            // The array is copied into a list so both overloads share one conversion; a null array
            // throws from the List constructor.
            return ClassFuncation.GetHexString(new List<byte>(sendBytes));
        }

        /// <summary>
        /// 单字节列表转成十六进制字符串
        /// </summary>
        /// <param name="sendByteList">被行转换的单字节列表</param>
        /// <returns>返回单字节列表的十六进制字符串</returns>
        /// <remarks>[Dali接口规范] 2014.12.24.先整理再优化.</remarks>
        public static string GetHexString(List<byte> sendByteList)
        {
            // Pieces are joined with no separator, e.g. {0x01, 0xAB} gives "01AB"; an empty list
            // gives an empty string.
            return string.Join(string.Empty, sendByteList.ConvertAll<string>(ClassFuncation.ByteToHexStringConverter).ToArray());
        }

        /// <summary>
        /// 字符串类型转成字节数组
        /// </summary>
        /// <param name="hexString">十六进制的字符串</param>
        /// <returns>数组类型的字符串</returns>
        /// <remarks>[Dali接口规范] 2014.12.24.先整理后优化.优化去掉空格</remarks>
        /// <example>
        /// string s = "01 02 03 FF";
        /// byte[] bs = ClassFuncation.GetHexStringBytes(s);
        /// </example>
        public static byte[] GetHexStringBytes(string hexString)
        {
            // Invalid characters, null input and empty input all end as an empty array, so callers
            // cannot tell them apart by the result.
            try
            {
                // Only ordinary spaces are removed; after uppercasing, lowercase a to f are
                // accepted, but tabs or line breaks between digits count as invalid.
                hexString = hexString.Trim().Replace(" ", "").ToUpper();
                char[] pureHexCharArray = hexString.ToCharArray();
                bool flag = true;
                byte value = 0;
                List<byte> hexCharList = new List<byte>();
                foreach (char c in pureHexCharArray)
                {
                    byte b = 0;
                    if (c >= 'A' && c <= 'F')
                    {
                        // 'A' (65) maps to 10 through 'F' to 15.
                        b = (byte)((int)c - 65 + 10);
                    }
                    else if (c >= '0' && c <= '9')
                    {
                        // '0' (48) maps to 0 through '9' to 9.
                        b = (byte)((int)c - 48);
                    }
                    else
                    {
                        // Thrown only to reach the catch below, which returns an empty array.
                        throw new Exception("invaild input :" + hexString);
                    }
                    // flag alternates: the first digit of each pair becomes the high nibble, the
                    // second is added and completes the byte, e.g. "FF" gives 15 × 16 + 15 = 255.
                    if (flag)
                    {
                        value = (byte)(16 * b);
                        flag = false;
                        continue;
                    }
                    value = (byte)(value + b);
                    hexCharList.Add(value);
                    flag = true;
                }
                // A lone last digit of odd-length input never reaches the list, so "ABC" gives
                // {0xAB}.
                return hexCharList.ToArray();
            }
            catch (Exception)
            {
                return new byte[] { };
            }
        }

        /// <summary>
        /// 获取4个地址计算出来的大地址
        /// </summary>
        /// <param name="TmpStr">四个地址</param>
        /// <returns>转化的地址</returns>
        public static string GetSlectStr(string TmpStr)
        {
            // Keeps characters 2 and 3 of each four-character group, e.g. "00A100B2" gives "A1B2";
            // a trailing partial group is ignored.
            string uSelct = "";
            int Count = TmpStr.Length / 4;
            for (int i = 0; i < Count; i++)
            {
                string str = TmpStr.Substring(i * 4 + 2, 2);
                uSelct = uSelct + str;
            }
            return uSelct;
        }

        /// <summary>
        /// 直接转换的后两位返回地址字符串
        /// </summary>
        /// <param name="TmpByte">转换的地址</param>
        /// <returns>转化的地址</returns>
        public static string GetStringHexBytes(byte[] TmpByte)
        {
            // Unlike GetHexString, output is lowercase, because Convert.ToString with base 16 uses
            // lowercase digits.
            string ResultID = string.Empty;
            for (int i = 0; i < TmpByte.Length; i++)
            {
                string TmpID = Convert.ToString(TmpByte[i], 16);
                // Single-digit results are left-padded to two characters, e.g. 0x0A becomes "0a",
                // so {0x0A, 0xFF} gives "0aff".
                if (TmpID.Length < 2)
                {
                    TmpID = "00" + TmpID;
                    TmpID = TmpID.Substring(TmpID.Length - 2, 2);
                }
                ResultID = ResultID + TmpID;
            }
            return ResultID;
        }

        /// <summary>
        /// 判断写入的次数
        /// </summary>
        /// <param name="flag">判断reader的类型</param>
        /// <param name="Data">Eep的数据</param>
        /// <returns>是否执行</returns>
        public static UInt32 IsWriteTime(string flag, string Data, out uint WriteCount)
        {
            // Returns 0 when Data is accepted and 0xFF when it is rejected; WriteCount is 0
            // whenever it was not parsed.
            uint iFlag = 0;
            uint uWriteCount = 0;
            // The "FTDI" reader type accepts an all-zero 16-character string or any string
            // beginning "3A" in either case, and parses the count from character 14 onward.
            if (flag == "FTDI")
            {
                if ((Data == "0000000000000000") || (Data.Substring(0, 2).ToUpper() == "3A"))
                {
                    // For the all-zero string this reads "00", giving 0; a "3A" string shorter
                    // than 14 characters makes Substring throw, which is not caught here.
                    uWriteCount = Convert.ToUInt16(Data.Substring(14), 16);
                }
                else
                {
                    iFlag = 0xFF;
                }
            }
            else
            {
                // Other reader types need exactly 16 characters, and the count is the last four
                // hex digits.
                if (Data.Length != 16)
                {
                    iFlag = 0xFF;
                }
                else
                {
                    // "FFFF" in those four digits counts as zero writes; otherwise e.g. "0012"
                    // gives 18.
                    if (Data.Substring(12).ToUpper() == "FFFF")
                    {
                        uWriteCount = 0x00;
                    }
                    else
                    {
                        uWriteCount = Convert.ToUInt16(Data.Substring(12), 16);
                    }
                }
            }
            WriteCount = uWriteCount;
            return iFlag;
        }

        /// <summary>
        /// 得到当前的日期(2009年4月18日的格式得到，8byte转换成hex）8位
        /// </summary>
        /// <returns>2个字节，4个字符</returns>
        public static string DateTimeNoW()
        {
            // Packs the current year's last two digits, month and day into 16 bits (7 bits year, 4
            // bits month, 5 bits day), returned as four uppercase hex digits.
            string res = "";
            //year  7bit(year后面几位）7(2byte)/16(HEX byte00) 7bit
            string Year = DateTime.Now.Year.ToString().PadLeft(4, '0').Substring(2);
            // The two-digit year fits in 7 bits since it is at most 99.
            string Year7bit = Convert.ToString(Convert.ToInt16(Year), 2).PadLeft(7, '0');//迭代处理
            //month 4 bit
            int month = DateTime.Now.Month;
            // The month's top bit becomes the lowest bit of the first byte; its other three bits
            // open the second byte.
            string month4bit = Convert.ToString(month, 2).PadLeft(4, '0');
            //first byte
            string Year7bitfill = Convert.ToInt16((Year7bit + month4bit.Substring(0, 1)), 2).ToString("X2");

            //day 5(Count 5 byte00)
            int day = DateTime.Now.Day;
            // Day needs up to 5 bits (31 is 11111), filling the rest of the second byte; e.g.
            // month 12 (1100) with day 31 makes the second byte 100 11111, which is 0x9F.
            string day5bit = Convert.ToString(day, 2).PadLeft(5, '0');
            //second byte
            string month4bit2 = Convert.ToInt16(month4bit.Substring(1) + day5bit, 2).ToString("X2");
            // Each half is formatted with X2, so the result is always four characters.
            res = (Year7bitfill + month4bit2);
            return res.ToUpper();
        }

        /// <summary>
        /// 查询并生成最新的链表链表为空778899AABB服务 
        /// </summary>
        /// <param name="PresentStr">当前的稿件信息胶片连接</param>
        /// <param name="Lastlst">上次的稿件信息胶片连接</param>
        /// <param name="StartAdr">EEP的起始地址</param>
        /// <returns>返回存在的或者最新生成的EEP地址</returns>
        public static UInt32 QueryLocation(string PresentStr, ref List<string> Lastlst, UInt32 StartAdr)
        {
            // Each list entry occupies four address units from StartAdr, so entry i lives at
            // StartAdr + 4i.
            UInt32 ResAdr = StartAdr;
            bool sFlag = false;
            // Matching uses only the first six characters, case-insensitively; this string and
            // every list entry need at least six characters or Substring throws.
            string PresentStrMod = PresentStr.Substring(0, 6);//当前记数前6位
            for (int i = 0; i < Lastlst.Count; i++)
            {
                sFlag = false;
                string LastrStrMod = Lastlst[i].Substring(0, 6).ToUpper();
                if (LastrStrMod == PresentStrMod.ToUpper())
                {//寻址成功
                    sFlag = true;
                    // The first matching entry wins when several share the prefix.
                    ResAdr = (UInt32)(StartAdr + i * 4);
                    break;
                }
            }
            if (!sFlag)
            {//寻址失败,最新链接放在最后
                // With no match the new string is appended, e.g. StartAdr 0x100 and three entries
                // give 0x10C and the list grows to four.
                ResAdr = (UInt32)(StartAdr + Lastlst.Count * 4);
                Lastlst.Add(PresentStr);
            }
            return ResAdr;
        }

        /// <summary>
        /// 返回对应链表
        /// </summary>
        /// <param name="Presentlst">当前链表</param>
        /// <param name="Lastlst">上次链表</param>
        /// <returns>转换后链表</returns>
        public static List<string> Combinlat(List<string> Presentlst, List<string> Lastlst)
        {
            // The result is every Presentlst entry in order, followed by those Lastlst entries
            // whose six-character prefix (case-insensitive) appears nowhere in Presentlst; neither
            // input is changed.
            List<string> TmpLst = new List<string>();
            List<string> RstlLst = new List<string>();
            int Prensentcount = Presentlst.Count; //发现现有链表的个数
            int Lastcount = Lastlst.Count; //发现现原有链表的个数
            bool CheckFlag = false;
            for (int i = 0; i < Lastlst.Count; i++)
            {
                //两个序列相等，都是4位
                CheckFlag = false;
                // Every entry in both lists needs at least six characters.
                string LastrStrMod = Lastlst[i].Substring(0, 6);
                for (int z = 0; z < Presentlst.Count; z++)
                {
                    string PresentStrMod = Presentlst[z].Substring(0, 6);
                    if (PresentStrMod.ToUpper() == LastrStrMod.ToUpper())
                    {
                        CheckFlag = true;
                        break;
                    }
                }
                if (!CheckFlag)
                {
                    TmpLst.Add(Lastlst[i]);
                }
            }
            // Example: present [A, B] and last [B', C], with B and B' sharing a prefix, give [A,
            // B, C], so the present version replaces the old one.
            RstlLst.AddRange(Presentlst);//当前休息链表
            RstlLst.AddRange(TmpLst);//TmpLst连接在一起，2014.06.26 增加功能,原有休息文稿在后面
            return RstlLst;
        }

        /// <summary>
        /// NFC芯片的类型
        /// </summary>
        public enum FEIGSPECIAL
        {
            /// <summary>
            /// Members take the values 0 to 7 in the order listed; NfcFEIGWapper.ReturnChipInfo
            /// returns these numbers as a byte.
            /// </summary>
            ST25DV04K, ST25DV04K_I2C, ST25DV16K, ST25DV64K_I2C, ST25DV64K, FUJIFILM, ST25TV64K, TI
        }

        /// <summary>
        /// 记录的CS: the same 8-bit sum as GetCSNFC(UInt32, UInt32, string) over address, length and data.
        /// </summary>
        public static string GetCSNFC(int Adr, int length, byte[] Data)
        {
            // Negative arguments become large UInt32 values, which X4 and X2 print with more
            // digits. Example: Adr 1, length 1, Data {0x05} give "000101" + "05" and the result
            // "07".
            return GetCSNFC((UInt32)Adr, (UInt32)length, GetHexString(Data));
        }

        /// <summary>
        /// 写错误信息: "code;message". A no-response or time-out error gives noResp, any other error
        /// respErr; when that text is empty the error itself is kept as the message.
        /// </summary>
        public static string GetWriteErrStr(string code, string err, string noResp, string respErr)
        {
            // A null error is treated like an empty one.
            string sUpper = (err ?? "").ToUpper();
            // The two phrases are matched anywhere in the text, ignoring case.
            string msg = (sUpper.Contains("NO RESPONSE") || sUpper.Contains("OVER TIME")) ? noResp : respErr;
            if (msg == "")
            {
                // With no configured text for the case, the original error follows the code after
                // a semicolon.
                return code + ";" + err;
            }
            // The configured text is appended directly with no separator, e.g. code "E1" and
            // noResp "Timeout" give "E1Timeout".
            return code + msg;
        }

        /// <summary>
        /// 读错误信息: a read that returned nothing is a no-response error, a short read a response
        /// error, otherwise as GetWriteErrStr. outCount adds the bytes this read returned to byteCount.
        /// </summary>
        public static string GetErrStr(string code, string err, string noResp, string respErr, int respLen, int expectLen, int byteCount, out int outCount)
        {
            // The running count is updated before any check, so it grows even when the read
            // failed.
            outCount = byteCount + respLen;
            // An empty read is checked before a short one, and the caller's err is used only when
            // neither applies; e.g. respLen 3 with expectLen 8 yields respErr.
            if (respLen == 0)
            {
                return GetWriteErrStr(code, "No response", noResp, respErr);
            }
            if (respLen < expectLen)
            {
                return GetWriteErrStr(code, "Response error", noResp, respErr);
            }
            return GetWriteErrStr(code, err, noResp, respErr);
        }

        /// <summary>
        /// 帧数: each entry {address, byte count} is sent in frames of at most 8 bytes.
        /// </summary>
        public static int CalculateFrameNumbers(Dictionary<int, int> dicAdr)
        {
            int count = 0;
            foreach (KeyValuePair<int, int> item in dicAdr)
            {
                // Rounds up: 8 bytes give 1 frame, 9 give 2, 0 give none.
                count += (item.Value + 7) / 8;
            }
            return count;
        }

        /// <summary>
        /// 电阻文本转成欧姆: "4.7K" gives 4700, "1M" 1000000, "680" 680.
        /// </summary>
        public static int OTPConvertOhm(string sOhm)
        {
            // Spaces are removed and the text uppercased, so "4.7 k" is accepted.
            sOhm = sOhm.Replace(" ", "").ToUpper();
            double multiple = 1;
            if (sOhm.EndsWith("K"))
            {
                multiple = 1000;
            }
            else if (sOhm.EndsWith("M"))
            {
                multiple = 1000000;
            }
            else if (sOhm.EndsWith("T"))
            {
                multiple = 1000000000;
            }
            // Only a recognised suffix is stripped; text without one is parsed whole.
            if (multiple != 1)
            {
                sOhm = sOhm.Substring(0, sOhm.Length - 1);
            }
            return (int)Math.Round(Convert.ToDouble(sOhm) * multiple);
        }

    }

}
