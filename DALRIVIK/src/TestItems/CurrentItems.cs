/*
 * Handles a maximum-current setting for the item framework built on ItemBase: it keeps the value
 * in static fields, maps it to one EEPROM byte and back, queues that byte for reading or writing,
 * and stores it in an INI file. Every read and write method uses UMaxCurEEPAdr, which
 * EEPROMAdrIdentify sets from the protocol and EEPROM type, so that method has to run first. The
 * byte holds the current as a percentage of itemtmp[0].UDriverCurA. WriteAdrDataInfo encodes it
 * into ClassAdrSpace.ItemEEPAdr and ReadFillDataInfo decodes it from there.
 */
using System;
using System.Windows.Forms;
using CommonLanguage;
using Communication;
using CommonClassGrp;

namespace DALRIVIK.TestItems
{
    public class CurrentItems:ItemBase
    {
        /// <summary>
        /// Static, like the other settings here, so every CurrentItems instance shares one value;
        /// when it is false, WriteAdrDataInfo neither encodes nor queues anything.
        /// </summary>
        private static bool bWriteFunEn = true;

        /// <summary>
        /// Item descriptors passed to the constructor; only element 0 is read here, for
        /// UDriverCurA, UDefaultCur and UMulCount.
        /// </summary>
        CommonClassGrp.ItemSeriesInfo[] itemtmp;

        private static double uCurrentArray = 0.7;
        private static string sMinCurrentArray;
        private static string sMaxCurrentArray;
        private static string sMinOptVotArray;
        private static string sMaxOptVotArray;
        
        /// <summary>
        /// EEPROM byte address of the value; the initial 0x20 (32) matches the non-DALI fallback in
        /// EEPROMAdrIdentify.
        /// </summary>
        private static int uMaxCurEEPAdr = 0x20;
        public CurrentItems(CommonClassGrp.ItemSeriesInfo[] ic)
            :base(ic)
        {
            itemtmp = ic;
        }

        public static bool BWriteFunEn
        {
            get { return CurrentItems.bWriteFunEn; }
            set { CurrentItems.bWriteFunEn = value; }
        }

        public static double UCurrentArray
        {
            get { return CurrentItems.uCurrentArray; }
            set { CurrentItems.uCurrentArray = value; }
        }

        public static string SMinCurrentArray
        {
            get { return CurrentItems.sMinCurrentArray; }
            set { CurrentItems.sMinCurrentArray = value; }
        }

        public static string SMaxCurrentArray
        {
            get { return CurrentItems.sMaxCurrentArray; }
            set { CurrentItems.sMaxCurrentArray = value; }
        }

        public static string SMinOptVotArray
        {
            get { return CurrentItems.sMinOptVotArray; }
            set { CurrentItems.sMinOptVotArray = value; }
        }

        public static string SMaxOptVotArray
        {
            get { return CurrentItems.sMaxOptVotArray; }
            set { CurrentItems.sMaxOptVotArray = value; }
        }                                
        
        public static int UMaxCurEEPAdr
        {
            get { return CurrentItems.uMaxCurEEPAdr; }
            set { CurrentItems.uMaxCurEEPAdr = value; }
        }

        /// <summary>
        /// Both protocol branches give the same addresses for the three listed EEPROM types. They
        /// differ only in the fallback: 192 for the DALI programmer and 32 otherwise.
        /// </summary>
        public override void EEPROMAdrIdentify()
        {
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                if (ProtocolManager.eEEPROMType == EEPROMType.I2C_24XX64)
                {
                    UMaxCurEEPAdr = 512;
                }
                else if (ProtocolManager.eEEPROMType == EEPROMType.I2C_24XX128)
                {
                    UMaxCurEEPAdr = 1280;
                }
                else if (ProtocolManager.eEEPROMType == EEPROMType.I2C_24XXX1025)
                {
                    UMaxCurEEPAdr = 1024;
                }
                else
                {
                    UMaxCurEEPAdr = 192;
                }
            }
            else
            {
                if (ProtocolManager.eEEPROMType == EEPROMType.I2C_24XX64)
                {
                    UMaxCurEEPAdr = 512;
                }
                else if (ProtocolManager.eEEPROMType == EEPROMType.I2C_24XX128)
                {
                    UMaxCurEEPAdr = 1280;
                }
                else if (ProtocolManager.eEEPROMType == EEPROMType.I2C_24XXX1025)
                {
                    UMaxCurEEPAdr = 1024;
                }
                else
                {
                    UMaxCurEEPAdr = 32;
                }
            }
        }

        public override void RestoreDefaultValue()
        {
            BWriteFunEn = true;
            
            // The default current comes from the first item descriptor.
            UCurrentArray = itemtmp[0].UDefaultCur;    
        }

        public override void WriteAdrDataInfo()
        {
            if (BWriteFunEn)
            {
                // Encodes the current as a percentage of UDriverCurA: 0.7 with a driver current of
                // 1.4 gives 50 + 0.05, which is stored as 50. The 0.05 keeps a result such as
                // 49.9999 from truncating to 49. The byte cast keeps only the low 8 bits, so the
                // percentage has to stay within 0..255.
                double val = UCurrentArray / itemtmp[0].UDriverCurA * 100 + 0.05;
                // The byte is placed in the shared address image at UMaxCurEEPAdr before the write
                // is queued.
                ClassAdrSpace.ItemEEPAdr[UMaxCurEEPAdr] = (byte)((int)val);

                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    ClassAdrSpace.DALIRestoreInfo pDALIRstInfo = new ClassAdrSpace.DALIRestoreInfo((ushort)UMaxCurEEPAdr,
                                                                         (byte)51,
                                                                         (byte)0x03,
                                                                         new byte[] { (byte)((int)val) },
                                                                         (byte)1);
                    // When UMulCount is above 1, a ChannelBankInfo(0) entry is queued ahead of the
                    // data entry, so their order in the list is kept.
                    if (itemtmp[0].UMulCount > 1)
                    {
                        ClassAdrSpace.lstDALIRetInfo.Add(ClassAdrSpace.ChannelBankInfo(0));
                    }
                    ClassAdrSpace.lstDALIRetInfo.Add(pDALIRstInfo);
                    
                }
                else
                {
                    ClassAdrSpace.DicRecWriteAdr.Add(UMaxCurEEPAdr, 1);
                }
            }
        }

        public override void ReadFillDataInfo(){           
            // Inverse of the encoding: a stored 50 with UDriverCurA 1.4 gives 0.5 × 1.4 = 0.7,
            // rounded to three decimals. It converts whatever byte ItemEEPAdr holds at this
            // address when it is called.
            double val = (1.0 * ClassAdrSpace.ItemEEPAdr[UMaxCurEEPAdr]) / 100;
            UCurrentArray = Math.Round(val * itemtmp[0].UDriverCurA, 3);
        }

        /// <summary>
        /// Queues a one-byte read of the same address, with the same ChannelBankInfo(0) prefix as
        /// the write path when UMulCount exceeds 1.
        /// </summary>
        public override void ReadAdrDataInfo()
        {
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                ClassAdrSpace.DALIRestoreInfo pDALIRdInfo = new ClassAdrSpace.DALIRestoreInfo((ushort)UMaxCurEEPAdr,
                                                                         (byte)51,
                                                                         (byte)0x03,
                                                                         new byte[] { (byte)0x01 },
                                                                         (byte)1);                
                if (itemtmp[0].UMulCount > 1)
                {
                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ChannelBankInfo(0));
                }
                ClassAdrSpace.lstDALIReadInfo.Add(pDALIRdInfo);
            }
            else
            {
                ClassAdrSpace.DicReadRecAdr.Add(UMaxCurEEPAdr, 1);
            }
        }
        
        /// <summary>
        /// Writes two keys to section BasSetting: MaxCurrentModify as 1 or 0, and MaxCur formatted
        /// with the current culture.
        /// </summary>
        public override void SaveCFGFile(string sFileName)
        {
            int val;

            val = BWriteFunEn ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("BasSetting", "MaxCurrentModify", val.ToString(), sFileName);

            ClassRorWINI.WritePrivateProfileString("BasSetting", "MaxCur", UCurrentArray.ToString(), sFileName);
        }

        /// <summary>
        /// A missing or empty key leaves the matching value unchanged. MaxCurrentModify counts as
        /// enabled only when it equals 1, and non-numeric text makes Convert throw. MaxCur is
        /// parsed with the current culture, like the ToString in SaveCFGFile, and the method always
        /// returns an empty string.
        /// </summary>
        public override string LoadCFGFile(string sFileName)
        {
            string bMaxCurrentModify;
            int retVal;

            bMaxCurrentModify = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "MaxCurrentModify", null);
            if (bMaxCurrentModify != "" && bMaxCurrentModify != null)
            {
                retVal = Convert.ToInt16(bMaxCurrentModify);
                if (retVal == 1)
                {
                    BWriteFunEn = true;
                }
                else
                {
                    BWriteFunEn = false;
                }
            }

            string bMaxCur;
            bMaxCur = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "MaxCur", null);
            if (bMaxCur != "" && bMaxCur != null)
            {
                UCurrentArray = Convert.ToDouble(bMaxCur);                
            }

            return string.Empty;
        }

    }
}
