/*
 * Moves the timer-mode dimming curve between three places: the shared string and byte settings
 * held here, the lists in ClassTimePara, and the EEPROM image ClassAdrSpace.ItemEEPAdr.
 * EEPROMAdrIdentify picks the curve and record-time start addresses from the protocol and EEPROM
 * type, and every other method indexes the image from those two addresses, so it has to run again
 * whenever either type changes. WriteAdrDataInfo encodes the curve for type 0xA0, 0x50 or 0xD0
 * into the image and queues the byte ranges to send. ReadAdrDataInfo queues the same ranges to
 * fetch, and ReadFillDataInfo decodes whatever the image holds at them. SaveCFGFile writes the
 * same settings to an INI file. All settings are static, so every instance reads and changes the
 * same values.
 */
using System;
using CommonDB;
using System.Windows.Forms;

using CommonClassGrp;
using CommonLanguage;
using Communication;

namespace DALRIVIK.TestItems
{
    /// <summary>
    /// Each instance stores only the series info it was built with. Every other setting is a static
    /// field, so building a second instance does not give it separate settings.
    /// </summary>
    public class TimerModeItems:ItemBase
    {
        /// <summary>
        /// Element 0 supplies the function list, which is checked for "2009" before any write, and
        /// the CPU chip string that picks the read layout. Methods index [0] directly, so an empty
        /// array throws there.
        /// </summary>
        private CommonClassGrp.ItemSeriesInfo[] itemtmp = null;
        /// <summary>
        /// WriteAdrDataInfo writes nothing unless this flag is true. RestoreDefaultValue clears it.
        /// </summary>
        private static bool bTimeCurveMdf = false;
        /// <summary>
        /// These defaults match RestoreDefaultValue. sMidTimeAdapt must keep the "HH:mm" form
        /// because the first two characters are parsed as the hour. The two total-time strings are
        /// cut with Substring(0, 2), so they need at least two characters. The two actual-total
        /// strings stay null until ReadActualTotalTime runs.
        /// </summary>
        private static string
            sInitialLevel = "100",
            sInitialColdLevel = "100",
            sInitialHoldTime = "0",
            sInitialFadeTime = "0",
            sMidTimeAdapt = "00:00",
            sTotaltimeHours = "14",
            sTotaltimeMinutes = "00",
            sActualTotaltimeHours = null,
            sActualTotaltimeMinutes = null;
        /// <summary>
        /// Picks the curve encoding: 0xD0 and 0x50 have their own branches, and any other value is
        /// written with the traditional layout. On read, only 0xA0, 0xD0 and 0x50 are decoded.
        /// </summary>
        public static byte uTimeCurveType = 0xA0;
        /// <summary>
        /// Base index of the curve block. EEPROMAdrIdentify overwrites it, and this initial value
        /// equals that method's final fallback. As a byte it cannot pass 0xFF.
        /// </summary>
        public static byte uTimeCurveStartAdr = 0x40;
        /// <summary>
        /// Base index of the three-byte total-time record. It is an int because some layouts place
        /// it above 0xFF, for example 0x2FC.
        /// </summary>
        public static int uRecordTimeStartAdr = 0x80;
        public TimerModeItems(CommonClassGrp.ItemSeriesInfo[] ic) : base(ic)
        {
            itemtmp = ic;
        }

        /// <summary>
        /// Setting this to true is one of the three conditions WriteAdrDataInfo checks before it
        /// encodes anything.
        /// </summary>
        public static bool BTimeCurveMdf
        {
            get
            {

                return TimerModeItems.bTimeCurveMdf;
            }
            set
            {

                TimerModeItems.bTimeCurveMdf = value;
            }
        }
        
        /// <summary>
        /// None of these static accessors validate their input. Any value that Convert.ToInt16
        /// cannot parse makes the later encode throw instead.
        /// </summary>
        public static string SInitialLevel
        {
            get
            {

                return TimerModeItems.sInitialLevel;
            }
            set
            {

                TimerModeItems.sInitialLevel = value;
            }
        }

        public static string SInitialColdLevel
        {
            get
            {

                return TimerModeItems.sInitialColdLevel;
            }
            set
            {

                TimerModeItems.sInitialColdLevel = value;
            }
        }

        public static string SInitialHoldTime
        {
            get
            {

                return TimerModeItems.sInitialHoldTime;
            }
            set
            {

                TimerModeItems.sInitialHoldTime = value;
            }
        }

        public static string SInitialFadeTime
        {
            get
            {

                return TimerModeItems.sInitialFadeTime;
            }
            set
            {

                TimerModeItems.sInitialFadeTime = value;
            }
        }
        
        /// <summary>
        /// Expected in "HH:mm" form. Hours below 10 are treated as after midnight by RtnMidData,
        /// GetCFGFileMidNight and the midnight decode.
        /// </summary>
        public static string SMidTimeAdapt
        {
            get
            {

                return TimerModeItems.sMidTimeAdapt;
            }
            set
            {

                TimerModeItems.sMidTimeAdapt = value;
            }
        }

        /// <summary>
        /// Kept as two-digit text. CalculateTotalTime takes its first two characters as whole
        /// hours.
        /// </summary>
        public static string STotaltimeHours
        {
            get
            {

                return TimerModeItems.sTotaltimeHours;
            }
            set
            {

                TimerModeItems.sTotaltimeHours = value;
            }
        }

        /// <summary>
        /// Filled only from a stored record byte by ReadActualTotalTime. Nothing in this class
        /// writes it back to the image.
        /// </summary>
        public static string SActualTotaltimeHours
        {
            get
            {
                return TimerModeItems.sActualTotaltimeHours;
            }
            set
            {                           
                TimerModeItems.sActualTotaltimeHours = value;
            }
        }

        public static string STotaltimeMinutes
        {
            get
            {

                return TimerModeItems.sTotaltimeMinutes;
            }
            set
            {

                TimerModeItems.sTotaltimeMinutes = value;
            }
        }
        
        public static string SActualTotaltimeMinutes
        {
            get
            {
                return TimerModeItems.sActualTotaltimeMinutes;
            }
            set
            {
                TimerModeItems.sActualTotaltimeMinutes = value;
            }
        }
        
        public static byte UTimeCurveType
        {
            get
            {

                return TimerModeItems.uTimeCurveType;
            }
            set
            {

                TimerModeItems.uTimeCurveType = value;
            }
        }
        
        public static byte UTimeCurveStartAdr
        {
            get
            {

                return TimerModeItems.uTimeCurveStartAdr;
            }
            set
            {

                TimerModeItems.uTimeCurveStartAdr = value;
            }
        }
        
        public static int URecordTimeStartAdr
        {
            get
            {

                return TimerModeItems.uRecordTimeStartAdr;
            }
            set
            {

                TimerModeItems.uRecordTimeStartAdr = value;
            }
        }

        /// <summary>
        /// DALI2 and DALI2_8K_132 share one layout under both protocols, and so does DALINV182. The
        /// other types differ: the programmer protocol falls back to 0x80/0x1B4, while other
        /// protocols give IIC2 0xA0/0xB8 and fall back to 0x40/0x80. For IIC2 the record address
        /// 0xB8 equals 0xA0 + 0x18, so the record lies inside the 0x30-byte curve block written for
        /// that type.
        /// </summary>
        public override void EEPROMAdrIdentify()
        {
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                if (ProtocolManager.eEEPROMType == EEPROMType.DALI2 ||
                    ProtocolManager.eEEPROMType == EEPROMType.DALI2_8K_132)
                {
                    uTimeCurveStartAdr = 0x50;
                    uRecordTimeStartAdr = 0x19c;
                }
                else if (ProtocolManager.eEEPROMType == EEPROMType.DALINV182)
                {
                    uTimeCurveStartAdr = 0x50;
                    uRecordTimeStartAdr = 0x2fc;
                }
                else
                {
                    uTimeCurveStartAdr = 0x80;
                    uRecordTimeStartAdr = 0x1b4;
                }
            }
            else
            {
                if (ProtocolManager.eEEPROMType == EEPROMType.IIC2)
                {
                    uTimeCurveStartAdr = 0xA0;//160
                    uRecordTimeStartAdr = 0xB8;
                }
                else if (ProtocolManager.eEEPROMType == EEPROMType.DALI2 || ProtocolManager.eEEPROMType == EEPROMType.DALI2_8K_132)
                {
                    uTimeCurveStartAdr = 0x50;   //80
                    uRecordTimeStartAdr = 0x19c; //412
                }
                else if (ProtocolManager.eEEPROMType == EEPROMType.DALINV182)
                {
                    uTimeCurveStartAdr = 0x50;
                    uRecordTimeStartAdr = 0x2fc;
                }
                else
                {
                    uTimeCurveStartAdr = 0x40;
                    uRecordTimeStartAdr = 0x80;
                }
            }
        }

        /// <summary>
        /// Resets every setting to its field default and rebuilds the three ClassTimePara lists.
        /// The start addresses and the actual-total strings are left unchanged, so
        /// EEPROMAdrIdentify does not need to run again afterwards.
        /// </summary>
        public override void RestoreDefaultValue()
        {
            bTimeCurveMdf = false;
            sInitialLevel = "100";
            sInitialColdLevel = "100";
            sInitialHoldTime = "0";
            sInitialFadeTime = "0";
            sMidTimeAdapt = "00:00";
            sTotaltimeHours = "14";
            sTotaltimeMinutes = "00";
            uTimeCurveType = 0xA0;
            CommonClassGrp.ClassTimePara.InitTradTimePara();
            CommonClassGrp.ClassTimePara.InitMidNightTimePara();
            CommonClassGrp.ClassTimePara.InitAdaptPercentTimePara();
        }

        /// <summary>
        /// Runs only when the write function is enabled, the curve has been marked as modified, and
        /// the "2009" function appears in the series config. Bytes are written into the image
        /// first, then the range to send is queued. An exception anywhere ends the method part-way
        /// and leaves the bytes already written in the image.
        /// </summary>
        public override void WriteAdrDataInfo()
        {
            try
            {
                if (ModeSetItems.BWriteFunEn && bTimeCurveMdf && itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2009"))
                {
                    // uTotalTime stays 0 in the traditional branch, so all three record bytes are
                    // written as zero for that curve type.
                    byte uTotalTime = 0;
                    byte uDataPar = 0;
                    ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr] = uTimeCurveType;
                    // For the DALI2 family, initial level, hold and fade take the first three
                    // bytes, and uDataPar = 3 shifts the whole segment table by three. Each text
                    // value goes through Convert.ToInt16, which throws on non-numeric text, and
                    // the byte cast keeps only the low eight bits.
                    if (ProtocolManager.eEEPROMType == EEPROMType.DALI2 ||
                        ProtocolManager.eEEPROMType == EEPROMType.DALI2_8K_132 ||
                        ProtocolManager.eEEPROMType == EEPROMType.DALINV182)
                    {
                        ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr] = (byte)Convert.ToInt16(sInitialLevel);
                        ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr+1] = (byte)Convert.ToInt16(sInitialHoldTime);
                        ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr +2] = (byte)Convert.ToInt16(sInitialFadeTime);
                        uDataPar = 3;
                    }
                    // Segment i uses bytes +1+3i, +2+3i and +3+3i (plus uDataPar), which hold dim,
                    // hold hours and fade minutes. For example, segment 4 without the prefix uses
                    // +13, +14 and +15. The sixth dim goes at +0x10, and the cold dims go at the
                    // fixed offsets +0x18 to +0x1D whatever the prefix.
                    if (uTimeCurveType == 0xd0) //soft adapt timing 五段
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 1 + uDataPar] = (byte)CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[i].Udim;
                            ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 2 + uDataPar] = (byte)CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[i].UHoldtimeH;
                            ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 3 + uDataPar] = (byte)CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[i].UFadtimeM;
                            if (CommonClassGrp.ClassTimePara.bIsColdDdim)
                            {
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x18 + i] = (byte)CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[i].UColdDim;
                            }
                        }
                        ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x10 + uDataPar] = (byte)CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[5].Udim;
                        ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x11 + uDataPar] = (byte)CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[5].UHoldtimeH;
                        if (CommonClassGrp.ClassTimePara.bIsColdDdim)
                        {
                            ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x1D] = (byte)CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[5].UColdDim;
                        }
                        // Start and end are stored as whole quarter-hours, and any remainder is
                        // dropped. For example, 1080 minutes / 15 = 72, and 1085 minutes also
                        // gives 72.
                        double uStarttime = (double)CommonClassGrp.ClassTimePara.uStartTimeMinute / 15;
                        double uEndtime = (double)CommonClassGrp.ClassTimePara.uEndTimeMinute / 15;
                        ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x13 + uDataPar] = (byte)(int)uStarttime;
                        ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x14 + uDataPar] = (byte)(int)uEndtime;
                        // Total time is stored as a count of 5-minute units. For example, 12:00
                        // gives 720 / 5 = 144.
                        uTotalTime = CalculateTotalTime();
                    }
                    else if (uTimeCurveType == 0x50) //midnigh timing 256ms
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 1 + uDataPar] = (byte)CommonClassGrp.ClassTimePara.lstMidNightTimeDim[i].Udim;
                            // RtnMidData returns a signed quarter-hour offset from the midnight
                            // time and a fade of up to 60 minutes for this segment.
                            byte[] uMidData = RtnMidData(i);
                            ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 2 + uDataPar] = uMidData[0];
                            ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 3 + uDataPar] = uMidData[1];
                            if (CommonClassGrp.ClassTimePara.bIsColdDdim)
                            {
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x18 + i] = (byte)CommonClassGrp.ClassTimePara.lstMidNightTimeDim[i].UColdDim;
                            }
                        }
                        ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x10 + uDataPar] = (byte)CommonClassGrp.ClassTimePara.lstMidNightTimeDim[5].Udim;
                        // In this mode the sixth segment's hold byte is the fixed value 0xE4
                        // rather than a list value.
                        ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x11 + uDataPar] = 0xE4;
                        if (CommonClassGrp.ClassTimePara.bIsColdDdim)
                        {
                            ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x1D] = (byte)CommonClassGrp.ClassTimePara.lstMidNightTimeDim[5].UColdDim;
                        }
                        // Uses the 15-hour shifted clock from CalEEPROMOpenCloseLightTime. For
                        // example, a start of 180 minutes is stored as 72, and ReadFillDataInfo
                        // turns that back into 180.
                        byte uStartTime = CalEEPROMOpenCloseLightTime(CommonClassGrp.ClassTimePara.uStartTimeMinute);
                        ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x13 + uDataPar] = uStartTime;
                        byte uEndTime = CalEEPROMOpenCloseLightTime(CommonClassGrp.ClassTimePara.uEndTimeMinute);
                        ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x14 + uDataPar] = uEndTime;
                        uTotalTime = CalculateTotalTime();
                    }
                    else  //general traditional 16ms
                    {                        
                        for (int i = 0; i < 5; i++)
                        {
                            ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 1 + uDataPar] = (byte)CommonClassGrp.ClassTimePara.lstTradTimeDim[i].Udim;
                            // Hold time is packed in quarter-hours. For example, 2 h 30 min gives
                            // 2*4 + 30/15 = 10, and the read side recovers it as 10/4 = 2 h and
                            // 10%4*15 = 30 min.
                            ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 2 + uDataPar] = (byte)(CommonClassGrp.ClassTimePara.lstTradTimeDim[i].UHoldtimeH * 4 + CommonClassGrp.ClassTimePara.lstTradTimeDim[i].UHoldtimeM / 15);
                            ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 3 + uDataPar] = (byte)CommonClassGrp.ClassTimePara.lstTradTimeDim[i].UFadtimeM;
                            if (CommonClassGrp.ClassTimePara.bIsColdDdim)
                            {
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x18 + i] = (byte)CommonClassGrp.ClassTimePara.lstTradTimeDim[i].UColdDim;
                            }
                        }
                        ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x10 + uDataPar] = (byte)CommonClassGrp.ClassTimePara.lstTradTimeDim[5].Udim;
                        ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x11 + uDataPar] = 0x00;
                        if (CommonClassGrp.ClassTimePara.bIsColdDdim)
                        {
                            ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x1D] = (byte)CommonClassGrp.ClassTimePara.lstTradTimeDim[5].UColdDim;
                        }
                        // Start and end are fixed constants in this mode. ReadFillDataInfo does
                        // not decode them for type 0xA0.
                        ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x13 + uDataPar] = 0x44; 
                        ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x14 + uDataPar] = 0x1C; 
                    }

                    // The same total is written into all three record bytes.
                    ClassAdrSpace.ItemEEPAdr[uRecordTimeStartAdr] = uTotalTime;
                    ClassAdrSpace.ItemEEPAdr[uRecordTimeStartAdr+1] = uTotalTime;
                    ClassAdrSpace.ItemEEPAdr[uRecordTimeStartAdr+2] = uTotalTime;
                    // This branch copies 0x18 bytes from the curve start through LoadTimeData, so
                    // it has to come after every byte above has been written. The copy is queued
                    // together with the record bytes.
                    if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                    {
                        byte[] uLoadData = LoadTimeData(0x18);
                        ClassAdrSpace.DALIRestoreInfo dinfo = new ClassAdrSpace.DALIRestoreInfo(uTimeCurveStartAdr, 0x36, 3, uLoadData, uLoadData.Length);
                        ClassAdrSpace.lstDALIRetInfo.Add(dinfo);
                        dinfo = new ClassAdrSpace.DALIRestoreInfo(uRecordTimeStartAdr, 0x38, 3, new byte[] { uTotalTime, uTotalTime, uTotalTime }, 3);
                        ClassAdrSpace.lstDALIRetInfo.Add(dinfo);
                    }
                    else
                    {
                        if (!(ProtocolManager.eEEPROMType == EEPROMType.DALI2 ||
                             ProtocolManager.eEEPROMType == EEPROMType.DALI2_8K_132 ||
                             ProtocolManager.eEEPROMType == EEPROMType.DALINV182))
                        {
                            // Layouts outside the DALI2 family keep the fade at +0x12 instead of
                            // in the three-byte prefix.
                            ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x12] = (byte)Convert.ToInt16(sInitialFadeTime);
                            // The IIC2 layout fills a fixed block from +0x15 to +0x2F, puts the
                            // total at +0x18 to +0x1B and the initial level and hold at
                            // +0x1E/+0x1F, and queues 0x30 bytes from the curve start. For
                            // example, with the curve at 0xA0 the block covers 0xA0 to 0xCF, which
                            // includes the record address 0xB8.
                            if (ProtocolManager.eEEPROMType == EEPROMType.IIC2)
                            {
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x15] = 0xB8;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x16] = 0xC0;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x17] = 0xC4;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x18] = uTotalTime;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x19] = uTotalTime;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x1A] = uTotalTime;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x1B] = uTotalTime;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x1c] = 0x00;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x1d] = 0x00;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x1e] = (byte)Convert.ToInt16(sInitialLevel);
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x1f] = (byte)Convert.ToInt16(sInitialHoldTime);
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x20] = 0x00;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x21] = 0x00;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x22] = 0x00;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x23] = 0x00;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x24] = 0x00;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x25] = 0x00;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x26] = 0x00;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x27] = 0x00;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x28] = 0x06;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x29] = 0x64;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x2A] = 0x50;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x2B] = 0x3C;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x2C] = 0x28;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x2D] = 0x14;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x2E] = 0x32;
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x2F] = 0xBC;
                                ClassAdrSpace.DicRecWriteAdr.Add(uTimeCurveStartAdr, 0x30);
                            }
                            else
                            {
                                // Initial level and hold go at +0x15/+0x16. With cold dimming, the
                                // cold level at +0x17 and the cold dims at +0x18 to +0x1D also
                                // have to be sent, which is why the length grows from 0x17 to
                                // 0x1E.
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x15] = (byte)Convert.ToInt16(sInitialLevel);
                                ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x16] = (byte)Convert.ToInt16(sInitialHoldTime);
                                if (CommonClassGrp.ClassTimePara.bIsColdDdim)
                                {
                                    ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x17] = (byte)Convert.ToInt16(sInitialColdLevel);
                                    ClassAdrSpace.DicRecWriteAdr.Add(uTimeCurveStartAdr, 0x1e);
                                }
                                else
                                {
                                    ClassAdrSpace.DicRecWriteAdr.Add(uTimeCurveStartAdr, 0x17);
                                }
                                ClassAdrSpace.DicRecWriteAdr.Add(uRecordTimeStartAdr, 0x03);
                            }
                        }
                        else
                        {
                            // For the DALI2 family, 0x18 bytes cover the three-byte prefix and the
                            // segment table up to +0x17. The record is queued as its own three
                            // bytes.
                            ClassAdrSpace.DicRecWriteAdr.Add(uTimeCurveStartAdr, 0x18);
                            ClassAdrSpace.DicRecWriteAdr.Add(uRecordTimeStartAdr, 0x03);
                        }
                    }
                }
            }
            catch
            { CommonLanguage.TransCtr.Translate("Exception Error!"); }
        }

        /// <summary>
        /// Returns a new array holding uLoadDataLength bytes copied from the image, starting at the
        /// current curve start address.
        /// </summary>
        private byte[] LoadTimeData(int uLoadDataLength)
        {
            byte[] curveTimeItem = new byte[uLoadDataLength];
            for (int i = 0; i < uLoadDataLength; i++)
            {
                curveTimeItem[i] = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i];
            }
            return curveTimeItem;
        }

        /// <summary>
        /// Reverses WriteAdrDataInfo. The curve type comes from the first curve byte, the DALI2
        /// family prefix is decoded with the same three-byte shift, the selected ClassTimePara list
        /// is filled, and the total and actual-total strings are rebuilt. A type other than 0xA0,
        /// 0xD0 or 0x50 leaves every list unchanged.
        /// </summary>
        public override void ReadFillDataInfo()
        {
            uTimeCurveType = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr];
            byte uDataPar = 0;
            if (ProtocolManager.eEEPROMType == EEPROMType.DALI2 ||
                ProtocolManager.eEEPROMType == EEPROMType.DALI2_8K_132 ||
                ProtocolManager.eEEPROMType == EEPROMType.DALINV182)
            {
                sInitialLevel = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x01+0] + "";
                sInitialHoldTime = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x02+0] + ""; 
                sInitialFadeTime = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x03+0] + "";
                uDataPar=3;
            }
            if (uTimeCurveType == 0xA0) //general traditional
            {
                for (int i = 0; i < 5; i++)
                {
                    CommonClassGrp.ClassTimePara.lstTradTimeDim[i].Udim = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 0x1 + uDataPar];
                    // Splits the packed quarter-hour byte into hours and minutes, the inverse of
                    // the write branch.
                    CommonClassGrp.ClassTimePara.lstTradTimeDim[i].UHoldtimeH = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 0x2 + uDataPar] / 4;
                    CommonClassGrp.ClassTimePara.lstTradTimeDim[i].UHoldtimeM = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 0x2 + uDataPar] % 4 * 15;
                    CommonClassGrp.ClassTimePara.lstTradTimeDim[i].UFadtimeM = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 0x3 + uDataPar];
                    if (CommonClassGrp.ClassTimePara.bIsColdDdim)
                    {
                        CommonClassGrp.ClassTimePara.lstTradTimeDim[i].UColdDim = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x18 + i];
                    }
                }
                CommonClassGrp.ClassTimePara.lstTradTimeDim[5].Udim = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x10 + uDataPar];
                if (CommonClassGrp.ClassTimePara.bIsColdDdim)
                {
                    CommonClassGrp.ClassTimePara.lstTradTimeDim[5].UColdDim = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x1D];
                }
            }
            else if (uTimeCurveType == 0xD0) //soft adapt timing 五段
            {
                for (int i = 0; i < 5; i++)
                {
                    CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[i].Udim = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 0x1+uDataPar];
                    CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[i].UHoldtimeH = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 0x2 +uDataPar];
                    CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[i].UFadtimeM = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 0x3 + uDataPar];
                    if (CommonClassGrp.ClassTimePara.bIsColdDdim)
                    {
                        CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[i].UColdDim = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x18 + i];
                    }
                }
                CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[5].Udim = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x10+uDataPar];
                CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[5].UHoldtimeH = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x11 + uDataPar];
                if (CommonClassGrp.ClassTimePara.bIsColdDdim)
                {
                    CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[5].UColdDim = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x1D];
                }
                // Rebuilds minutes from the quarter-hour bytes, so a stored 72 becomes 1080. Any
                // remainder dropped during the write is not recovered.
                CommonClassGrp.ClassTimePara.uStartTimeMinute = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x13 + uDataPar] * 15;
                CommonClassGrp.ClassTimePara.uEndTimeMinute = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x14 + uDataPar] * 15;
                ReadTotalTime();
            }
            else if (uTimeCurveType == 0x50)
            {
                // Both bytes are quarter-hours on the shifted clock. For example, bytes 72 and 24
                // give 1080 and 360 minutes.
                int iStartMin = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x13 + uDataPar] * 15;
                int iEndMin = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x14 + uDataPar] * 15;
                // The average is taken in integers before the conversion to double, so a half
                // minute is dropped. With 1080 and 360 the centre is 720, which is hour 12.
                double iCenterMin = (iStartMin + iEndMin) / 2;
                int iCenterHour = (int)(iCenterMin / 60);
                int iCenterMinu = (int)(iCenterMin % 60);
                // Hours from 12 to 19 move back by 12, and hours from 5 to 11 move forward by 12.
                // For example, centre hour 12 becomes 0, so sMidTimeAdapt becomes "00:00".
                if (iCenterHour >= 12 && iCenterHour < 20)
                {
                    iCenterHour = iCenterHour - 12;
                }
                else if (iCenterHour > 4 && iCenterHour < 12)
                {
                    iCenterHour = iCenterHour + 12;
                }
                if (iCenterHour >= 24)
                {
                    iCenterHour = iCenterHour - 24;
                }
                sMidTimeAdapt =iCenterHour.ToString().PadLeft(2, '0') + ":" + iCenterMinu.ToString().PadLeft(2, '0');
                DateTime dtime = Convert.ToDateTime("15:00");
                int ims = Convert.ToInt16(sMidTimeAdapt.Substring(0, 2));
                DateTime tm = Convert.ToDateTime(sMidTimeAdapt);
                // As in RtnMidData, a midnight hour below 10 is put on the next day. Both
                // directions therefore measure from the same 15:00 reference.
                if (ims < 10)
                {
                    tm = tm.AddDays(1);
                }
                // Must run before ReadTotalTime, which reads the start and end minutes this call
                // stores.
                CalStartEndIevMut(dtime, iStartMin, iEndMin);
                ReadTotalTime();

                for (int i = 0; i < 5; i++)
                {
                    CommonClassGrp.ClassTimePara.lstMidNightTimeDim[i].Udim = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 0x1+uDataPar];
                    // The offset byte is signed in quarter-hours. Values above 128 are read as
                    // negative, so 0xFC gives (252 - 256) * 15 = -60. The byte 128 itself counts
                    // as positive.
                    int ioffmin = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 0x2+uDataPar] * 15;
                    int iSubMinUME = (int)(tm - dtime).TotalMinutes;
                    if (ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 0x2+uDataPar] > 128)
                    {
                        ioffmin = (ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 0x2 + uDataPar] - 0x100) * 15;
                    }
                    // The hold time is the minutes from 15:00 to the midnight time plus the
                    // offset. For example, "00:00" is 540 minutes after 15:00, and with an offset
                    // of -60 that gives 480, which is 8 h 0 min.
                    CommonClassGrp.ClassTimePara.lstMidNightTimeDim[i].UHoldtimeH = (int)((iSubMinUME + ioffmin) / 60);
                    CommonClassGrp.ClassTimePara.lstMidNightTimeDim[i].UHoldtimeM = (int)((iSubMinUME + ioffmin) % 60);
                    int ioffadtime = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + i * 3 + 0x3 + uDataPar];
                    // The fade end is the hold time plus the fade byte in minutes, carrying into
                    // the next hour at 60. For example, 8:50 plus 20 gives 9:10.
                    int ifaddouttime = (int)CommonClassGrp.ClassTimePara.lstMidNightTimeDim[i].UHoldtimeM + ioffadtime;
                    if (ifaddouttime >= 60)
                    {
                        CommonClassGrp.ClassTimePara.lstMidNightTimeDim[i].UFadtimeH = CommonClassGrp.ClassTimePara.lstMidNightTimeDim[i].UHoldtimeH + 1;
                        CommonClassGrp.ClassTimePara.lstMidNightTimeDim[i].UFadtimeM = ifaddouttime - 60;
                    }
                    else
                    {
                        CommonClassGrp.ClassTimePara.lstMidNightTimeDim[i].UFadtimeH = CommonClassGrp.ClassTimePara.lstMidNightTimeDim[i].UHoldtimeH;
                        CommonClassGrp.ClassTimePara.lstMidNightTimeDim[i].UFadtimeM = ifaddouttime;
                    }
                    if (CommonClassGrp.ClassTimePara.bIsColdDdim)
                    {
                        CommonClassGrp.ClassTimePara.lstMidNightTimeDim[i].UColdDim = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x18 + i];
                    }
                }
                CommonClassGrp.ClassTimePara.lstMidNightTimeDim[5].Udim = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x10+uDataPar];
                if (CommonClassGrp.ClassTimePara.bIsColdDdim)
                {
                    CommonClassGrp.ClassTimePara.lstMidNightTimeDim[5].UColdDim = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x1d];
                }
            }

            // On the programmer protocol, and for the DALI2 family, the actual total comes from
            // the first record byte.
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                ReadActualTotalTime(ClassAdrSpace.ItemEEPAdr[uRecordTimeStartAdr]);
            }
            else
            {
                if (!(ProtocolManager.eEEPROMType == EEPROMType.DALI2 ||
                     ProtocolManager.eEEPROMType == EEPROMType.DALI2_8K_132 ||
                     ProtocolManager.eEEPROMType == EEPROMType.DALINV182))
                {
                    sInitialFadeTime = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x12] + "";
                    // This choice depends on the CPU chip string, not on the EEPROM type that
                    // WriteAdrDataInfo checks. Other chips read the actual total at +0x1B and the
                    // initial level and hold at +0x1E/+0x1F.
                    if (itemtmp[0].SCPUCHIP == "NV" || itemtmp[0].SCPUCHIP == "2S")
                    {
                        sInitialLevel = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x15] + "";
                        sInitialHoldTime = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x16] + "";

                        if (CommonClassGrp.ClassTimePara.bIsColdDdim)
                        {
                            sInitialColdLevel = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x17] + "";
                        }
                    }
                    else
                    {
                        ReadActualTotalTime(ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x1B]);

                        sInitialLevel = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x1E] + "";
                        sInitialHoldTime = ClassAdrSpace.ItemEEPAdr[uTimeCurveStartAdr + 0x1F] + "";
                    }
                }
                else
                {
                    ReadActualTotalTime(ClassAdrSpace.ItemEEPAdr[uRecordTimeStartAdr]);
                }
            }
        }

        /// <summary>
        /// Queues the same byte ranges that WriteAdrDataInfo queues for each layout.
        /// ReadFillDataInfo decodes whatever the image holds at those addresses.
        /// </summary>
        public override void ReadAdrDataInfo()
        {
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                ClassAdrSpace.DALIRestoreInfo dinfo = new ClassAdrSpace.DALIRestoreInfo(uTimeCurveStartAdr, 0x36, 3, new byte[] { 0x18 }, 0x18);
                ClassAdrSpace.lstDALIReadInfo.Add(dinfo);
                dinfo = new ClassAdrSpace.DALIRestoreInfo(uRecordTimeStartAdr, 0x38, 3, new byte[] { 0x3 }, 3);
                ClassAdrSpace.lstDALIReadInfo.Add(dinfo);
            }
            else
            {
                if (ProtocolManager.eEEPROMType == EEPROMType.DALI2 ||
                    ProtocolManager.eEEPROMType == EEPROMType.DALI2_8K_132 ||
                    ProtocolManager.eEEPROMType == EEPROMType.DALINV182)
                {
                    ClassAdrSpace.DicReadRecAdr.Add(uTimeCurveStartAdr, 0x18);
                    ClassAdrSpace.DicReadRecAdr.Add(uRecordTimeStartAdr, 0x03);
                }
                else
                {
                    if (itemtmp[0].SCPUCHIP == "NV" || itemtmp[0].SCPUCHIP == "2S")
                    {
                        ClassAdrSpace.DicReadRecAdr.Add(uTimeCurveStartAdr, 0x1e);
                        ClassAdrSpace.DicReadRecAdr.Add(uRecordTimeStartAdr, 0x03);
                    }
                    else
                    {
                        // This layout sends only the 0x30-byte curve block. ReadFillDataInfo takes
                        // the actual total from +0x1B inside it.
                        ClassAdrSpace.DicReadRecAdr.Add(uTimeCurveStartAdr, 0x30);
                    }
                }
            }
        }
        /// <summary>
        /// Converts a time in minutes into a device quarter-hour byte on a clock shifted by 15
        /// hours: the hour gets 15 added, 24 is taken off when the sum is 24 or more, and the
        /// result is hour * 4 + minutes / 15. Example: 180 minutes gives hour 3, shifted to 18, so
        /// 18 * 4 + 0 = 72 (0x48). Minutes that are not a multiple of 15 are truncated.
        /// </summary>
        private byte CalEEPROMOpenCloseLightTime(int umutValue)
        {
            byte uValueVian = 0x44;
            int iHour = umutValue / 60;
            int iMin = umutValue % 60;
            int istartshift = 15;
            int iEEpromHour = istartshift + iHour;
            // Only one subtraction is made, which handles inputs up to 32 h 59 min. For example,
            // 600 minutes gives hour 10, which is 25 after the shift and 1 after the subtraction,
            // so the result is 4.
            if (iEEpromHour >= 24)
            {
                iEEpromHour = iEEpromHour - 24;
            }
            uValueVian = (byte)(iEEpromHour * 4 + iMin/15);
            return uValueVian;
        }

        /// <summary>
        /// Rebuilds start and end as minutes after 15:00 from shifted-clock minutes. A time whose
        /// hour is below 15 is moved to the next day. For example, 1080 becomes 18:00, which is
        /// 180, and 360 becomes 06:00 on the next day, which is 900. Convert.ToDateTime throws when
        /// the hour reaches 24, which happens for any stored byte of 96 or more.
        /// </summary>
        private void CalStartEndIevMut(DateTime tStartdatetime, int uStartTimeMut, int uEndTimeMut)
        {
            int stHour = uStartTimeMut / 60;
            int stMin = uStartTimeMut % 60;
            DateTime actStartTime = Convert.ToDateTime(stHour.ToString().PadLeft(2, '0') + ":" + stMin.ToString().PadLeft(2, '0'));
            if (stHour < 15)
            {
                actStartTime = actStartTime.AddDays(1);
            }
            TimeSpan addsubMut = actStartTime - tStartdatetime;
            CommonClassGrp.ClassTimePara.uStartTimeMinute = (int)(addsubMut.TotalMinutes);

            int emtHour = uEndTimeMut / 60;
            int emtMin = uEndTimeMut % 60;
            DateTime actEndTime = Convert.ToDateTime(emtHour.ToString().PadLeft(2, '0') + ":" + emtMin.ToString().PadLeft(2, '0'));
            if (emtHour < 15)
            {
                actEndTime = actEndTime.AddDays(1);
            }
            CommonClassGrp.ClassTimePara.uEndTimeMinute = (int)(actEndTime - tStartdatetime).TotalMinutes;
        }

        /// <summary>
        /// Takes minutes after 15:00, and an end below 900 is lifted by one day. For example, a
        /// start of 180 and an end of 900 give 720, written as "12" and "00". A result of 24 hours
        /// or more drops one day.
        /// </summary>
        private void ReadTotalTime()
        {
            int uendMins = 0;
            uendMins = CommonClassGrp.ClassTimePara.uEndTimeMinute;
            if (uendMins < 15 * 60)
            {
                uendMins += 1440;
            }
            int uhours = (int)((uendMins - CommonClassGrp.ClassTimePara.uStartTimeMinute) / 60);
            int uMins = (int)((uendMins - CommonClassGrp.ClassTimePara.uStartTimeMinute) % 60);
            if (uhours >= 24)
            {
                uhours -= 24;
            }
            sTotaltimeHours = uhours.ToString().PadLeft(2, '0');
            sTotaltimeMinutes = uMins.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// Reads the record byte as 5-minute units, 12 to an hour. For example, 150 gives 12.5
        /// hours, which becomes "12" and "30", and 144 gives "12" and "00".
        /// </summary>
        private void ReadActualTotalTime(byte uEEPValue)
        {
            double uActulTime = (double)(uEEPValue) / 12;
            int uhours = (int)uActulTime;
            int uMins = (int)(uActulTime * 60 % 60);
            sActualTotaltimeHours = uhours.ToString().PadLeft(2, '0');
            sActualTotaltimeMinutes = uMins.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// Encodes one midnight segment. Byte 0 is the quarter-hours from the midnight time to
        /// 15:00 plus the hold time. Convert.ToInt16 rounds, and the byte cast turns a negative
        /// count such as -4 into 0xFC, which the decode reads back as -60 minutes.
        /// </summary>
        private byte[] RtnMidData(int index)
        {
            byte[] uEEPdata = new byte[2] { 0, 0 };
            DateTime dtime = Convert.ToDateTime("15:00");
            int ims = Convert.ToInt16(sMidTimeAdapt.Substring(0, 2));
            DateTime tm = Convert.ToDateTime(sMidTimeAdapt);
            if (ims < 10)
            {
                tm = tm.AddDays(1);
            }
            DateTime dhold = dtime.AddHours(CommonClassGrp.ClassTimePara.lstMidNightTimeDim[index].UHoldtimeH).AddMinutes(CommonClassGrp.ClassTimePara.lstMidNightTimeDim[index].UHoldtimeM);
            uEEPdata[0] = (byte)Convert.ToInt16((dhold - tm).TotalMinutes / 15);
            int iHoltime=CommonClassGrp.ClassTimePara.lstMidNightTimeDim[index].UHoldtimeH*60+(int)CommonClassGrp.ClassTimePara.lstMidNightTimeDim[index].UHoldtimeM;
            int iFadtime = CommonClassGrp.ClassTimePara.lstMidNightTimeDim[index].UFadtimeH * 60 + (int)CommonClassGrp.ClassTimePara.lstMidNightTimeDim[index].UFadtimeM;
            // The fade is the fade-end time minus the hold time in minutes, capped at 60. For
            // example, a hold of 8:00 and a fade end of 8:20 give 20.
            if (iFadtime - iHoltime > 60)
            {
                uEEPdata[1] = 60;
            }
            else
            {
                uEEPdata[1] = (byte)(iFadtime - iHoltime);
            }            
            return uEEPdata;
        }

        /// <summary>
        /// Converts the two-digit hour and minute strings into 5-minute units. A string shorter
        /// than two characters makes Substring throw. A total above 1279 minutes gives a quotient
        /// over 255, which the byte cast wraps.
        /// </summary>
        private byte CalculateTotalTime()
        {
            byte uValue = 0;
            double iTotalTime= Convert.ToDouble(sTotaltimeHours.Substring(0, 2)) * 60 + Convert.ToDouble(sTotaltimeMinutes.Substring(0, 2));
            uValue = (byte)(int)(iTotalTime / 5);
            return uValue;
        }

        /// <summary>
        /// Returns the midnight time as quarter-hours after 15:00, with hours below 10 on the next
        /// day. For example, "00:00" is 540 minutes, which gives "36", and "23:00" gives "32".
        /// </summary>
        private string GetCFGFileMidNight()
        {
            string sCFGMidValue = "";
            DateTime dtime = Convert.ToDateTime("15:00");
            int ims = Convert.ToInt16(sMidTimeAdapt.Substring(0, 2));
            DateTime tm = Convert.ToDateTime(sMidTimeAdapt);
            if (ims < 10)
            {
                tm = tm.AddDays(1);
            }
            int inihold = Convert.ToInt16((tm - dtime).TotalMinutes / 15);
            sCFGMidValue = inihold.ToString();
            return sCFGMidValue;
        }

        /// <summary>
        /// Writes the mode as 1 for 0xA0, 0 for 0x50 and 2 for 0xD0, and 3 for any other type.
        /// TotalTime is stored in 5-minute units, not minutes. Dim keys are numbered 1 to 6, and
        /// hold and fade keys are written only for 1 to 5.
        /// </summary>
        public override void SaveCFGFile(string sFileName)
        {
            string sTimeMode = "";
            if (uTimeCurveType == 0xA0)
            {
                sTimeMode = "1";
            }
            else if (uTimeCurveType == 0x50)
            {
                sTimeMode = "0";
            }
            else if (uTimeCurveType == 0xD0)
            {
                sTimeMode = "2";
            }
            else
            {
                sTimeMode = "3";
            }
            int ieachMin = CalculateTotalTime();
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "TimeMode", sTimeMode,
              sFileName);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "MidNight", GetCFGFileMidNight(), sFileName);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "TotalTime", ieachMin.ToString(),
              sFileName);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "InitDim", sInitialLevel,
              sFileName);
            // ColdInitDim depends on bIsColdDdim, while the per-segment ColdDim keys below depend
            // on GlobalClass.ColorSgFg.
            if (CommonClassGrp.ClassTimePara.bIsColdDdim)
            {
                CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdInitDim", sInitialColdLevel,
                  sFileName);

            }
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "InitHold", sInitialHoldTime,
              sFileName);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "InitFade", sInitialFadeTime,
              sFileName);
            for (int i = 0; i < 6; i++)
            {
                string smark;
                int isMark = i + 1;
                smark = isMark.ToString();
                if (uTimeCurveType == 0xA0)//general traditional
                {                   
                    CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim" + smark, CommonClassGrp.ClassTimePara.lstTradTimeDim[i].Udim.ToString(),
                      sFileName);
                    if (CommonClassGrp.GlobalClass.ColorSgFg)
                    {
                        CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim" + smark, CommonClassGrp.ClassTimePara.lstTradTimeDim[i].UColdDim.ToString(), sFileName);
                    }
                    if (i < 5)
                    {
                        CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH" + smark, CommonClassGrp.ClassTimePara.lstTradTimeDim[i].UHoldtimeH.ToString(),
                          sFileName);
                        CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM" + smark, CommonClassGrp.ClassTimePara.lstTradTimeDim[i].UHoldtimeM.ToString(),
                          sFileName);
                        CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH" + smark, CommonClassGrp.ClassTimePara.lstTradTimeDim[i].UFadtimeH .ToString(),
                          sFileName);
                        CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM" + smark, CommonClassGrp.ClassTimePara.lstTradTimeDim[i].UFadtimeM.ToString(),
                          sFileName);
                    }
                }
                else if (uTimeCurveType == 0x50)//midnigh timing 256ms
                {
                    CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim" + smark, CommonClassGrp.ClassTimePara.lstMidNightTimeDim[i].Udim.ToString(),
                    sFileName);
                    if (CommonClassGrp.GlobalClass.ColorSgFg)
                    {
                        CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim" + smark, CommonClassGrp.ClassTimePara.lstMidNightTimeDim[i].UColdDim.ToString(),
                      sFileName);
                    }
                    if (i < 5)
                    {
                        CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH" + smark, CommonClassGrp.ClassTimePara.lstMidNightTimeDim[i].UHoldtimeH.ToString(),
                          sFileName);
                        CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM" + smark, CommonClassGrp.ClassTimePara.lstMidNightTimeDim[i].UHoldtimeM.ToString(),
                          sFileName);
                        CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH" + smark, CommonClassGrp.ClassTimePara.lstMidNightTimeDim[i].UFadtimeH .ToString(),
                          sFileName);
                        CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM" + smark, CommonClassGrp.ClassTimePara.lstMidNightTimeDim[i].UFadtimeM.ToString(),
                          sFileName);
                    }
                }
                else//soft adapt timing 五段
                {
                    CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "Dim" + smark, CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[i].Udim.ToString(),
                    sFileName);
                    if (CommonClassGrp.GlobalClass.ColorSgFg)
                    {
                        CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "ColdDim" + smark, CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[i].UColdDim.ToString(),
                      sFileName);
                    }
                    if (i < 5)
                    {
                        CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeH" + smark, CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[i].UHoldtimeH.ToString(),
                          sFileName);
                        CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "HoldtimeM" + smark, CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[i].UHoldtimeM.ToString(),
                          sFileName);
                        CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeH" + smark, CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[i].UFadtimeH .ToString(),
                          sFileName);
                        CommonClassGrp.ClassRorWINI.WritePrivateProfileString("TimerSetting", "FadetimeM" + smark, CommonClassGrp.ClassTimePara.lstAdaptPercentTimeDim[i].UFadtimeM.ToString(),
                          sFileName);
                    }
                }
            }
        }        
    }
}
