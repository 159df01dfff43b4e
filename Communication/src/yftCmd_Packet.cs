/*
 * Models one framed packet: a colon head, then type, address and length, then Length data bytes, a
 * checksum byte and a CR LF tail. The byte-array constructor parses a received buffer and sets
 * ChecksumPassFg. The default constructor only fills in the fixed framing bytes.
 */
using System;
using System.Collections.Generic;

namespace Communication
{
    public class yftCmd_Packet
    {
        public byte Head;
        public byte Type;
        public byte Address;
        public byte Length;
        public List<byte> Data = new List<byte>();
        public byte ESC;
        public byte Tail1;
        public byte Tail2;
        public bool ChecksumPassFg;



        public yftCmd_Packet()
        {
            Head = 0x3a;//冒号
            Tail1 = 0x0d;//回车
            Tail2 = 0x0a;//换行
        }

        /// <summary>
        /// A buffer that is too short makes an index throw, which is caught and reported as a
        /// failed check rather than an exception.
        /// </summary>
        public yftCmd_Packet(byte[] receDataArr)
        {
            try
            {
                int getnum = 0;
                Head = receDataArr[getnum++];
                Type = receDataArr[getnum++];
                Address = receDataArr[getnum++];
                Length = receDataArr[getnum++];
                for (byte i = 0; i < Length; i++)
                {
                    Data.Add(receDataArr[getnum++]);
                }
                ESC = receDataArr[getnum++];
                Tail1 = receDataArr[getnum++];
                Tail2 = receDataArr[getnum];
                //计算校验和
                byte sum = GetCheckSum();
                if (ESC == sum && Head == 0x3a && Tail1 == 0x0D && Tail2 == 0x0A)
                {
                    ChecksumPassFg = true;
                }
                else
                {
                    ChecksumPassFg = false;
                }
            }
            catch
            {
                ChecksumPassFg = false;
            }
        }


        /// <summary>
        /// Sums Type, Address, Length and the data bytes modulo 256, leaving out Head, ESC and the
        /// tail bytes. For example, Type 1, Address 2, Length 1 and data FF give 0x102, so the
        /// checksum is 0x02.
        /// </summary>
        public byte GetCheckSum()
        {
            Int32 sumval = 0;

            sumval += Type;
            sumval += Address;
            sumval += Length;
            for (byte i = 0; i < Data.Count; i++)
            {
                sumval += Data[i];
            }
            sumval %= 256;

            return (byte)sumval;
        }
    }
}
