/*
 * Holds maintenance diagnostics read from a driver's EEPROM: operating and light-on times, start
 * counts and fault counters, each with a static address field and a static text field, so every
 * instance shares the same values. Two flags choose which groups are read: the time flag covers
 * times and start counts, and the counter flag covers the one-byte fault counts. EEPROMAdrIdentify
 * sets the addresses for the current EEPROM type, ReadAdrDataInfo queues reads of them into
 * ClassAdrSpace, and ReadFillDataInfo decodes the bytes in ClassAdrSpace.ItemEEPAdr into decimal
 * text, blanking values whose bytes are all 0xFF. SaveCFGFile and LoadCFGFile keep the two flags
 * in an INI file.
 */
using System;
using System.Windows.Forms;
using CommonClassGrp;
using Communication;

namespace DALRIVIK.TestItems
{
    public class ClassDiagInfoItems : ItemBase
    {
        /// <summary>
        /// 寿命时间定检标志.
        /// </summary>
        private static bool bRliftTimCheck = false;
        /// <summary>
        /// Gates the three 4-byte times and three 3-byte start counts in both ReadAdrDataInfo and
        /// ReadFillDataInfo, and is stored as Timemarker in the MaintInfo section of the config
        /// file.
        /// </summary>
        public static bool BRliftTimCheck
        {
            get { return bRliftTimCheck; }
            set { bRliftTimCheck = value; }
        }

        /// <summary>
        /// 状态计数器标志.
        /// </summary>
        private static bool bflagCotCheck = false;
        /// <summary>
        /// Gates the nine one-byte fault counters in ReadAdrDataInfo and ReadFillDataInfo, and is
        /// stored as Faultmarker in the MaintInfo section.
        /// </summary>
        public static bool BflagCotCheck
        {
            get { return bflagCotCheck; }
            set { bflagCotCheck = value; }
        }


        /// <summary>
        /// 驱动实际运行小时.
        /// </summary>
        private static string sOperatTimeHour = "";
        /// <summary>
        /// Set by ReadFillDataInfo to the whole hours of the 4-byte second count at UOperatTimeAdr,
        /// as decimal text; it is empty when those bytes are all 0xFF or after RestoreDefaultValue.
        /// </summary>
        public static string SOperatTimeHour
        {
            get { return sOperatTimeHour; }
            set { sOperatTimeHour = value; }
        }

        /// <summary>
        /// 驱动实际运行地址.
        /// </summary>
        private static int uOperatTimeAdr = 780;
        /// <summary>
        /// The default 780 is 0x30C, the same value EEPROMAdrIdentify gives for FXD1590_OUTP052; it
        /// stays in force for any EEPROM type the switch does not list.
        /// </summary>
        public static int UOperatTimeAdr
        {
            get { return ClassDiagInfoItems.uOperatTimeAdr; }
            set { ClassDiagInfoItems.uOperatTimeAdr = value; }
        }

        /// <summary>
        /// 驱动实际分，
        /// </summary>
        private static string sOperatTimeMin = "";
        /// <summary>
        /// Holds the minutes left over after whole hours, 0 to 59, not the total in minutes;
        /// seconds are dropped.
        /// </summary>
        public static string SOperatTimeMin
        {
            get { return sOperatTimeMin; }
            set { sOperatTimeMin = value; }
        }


        /// <summary>
        /// 实际光源点亮运行小时.
        /// </summary>
        private static string sLigSourceOnTimeHour = "";
        /// <summary>
        /// Whole hours from the 4-byte second count at ULigSourceOnTimeAdr, filled only when
        /// BRliftTimCheck is set.
        /// </summary>
        public static string SLigSourceOnTimeHour
        {
            get { return sLigSourceOnTimeHour; }
            set { sLigSourceOnTimeHour = value; }
        }

        /// <summary>
        /// 光源点亮运行时间分.
        /// </summary>
        private static string sLigSourceOnTimeMin = "";
        /// <summary>
        /// Leftover minutes of the light-on second count, 0 to 59.
        /// </summary>
        public static string SLigSourceOnTimeMin
        {
            get { return sLigSourceOnTimeMin; }
            set { sLigSourceOnTimeMin = value; }
        }


        /// <summary>
        /// 光源点亮时间地址
        /// </summary>
        private static int uLigSourceOnTimeAdr = 1176;
        /// <summary>
        /// The default 1176 is 0x498, which is 0x98 + 4 * 0x100, the per-output layout with output
        /// index 4. The other per-output defaults, 1166, 1169, 1172 and 1180 to 1182, follow the
        /// same pattern.
        /// </summary>
        public static int ULigSourceOnTimeAdr
        {
            get { return ClassDiagInfoItems.uLigSourceOnTimeAdr; }
            set { ClassDiagInfoItems.uLigSourceOnTimeAdr = value; }
        }


        /// <summary>
        /// 光源状态点灯小时
        /// </summary>
        private static string sLigSoureOnResetHour = "";
        /// <summary>
        /// Whole hours from the 4-byte second count at ULigSoureOnResetAdr, which sits four bytes
        /// below ULigSourceOnTimeAdr in every listed layout and in the defaults.
        /// </summary>
        public static string SLigSoureOnResetHour
        {
            get { return sLigSoureOnResetHour; }
            set { sLigSoureOnResetHour = value; }
        }


        /// <summary>
        /// 状态点亮运行时间分.
        /// </summary>
        private static string sLigSoureOnResetMin = "";
        /// <summary>
        /// Leftover minutes of the count at ULigSoureOnResetAdr, 0 to 59, set together with
        /// SLigSoureOnResetHour.
        /// </summary>
        public static string SLigSoureOnResetMin
        {
            get { return sLigSoureOnResetMin; }
            set { sLigSoureOnResetMin = value; }
        }

        /// <summary>
        /// 光源状态点亮时间RAM地址.
        /// </summary>
        private static int uLigSoureOnResetAdr = 1172;
        public static int ULigSoureOnResetAdr
        {
            get { return ClassDiagInfoItems.uLigSoureOnResetAdr; }
            set { ClassDiagInfoItems.uLigSoureOnResetAdr = value; }
        }

        /// <summary>
        /// 驱动器实际开机次数.
        /// </summary>
        private static string sDriverStartCt = "";
        /// <summary>
        /// Decimal text of the 3-byte big-endian count at UDriverStartCtAdr, so the largest shown
        /// value is 16777214; 0xFFFFFF reads as empty.
        /// </summary>
        public static string SDriverStartCt
        {
            get { return sDriverStartCt; }
            set { sDriverStartCt = value; }
        }

        /// <summary>
        /// 驱动实际开机次数地址.
        /// </summary>
        private static int uDriverStartCtAdr = 784;
        /// <summary>
        /// The default 784 is 0x310, four bytes after the operating-time address, matching the
        /// 4-byte length read there.
        /// </summary>
        public static int UDriverStartCtAdr
        {
            get { return ClassDiagInfoItems.uDriverStartCtAdr; }
            set { ClassDiagInfoItems.uDriverStartCtAdr = value; }
        }

        /// <summary>
        /// 光源器件实际开启次数.
        /// </summary>
        private static string sLightStartCt = "";
        public static string SLightStartCt
        {
            get { return sLightStartCt; }
            set { sLightStartCt = value; }
        }

        /// <summary>
        /// 光源器件实际开启次数地址.
        /// </summary>
        private static int uLightStartCtAdr = 1169;
        /// <summary>
        /// The default 1169 is 0x491; a 3-byte read here ends at 0x493, just before the 4-byte
        /// block that starts at ULigSoureOnResetAdr, 0x494.
        /// </summary>
        public static int ULightStartCtAdr
        {
            get { return ClassDiagInfoItems.uLightStartCtAdr; }
            set { ClassDiagInfoItems.uLightStartCtAdr = value; }
        }

        /// <summary>
        /// 光源器件开启次数
        /// </summary>
        private static string sLightStartCtReset = "";
        /// <summary>
        /// Decimal text of the 3-byte count at ULightStartCtResetAdr; 0xFFFFFF gives empty text.
        /// </summary>
        public static string SLightStartCtReset
        {
            get { return sLightStartCtReset; }
            set { sLightStartCtReset = value; }
        }

        /// <summary>
        /// 光源器件开启次数ram地址
        /// </summary>
        private static int uLightStartCtResetAdr = 1166;
        /// <summary>
        /// The default 1166 is 0x48E; its 3 bytes end at 0x490, just before ULightStartCtAdr at
        /// 0x491.
        /// </summary>
        public static int ULightStartCtResetAdr
        {
            get { return ClassDiagInfoItems.uLightStartCtResetAdr; }
            set { ClassDiagInfoItems.uLightStartCtResetAdr = value; }
        }

        /// <summary>
        /// 欠压计数.
        /// </summary>
        private static string sACUnderVotflagCt = "";
        /// <summary>
        /// A one-byte counter shown in decimal from 0 to 254; a raw 0xFF is shown as empty text.
        /// </summary>
        public static string SACUnderVotflagCt
        {
            get { return sACUnderVotflagCt; }
            set { sACUnderVotflagCt = value; }
        }

        /// <summary>
        /// 欠压计数地址
        /// </summary>
        private static int uACUnderVotflagCtAdr = 788;
        /// <summary>
        /// The default 788 is 0x314; the driver counters at 787 to 791 and at 793 are single bytes
        /// and are read one byte each.
        /// </summary>
        public static int UACUnderVotflagCtAdr
        {
            get { return ClassDiagInfoItems.uACUnderVotflagCtAdr; }
            set { ClassDiagInfoItems.uACUnderVotflagCtAdr = value; }
        }

        /// <summary>
        /// 过压计数.
        /// </summary>
        private static string sACOverVotflagCt = "";
        /// <summary>
        /// One-byte counter from UACOverVotflagCtAdr, decimal 0 to 254, empty for 0xFF.
        /// </summary>
        public static string SACOverVotflagCt
        {
            get { return sACOverVotflagCt; }
            set { sACOverVotflagCt = value; }
        }

        /// <summary>
        /// 过压计数地址
        /// </summary>
        private static int uACOverVotflagCtAdr = 789;
        /// <summary>
        /// The default 789 is 0x315, directly after the under-voltage counter; every listed layout
        /// keeps the two adjacent, at 0x194/0x195 or 0x314/0x315.
        /// </summary>
        public static int UACOverVotflagCtAdr
        {
            get { return ClassDiagInfoItems.uACOverVotflagCtAdr; }
            set { ClassDiagInfoItems.uACOverVotflagCtAdr = value; }
        }


        /// <summary>
        /// 输出限律计数.
        /// </summary>
        private static string sOutPowerLimflagCt = "";
        public static string SOutPowerLimflagCt
        {
            get { return sOutPowerLimflagCt; }
            set { sOutPowerLimflagCt = value; }
        }

        /// <summary>
        /// 输出限律计数地址
        /// </summary>
        private static int uOutPowerLimflagCtAdr = 790;
        /// <summary>
        /// The default 790 is 0x316; only the FXD1850 layout moves this counter out of the driver
        /// block, to 0x3A0.
        /// </summary>
        public static int UOutPowerLimflagCtAdr
        {
            get { return ClassDiagInfoItems.uOutPowerLimflagCtAdr; }
            set { ClassDiagInfoItems.uOutPowerLimflagCtAdr = value; }
        }


        /// <summary>
        /// 过温计数.
        /// </summary>
        private static string sDriverThermalflagCt = "";
        public static string SDriverThermalflagCt
        {
            get { return sDriverThermalflagCt; }
            set { sDriverThermalflagCt = value; }
        }

        /// <summary>
        /// 过温计数地址
        /// </summary>
        private static int uDriverThermalflagCtAdr = 791;
        /// <summary>
        /// The default 791 is 0x317; every listed layout keeps this counter at low byte 0x97.
        /// </summary>
        public static int UDriverThermalflagCtAdr
        {
            get { return ClassDiagInfoItems.uDriverThermalflagCtAdr; }
            set { ClassDiagInfoItems.uDriverThermalflagCtAdr = value; }
        }


        /// <summary>
        /// 光源过温计数.
        /// </summary>
        private static string sLightThermalflagCt = "";
        public static string SLightThermalflagCt
        {
            get { return sLightThermalflagCt; }
            set { sLightThermalflagCt = value; }
        }

        /// <summary>
        /// 光源过温计数地址
        /// </summary>
        private static int uLightThermalflagCtAdr = 793;
        /// <summary>
        /// The default 793 is 0x319, two bytes after the driver thermal counter in every listed
        /// layout.
        /// </summary>
        public static int ULightThermalflagCtAdr
        {
            get { return ClassDiagInfoItems.uLightThermalflagCtAdr; }
            set { ClassDiagInfoItems.uLightThermalflagCtAdr = value; }
        }


        /// <summary>
        /// 光源开路计数.
        /// </summary>
        private static string sLightOpenCircuitflagCt = "";
        public static string SLightOpenCircuitflagCt
        {
            get { return sLightOpenCircuitflagCt; }
            set { sLightOpenCircuitflagCt = value; }
        }

        /// <summary>
        /// 光源开路计数地址
        /// </summary>
        private static int uLightOpenCircuitflagCtAdr = 1182;
        /// <summary>
        /// The default 1182 is 0x49E; with 1181 and 1180 it forms three adjacent single-byte
        /// counters at offsets 0x9C to 0x9E of the per-output block.
        /// </summary>
        public static int ULightOpenCircuitflagCtAdr
        {
            get { return ClassDiagInfoItems.uLightOpenCircuitflagCtAdr; }
            set { ClassDiagInfoItems.uLightOpenCircuitflagCtAdr = value; }
        }


        /// <summary>
        /// 光源短路计数.
        /// </summary>
        private static string sLightShortCircuitflagCt = "";
        public static string SLightShortCircuitflagCt
        {
            get { return sLightShortCircuitflagCt; }
            set { sLightShortCircuitflagCt = value; }
        }

        /// <summary>
        /// 光源短路计数地址
        /// </summary>
        private static int uLightShortCircuitflagCtAdr = 1181;
        public static int ULightShortCircuitflagCtAdr
        {
            get { return ClassDiagInfoItems.uLightShortCircuitflagCtAdr; }
            set { ClassDiagInfoItems.uLightShortCircuitflagCtAdr = value; }
        }


        /// <summary>
        /// 光源故障计数.
        /// </summary>
        private static string sLightOverallFailflagCt = "";
        public static string SLightOverallFailflagCt
        {
            get { return sLightOverallFailflagCt; }
            set { sLightOverallFailflagCt = value; }
        }

        /// <summary>
        /// 光源故障计数地址
        /// </summary>
        private static int uLightOverallFailflagCtAdr = 1180;
        public static int ULightOverallFailflagCtAdr
        {
            get { return ClassDiagInfoItems.uLightOverallFailflagCtAdr; }
            set { ClassDiagInfoItems.uLightOverallFailflagCtAdr = value; }
        }


        /// <summary>
        /// 驱动故障计数.
        /// </summary>
        private static string sDriverOverallFailflagCt = "";
        public static string SDriverOverallFailflagCt
        {
            get { return sDriverOverallFailflagCt; }
            set { sDriverOverallFailflagCt = value; }
        }

        /// <summary>
        /// 驱动故障计数地址
        /// </summary>
        private static int uDriverOverallFailflagCtAdr = 787;
        /// <summary>
        /// The default 787 is 0x313, one byte before the under-voltage counter; FXD1850 moves it to
        /// 0x39F among the light-source counters.
        /// </summary>
        public static int UDriverOverallFailflagCtAdr
        {
            get { return ClassDiagInfoItems.uDriverOverallFailflagCtAdr; }
            set { ClassDiagInfoItems.uDriverOverallFailflagCtAdr = value; }
        }
        
        /// <summary>
        /// Keeps the series array because EEPROMAdrIdentify reads itemtmp[0].UMulCount for the
        /// FXD1590_OUTP052 and FSL2550_OUTP099 layouts; an empty array there would throw
        /// IndexOutOfRangeException.
        /// </summary>
        public ClassDiagInfoItems(ItemSeriesInfo[] ic)
            : base(ic)
        {
            itemtmp = ic;
        }

        /// <summary>
        /// Series info from the constructor; only element 0 is read, for its channel count.
        /// </summary>
        ItemSeriesInfo[] itemtmp;



        /// <summary>
        /// 恢复默认值
        /// </summary>
        public override void RestoreDefaultValue()
        {
            // Clears only the two flags and the decoded texts; the address fields keep whatever
            // EEPROMAdrIdentify last set.
            bRliftTimCheck = false;
            bflagCotCheck = false;

            sOperatTimeHour = "";
            sOperatTimeMin = "";
            sLigSourceOnTimeHour = "";
            sLigSourceOnTimeMin = "";
            sLigSoureOnResetHour = "";
            sLigSoureOnResetMin = "";
            sDriverStartCt = "";
            sLightStartCt = "";
            sLightStartCtReset = "";
            sACUnderVotflagCt = "";
            sACOverVotflagCt = "";
            sOutPowerLimflagCt = "";
            sDriverThermalflagCt = "";
            sLightThermalflagCt = "";
            sLightOpenCircuitflagCt = "";
            sLightShortCircuitflagCt = "";
            sLightOverallFailflagCt = "";
            sDriverOverallFailflagCt = "";
        }

        /// <summary>
        /// 根据EEPROM类型设置各数据地址
        /// </summary>
        public override void EEPROMAdrIdentify()
        {
            // Call this before ReadAdrDataInfo and ReadFillDataInfo, since both use these
            // addresses. An EEPROM type not listed leaves the addresses as they were, which is the
            // defaults on first use.
            switch (Communication.ProtocolManager.eEEPROMType)
            {
                case EEPROMType.FXD1850:
                    {
                        // FXD1850 uses fixed addresses split between 0x18C to 0x199 and 0x38E to
                        // 0x3A0, with no dependence on the channel count.
                        uOperatTimeAdr = 0x18c;

                        uLigSourceOnTimeAdr = 0x398;
                        uLigSoureOnResetAdr = 0x394;
                        uDriverStartCtAdr = 0x190;
                        uLightStartCtAdr = 0x391;

                        uLightStartCtResetAdr = 0x38e;
                        uACUnderVotflagCtAdr = 0x194;
             
                        uACOverVotflagCtAdr = 0x195;
                        uOutPowerLimflagCtAdr = 0x3a0;
                        uDriverThermalflagCtAdr = 0x197;
                        uLightThermalflagCtAdr = 0x199;
                        uLightOpenCircuitflagCtAdr = 0x39e;

                        uLightShortCircuitflagCtAdr = 0x39d;
                        uLightOverallFailflagCtAdr = 0x39c;

                        uDriverOverallFailflagCtAdr = 0x39f;
                        break;
                    }
                case EEPROMType.FXD1590_OUTP052:
                    {
                        int iOutputIdx = 5;
                        // Driver-wide values sit at fixed addresses 0x30C to 0x319, the same as
                        // the field defaults.
                        uOperatTimeAdr = 0x30c;
                        uDriverStartCtAdr = 0x310;
                        uACUnderVotflagCtAdr = 0x314;

                        uACOverVotflagCtAdr = 0x315;
                        uOutPowerLimflagCtAdr = 0x316;
                        uDriverThermalflagCtAdr = 0x317;
                        uLightThermalflagCtAdr = 0x319;

                        uDriverOverallFailflagCtAdr = 0x313;

                        // The output index picks a 0x100-byte block for the light-source values.
                        // With more than one channel and UDALIOutFatSel 0x01 the index is 5 plus
                        // ClassMulInfo.uMulCHindex; with more than one channel otherwise it is 4;
                        // with one channel it is 5.
                        if (itemtmp[0].UMulCount > 1)
                        {
                            if (DALIDT6Item.UDALIOutFatSel == 0x01)
                            {
                                iOutputIdx = 5 + ClassMulInfo.uMulCHindex;
                            }
                            else
                            {
                                iOutputIdx = 4;
                            }
                        }
                        else
                        {
                            iOutputIdx = 5;
                        }

                        // Each light-source address is its offset plus index * 0x100. Index 5
                        // gives 0x598; channel index 1 gives 6 and 0x698; the shared index 4 gives
                        // the defaults, such as 0x498.
                        uLigSourceOnTimeAdr = 0x98 + iOutputIdx * 0x100;

                        uLigSoureOnResetAdr = 0x94 + iOutputIdx * 0x100;
                        uLightStartCtAdr = 0x91 + iOutputIdx * 0x100;
                        uLightStartCtResetAdr = 0x8e + iOutputIdx * 0x100;

                        uLightOpenCircuitflagCtAdr = 0x9e + iOutputIdx * 0x100;
                        uLightShortCircuitflagCtAdr = 0x9d + iOutputIdx * 0x100;
                        uLightOverallFailflagCtAdr = 0x9c + iOutputIdx * 0x100;
                        break;
                    }
                case EEPROMType.FSL2550_OUTP099:
                    {
                        int iOutputIdx = 3;

                        // Driver-wide values use the low block 0x18C to 0x199, as in FXD1850,
                        // except that the power-limit counter is at 0x196 and the overall driver
                        // fault counter at 0x193.
                        uOperatTimeAdr = 0x18c;
                        uDriverStartCtAdr = 0x190;
                        uACUnderVotflagCtAdr = 0x194;

                        uACOverVotflagCtAdr = 0x195;
                        uOutPowerLimflagCtAdr = 0x196;
                        uDriverThermalflagCtAdr = 0x197;
                        uLightThermalflagCtAdr = 0x199;

                        uDriverOverallFailflagCtAdr = 0x193;

                        // Outputs step by two blocks here: with more than one channel and
                        // UDALIOutFatSel 0x01 the index is 5 + 2 * uMulCHindex, so channel 1 gives
                        // 7 and a light-on address of 0x798. Otherwise multi-channel uses 3
                        // (0x398) and single-channel uses 5 (0x598).
                        if (itemtmp[0].UMulCount > 1)
                        {
                            if (DALIDT6Item.UDALIOutFatSel == 0x01)
                            {
                                iOutputIdx = 5 + 2 * ClassMulInfo.uMulCHindex;
                            }
                            else
                            {
                                iOutputIdx = 3;
                            }
                        }
                        else
                        {
                            iOutputIdx = 5;
                        }
                        // These are the same offsets as the FXD1590_OUTP052 layout, so only the
                        // output index differs between the two.
                        uLigSourceOnTimeAdr = 0x98 + iOutputIdx * 0x100;
                        uLigSoureOnResetAdr = 0x94 + iOutputIdx * 0x100;
                        uLightStartCtAdr = 0x91 + iOutputIdx * 0x100;
                        uLightStartCtResetAdr = 0x8e + iOutputIdx * 0x100;
                        uLightOpenCircuitflagCtAdr = 0x9e + iOutputIdx * 0x100;
                        uLightShortCircuitflagCtAdr = 0x9d + iOutputIdx * 0x100;
                        uLightOverallFailflagCtAdr = 0x9c + iOutputIdx * 0x100;
                        break;
                    }
            }

        }


        /// <summary>
        /// Maps an EEPROM address to a bank number and an index using only the low byte, so
        /// addresses 0x100 apart share a slot. Low bytes 0 to 127 go to bank 70 and 128 to 255 go
        /// to bank 71, each index offset by 4, giving a range of 4 to 131. Example: 0x30C has low
        /// byte 12 and maps to bank 70, index 16; 0x598 has low byte 152 and maps to bank 71, index
        /// 28.
        /// </summary>
        private void GetPrivateBank(int uEEPROMAdr, ref int bankvalue, ref int bankindex)
        {

            int ucAdr = uEEPROMAdr % 256;

            if (ucAdr < 128)
            {
                bankvalue = 70;
                bankindex = ucAdr + 4;
            }
            else
            {
                bankvalue = 71;
                bankindex = ucAdr - 128 + 4;
            }

        }

        /// <summary>
        /// 写入指定地址数据信息
        /// </summary>
        public override void WriteAdrDataInfo()
        {

        }

        /// <summary>
        /// 读取指定地址数据信息
        /// </summary>
        public override void ReadAdrDataInfo()
        {

            // For the DALI programmer each value queues two entries into lstDALIReadInfo in order:
            // the ESZByteInfo entry for the address, then a DALIRestoreInfo with that address, its
            // bank and index from GetPrivateBank, and its length. Other protocols record only
            // address and length in DicReadRecAdr. The lengths here, 4 for times and 3 for counts,
            // must match what ReadFillDataInfo reads back.
            if (bRliftTimCheck)
            {
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    int iRAMBank = 0x51;
                    int iRAMAdr = 0x33;

                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ESZByteInfo(uOperatTimeAdr));
                    // GetPrivateBank assigns both bank and index for every address, so each
                    // DALIRestoreInfo gets the bank and index of its own address.
                    GetPrivateBank(uOperatTimeAdr, ref iRAMBank, ref iRAMAdr);
                    ClassAdrSpace.DALIRestoreInfo tmp = new ClassAdrSpace.DALIRestoreInfo(uOperatTimeAdr,
                                                                    iRAMBank, iRAMAdr, new byte[] { 4 }, 4);
                    ClassAdrSpace.lstDALIReadInfo.Add(tmp);


                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ESZByteInfo(uLigSourceOnTimeAdr));
                    GetPrivateBank(uLigSourceOnTimeAdr, ref iRAMBank, ref iRAMAdr);
                    tmp = new ClassAdrSpace.DALIRestoreInfo(uLigSourceOnTimeAdr,
                                                                    iRAMBank, iRAMAdr, new byte[] { 4 }, 4);
                    ClassAdrSpace.lstDALIReadInfo.Add(tmp);

                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ESZByteInfo(uLigSoureOnResetAdr));
                    GetPrivateBank(uLigSoureOnResetAdr, ref iRAMBank, ref iRAMAdr);
                    tmp = new ClassAdrSpace.DALIRestoreInfo(uLigSoureOnResetAdr,
                                                                    iRAMBank, iRAMAdr, new byte[] { 4 }, 4);
                    ClassAdrSpace.lstDALIReadInfo.Add(tmp);

                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ESZByteInfo(uDriverStartCtAdr));
                    GetPrivateBank(uDriverStartCtAdr, ref iRAMBank, ref iRAMAdr);
                    // Start counts are 3 bytes, so both the length array and the length argument
                    // change from 4 to 3 here.
                    tmp = new ClassAdrSpace.DALIRestoreInfo(uDriverStartCtAdr,
                                                                    iRAMBank, iRAMAdr, new byte[] { 3 }, 3);
                    ClassAdrSpace.lstDALIReadInfo.Add(tmp);

                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ESZByteInfo(uLightStartCtAdr));
                    GetPrivateBank(uLightStartCtAdr, ref iRAMBank, ref iRAMAdr);
                    tmp = new ClassAdrSpace.DALIRestoreInfo(uLightStartCtAdr,
                                                                    iRAMBank, iRAMAdr, new byte[] { 3 }, 3);
                    ClassAdrSpace.lstDALIReadInfo.Add(tmp);

                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ESZByteInfo(uLightStartCtResetAdr));
                    GetPrivateBank(uLightStartCtResetAdr, ref iRAMBank, ref iRAMAdr);
                    tmp = new ClassAdrSpace.DALIRestoreInfo(uLightStartCtResetAdr,
                                                                    iRAMBank, iRAMAdr, new byte[] { 3 }, 3);
                    ClassAdrSpace.lstDALIReadInfo.Add(tmp);
                }
                else
                {
                    // The key is the address set by EEPROMAdrIdentify and the value is the number
                    // of bytes to read from it.
                    ClassAdrSpace.DicReadRecAdr.Add(uOperatTimeAdr, 4);
                    ClassAdrSpace.DicReadRecAdr.Add(uLigSourceOnTimeAdr, 4);
                    ClassAdrSpace.DicReadRecAdr.Add(uLigSoureOnResetAdr, 4);
                    ClassAdrSpace.DicReadRecAdr.Add(uDriverStartCtAdr, 3);
                    ClassAdrSpace.DicReadRecAdr.Add(uLightStartCtAdr, 3);
                    ClassAdrSpace.DicReadRecAdr.Add(uLightStartCtResetAdr, 3);
                }


            }

            // Uses the same queuing as the time group for the nine fault counters.
            if (bflagCotCheck)
            {
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    int iRAMBank = 0x51;
                    int iRAMAdr = 0x33;

                    // Fault counters are one byte, so 0x01 is passed both in the array and as the
                    // length.
                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ESZByteInfo(uACUnderVotflagCtAdr));
                    GetPrivateBank(uACUnderVotflagCtAdr, ref iRAMBank, ref iRAMAdr);
                    ClassAdrSpace.DALIRestoreInfo tmp = new ClassAdrSpace.DALIRestoreInfo(uACUnderVotflagCtAdr,
                                                                    iRAMBank, iRAMAdr, new byte[] { 0x01 }, 0x01);
                    ClassAdrSpace.lstDALIReadInfo.Add(tmp);


                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ESZByteInfo(uACOverVotflagCtAdr));
                    GetPrivateBank(uACOverVotflagCtAdr, ref iRAMBank, ref iRAMAdr);
                    tmp = new ClassAdrSpace.DALIRestoreInfo(uACOverVotflagCtAdr,
                                                                    iRAMBank, iRAMAdr, new byte[] { 0x01 }, 0x01);
                    ClassAdrSpace.lstDALIReadInfo.Add(tmp);

                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ESZByteInfo(uOutPowerLimflagCtAdr));
                    GetPrivateBank(uOutPowerLimflagCtAdr, ref iRAMBank, ref iRAMAdr);
                    tmp = new ClassAdrSpace.DALIRestoreInfo(uOutPowerLimflagCtAdr,
                                                                    iRAMBank, iRAMAdr, new byte[] { 0x01 }, 0x01);
                    ClassAdrSpace.lstDALIReadInfo.Add(tmp);

                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ESZByteInfo(uDriverThermalflagCtAdr));
                    GetPrivateBank(uDriverThermalflagCtAdr, ref iRAMBank, ref iRAMAdr);
                    tmp = new ClassAdrSpace.DALIRestoreInfo(uDriverThermalflagCtAdr,
                                                                    iRAMBank, iRAMAdr, new byte[] { 0x01 }, 0x01);
                    ClassAdrSpace.lstDALIReadInfo.Add(tmp);


                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ESZByteInfo(uLightThermalflagCtAdr));
                    GetPrivateBank(uLightThermalflagCtAdr, ref iRAMBank, ref iRAMAdr);
                    tmp = new ClassAdrSpace.DALIRestoreInfo(uLightThermalflagCtAdr,
                                                                    iRAMBank, iRAMAdr, new byte[] { 0x01 }, 0x01);
                    ClassAdrSpace.lstDALIReadInfo.Add(tmp);

                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ESZByteInfo(uLightOpenCircuitflagCtAdr));
                    GetPrivateBank(uLightOpenCircuitflagCtAdr, ref iRAMBank, ref iRAMAdr);
                    tmp = new ClassAdrSpace.DALIRestoreInfo(uLightOpenCircuitflagCtAdr,
                                                                    iRAMBank, iRAMAdr, new byte[] { 0x01 }, 0x01);
                    ClassAdrSpace.lstDALIReadInfo.Add(tmp);

                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ESZByteInfo(uLightShortCircuitflagCtAdr));
                    GetPrivateBank(uLightShortCircuitflagCtAdr, ref iRAMBank, ref iRAMAdr);
                    tmp = new ClassAdrSpace.DALIRestoreInfo(uLightShortCircuitflagCtAdr,
                                                                    iRAMBank, iRAMAdr, new byte[] { 0x01 }, 0x01);
                    ClassAdrSpace.lstDALIReadInfo.Add(tmp);

                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ESZByteInfo(uLightOverallFailflagCtAdr));
                    GetPrivateBank(uLightOverallFailflagCtAdr, ref iRAMBank, ref iRAMAdr);
                    tmp = new ClassAdrSpace.DALIRestoreInfo(uLightOverallFailflagCtAdr,
                                                                    iRAMBank, iRAMAdr, new byte[] { 0x01 }, 0x01);
                    ClassAdrSpace.lstDALIReadInfo.Add(tmp);

                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ESZByteInfo(uDriverOverallFailflagCtAdr));
                    GetPrivateBank(uDriverOverallFailflagCtAdr, ref iRAMBank, ref iRAMAdr);
                    tmp = new ClassAdrSpace.DALIRestoreInfo(uDriverOverallFailflagCtAdr,
                                                                    iRAMBank, iRAMAdr, new byte[] { 0x01 }, 0x01);
                    ClassAdrSpace.lstDALIReadInfo.Add(tmp);
                }
                else
                {
                    ClassAdrSpace.DicReadRecAdr.Add(uACUnderVotflagCtAdr, 0x01);
                    ClassAdrSpace.DicReadRecAdr.Add(uACOverVotflagCtAdr, 0x01);
                    ClassAdrSpace.DicReadRecAdr.Add(uOutPowerLimflagCtAdr, 0x01);
                    ClassAdrSpace.DicReadRecAdr.Add(uDriverThermalflagCtAdr, 0x01);
                    ClassAdrSpace.DicReadRecAdr.Add(uLightThermalflagCtAdr, 0x01);
                    ClassAdrSpace.DicReadRecAdr.Add(uLightOpenCircuitflagCtAdr, 0x01);
                    ClassAdrSpace.DicReadRecAdr.Add(uLightShortCircuitflagCtAdr, 0x01);
                    ClassAdrSpace.DicReadRecAdr.Add(uLightOverallFailflagCtAdr, 0x01);
                    ClassAdrSpace.DicReadRecAdr.Add(uDriverOverallFailflagCtAdr, 0x01);
                }
            }
        }



        /// <summary>
        /// Concatenates ulength bytes from ClassAdrSpace.ItemEEPAdr, starting at uEEPStartAdr, as
        /// two-digit uppercase hex in address order. Parsing the result therefore treats the lowest
        /// address as most significant: bytes 00 01 51 80 give "00015180".
        /// </summary>
        private string GetEEPROMData(int uEEPStartAdr, int ulength)
        {
            string strtmp = "";
            for (int k = 0; k < ulength; k++)
            {
                strtmp = strtmp + ClassAdrSpace.ItemEEPAdr[(uEEPStartAdr + k)].ToString("X2");
            }
            return strtmp;
        }



        /// <summary>
        /// Parses the hex text as a count of seconds and splits it into whole hours and leftover
        /// whole minutes, dropping the seconds. "00015180" is 86400 s and gives "24" and "0";
        /// "00000E4D" is 3661 s and gives "1" and "1".
        /// </summary>
        private void GetTimeHourAndMiu(string TimeSec, ref string TimeHour, ref string TimeMinute)
        {
            ulong ultmp = Convert.ToUInt64(TimeSec, 16);

            TimeHour = ((int)(ultmp / 3600)).ToString();
            int seconds = (int)(ultmp % 3600);
            TimeMinute = ((int)seconds / 60).ToString();
        }

        /// <summary>
        /// 解析读取的EEPROM数据
        /// </summary>
        public override void ReadFillDataInfo()
        {

            // Expects the reads queued by ReadAdrDataInfo to have filled ClassAdrSpace.ItemEEPAdr.
            // A value whose bytes are all 0xFF is treated as unwritten and stored as empty text;
            // any other value becomes decimal text. Groups whose flag is clear are not touched, so
            // their texts keep earlier values.
            string strTmp;
            if (bRliftTimCheck)
            {
                // The comparison works because GetEEPROMData emits uppercase hex, so four erased
                // bytes give exactly "FFFFFFFF".
                strTmp = GetEEPROMData(uOperatTimeAdr, 4);

                if (strTmp != "FFFFFFFF")
                {
                    string str1 = "";
                    string str2 = "";

                    GetTimeHourAndMiu(strTmp, ref str1, ref str2);


                    sOperatTimeHour = str1;
                    sOperatTimeMin = str2;
                }
                else
                {
                    sOperatTimeHour = String.Empty;
                    sOperatTimeMin = String.Empty;
                }



                // The light-on time and its reset counterpart decode the same way as the operating
                // time, each into hour and minute texts.
                strTmp = GetEEPROMData(uLigSourceOnTimeAdr, 4);

                if (strTmp != "FFFFFFFF")
                {
                    string str3 = "";
                    string str4 = "";

                    GetTimeHourAndMiu(strTmp, ref str3, ref str4);
                    sLigSourceOnTimeHour = str3;
                    sLigSourceOnTimeMin = str4;
                }
                else
                {
                    sLigSourceOnTimeHour = String.Empty;
                    sLigSourceOnTimeMin = String.Empty;
                }

                strTmp = GetEEPROMData(uLigSoureOnResetAdr, 4);

                if (strTmp != "FFFFFFFF")
                {
                    string str5 = "";
                    string str6 = "";

                    GetTimeHourAndMiu(strTmp, ref str5, ref str6);
                    sLigSoureOnResetHour = str5;
                    sLigSoureOnResetMin = str6;
                }
                else
                {
                    sLigSoureOnResetHour = String.Empty;
                    sLigSoureOnResetMin = String.Empty;
                }

                // Three-byte counts are compared with six F characters; "0001F4" gives "500".
                strTmp = GetEEPROMData(uDriverStartCtAdr, 3);
                if (strTmp != "FFFFFF")
                {
                    ulong ustmp = Convert.ToUInt64(strTmp, 16);
                    sDriverStartCt = ustmp.ToString();
                }
                else
                {
                    sDriverStartCt = String.Empty;
                }

                strTmp = GetEEPROMData(uLightStartCtAdr, 3);
                if (strTmp != "FFFFFF")
                {
                    ulong ustmp = Convert.ToUInt64(strTmp, 16);
                    sLightStartCt = ustmp.ToString();
                }
                else
                {
                    sLightStartCt = String.Empty;
                }

                strTmp = GetEEPROMData(uLightStartCtResetAdr, 3);
                if (strTmp != "FFFFFF")
                {
                    ulong ustmp = Convert.ToUInt64(strTmp, 16);
                    sLightStartCtReset = ustmp.ToString();
                }
                else
                {
                    sLightStartCtReset = String.Empty;
                }
            }

            if (bflagCotCheck)
            {
                // One-byte counters: "0A" gives "10", and 0xFF gives empty text.
                strTmp = GetEEPROMData(uACUnderVotflagCtAdr, 1);
                if (strTmp != "FF")
                {
                    ulong ustmp = Convert.ToUInt64(strTmp, 16);
                    sACUnderVotflagCt = ustmp.ToString();
                }
                else
                {
                    sACUnderVotflagCt = String.Empty;
                }

                strTmp = GetEEPROMData(uACOverVotflagCtAdr, 1);
                if (strTmp != "FF")
                {
                    ulong ustmp = Convert.ToUInt64(strTmp, 16);
                    sACOverVotflagCt = ustmp.ToString();
                }
                else
                {
                    sACOverVotflagCt = String.Empty;
                }

                strTmp = GetEEPROMData(uOutPowerLimflagCtAdr, 1);
                if (strTmp != "FF")
                {
                    ulong ustmp = Convert.ToUInt64(strTmp, 16);
                    sOutPowerLimflagCt = ustmp.ToString();
                }
                else
                {
                    sOutPowerLimflagCt = String.Empty;
                }

                strTmp = GetEEPROMData(uDriverThermalflagCtAdr, 1);
                if (strTmp != "FF")
                {
                    ulong ustmp = Convert.ToUInt64(strTmp, 16);
                    sDriverThermalflagCt = ustmp.ToString();
                }
                else
                {
                    sDriverThermalflagCt = String.Empty;
                }

                strTmp = GetEEPROMData(uLightThermalflagCtAdr, 1);
                if (strTmp != "FF")
                {
                    ulong ustmp = Convert.ToUInt64(strTmp, 16);
                    sLightThermalflagCt = ustmp.ToString();
                }
                else
                {
                    sLightThermalflagCt = String.Empty;
                }

                strTmp = GetEEPROMData(uLightOpenCircuitflagCtAdr, 1);
                if (strTmp != "FF")
                {
                    ulong ustmp = Convert.ToUInt64(strTmp, 16);
                    sLightOpenCircuitflagCt = ustmp.ToString();
                }
                else
                {
                    sLightOpenCircuitflagCt = String.Empty;
                }

                strTmp = GetEEPROMData(uLightShortCircuitflagCtAdr, 1);
                if (strTmp != "FF")
                {
                    ulong ustmp = Convert.ToUInt64(strTmp, 16);
                    sLightShortCircuitflagCt = ustmp.ToString();
                }
                else
                {
                    sLightShortCircuitflagCt = String.Empty;
                }

                strTmp = GetEEPROMData(uLightOverallFailflagCtAdr, 1);
                if (strTmp != "FF")
                {
                    ulong ustmp = Convert.ToUInt64(strTmp, 16);
                    sLightOverallFailflagCt = ustmp.ToString();
                }
                else
                {
                    sLightOverallFailflagCt = String.Empty;
                }

                strTmp = GetEEPROMData(uDriverOverallFailflagCtAdr, 1);
                if (strTmp != "FF")
                {
                    ulong ustmp = Convert.ToUInt64(strTmp, 16);
                    sDriverOverallFailflagCt = ustmp.ToString();
                }
                else
                {
                    sDriverOverallFailflagCt = String.Empty;
                }
            }

        }


        /// <summary>
        /// Writes each flag as "1" or "0" under section MaintInfo: Timemarker for the time group
        /// and Faultmarker for the counter group. LoadCFGFile reads both back.
        /// </summary>
        public override void SaveCFGFile(string sFileName)
        {
            int saveflag = bRliftTimCheck == true ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("MaintInfo", "Timemarker", saveflag.ToString(), sFileName);

            saveflag = bflagCotCheck == true ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("MaintInfo", "Faultmarker", saveflag.ToString(), sFileName);

        }



        /// <summary>
        /// A null or empty value leaves the flag unchanged; "1" sets it and any other number clears
        /// it. Text that is not a 16-bit integer makes Convert.ToInt16 throw. The method always
        /// returns an empty string.
        /// </summary>
        public override string LoadCFGFile(string sFileName)
        {
            string str;

            str = CommonClassGrp.ClassRorWINI.INIGetStringValue(sFileName, "MaintInfo", "Timemarker", null);
            if (!string.IsNullOrEmpty(str))
            {
                short saveflag = Convert.ToInt16(str);
                if (saveflag == 1)
                    bRliftTimCheck = true;
                else
                    bRliftTimCheck = false;
            }

            str = CommonClassGrp.ClassRorWINI.INIGetStringValue(sFileName, "MaintInfo", "Faultmarker", null);
            if (!string.IsNullOrEmpty(str))
            {
                short saveflag = Convert.ToInt16(str);
                if (saveflag == 1)
                    bflagCotCheck = true;
                else
                    bflagCotCheck = false;
            }


            return string.Empty;
        }

    }
}
