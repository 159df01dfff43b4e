/*
 * Maps one EEPROM byte to three flags (UV/DMX, hot plug, on/off) and back again. The flags and the
 * byte's address are static, so every instance shares them. EEPROMAdrIdentify sets the address
 * from the EEPROM type; until it runs, the default 0x22 is used. ReadAdrDataInfo queues a read of
 * the byte, ReadFillDataInfo decodes the fetched byte from ClassAdrSpace.ItemEEPAdr into flags,
 * and WriteAdrDataInfo encodes the flags into the byte and queues a write. The INI config keeps
 * only the UV modify and UV enable flags.
 */
namespace DALRIVIK.TestItems
{
    using CommonClassGrp;
    using System;

    public class NonStandardItems : ItemBase
    {
        /// <summary>
        /// Only element 0 is read, to check whether its LstTenVauxFuntInfoCfg contains "2025"; that
        /// check changes how the on/off bit is read and written.
        /// </summary>
        private ItemSeriesInfo[] itemtmp;
        private static bool bWriteFunEn = true;
        /// <summary>
        /// When true, this lets WriteAdrDataInfo write the byte. It is persisted as UVModify.
        /// </summary>
        private static bool bUVDMXMdy = false;
        private static bool bUVDMXFlag = false;
        private static bool bHotPlugFlag = false;
        private static bool bONOFFFlag = false;
        /// <summary>
        /// Index into ClassAdrSpace.ItemEEPAdr and the queued address; it is 0x22 for the 1KXN/2KXN
        /// types and 40 for any other type.
        /// </summary>
        private static int uNonStandEEPAdr = 0x22;

        public NonStandardItems(ItemSeriesInfo[] ic) : base(ic)
        {
            this.itemtmp = ic;
        }

        public static bool BWriteFunEn
        {
            get
            {
                return bWriteFunEn;
            }
            set
            {
                bWriteFunEn = value;
            }
        }

        public static bool BUVDMXMdy
        {
            get
            {
                return bUVDMXMdy;
            }
            set
            {
                bUVDMXMdy = value;
            }
        }

        public static bool BUVDMXFlag
        {
            get
            {
                return bUVDMXFlag;
            }
            set
            {
                bUVDMXFlag = value;
            }
        }

        public static bool BHotPlugFlag
        {
            get
            {
                return bHotPlugFlag;
            }
            set
            {
                bHotPlugFlag = value;
            }
        }

        public static bool BONOFFFlag
        {
            get
            {
                return bONOFFFlag;
            }
            set
            {
                bONOFFFlag = value;
            }
        }

        public static int UNonStandEEPAdr
        {
            get
            {
                return uNonStandEEPAdr;
            }
            set
            {
                uNonStandEEPAdr = value;
            }
        }

        public override void EEPROMAdrIdentify()
        {
            if ((Communication.ProtocolManager.eEEPROMType == Communication.EEPROMType.DALIEEPROM_1KXN) || (Communication.ProtocolManager.eEEPROMType == Communication.EEPROMType.DALIEEPROM_2KXN))
            {
                uNonStandEEPAdr = 0x22;
            }
            else
            {
                uNonStandEEPAdr = 40;
            }
        }

        public override void ReadAdrDataInfo()
        {
            // On the DALI programmer, requests are built as DALIRestoreInfo entries. Other
            // protocols just register the address with length 1 in DicReadRecAdr.
            if (Communication.ProtocolManager.eProtocolType == Communication.ProtocolType.PRG_DALI_Programmer)
            {
                int uALLAddrFirst;
                int dataIndex;
                ClassAdrSpace.DALIRestoreInfo item;
                if ((Communication.ProtocolManager.eEEPROMType == Communication.EEPROMType.DALIEEPROM_1KXN) || (Communication.ProtocolManager.eEEPROMType == Communication.EEPROMType.DALIEEPROM_2KXN))
                {
                    // Only the 1KXN/2KXN types add an ESZByteInfo entry for the address to
                    // lstDALIRetInfo before queuing the read.
                    ClassAdrSpace.lstDALIRetInfo.Add(ClassAdrSpace.ESZByteInfo(uNonStandEEPAdr));
                    uALLAddrFirst = 70;
                    dataIndex = 0x26;
                    // Arguments are address, uALLAddrFirst, dataIndex, a one-byte buffer and
                    // length 1; each EEPROM type uses its own pair, 70/0x26 here and 80/0x25
                    // below.
                    item = new ClassAdrSpace.DALIRestoreInfo(uNonStandEEPAdr, uALLAddrFirst, dataIndex, new byte[] { 1 }, 1);
                    ClassAdrSpace.lstDALIReadInfo.Add(item);
                }
                else
                {
                    uALLAddrFirst = 80;
                    dataIndex = 0x25;
                    ClassAdrSpace.DALIRestoreInfo readInfo = new ClassAdrSpace.DALIRestoreInfo(uNonStandEEPAdr, uALLAddrFirst, dataIndex, new byte[] { 1 }, 1);
                    ClassAdrSpace.lstDALIReadInfo.Add(readInfo);
                }
            }
            else
            {
                ClassAdrSpace.DicReadRecAdr.Add(uNonStandEEPAdr, 1);
            }
        }

        public override void ReadFillDataInfo()
        {
            // Bit 0 is UV/DMX, bit 2 (value 4) is hot plug and bit 3 (value 8) is on/off. For
            // example, a byte of 13 = 1+4+8 sets all three flags.
            if ((ClassAdrSpace.ItemEEPAdr[uNonStandEEPAdr] & 1) == 1)
            {
                bUVDMXFlag = true;
            }
            else
            {
                bUVDMXFlag = false;
            }
            if ((ClassAdrSpace.ItemEEPAdr[uNonStandEEPAdr] & 4) == 4)
            {
                bHotPlugFlag = true;
            }
            else
            {
                bHotPlugFlag = false;
            }
            // With a "2025" config, on/off does not come from a bit. The flag is true only when
            // the whole byte is zero, so a byte of 1 gives false even though bit 3 is clear.
            if (this.itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2025"))
            {
                if (ClassAdrSpace.ItemEEPAdr[uNonStandEEPAdr] == 0)
                {
                    bONOFFFlag = true;
                }
                else
                {
                    bONOFFFlag = false;
                }
            }
            else if ((ClassAdrSpace.ItemEEPAdr[uNonStandEEPAdr] & 8) == 8)
            {
                bONOFFFlag = true;
            }
            else
            {
                bONOFFFlag = false;
            }
        }

        /// <summary>
        /// Clears the four flags but leaves bWriteFunEn and the EEPROM address unchanged.
        /// </summary>
        public override void RestoreDefaultValue()
        {
            bUVDMXMdy = false;
            bUVDMXFlag = false;
            bHotPlugFlag = false;
            bONOFFFlag = false;
        }

        public override void SaveCFGFile(string sFileName)
        {
            // Flags are written as "1" or "0" under BasSetting. Hot plug and on/off are not saved.
            int itemValue = bUVDMXMdy ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("BasSetting", "UVModify", itemValue.ToString(), sFileName);
            int uvEnValue = bUVDMXFlag ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("BasSetting", "UVEn", uvEnValue.ToString(), sFileName);
        }

        public override string LoadCFGFile(string sFileName)
        {
            // A missing or empty key leaves the current flag unchanged. Any number other than 1
            // sets it false, and non-numeric text makes Convert.ToInt16 throw.
            string cFGItemValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "UVModify", null);
            if ((cFGItemValue != "") && (cFGItemValue != null))
            {
                int modifyValue = Convert.ToInt16(cFGItemValue);
                if (modifyValue == 1)
                {
                    bUVDMXMdy = true;
                }
                else
                {
                    bUVDMXMdy = false;
                }
            }
            cFGItemValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "UVEn", null);
            if ((cFGItemValue != "") && (cFGItemValue != null))
            {
                int enableValue = Convert.ToInt16(cFGItemValue);
                if (enableValue == 1)
                {
                    bUVDMXFlag = true;
                }
                else
                {
                    bUVDMXFlag = false;
                }
            }
            // Always returns an empty string.
            return string.Empty;
        }

        public override void WriteAdrDataInfo()
        {
            // If neither bUVDMXMdy nor HotPlugVolSetItems.BWriteFunEn is set, nothing is queued
            // and ItemEEPAdr is left as it is.
            if (bUVDMXMdy || HotPlugVolSetItems.BWriteFunEn)
            {
                // Built by adding bit values. For example, UV and hot plug set, with on/off set
                // and no "2025" config, gives 1+4+8 = 13. Under "2025" the on/off flag adds
                // nothing.
                byte value = 0;
                if (bUVDMXFlag)
                {
                    value = (byte) (value + 1);
                }
                if (bHotPlugFlag)
                {
                    value = (byte) (value + 4);
                }
                if (bONOFFFlag && !this.itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2025"))
                {
                    value = (byte) (value + 8);
                }
                // The shared byte image is updated before the write is queued, so code that reads
                // ItemEEPAdr afterwards sees the new value.
                ClassAdrSpace.ItemEEPAdr[uNonStandEEPAdr] = value;
                if (Communication.ProtocolManager.eProtocolType == Communication.ProtocolType.PRG_DALI_Programmer)
                {
                    if ((Communication.ProtocolManager.eEEPROMType == Communication.EEPROMType.DALIEEPROM_1KXN) || (Communication.ProtocolManager.eEEPROMType == Communication.EEPROMType.DALIEEPROM_2KXN))
                    {
                        // As in ReadAdrDataInfo, the 1KXN/2KXN types put an ESZByteInfo entry
                        // ahead of the data entry. Here both entries go to lstDALIRetInfo, and the
                        // computed byte is the one-byte payload.
                        ClassAdrSpace.lstDALIRetInfo.Add(ClassAdrSpace.ESZByteInfo(uNonStandEEPAdr));
                        int uALLAddrFirst = 70;
                        int dataIndex = 0x26;
                        ClassAdrSpace.DALIRestoreInfo item = new ClassAdrSpace.DALIRestoreInfo(uNonStandEEPAdr, uALLAddrFirst, dataIndex, new byte[] { value }, 1);
                        ClassAdrSpace.lstDALIRetInfo.Add(item);
                    }
                    else
                    {
                        int uALLAddrFirst = 80;
                        int dataIndex = 0x25;
                        ClassAdrSpace.DALIRestoreInfo item = new ClassAdrSpace.DALIRestoreInfo(uNonStandEEPAdr, uALLAddrFirst, dataIndex, new byte[] { value }, 1);
                        ClassAdrSpace.lstDALIRetInfo.Add(item);
                    }
                }
                else
                {
                    // Non-DALI protocols register the address with length 1 for writing.
                    ClassAdrSpace.DicRecWriteAdr.Add(uNonStandEEPAdr, 1);
                }
            }
        }
    }
}
