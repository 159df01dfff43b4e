/*
 * Turns a binary group-selection string into hex byte strings for writing. WriteGrpEEP returns the
 * two bytes, each bit-reversed, high byte first. WriteGrpPara returns one address per set bit,
 * starting from 0x60. Both read the static bJoinFlag. When it is false, WriteGrpEEP returns two
 * zero bytes and WriteGrpPara returns all sixteen addresses from 0x70, whatever the input.
 */
using CommonDB;
using System;
using System.Collections.Generic;

namespace CommonClassGrp
{
    public static class ClassGroup
    {
        /// <summary>
        /// 写分组到EEP
        /// </summary>
        /// <returns></returns>
        public static List<string> WriteGrpEEP(string sUIValue)
        {
            // Base-2 parsing throws on any character other than 0 or 1, and only the low 16 bits
            // are used. "0000000100000011" is 0x0103, so value is 0x03 and value1 is 0x01.
            List<string> lstGrpEEP = new List<string>();
            int nguourpvalue = Convert.ToInt32(sUIValue, 2);

            int value = nguourpvalue & 0x0FF;
            int value1 = (nguourpvalue & 0xFF00) >> 8;

            //转化为小端，0位为高 
            if (!bJoinFlag)
            {
                value = 0;
                value1 = 0;
            }
            else
            {
                // Each byte is bit-reversed: 0x03 becomes 0xC0 and 0x01 becomes 0x80, so the
                // result is ["80", "C0"].
                value = BitChange(value);
                value1 = BitChange(value1);
            }

            lstGrpEEP.Add(value1.ToString("X2"));
            lstGrpEEP.Add(value.ToString("X2"));

            return lstGrpEEP;
        }

        /// <summary>
        /// Reverses the order of the low 8 bits by swapping the nibbles, then bit pairs, then
        /// single bits; higher bits are dropped. 0x01 becomes 0x80 and 0xA0 becomes 0x05.
        /// </summary>
        public static int BitChange(int us_DataIn)
        {
            int usData = us_DataIn;

            usData = ((usData & 0xF0) >> 4) | ((usData & 0x0F) << 4);
            usData = ((usData & 0xCC) >> 2) | ((usData & 0x33) << 2);
            usData = ((usData & 0xAA) >> 1) | ((usData & 0x55) << 1);
            return (usData);
        }

        /// <summary>
        /// 写分组到DALI参数
        /// </summary>
        /// <returns></returns>
        public static List<string> WriteGrpPara(string sUIValue)
        {
            // Each set bit yields the base plus its position counted from the string's left.
            // "0000000100000011" has positions 7, 14 and 15 set, which gives ["67", "6E", "6F"].
            List<string> lstGrpPara = new List<string>();
            int nguourpvalue = Convert.ToInt32(sUIValue, 2);

            int value = nguourpvalue & 0x0FF;
            int value1 = (nguourpvalue & 0xFF00) >> 8;
            int nInx;
            byte addri = 0x60;
            byte addri1 = 0x60 + 8;
            //不按分组写参数
            if (!bJoinFlag)
            {
                // Without joining, all sixteen bits are forced on with base 0x70, but the input is
                // still parsed and can still throw.
                value1 = 0xFF;
                value = 0xFF;
                addri = 0x70;
                addri1 = 0x70 + 8;
            }
            int umask = 1;
            for (nInx = 0; nInx < 8; nInx++)
            {
                int checkval = umask << (7 - nInx);
                if ((value1 & checkval) == checkval)
                {
                    lstGrpPara.Add((addri + nInx).ToString("X2"));
                }
            }

            for (nInx = 0; nInx < 8; nInx++)
            {
                int checkval = umask << (7 - nInx);
                if ((value & checkval) == checkval)
                {
                    lstGrpPara.Add((addri1 + nInx).ToString("X2"));
                }
            }
            return lstGrpPara;
        }

        /// <summary>
        /// This is shared by both methods above and starts as true.
        /// </summary>
        public static bool bJoinFlag = true;
    }
}
