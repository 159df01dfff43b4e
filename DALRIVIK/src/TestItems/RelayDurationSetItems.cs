/*
 * Handles a relay duration setting kept as a 16-bit, high-byte-first value at EEPROM bytes 58 and
 * 59. Writing happens only when the item is enabled and the series lists function "2046". With the
 * DALI programmer protocol the item queues a restore or read record, and otherwise it marks the
 * two bytes in the shared address maps. ReadFillDataInfo rebuilds the number from the two bytes,
 * and the INI methods keep the enable flag and the duration under BasSetting.
 */
using System;
using System.Linq;
using DALRIVIK.Main;
using CommonClassGrp;
using Communication;
using CommonLanguage;

namespace DALRIVIK.TestItems
{
    /// <summary>
    /// 继电器检测时长设置
    /// </summary>
    public class RelayDurationSetItems : ItemBase
    {
        ItemSeriesInfo[] itemtmp;
        public RelayDurationSetItems(ItemSeriesInfo[] ic)
            :base(ic)
        {
            this.itemtmp = ic;
        }
        static bool bWriteFunEn = false;
        /// <summary>
        /// 是否设置
        /// </summary>
        public static bool BWriteFunEn
        {
            get { return bWriteFunEn; }
            set { bWriteFunEn = value; }
        }
        /// <summary>
        /// Default 6, restored by RestoreDefaultValue; only 0 to 65535 survive the two-byte split.
        /// </summary>
        static int uRelaytimeValue = 6;
        /// <summary>
        /// 继电器时间 默认6
        /// </summary>
        public static int URelaytimeValue
        {
            get { return uRelaytimeValue; }
            set { uRelaytimeValue = value; }
        }

        /// <summary>
        /// Start of a two-byte field; the next byte holds the low half.
        /// </summary>
        static int uRelayTimeEEPAdr = 58;

        public static int URelayTimeEEPAdr
        {
            get { return uRelayTimeEEPAdr; }
            set { uRelayTimeEEPAdr = value; }
        }

        /// <summary>
        /// eeprom地址确定
        /// </summary>
        public override void EEPROMAdrIdentify()
        {
            // The address is always reset to 58, whatever the EEPROM type.
            URelayTimeEEPAdr = 58;
        }

        public override void RestoreDefaultValue()
        {
            BWriteFunEn = false;
            URelaytimeValue = 6;
        }

        public override void WriteAdrDataInfo()
        {
            // Both the user flag and the series function code "2046" are needed before anything is
            // written.
            if (BWriteFunEn && itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2046"))
            {
                // Example: 300 = 0x012C gives high byte 0x01 at address 58 and low byte 0x2C at
                // 59.
                byte bAdrL = (byte)(URelaytimeValue & 0xFFFF);
                byte bAdrH = (byte)(URelaytimeValue>> 8);

                ClassAdrSpace.ItemEEPAdr[URelayTimeEEPAdr] = bAdrH;
                ClassAdrSpace.ItemEEPAdr[URelayTimeEEPAdr + 1] = bAdrL;

                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    ClassAdrSpace.DALIRestoreInfo tmpinfo = new ClassAdrSpace.DALIRestoreInfo(URelayTimeEEPAdr, 0x033,
                        (int)Enum_AdrReStoreType.EnumReSoreType16Bit, 
                        new byte[] { bAdrH,bAdrL}, 
                        2);
                    ClassAdrSpace.lstDALIRetInfo.Add(tmpinfo);
                }
                else
                {
                    // Marks two bytes starting at the field address for writing.
                    ClassAdrSpace.DicRecWriteAdr.Add(URelayTimeEEPAdr, 2);
                }
            }
        }

        public override void ReadFillDataInfo()
        {
            // Rebuilds the value high byte first, e.g. 0x01, 0x2C gives 300; it runs even when
            // BWriteFunEn is false and overwrites the shared value.
            URelaytimeValue = ClassAdrSpace.ItemEEPAdr[URelayTimeEEPAdr] * 0x100 + ClassAdrSpace.ItemEEPAdr[URelayTimeEEPAdr + 1];
        }

        public override void ReadAdrDataInfo()
        {
            // The read is queued whether or not the item is enabled, unlike the write.
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                ClassAdrSpace.DALIRestoreInfo tmpinfo = new ClassAdrSpace.DALIRestoreInfo(URelayTimeEEPAdr, 0x033,
                    (int)Enum_AdrReStoreType.EnumReSoreType16Bit,
                    new byte[] { 0x02 },
                    2);
                ClassAdrSpace.lstDALIReadInfo.Add(tmpinfo);
            }
            else
            {
                ClassAdrSpace.DicReadRecAdr.Add(URelayTimeEEPAdr, 2);
            }
        }
        public override void SaveCFGFile(string sFileName)
        {
            int iEn = bWriteFunEn ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("BasSetting", "RelaySetMdy", iEn.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("BasSetting", "RelayTime", uRelaytimeValue.ToString(), sFileName);
        }
        public override string LoadCFGFile(string sFileName)
        {
            string strtmp = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "RelaySetMdy", null);
            if(strtmp != "" && strtmp != null)
            {
                int eBDimWrite = System.Convert.ToInt16(strtmp);
                // Only "1" enables the item; any other number disables it.
                if (eBDimWrite == 1)
                {
                    bWriteFunEn = true;
                }
                else
                {
                    bWriteFunEn = false;
                }
            }

            strtmp = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "RelayTime", null);
            if(strtmp != "" && strtmp != null)
            {
                // Convert.ToInt16 throws for text that is not a number and for values outside
                // -32768 to 32767.
                uRelaytimeValue = System.Convert.ToInt16(strtmp);
            }
            return string.Empty;
        }
    }
}
