/*
 * Moves one set of DALI dimming settings between the user interface, the device and a
 * configuration file. The settings are the curve, the minimum, maximum, power-on and failure
 * levels, the fade time and rate, and the power-on delay. The active protocol decides the path.
 * For the raw DALI programmer, WriteAdrDataInfo and ReadAdrDataInfo append tagged frames to
 * ClassAdrSpace.lstDALICMDInfo, and ReadFillDataInfo parses the tagged replies in lstDALICMDRead.
 * In memory mode, the same methods set or list bytes of the memory image ClassAdrSpace.ItemEEPAdr,
 * at addresses built from the start page and page step that EEPROMAdrIdentify last chose.
 * SaveCFGFile and LoadCFGFile keep the same values and flags in the INI section DALIPara.
 */
using System;
using System.Collections.Generic;



using CommonClassGrp;
using Communication;

namespace DALRIVIK.TestItems
{
    /// <summary>
    /// Holds one shared set of dimming settings and turns it into bus commands or memory bytes,
    /// depending on the protocol. Every setting is static, so all instances read and write the same
    /// values. Each setting has its own "modify" flag, and only flagged settings are written, read
    /// back or filled in.
    /// </summary>
    public class DALIDimSetting : ItemBase
    {

        //成员变量
        #region
        private ItemSeriesInfo[] itemtmp;
        //是否自定义调光曲线
        private static bool bMdyDALIDimCurve = false;
        //选择自定义调光模式
        private static bool bMdyDALIDimOpt = false;
        //是否修改调光渐变
        private static bool bMdyDALIFade = false;
        //曲线选择
        private static bool bDimCurveLog = true;
        /// <summary>
        /// When true, level texts are decimal; when false, they are hex. WriteAdrDataInfo passes
        /// this flag to the hex conversion, and ReadFillDataInfo uses it to choose between plain
        /// digits and hex digits when it writes a level back.
        /// </summary>
        private static bool bDALIOptDecDataFormat = true;
        //调光最小值
        private static string uDALIOptMinDim = "1";

        /// <summary>
        /// Modify flag for the minimum level. That level lives at offset +2 of both the logarithmic
        /// and the linear block, so one flag controls two memory bytes.
        /// </summary>
        private static bool bMdyDALIOptMinDim = false;
        //调光最大值
        private static string uDALIOptMaxDim = "254";

        /// <summary>
        /// Modify flag for the maximum level, stored at offset +3 of both curve blocks in memory
        /// mode.
        /// </summary>
        private static bool bMdyDALIOptMaxDim = false;

        /// <summary>
        /// Power-on level as text, in the format chosen by bDALIOptDecDataFormat. The default "254"
        /// is the same in both formats only because ConvertHexValue receives the decimal flag,
        /// which is true by default.
        /// </summary>
        private static string uDALIPowerOnDim = "254";

        /// <summary>
        /// Modify flag for the power-on level. In raw mode this level is the one that also gets a
        /// read-back frame after it is written.
        /// </summary>
        private static bool bMdyDALIPowerOnDim = false;

        /// <summary>
        /// Failure level as text. The raw write path tags it "SysFailDim", while the raw read path
        /// tags it "FailedLevel".
        /// </summary>
        private static string uDALISysFailDim = "254";

        /// <summary>
        /// Modify flag for the failure level, stored at offset +1 of both curve blocks in memory
        /// mode.
        /// </summary>
        private static bool bMdyDALISysFailDim = false;

        /// <summary>
        /// Fade time as a number. Raw mode sends it whole as one byte. Memory mode packs it into
        /// the high nibble of the shared fade byte, so a value read back is always between 0 and
        /// 15.
        /// </summary>
        private static int uDALIFadeTime = 0;

        /// <summary>
        /// Fade rate, default 7. It shares the bMdyDALIFade flag with the fade time. Memory mode
        /// stores only its low four bits.
        /// </summary>
        private static int uDALIFadeRate = 7;
        //上电延时
        private static bool bMdyDALIPowOnDelay = false;

        /// <summary>
        /// Power-on delay selection. 0 is written as 0xFF and 1 as 0x00. 2 is what a fill reports
        /// for any other byte or for an older version, and writing 2 queues nothing.
        /// </summary>
        private static int uSelDALIPwOnDelay = 0;

        /// <summary>
        /// Start page of the settings in memory. It is static, so it is shared by every instance,
        /// and EEPROMAdrIdentify changes it only for the three DT8 memory types it tests. For any
        /// other type it keeps its last value.
        /// </summary>
        private static int uDALIDimOptStartPage = 2;

        /// <summary>
        /// Offset of the curve byte within a page. 94 is 0x5E, the same value EEPROMAdrIdentify
        /// assigns, and it sits just before the linear block at 95.
        /// </summary>
        private static int uDALIDimCurveAdr = 94;

        /// <summary>
        /// Start of the block of levels on the logarithmic curve. Offset +0 is power-on, +1 is
        /// failure, +2 is minimum and +3 is maximum.
        /// </summary>
        private static int uDALIPowerOnLogAdr = 73;

        /// <summary>
        /// Start of the same four-level block on the linear curve, with the same +0..+3 order as
        /// the logarithmic block.
        /// </summary>
        private static int uDALIPowerOnLineAdr = 95;
        
        /// <summary>
        /// Offset of the power-on delay byte within a page. 115 is 0x73, matching the value
        /// EEPROMAdrIdentify assigns.
        /// </summary>
        private static int uDALIPowerOnDelayAdr = 115;

        /// <summary>
        /// Offset of the packed fade byte within a page. 64 is 0x40, with the time in the high
        /// nibble and the rate in the low nibble.
        /// </summary>
        private static int uDALIFadeTimeAdr = 64;

        //数据起始EEPROM地址以0x100进行偏移，偏移到下一个页的地址。 所以用一个变量统计值为0x100
        private int uchoffsetvalue = 0x100;

        //页地址偏移
        private int upageoffset = 1;
        #endregion

        //属性
        #region
        public DALIDimSetting(ItemSeriesInfo[] ic)
            : base(ic)
        {
            // Keeps the channel array. Every address choice reads itemtmp[0].UMulCount, so a null
            // or empty array would make those methods throw.
            itemtmp = ic;
        }

        /// <summary>
        /// Modify flag for the curve choice. In memory mode the level fills pick a block from
        /// BDimCurveLog, so the curve should be current before levels are filled.
        /// </summary>
        public static bool BMdyDALIDimCurve
        {
            get
            {
                return bMdyDALIDimCurve;
            }
            set
            {
                bMdyDALIDimCurve = value;
            }
        }

        public static bool BMdyDALIDimOpt
        {
            get
            {
                return bMdyDALIDimOpt;
            }
            set
            {
                bMdyDALIDimOpt = value;
            }
        }
        /// <summary>
        /// One flag covers both fade time and fade rate. They share one byte in memory mode and are
        /// sent as two value/apply pairs in raw mode.
        /// </summary>
        public static bool BMdyDALIFade
        {

            get
            {
                return bMdyDALIFade;
            }
            set
            {
                bMdyDALIFade = value;
            }
        }
        /// <summary>
        /// Besides choosing the curve byte, this decides which block keeps the entered level
        /// unchanged when writing. It also decides which block a memory fill reads the levels from.
        /// </summary>
        public static bool BDimCurveLog
        {

            get
            {
                return bDimCurveLog;
            }
            set
            {
                bDimCurveLog = value;
            }
        }
        public static bool BDALIOptDecDataFormat
        {

            get
            {
                return bDALIOptDecDataFormat;
            }
            set
            {
                bDALIOptDecDataFormat = value;
            }

        }

        /// <summary>
        /// Level text whose format follows BDALIOptDecDataFormat. After a memory fill, byte 254
        /// shows as "254" in decimal mode and "FE" in hex mode.
        /// </summary>
        public static String UDALIOptMinDim
        {
            get
            {
                return uDALIOptMinDim;
            }
            set
            {
                uDALIOptMinDim = value;
            }
        }

        public static bool BMdyDALIOptMinDim
        {
            get
            {
                return bMdyDALIOptMinDim;
            }
            set
            {
                bMdyDALIOptMinDim = value;
            }
        }

        public static String UDALIOptMaxDim
        {
            get
            {
                return uDALIOptMaxDim;
            }
            set
            {
                uDALIOptMaxDim = value;
            }
        }

        public static bool BMdyDALIOptMaxDim
        {
            get
            {
                return bMdyDALIOptMaxDim;
            }
            set
            {
                bMdyDALIOptMaxDim = value;
            }
        }

        public static String UDALIPowerOnDim
        {
            get
            {
                return uDALIPowerOnDim;
            }
            set
            {
                uDALIPowerOnDim = value;
            }
        }

        public static bool BMdyDALIPowerOnDim
        {
            get
            {
                return bMdyDALIPowerOnDim;
            }
            set
            {
                bMdyDALIPowerOnDim = value;
            }
        }

        public static String UDALISysFailDim
        {
            get
            {
                return uDALISysFailDim;
            }
            set
            {
                uDALISysFailDim = value;
            }
        }

        public static bool BMdyDALISysFailDim
        {
            get
            {
                return bMdyDALISysFailDim;
            }
            set
            {
                bMdyDALISysFailDim = value;
            }
        }

        /// <summary>
        /// Values above 15 do not survive a memory round trip, because the fill masks the high
        /// nibble with 0x0F.
        /// </summary>
        public static int UDALIFadeTime
        {
            get
            {
                return uDALIFadeTime;
            }
            set
            {
                uDALIFadeTime = value;
            }
        }

        /// <summary>
        /// In memory mode only the low four bits are stored. In raw mode the value is cast to a
        /// byte and sent whole.
        /// </summary>
        public static int UDALIFadeRate
        {
            get
            {
                return uDALIFadeRate;
            }
            set
            {
                uDALIFadeRate = value;
            }
        }

        public static bool BMdyDALIPowOnDelay
        {
            get
            {
                return bMdyDALIPowOnDelay;
            }
            set
            {
                bMdyDALIPowOnDelay = value;
            }
        }

        /// <summary>
        /// Holds 0, 1 or 2 as described on the field. LoadCFGFile sets it straight from the INI
        /// text with no range check.
        /// </summary>
        public static int USelDALIPwOnDelay
        {
            get
            {
                return uSelDALIPwOnDelay;
            }
            set
            {
                uSelDALIPwOnDelay = value;
            }
        }

        /// <summary>
        /// A value set here is used by the next address calculation. EEPROMAdrIdentify overwrites
        /// it for the DT8 memory types it handles.
        /// </summary>
        public static int UDALIDimOptStartPage
        {
            get
            {
                return uDALIDimOptStartPage;
            }
            set
            {
                uDALIDimOptStartPage = value;
            }
        }

        /// <summary>
        /// EEPROMAdrIdentify assigns fixed values to all five offsets, so anything set through
        /// these setters lasts only until its next call.
        /// </summary>
        public static int UDALIDimCurveAdr
        {
            get
            {
                return uDALIDimCurveAdr;
            }
            set
            {
                uDALIDimCurveAdr = value;
            }
        }

        public static int UDALIPowerOnLogAdr
        {
            get
            {
                return uDALIPowerOnLogAdr;
            }
            set
            {
                uDALIPowerOnLogAdr = value;
            }
        }

        public static int UDALIPowerOnLineAdr
        {
            get
            {
                return uDALIPowerOnLineAdr;
            }
            set
            {
                uDALIPowerOnLineAdr = value;
            }
        }

        public static int UDALIPowerOnDelayAdr
        {
            get
            {
                return uDALIPowerOnDelayAdr;
            }
            set
            {
                uDALIPowerOnDelayAdr = value;
            }
        }
        
        public static int UDALIFadeTimeAdr
        {
            get
            {
                return uDALIFadeTimeAdr;
            }
            set
            {
                uDALIFadeTimeAdr = value;
            }
        }

        #endregion

        //函数
        #region
        /// <summary>
        /// 设备类型不一样特殊参数的存储地址不一样：调光曲线，
        /// 调光范围：最小亮度，最大亮度，上电亮度，灯故障时亮度
        /// </summary>
        public override void EEPROMAdrIdentify()
        {
            //赋值为LC-300400 DT6的地址
            uDALIDimCurveAdr = 0x5E;

            uDALIPowerOnLogAdr = 0x49;

            uDALIPowerOnLineAdr = 0x5F;

            uDALIFadeTimeAdr = 0x40;

            // Goes through the property setter, which writes the same static field the other lines
            // set directly.
            UDALIPowerOnDelayAdr = 0x73;

            //一个页中的数据
            uchoffsetvalue = 0x100;

            // Resets the page step to one page per channel. Only the DT8_1_9 multi-channel case
            // below widens it.
            upageoffset = 1;

            //DT8产品的存储地址赋值
            if (ProtocolManager.eEEPROMType == EEPROMType.DT8)
            {
                // DT8 uses page 2 whatever the channel count. The page step stays 1, so with
                // output selection 1 channel n sits at page 2 + n.
                uDALIDimOptStartPage = 0x02;
            }
            else if (ProtocolManager.eEEPROMType == EEPROMType.DT8_1_8)
            {
                // With more than one channel, the output selection decides the start page. With a
                // single channel, the start page is fixed.
                if (itemtmp[0].UMulCount > 1)
                {
                    // With output selection 0, all channels share page 4. The memory-mode
                    // addressing gives each channel its own page only when the selection is 1.
                    // With selection 1, the start is page 5 and channel n is at page 5 + n.
                    if (DALIDT6Item.UDALIOutFatSel == 0)
                    {
                        uDALIDimOptStartPage = 0x04;
                    }
                    else
                    {
                        uDALIDimOptStartPage = 0x05;
                    }
                }
                else
                {
                    // A single channel always uses page 5, whatever the output selection.
                    uDALIDimOptStartPage = 0x05;
                }
            }
            else if (ProtocolManager.eEEPROMType == EEPROMType.DT8_1_9)
            {   
             
                // Same pattern as DT8_1_8, but with different pages, and the step widens to two
                // pages for selection 1.
                if (itemtmp[0].UMulCount > 1)
                {
                    if (DALIDT6Item.UDALIOutFatSel == 0)
                    {
                        // Selection 0 with several channels shares page 2. Because the selection
                        // is not 1, memory mode uses the single-page address.
                        uDALIDimOptStartPage = 0x02;
                    }
                    else
                    {
                        // Here channels are two pages apart. Channel 1 starts at (4 + 1 * 2) *
                        // 0x100 = 0x600, so the curve byte is at 0x65E.
                        uDALIDimOptStartPage = 0x04;
                        upageoffset = 0x02;
                    }
                }
                else
                {
                    // A single channel uses page 4 with a step of 1. The step does not matter
                    // here, because the per-channel formula needs more than one channel.
                    uDALIDimOptStartPage = 0x04;
                }
            }

        }

        /// <summary>
        /// Puts the user-facing values and flags back to their initial state. The memory offsets
        /// and page layout are left unchanged; EEPROMAdrIdentify sets those.
        /// </summary>
        public override void RestoreDefaultValue()
        {
            // Clearing every modify flag means the write, read and fill methods do nothing until
            // the interface sets a flag again.
            bMdyDALIDimCurve = false;

            bMdyDALIDimOpt = false;

            bMdyDALIFade = false;

            // Back to the logarithmic curve and decimal level text, matching the field
            // initializers.
            bDimCurveLog = true;

            bDALIOptDecDataFormat = true;

            uDALIOptMinDim = "1";

            bMdyDALIOptMinDim = false;

            uDALIOptMaxDim = "254";

            bMdyDALIOptMaxDim = false;

            uDALIPowerOnDim = "254";

            bMdyDALIPowerOnDim = false;

            uDALISysFailDim = "254";

            bMdyDALISysFailDim = false;

            // Fade time 0 and rate 7 pack to 0x07 in memory mode.
            uDALIFadeTime = 0;

            uDALIFadeRate = 7;
            //上电延时 off
            uSelDALIPwOnDelay = 0;

            bMdyDALIPowOnDelay = false;
        }

        /// <summary>
        /// 如果前端代码传入过来的数据是小于0的，
        /// 在这里转换下，因为0~255为byte支持的数据类型
        /// </summary>
        public override void WriteAdrDataInfo()
        {
            // Curve byte: 0 means logarithmic and 1 means linear. ReadFillDataInfo decodes it the
            // same way, treating any non-zero value as linear.
            if (bMdyDALIDimCurve)
            {
                byte Temp;
                if (bDimCurveLog)
                {
                    Temp = 0x00;
                }
                else {
                    Temp = 0x01;
                }
                //广播地址
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    // Raw mode sends three frames for the curve: the value, a 0xC1 0x06 frame, and
                    // a frame to the short address. The 0xC1 0x06 frame is the same one
                    // ReadAdrDataInfo queues before its curve query.
                    ClassAdrSpace.DALIParaCMDInfo tmpDALICMDInfo;

                    // The value frame must be queued before the frames that apply it to the short
                    // address. Reordering these frames changes what the device receives.
                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { 0xA3, Temp }, false, "DALICurve");

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);

                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { 0xC1,0x06}, false, "DALICurve", "",1);

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);

                    // Takes whatever short address DALISceneDim holds when this method runs. The
                    // short address must be set first, or the frame goes to the wrong target.
                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0xE3 }, false, "DALICurve","",2);

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);

                    
                }
                else if (ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer)
                {
                    // Each channel has its own page only when output selection 1 is used with more
                    // than one channel. Otherwise every setting goes to the single start page. The
                    // same test guards every address below.
                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                    {
                        // Example: start page 2, page step 1, channel 1 gives (2 + 1) * 0x100 +
                        // 0x5E = 0x35E.
                        ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIDimCurveAdr] = Temp;
                        // Besides setting the byte in the memory image, each written address is
                        // added to DicRecWriteAdr with a count of 1.
                        ClassAdrSpace.DicRecWriteAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIDimCurveAdr, 1);
                    }
                    else {
                        // Example: start page 4 gives 4 * 0x100 + 0x5E = 0x45E.
                        ClassAdrSpace.ItemEEPAdr[uDALIDimOptStartPage * uchoffsetvalue + uDALIDimCurveAdr] = Temp;
                        ClassAdrSpace.DicRecWriteAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + uDALIDimCurveAdr, 1);
                    }
                    
                }
            }

            if (bMdyDALIOptMinDim)
            {
                // The entered text is first normalised to hex and then parsed. The (byte) cast
                // keeps only the low 8 bits, so 256 would be stored as 0.
                string tempStr = CommonClassGrp.CovertClass.ConvertHexValue(uDALIOptMinDim, (bDALIOptDecDataFormat));
                byte Temp = (byte)Convert.ToInt16(tempStr, 16);

                // Both curve copies are stored. The entered value is kept for the active curve,
                // and the other copy is derived by converting it to the other curve. This keeps
                // both blocks consistent whichever curve the device later uses.
                byte powerOnLogTemp = Temp;
                byte powerOnLineTemp = Temp;

                if (BDimCurveLog)
                {
                    powerOnLogTemp = Temp;
                    // The second argument is the curve not in use, so the call converts the level
                    // from the active curve to the other one.
                    powerOnLineTemp = CommonClassGrp.ClassDaliCurve.DALIV_GetPendingCurveLevel(powerOnLogTemp, !BDimCurveLog);
                }
                else {
                    powerOnLineTemp = Temp;
                    // powerOnLogTemp still holds Temp at this point, so the conversion starts from
                    // the level entered for the linear curve.
                    powerOnLogTemp = CommonClassGrp.ClassDaliCurve.DALIV_GetPendingCurveLevel(powerOnLogTemp, !BDimCurveLog);
                }

                //广播地址
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    ClassAdrSpace.DALIParaCMDInfo tmpDALICMDInfo;

                    // Raw mode sends only the entered level. The converted copy for the other
                    // curve is used only when writing memory.
                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { 0xA3, Temp }, false, "MinDim");

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);

                    // Unlike the power-on and failure levels, the minimum gets no read-back frame
                    // after it is written.
                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0x2B }, false, "MinDim", "",2);

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);
                }
                else if (ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer)
                {
                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                    {
                        //最小最大上电
                        ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + (uDALIPowerOnLogAdr + 2)] = powerOnLogTemp;
                        ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + (uDALIPowerOnLineAdr + 2)] = powerOnLineTemp;

                        ClassAdrSpace.DicRecWriteAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + (uDALIPowerOnLogAdr + 2), 1);
                        ClassAdrSpace.DicRecWriteAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + (uDALIPowerOnLineAdr + 2), 1);
                    }
                    else {
                        //最小最大上电
                        ClassAdrSpace.ItemEEPAdr[uDALIDimOptStartPage * uchoffsetvalue + (uDALIPowerOnLogAdr + 2)] = powerOnLogTemp;
                        ClassAdrSpace.ItemEEPAdr[uDALIDimOptStartPage * uchoffsetvalue + (uDALIPowerOnLineAdr + 2)] = powerOnLineTemp;


                        ClassAdrSpace.DicRecWriteAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + (uDALIPowerOnLogAdr + 2), 1);
                        ClassAdrSpace.DicRecWriteAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + (uDALIPowerOnLineAdr + 2), 1);
                    }
                }
            }

            if (bMdyDALIOptMaxDim)
            {
                // Same conversion as the minimum level. Only the hex parse and the byte truncation
                // limit the range.
                string tempStr = CommonClassGrp.CovertClass.ConvertHexValue(uDALIOptMaxDim, (bDALIOptDecDataFormat));
                byte Temp = (byte)Convert.ToInt16(tempStr, 16);

                byte powerOnLogTemp = Temp;


                byte powerOnLineTemp = Temp;

                if (BDimCurveLog)
                {
                    powerOnLogTemp = Temp;
                    powerOnLineTemp = CommonClassGrp.ClassDaliCurve.DALIV_GetPendingCurveLevel(powerOnLogTemp, !BDimCurveLog);
                }
                else
                {
                    powerOnLineTemp = Temp;
                    powerOnLogTemp = CommonClassGrp.ClassDaliCurve.DALIV_GetPendingCurveLevel(powerOnLogTemp, !BDimCurveLog);
                }

                //广播地址
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    ClassAdrSpace.DALIParaCMDInfo tmpDALICMDInfo;

                    // Same value/apply pair as the minimum, tagged "MaxDim", again with no
                    // read-back frame.
                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { 0xA3, Temp }, false, "MaxDim");

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);

                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0x2A }, false, "MaxDim", "",2);

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);
                }
                else if (ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer)
                {
                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                    {
                        // Maximum level sits at offset +3 in both blocks.
                        ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + (uDALIPowerOnLogAdr + 3)] = powerOnLogTemp;
                        ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + (uDALIPowerOnLineAdr + 3)] = powerOnLineTemp;

                        ClassAdrSpace.DicRecWriteAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + (uDALIPowerOnLogAdr + 3), 1);
                        ClassAdrSpace.DicRecWriteAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + (uDALIPowerOnLineAdr + 3), 1);
                    }
                    else {
                        // Example: start page 4 gives 0x44C for the log copy and 0x462 for the
                        // linear copy.
                        ClassAdrSpace.ItemEEPAdr[uDALIDimOptStartPage * uchoffsetvalue + (uDALIPowerOnLogAdr + 3)] = powerOnLogTemp;
                        ClassAdrSpace.ItemEEPAdr[uDALIDimOptStartPage * uchoffsetvalue + (uDALIPowerOnLineAdr + 3)] = powerOnLineTemp;

                        ClassAdrSpace.DicRecWriteAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + (uDALIPowerOnLogAdr + 3), 1);
                        ClassAdrSpace.DicRecWriteAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + (uDALIPowerOnLineAdr + 3), 1);
                    }
                }
            }

            if (bMdyDALIPowerOnDim)
            {
                // Power-on level uses offset +0 in both blocks.
                string tempStr = CommonClassGrp.CovertClass.ConvertHexValue(uDALIPowerOnDim, (bDALIOptDecDataFormat));
                byte Temp = (byte)Convert.ToInt16(tempStr, 16);
                byte powerOnLogTemp = Temp;


                byte powerOnLineTemp = Temp;

                if (BDimCurveLog)
                {
                    powerOnLogTemp = Temp;
                    powerOnLineTemp = CommonClassGrp.ClassDaliCurve.DALIV_GetPendingCurveLevel(powerOnLogTemp, !BDimCurveLog);
                }
                else
                {
                    powerOnLineTemp = Temp;
                    powerOnLogTemp = CommonClassGrp.ClassDaliCurve.DALIV_GetPendingCurveLevel(powerOnLogTemp, !BDimCurveLog);
                }

                //广播地址
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    ClassAdrSpace.DALIParaCMDInfo tmpDALICMDInfo;

                    // Power-on gets three frames: the value, the store to the short address, and a
                    // read-back. An entered 254 makes the expected reply "FE".
                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { 0xA3, Temp }, false, "PowerOnDim");

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);

                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0x2D }, false, "PowerOnDim","",2);

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);

                    // This frame has the true flag and carries the expected value as two hex
                    // digits. The raw sequence therefore ends with a frame that reads the stored
                    // level back for comparison.
                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0xA3 }, true, "PowerOnDim", Temp.ToString("X2"));

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);
                }
                else if (ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer)
                {
                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                    {
                        // Example: start page 5, channel 2, step 1 gives (5 + 2) * 0x100 + 0x49 =
                        // 0x749 and 0x75F.
                        ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIPowerOnLogAdr] = powerOnLogTemp;
                        ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIPowerOnLineAdr] = powerOnLineTemp;

                        ClassAdrSpace.DicRecWriteAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIPowerOnLogAdr, 1);
                        ClassAdrSpace.DicRecWriteAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIPowerOnLineAdr, 1);
                    }
                    else
                    {
                        ClassAdrSpace.ItemEEPAdr[uDALIDimOptStartPage * uchoffsetvalue + uDALIPowerOnLogAdr] = powerOnLogTemp;
                        ClassAdrSpace.ItemEEPAdr[uDALIDimOptStartPage * uchoffsetvalue + uDALIPowerOnLineAdr] = powerOnLineTemp;

                        ClassAdrSpace.DicRecWriteAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + uDALIPowerOnLogAdr, 1);
                        ClassAdrSpace.DicRecWriteAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + uDALIPowerOnLineAdr, 1);
                    }
                }
            }

            if (bMdyDALISysFailDim)
            {
                // Failure level uses offset +1 in both blocks.
                string tempStr = CommonClassGrp.CovertClass.ConvertHexValue(uDALISysFailDim, (bDALIOptDecDataFormat));
                byte Temp = (byte)Convert.ToInt16(tempStr, 16);
                byte powerOnLogTemp = Temp;

                byte powerOnLineTemp = Temp;

                if (BDimCurveLog)
                {
                    powerOnLogTemp = Temp;
                    powerOnLineTemp = CommonClassGrp.ClassDaliCurve.DALIV_GetPendingCurveLevel(powerOnLogTemp, !BDimCurveLog);
                }
                else
                {
                    powerOnLineTemp = Temp;
                    powerOnLogTemp = CommonClassGrp.ClassDaliCurve.DALIV_GetPendingCurveLevel(powerOnLogTemp, !BDimCurveLog);
                }

                //广播地址
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    ClassAdrSpace.DALIParaCMDInfo tmpDALICMDInfo;

                    // Same value, store and read-back pattern as the power-on level, with its own
                    // command bytes and the tag "SysFailDim".
                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { 0xA3, Temp }, false, "SysFailDim");

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);

                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0x2C }, false, "SysFailDim", "", 2);

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);

                    // This read-back frame carries the expected failure level as two hex digits.
                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0xA4 }, true, "SysFailDim", Temp.ToString("X2"));

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);
                }
                else if (ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer)
                {
                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                    {
                        // Example: DT8_1_9 with selection 1, channel 1, gives page 4 + 1 * 2 = 6,
                        // so the bytes are 0x64A and 0x660.
                        ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + (uDALIPowerOnLogAdr + 1)] = powerOnLogTemp;
                        ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + (uDALIPowerOnLineAdr + 1)] = powerOnLineTemp;

                        ClassAdrSpace.DicRecWriteAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + (uDALIPowerOnLogAdr + 1), 1);
                        ClassAdrSpace.DicRecWriteAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + (uDALIPowerOnLineAdr + 1), 1);
                    }
                    else {
                        ClassAdrSpace.ItemEEPAdr[uDALIDimOptStartPage * uchoffsetvalue + (uDALIPowerOnLogAdr + 1)] = powerOnLogTemp;
                        ClassAdrSpace.ItemEEPAdr[uDALIDimOptStartPage * uchoffsetvalue + (uDALIPowerOnLineAdr + 1)] = powerOnLineTemp;

                        ClassAdrSpace.DicRecWriteAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + (uDALIPowerOnLogAdr + 1), 1);
                        ClassAdrSpace.DicRecWriteAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + (uDALIPowerOnLineAdr + 1), 1);
                    }
                }
            }

            if (bMdyDALIFade)
            {
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    //设置调光渐变时间
                    ClassAdrSpace.DALIParaCMDInfo tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { 0xA3, (byte)uDALIFadeTime }, false, "DALIFadeTime");

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);

                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0x2E }, false, "DALIFadeTime","",2);

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);


                    //设置调光渐变率
                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { 0xA3, (byte)uDALIFadeRate }, false, "DALIFadeRate");
                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);

                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0x2F }, false, "DALIFadeRate","",2);
                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);
                }
                else if (ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer)
                {
                    byte Temp = 0;
                    // Fade time goes in the high nibble and fade rate in the low nibble. For
                    // example, time 3 and rate 7 give 0x37. The rate is masked to 4 bits but the
                    // time is not, so a time above 15 loses its upper bits when cast to a byte.
                    Temp = (byte)(uDALIFadeTime << 4 | (uDALIFadeRate & 0x0F));

                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                    {
                        // Example: DT8_1_9 with selection 1, channel 1, gives (4 + 2) * 0x100 +
                        // 0x40 = 0x640.
                        ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIFadeTimeAdr] = Temp;
                        ClassAdrSpace.DicRecWriteAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIFadeTimeAdr, 1);
                    }
                    else
                    {
                        // Example: start page 2 gives 0x240.
                        ClassAdrSpace.ItemEEPAdr[uDALIDimOptStartPage * uchoffsetvalue + uDALIFadeTimeAdr] = Temp;
                        ClassAdrSpace.DicRecWriteAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + uDALIFadeTimeAdr, 1);
                    }
                    


                }


            }

            //上电延时
            if (bMdyDALIPowOnDelay)
            {
                //小于了这个版本就不操作DALI版本更新到0.12就操作选择的数据
                if (GlobalClass.uDALIVersion < 0x0C)
                {
                    // This return ends the whole method in both protocols. The delay block is
                    // last, so settings queued earlier stay queued.
                    return;
                }

                // The starting 0xFF is replaced in both accepted branches. Any other selection
                // returns before Temp is used.
                byte Temp = 0xFF;

                // Selection 1 is stored as 0x00 and selection 0 as 0xFF. Any other selection
                // returns without queuing anything.
                if (uSelDALIPwOnDelay == 1)
                {
                    Temp = 0x00;
                }
                else if (uSelDALIPwOnDelay == 0)
                {
                    Temp = 0xFF;
                }
                else {
                    //其他手动输入模式不做操作
                    return;
                }

                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    ClassAdrSpace.DALIParaCMDInfo tmpDALICMDInfo;

                    // Three frames again: the value, the store, and a read-back whose expected
                    // text is "FF" or "00".
                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { 0xA3, Temp }, false, "PowerOnDelay");

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);

                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0x82 }, false, "PowerOnDelay", "", 2);

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);

                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0xAB }, true, "PowerOnDelay", Temp.ToString("X2"));

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);
                }
                else if (ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer)
                {
                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                    {
                        // Example: start page 4, channel 3, step 2 gives (4 + 6) * 0x100 + 0x73 =
                        // 0xA73.
                        ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIPowerOnDelayAdr] = Temp;

                        ClassAdrSpace.DicRecWriteAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIPowerOnDelayAdr, 1);
                    }
                    else {
                        // Example: start page 2 gives 0x273.
                        ClassAdrSpace.ItemEEPAdr[uDALIDimOptStartPage * uchoffsetvalue + uDALIPowerOnDelayAdr] = Temp;

                        ClassAdrSpace.DicRecWriteAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + uDALIPowerOnDelayAdr, 1);
                    }
                }
            }


            
        }

        /// <summary>
        /// Queues reads for the flagged settings. Raw mode adds query frames, each tagged with the
        /// name that ReadFillDataInfo matches on. Memory mode records addresses to fetch. Both
        /// curve copies are fetched, although only the copy for the active curve is used later.
        /// </summary>
        public override void ReadAdrDataInfo()
        {
            // One variable is reused for every frame. Each frame is added to the list before the
            // next one is built.
            ClassAdrSpace.DALIParaCMDInfo tmpDALICMDInfo=null;

            // The blocks run in the same order as the write path: curve, minimum, maximum,
            // power-on, failure, fade, delay. Raw queries are appended in that order.
            if (bMdyDALIDimCurve)
            {
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    // This frame must come before the curve query that follows it.
                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { 0xC1, 0x06}, false, "DimCurve", "",1);

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);

                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0xEE }, true, "DimCurve", "",1);

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);

                }
                else
                {
                    // Here the else branch covers every protocol except the raw programmer,
                    // whereas the write path tests NFC_Programmer explicitly.
                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                    {
                        ClassAdrSpace.DicReadRecAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIDimCurveAdr, 1);
                    }
                    else {
                        ClassAdrSpace.DicReadRecAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + uDALIDimCurveAdr, 1);
                    }
                }
            }

            if (bMdyDALIOptMinDim)
            {
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    // The tag "MinDim" is the name the raw branch of ReadFillDataInfo matches on.
                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0xA2 }, true, "MinDim", "",1);

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);
                }
                else
                {
                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                    {
                        // Example: start page 2, channel 0, lists 0x24B and 0x261.
                        ClassAdrSpace.DicReadRecAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + (uDALIPowerOnLogAdr + 2), 1);
                        ClassAdrSpace.DicReadRecAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + (uDALIPowerOnLineAdr + 2), 1);
                    }
                    else {
                        ClassAdrSpace.DicReadRecAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + (uDALIPowerOnLogAdr + 2), 1);
                        ClassAdrSpace.DicReadRecAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + (uDALIPowerOnLineAdr + 2), 1);
                    }
                }
            }

            if (bMdyDALIOptMaxDim)
            {
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    // Tagged "MaxDim" for the matching fill branch.
                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0xA1 }, true, "MaxDim", "",1);

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);
                }
                else
                {
                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                    {
                        ClassAdrSpace.DicReadRecAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + (uDALIPowerOnLogAdr + 3), 1);
                        ClassAdrSpace.DicReadRecAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + (uDALIPowerOnLineAdr + 3), 1);
                    }
                    else {
                        ClassAdrSpace.DicReadRecAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + (uDALIPowerOnLogAdr + 3), 1);
                        ClassAdrSpace.DicReadRecAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + (uDALIPowerOnLineAdr + 3), 1);
                    }
                }
            }

            if (bMdyDALIPowerOnDim)
            {
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    // The same tag "PowerOnDim" is used by the write-side read-back frame.
                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0xA3 }, true, "PowerOnDim", "",1);

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);
                }
                else
                {
                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                    {
                        //最小最大上电
                        ClassAdrSpace.DicReadRecAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIPowerOnLogAdr, 1);
                        ClassAdrSpace.DicReadRecAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIPowerOnLineAdr, 1);
                    }
                    else {
                        //最小最大上电
                        ClassAdrSpace.DicReadRecAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + uDALIPowerOnLogAdr, 1);
                        ClassAdrSpace.DicReadRecAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + uDALIPowerOnLineAdr, 1);
                    }
                }
            }

            if (bMdyDALISysFailDim)
            {
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    // Tagged "FailedLevel" rather than "SysFailDim". ReadFillDataInfo matches on
                    // this exact name.
                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0xA4 }, true, "FailedLevel", "",1);

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);
                }
                else
                {
                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                    {
                        ClassAdrSpace.DicReadRecAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + (uDALIPowerOnLogAdr + 1), 1);
                        ClassAdrSpace.DicReadRecAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + (uDALIPowerOnLineAdr + 1), 1);
                    }
                    else {
                        ClassAdrSpace.DicReadRecAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + (uDALIPowerOnLogAdr + 1), 1);
                        ClassAdrSpace.DicReadRecAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + (uDALIPowerOnLineAdr + 1), 1);
                    }
                }
            }

            if (bMdyDALIFade)
            {
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    // One query covers both fade values. The fill splits its reply into time and
                    // rate.
                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0xA5 }, true, "FadeTime", "",1);

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);


                }
                else
                {
                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                    {
                        // Example: DT8_1_9 with selection 1, channel 1, lists 0x640.
                        ClassAdrSpace.DicReadRecAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIFadeTimeAdr, 1);
                    }
                    else {
                        ClassAdrSpace.DicReadRecAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + uDALIFadeTimeAdr, 1);
                    }
                }


            }

            if (bMdyDALIPowOnDelay)
            {
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    tmpDALICMDInfo = new ClassAdrSpace.DALIParaCMDInfo(new byte[] { DALISceneDim.UDALIShortAdr, 0xAB }, true, "PowerOnDelay", "",1);

                    ClassAdrSpace.lstDALICMDInfo.Add(tmpDALICMDInfo);

                    // Power-on delay is the last block, so returning here ends the read queue for
                    // raw mode.
                    return;
                }
                else
                {
                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                    {
                        // The delay byte is listed in memory mode whatever the version. The
                        // version check happens only when the byte is filled.
                        ClassAdrSpace.DicReadRecAdr.Add(((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIPowerOnDelayAdr, 1);
                    }
                    else {
                        ClassAdrSpace.DicReadRecAdr.Add(uDALIDimOptStartPage * uchoffsetvalue + uDALIPowerOnDelayAdr, 1);
                    }
                }


            }
        }
        /// <summary>
        /// Copies read results back into the settings. Raw mode matches reply names. Memory mode
        /// takes bytes from the memory image at the same addresses used for writing.
        /// </summary>
        public override void ReadFillDataInfo()
        {
            // Raw replies are handled for every protocol except NFC, mirroring the else test in
            // ReadAdrDataInfo.
            if (ProtocolManager.eProtocolType != ProtocolType.NFC_Programmer)
            {
                string sname = "";

                string svalue = "";

                byte Temp = 0;

                // Replies are handled in list order, and names with no branch are ignored. The
                // modify flags are not checked here, so any reply with a known tag is applied. If
                // a tag repeats, the last one wins.
                foreach (KeyValuePair<string, string> kvp in ClassAdrSpace.lstDALICMDRead)
                {
                    sname = kvp.Key;

                    svalue = kvp.Value;

                    if (sname == "DimCurve")
                    {
                        // Replies are hex text. Zero selects the logarithmic curve; anything else
                        // selects linear.
                        Temp = (byte)(Convert.ToInt16(svalue,16));

                        if (Temp == 0)
                        {
                            bDimCurveLog = true;
                        }
                        else
                        {
                            bDimCurveLog = false;
                        }
                    }
                    if (sname == "MinDim")
                    {
                        // In decimal display mode the hex reply is converted to decimal text.
                        // Otherwise the hex text is kept as received.
                        if (bDALIOptDecDataFormat)
                        {
                            // Example: reply "FE" gives 254 and the text "254". Text that is not
                            // hex makes Convert.ToInt16 throw.
                            short tempStr = Convert.ToInt16(svalue, 16);

                            uDALIOptMinDim = tempStr.ToString();
                        }
                        else
                        {
                            // Hex mode keeps the reply text as it is, so its case and digit count
                            // follow the reply rather than the "X2" form used in memory mode.
                            uDALIOptMinDim = svalue;
                        }
                    }
                    if (sname == "MaxDim")
                    {
                        if (bDALIOptDecDataFormat)
                        {
                            short tempStr = Convert.ToInt16(svalue, 16);

                            uDALIOptMaxDim = tempStr.ToString();
                        }
                        else
                        {
                            uDALIOptMaxDim = svalue;
                        }
                    }
                    if (sname == "PowerOnDim")
                    {
                        if (bDALIOptDecDataFormat)
                        {
                            short tempStr = Convert.ToInt16(svalue, 16);

                            uDALIPowerOnDim = tempStr.ToString();
                        }
                        else
                        {
                            uDALIPowerOnDim = svalue;
                        }
                    }
                    if (sname == "FailedLevel")
                    {
                        if (bDALIOptDecDataFormat)
                        {
                            // Same hex-to-decimal conversion as the other levels, done inline.
                            uDALISysFailDim = (Convert.ToInt16(svalue, 16)).ToString();
                        }
                        else
                        {
                            uDALISysFailDim = svalue;
                        }
                    }
                    if (sname == "FadeTime")
                    {
                        Temp = (byte)(Convert.ToInt16(svalue, 16));

                        // Splits the packed byte the same way the write packs it. For example,
                        // 0x37 gives fade time 3 and rate 7.
                        int fadeTime = (Temp >> 4) & 0x0F;

                        int fadeRate = Temp & 0x0F;

                        uDALIFadeTime = fadeTime;

                        uDALIFadeRate = fadeRate;
                    }
                    if (sname == "PowerOnDelay")
                    {
                        Temp = (byte)(Convert.ToInt16(svalue, 16));

                        // Versions below 0x0C always report selection 2. For newer versions, 0x00
                        // maps to 1 and 0xFF maps to 0, the reverse of the write mapping. Any
                        // other byte also gives 2.
                        if (GlobalClass.uDALIVersion < 0x0C)
                        {
                            uSelDALIPwOnDelay = 0x02;
                            
                        }
                        else if (Temp == 0x00)
                        {
                            uSelDALIPwOnDelay = 1;


                        }
                        else if (Temp == 0xFF)
                        {
                            uSelDALIPwOnDelay = 0;
                        }
                        else
                        {
                            uSelDALIPwOnDelay = 0x02;
                        }

                    }

                    

                }


                


            }
            else
            {
                // Each memory block below checks its own modify flag and uses the same
                // multi-channel test as the write path.
                byte Temp = 0;
                //调光模式
                if (bMdyDALIDimCurve)
                {
                    // Reads the single-page address first. The multi-channel condition then
                    // overrides it with the channel's own page.
                    Temp = ClassAdrSpace.ItemEEPAdr[uDALIDimOptStartPage * uchoffsetvalue + uDALIDimCurveAdr];

                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                    {
                        Temp = ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIDimCurveAdr];
                    }

                    // Any byte other than 0 counts as linear, so an unprogrammed byte such as 0xFF
                    // reads as linear.
                    if (Temp == 0)
                    {
                        bDimCurveLog = true;
                    }
                    else
                    {
                        bDimCurveLog = false;
                    }
                }



                //自定义调光参数
                //最小参数
                if (bMdyDALIOptMinDim)
                {
                    // Only the copy for the curve currently chosen is read back into the setting.
                    // So the curve must be filled in before the levels, as it is above.
                    if (BDimCurveLog)
                    {
                        Temp = ClassAdrSpace.ItemEEPAdr[(uDALIDimOptStartPage * uchoffsetvalue) + uDALIPowerOnLogAdr + 0x02];

                        if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                        {
                            Temp = ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIPowerOnLogAdr + 0x02];
                        }
                    }
                    else
                    {
                        // Example: linear curve with start page 2 reads 0x261 in single-page mode.
                        Temp = ClassAdrSpace.ItemEEPAdr[(uDALIDimOptStartPage * uchoffsetvalue) + uDALIPowerOnLineAdr + 0x02];

                        if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                        {
                            Temp = ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIPowerOnLineAdr + 0x02];
                        }
                    }

                    // Decimal mode gives plain digits. Hex mode gives two upper-case digits, for
                    // example 0x0A gives "0A".
                    if (bDALIOptDecDataFormat)
                    {
                            uDALIOptMinDim = Temp.ToString();
                    }
                    else
                    {
                        uDALIOptMinDim = Temp.ToString("X2");
                    }
                }
                //最大参数
                if (bMdyDALIOptMaxDim)
                {


                    // Same pattern as the minimum, at offset +3.
                    if (BDimCurveLog)
                    {
                        Temp = ClassAdrSpace.ItemEEPAdr[(uDALIDimOptStartPage * uchoffsetvalue) + uDALIPowerOnLogAdr + 0x03];

                        if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                        {
                            Temp = ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIPowerOnLogAdr + 0x03];
                        }
                    }
                    else
                    {
                        Temp = ClassAdrSpace.ItemEEPAdr[(uDALIDimOptStartPage * uchoffsetvalue) + uDALIPowerOnLineAdr + 0x03];

                        if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                        {
                            Temp = ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIPowerOnLineAdr + 0x03];
                        }
                    }

                    if (bDALIOptDecDataFormat)
                    {
                        uDALIOptMaxDim = Temp.ToString();
                    }
                    else
                    {
                        uDALIOptMaxDim = Temp.ToString("X2");
                    }
                }
                //上电参数
                if (bMdyDALIPowerOnDim)
                {
                    // Power-on uses offset +0 of whichever block matches the current curve.
                    if (BDimCurveLog)
                    {
                        Temp = ClassAdrSpace.ItemEEPAdr[(uDALIDimOptStartPage * uchoffsetvalue) + uDALIPowerOnLogAdr];

                        if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                        {
                            Temp = ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIPowerOnLogAdr];
                        }
                    }
                    else
                    {
                        Temp = ClassAdrSpace.ItemEEPAdr[(uDALIDimOptStartPage * uchoffsetvalue) + uDALIPowerOnLineAdr];

                        if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                        {
                            Temp = ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIPowerOnLineAdr];
                        }
                    }

                    if (bDALIOptDecDataFormat)
                    {
                        uDALIPowerOnDim = Temp.ToString();
                    }
                    else
                    {
                        uDALIPowerOnDim = Temp.ToString("X2");

                    }
                }
                //故障参数
                if (bMdyDALISysFailDim)
                {
                    // Failure uses offset +1 of the same block.
                    if (BDimCurveLog)
                    {
                        Temp = ClassAdrSpace.ItemEEPAdr[(uDALIDimOptStartPage * uchoffsetvalue) + uDALIPowerOnLogAdr + 0x01];

                        if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                        {
                            Temp = ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIPowerOnLogAdr + 0x01];
                        }
                    }
                    else
                    {
                        Temp = ClassAdrSpace.ItemEEPAdr[(uDALIDimOptStartPage * uchoffsetvalue) + uDALIPowerOnLineAdr + 0x01];

                        if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                        {
                            Temp = ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIPowerOnLineAdr + 0x01];
                        }
                    }
                    if (bDALIOptDecDataFormat)
                    {
                        uDALISysFailDim = Temp.ToString();
                    }
                    else
                    {
                        uDALISysFailDim = Temp.ToString("X2");
                    }
                }
                //调光时长和渐变
                if (bMdyDALIFade)
                {
                    //调光渐变速率
                    Temp = ClassAdrSpace.ItemEEPAdr[uDALIDimOptStartPage * uchoffsetvalue + uDALIFadeTimeAdr];

                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                    {
                        Temp = ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIFadeTimeAdr];
                    }

                    // Example: 0x07 gives time 0 and rate 7, the defaults.
                    int fadeTime = (Temp >> 4) & 0x0F;

                    int fadeRate = Temp & 0x0F;

                    uDALIFadeTime = fadeTime;

                    uDALIFadeRate = fadeRate;
                }

                //上电延时
                if (bMdyDALIPowOnDelay)
                {
                    // The byte is read before the version test, but an older version ignores it.
                    Temp = ClassAdrSpace.ItemEEPAdr[uDALIDimOptStartPage * uchoffsetvalue + uDALIPowerOnDelayAdr];

                    if (DALIDT6Item.UDALIOutFatSel == 1 && itemtmp[0].UMulCount > 1)
                    {
                        Temp = ClassAdrSpace.ItemEEPAdr[((uDALIDimOptStartPage + ClassMulInfo.uMulCHindex * upageoffset) * uchoffsetvalue) + uDALIPowerOnDelayAdr];
                    }

                    // Versions below 0x0C report selection 2 and return. This block is last, so
                    // nothing else is skipped.
                    if (GlobalClass.uDALIVersion < 0x0C)
                    {
                        uSelDALIPwOnDelay = 0x02;
                        return;
                    }
                    // Same mapping as the raw branch, tested in the opposite order: 0xFF gives 0,
                    // 0x00 gives 1, and any other byte gives 2.
                    if (Temp == 0xFF)
                    {
                        uSelDALIPwOnDelay = 0;
                    }
                    else if (Temp == 0x00)
                    {
                        uSelDALIPwOnDelay = 1;
                    }
                    else
                    {
                        uSelDALIPwOnDelay = 2;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 配置文件进行操作
        /// </summary>
        public override void SaveCFGFile(string sFileName)
        {
            #region
            // Every flag is saved as "1" or "0". LoadCFGFile treats any non-zero number as true.
            int tempInt = bMdyDALIDimCurve ? 1 : 0;

            ClassRorWINI.WritePrivateProfileString("DALIPara", "DimCurveEn", tempInt.ToString(), sFileName);

            // Stored inverted: logarithmic is saved as 0 and linear as 1, matching the curve byte
            // written to the device.
            tempInt = bDimCurveLog ? 0 : 1;

            ClassRorWINI.WritePrivateProfileString("DALIPara", "DimCurveValue", tempInt.ToString(), sFileName);


            //选择自定义调光模式
            tempInt = bMdyDALIDimOpt ? 1 : 0;

            ClassRorWINI.WritePrivateProfileString("DALIPara", "DimSel", tempInt.ToString(), sFileName);


            tempInt = bMdyDALIOptMinDim ? 1 : 0;

            ClassRorWINI.WritePrivateProfileString("DALIPara", "DimMinLevEn", tempInt.ToString(), sFileName);

            // The level text is saved as it stands, in the current format. BDALIOptDecDataFormat
            // itself is not written, so the file does not record which format the text uses.
            ClassRorWINI.WritePrivateProfileString("DALIPara", "DimMinLev", uDALIOptMinDim, sFileName);


            tempInt = bMdyDALIOptMaxDim ? 1 : 0;

            ClassRorWINI.WritePrivateProfileString("DALIPara", "DimMaxLevEn", tempInt.ToString(), sFileName);

            ClassRorWINI.WritePrivateProfileString("DALIPara", "DimMaxLev", uDALIOptMaxDim, sFileName);


            tempInt = bMdyDALIPowerOnDim ? 1 : 0;

            ClassRorWINI.WritePrivateProfileString("DALIPara", "DimPowerLevEn", tempInt.ToString(), sFileName);

            ClassRorWINI.WritePrivateProfileString("DALIPara", "DimPowerLev", uDALIPowerOnDim, sFileName);

            //上电延时
            tempInt = bMdyDALIPowOnDelay ? 1 : 0;

            ClassRorWINI.WritePrivateProfileString("DALIPara", "DimPowerOnDelayEn", tempInt.ToString(), sFileName);

            // The selection is saved as its number, 0, 1 or 2, not as the byte written to the
            // device.
            ClassRorWINI.WritePrivateProfileString("DALIPara", "DimPowerOnDelay", uSelDALIPwOnDelay.ToString(), sFileName);

            tempInt = bMdyDALISysFailDim ? 1 : 0;

            ClassRorWINI.WritePrivateProfileString("DALIPara", "DimFailLevEn", tempInt.ToString(), sFileName);

            ClassRorWINI.WritePrivateProfileString("DALIPara", "DimFailLev",uDALISysFailDim, sFileName);

            tempInt = bMdyDALIFade ? 1 : 0;

            // A single enable key covers both fade values, which are saved as separate keys below
            // it.
            ClassRorWINI.WritePrivateProfileString("DALIPara", "DimFadeTimEn", tempInt.ToString(), sFileName);

            ClassRorWINI.WritePrivateProfileString("DALIPara", "DimFadeTim", uDALIFadeTime.ToString(), sFileName);

            ClassRorWINI.WritePrivateProfileString("DALIPara", "DimFadeRate", uDALIFadeRate.ToString(), sFileName);
#endregion
        }

        /// <summary>
        /// Loads settings saved by SaveCFGFile. A missing or empty flag key leaves that flag
        /// unchanged. Non-numeric text makes Convert.ToInt16 throw.
        /// </summary>
        public override string LoadCFGFile(string sFileName)
        {
            #region

            //成员变量
            //是否自定义调光曲线
            string TempProjectConfigStr = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "DimCurveEn", null);
            // Any non-zero number, such as "2", sets the flag.
            if (!string.IsNullOrEmpty(TempProjectConfigStr))//不为空
            {
                if (Convert.ToInt16(TempProjectConfigStr) == 0)
                {
                    bMdyDALIDimCurve = false;
                }
                else
                {
                    bMdyDALIDimCurve = true;
                }
            }

            TempProjectConfigStr = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "DimCurveValue", null);
            if (!string.IsNullOrEmpty(TempProjectConfigStr))//不为空
            {
                // 0 gives logarithmic, the reverse of the flag, matching the inverted value
                // SaveCFGFile writes.
                if (Convert.ToInt16(TempProjectConfigStr) == 0)
                {
                    bDimCurveLog = true;
                }
                else
                {
                    bDimCurveLog = false;
                }
            }

            TempProjectConfigStr = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "DimSel", null);
            if (!string.IsNullOrEmpty(TempProjectConfigStr))//不为空
            {
                if (Convert.ToInt16(TempProjectConfigStr) == 0)
                {
                    bMdyDALIDimOpt = false;
                }
                else
                {
                    bMdyDALIDimOpt = true;
                }
            }

            TempProjectConfigStr = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "DimMinLevEn", null);
            if (!string.IsNullOrEmpty(TempProjectConfigStr))//不为空
            {
                if (Convert.ToInt16(TempProjectConfigStr) == 0)
                {
                    bMdyDALIOptMinDim = false;
                }
                else
                {
                    bMdyDALIOptMinDim = true;
                }
            }
            TempProjectConfigStr = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "DimMinLev", null);
            // Assigned without an empty check, so a missing key overwrites the current level too.
            uDALIOptMinDim = TempProjectConfigStr;



            TempProjectConfigStr = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "DimMaxLevEn", null);
            if (!string.IsNullOrEmpty(TempProjectConfigStr))//不为空
            {
                if (Convert.ToInt16(TempProjectConfigStr) == 0)
                {
                    bMdyDALIOptMaxDim = false;
                }
                else
                {
                    bMdyDALIOptMaxDim = true;
                }
            }

            TempProjectConfigStr = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "DimMaxLev", null);
            // Same unconditional assignment as the minimum level.
            uDALIOptMaxDim = TempProjectConfigStr;


            TempProjectConfigStr = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "DimPowerLevEn", null);
            if (!string.IsNullOrEmpty(TempProjectConfigStr))//不为空
            {
                if (Convert.ToInt16(TempProjectConfigStr) == 0)
                {
                    bMdyDALIPowerOnDim = false;
                }
                else
                {
                    bMdyDALIPowerOnDim = true;
                }
            }

            TempProjectConfigStr = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "DimPowerLev", null);
            // Power-on level text is also assigned without an empty check.
            uDALIPowerOnDim = TempProjectConfigStr;
            //上电延时
            TempProjectConfigStr = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "DimPowerOnDelayEn", null);
            if (!string.IsNullOrEmpty(TempProjectConfigStr))//不为空
            {
                if (Convert.ToInt16(TempProjectConfigStr) == 0)
                {
                    bMdyDALIPowOnDelay = false;
                }
                else
                {
                    bMdyDALIPowOnDelay = true;
                }
            }
            TempProjectConfigStr = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "DimPowerOnDelay", null);
            // Convert.ToInt16 on a null string returns 0, so a missing key selects 0.
            uSelDALIPwOnDelay = Convert.ToInt16(TempProjectConfigStr);


            TempProjectConfigStr = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "DimFailLevEn", null);
            if (!string.IsNullOrEmpty(TempProjectConfigStr))//不为空
            {
                if (Convert.ToInt16(TempProjectConfigStr) == 0)
                {
                    bMdyDALISysFailDim = false;
                }
                else
                {
                    bMdyDALISysFailDim = true;
                }
            }

            TempProjectConfigStr = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "DimFailLev", null);
            // Failure level text is assigned the same way.
            uDALISysFailDim = TempProjectConfigStr;


            TempProjectConfigStr = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "DimFadeTimEn", null);
            if (!string.IsNullOrEmpty(TempProjectConfigStr))//不为空
            {
                if (Convert.ToInt16(TempProjectConfigStr) == 0)
                {
                    bMdyDALIFade = false;
                }
                else
                {
                    bMdyDALIFade = true;
                }
            }

            TempProjectConfigStr = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "DimFadeTim", null);
            if (!string.IsNullOrEmpty(TempProjectConfigStr))
            {
                // A missing fade key leaves the current value. This differs from the level keys
                // above.
                uDALIFadeTime = Convert.ToInt16(TempProjectConfigStr);
            }


            TempProjectConfigStr = ClassRorWINI.INIGetStringValue(sFileName, "DALIPara", "DimFadeRate", null);
            if (!string.IsNullOrEmpty(TempProjectConfigStr))
            {
                // Goes through the property setter, which sets the same field. The short result
                // widens to int.
                UDALIFadeRate = Convert.ToInt16(TempProjectConfigStr);
            }


#endregion
            // Always returns an empty string. Bad numeric text shows up only as an exception from
            // Convert.
            return string.Empty;
        }

    }
}
