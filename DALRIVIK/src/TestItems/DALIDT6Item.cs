/*
 * Holds the DT6 output format choice and moves it between the UI, the shared EEPROM image, the
 * programmer's request lists and an INI file. Settings are static fields, so the UI control and
 * every instance share one copy. EEPROMAdrIdentify fixes the address, WriteAdrDataInfo stores the
 * selection and queues a write, ReadAdrDataInfo queues a read, and ReadFillDataInfo copies the
 * byte back. Both write and read requests depend on "4004" being in the first series item's DALI
 * function list.
 */
using System;
using System.Linq;
using CommonClassGrp;
using Communication;

namespace DALRIVIK.TestItems
{
    public class DALIDT6Item : ItemBase
    {
        /// <summary>
        /// Series info from the constructor; only element 0 is read, for its DALI function list.
        /// </summary>
        ItemSeriesInfo[] itemtmp;
        public DALIDT6Item(ItemSeriesInfo[] ic)
            : base(ic)//  1.调用基类带参构造函数
        {
            itemtmp = ic;
        }

        /// <summary>
        /// Modify output format
        /// </summary>
        static bool bMdyDALIOutFormat = false;
        /// <summary>
        /// Set from the UI check box; when false, WriteAdrDataInfo writes nothing for this item.
        /// </summary>
        public static bool BMdyDALIOutFormat
        {
            get
            {
                return DALIDT6Item.bMdyDALIOutFormat;
            }
            set
            {
                DALIDT6Item.bMdyDALIOutFormat = value;
            }
        }

        /// <summary>
        /// Output Format Select
        /// </summary>
        static byte uDALIOutFatSel = 0;
        /// <summary>
        /// Raw byte written to EEPROM; the UI writes 0 for single DT6 and 1 for the multiple DT6
        /// choice.
        /// </summary>
        public static byte UDALIOutFatSel
        {
            get
            {
                return DALIDT6Item.uDALIOutFatSel;
            }
            set
            {
                DALIDT6Item.uDALIOutFatSel = value;
            }
        }

        /// <summary>
        ///  EEPROM Address
        /// </summary>
        static int uOutputEEPAdr = (int)BBPRDataAdr.ADR33;
        /// <summary>
        /// Starts at the ADR33 entry, which is the only value any method here assigns.
        /// </summary>
        public static int UOutputEEPAdr
        {
            get
            {
                return DALIDT6Item.uOutputEEPAdr;
            }
            set
            {
                DALIDT6Item.uOutputEEPAdr = value;
            }
        }

        /// <summary>
        /// 不同EEPROM地址重新设置
        /// </summary>
        public override void EEPROMAdrIdentify()
        {
            // Only PR types reassign the address, and to the same ADR33 entry; other types keep
            // the value the field already holds.
            if (ProtocolManager.eEEPROMType == EEPROMType.PR32Byte
                || ProtocolManager.eEEPROMType == EEPROMType.PR64Byte
                || ProtocolManager.eEEPROMType == EEPROMType.PR128Byte)
            {
                uOutputEEPAdr = (int)BBPRDataAdr.ADR33;
            }
        }

                /// <summary>
        /// Resume default value
        /// </summary>
        public override void RestoreDefaultValue()
        {
            bMdyDALIOutFormat = false;
            uDALIOutFatSel = 0;
        }

        /// <summary>
        ///  写侧数据处理
        /// </summary>
        public override void WriteAdrDataInfo()
        {
            if (itemtmp[0].LstDALIFuntInfoCfg.Contains("4004"))//输出格式设置
            {
                if (bMdyDALIOutFormat == true)
                {
                    // The selection is stored as is, with no range check.
                    ClassAdrSpace.ItemEEPAdr[uOutputEEPAdr] = uDALIOutFatSel;

                    if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                    {
                        // Opcodes 51 and 7 with one data byte of length 1; ReadAdrDataInfo uses
                        // the same pair.
                        ClassAdrSpace.DALIRestoreInfo tmp = new ClassAdrSpace.DALIRestoreInfo(
                            uOutputEEPAdr, 51,
                            7,
                            new byte[] { uDALIOutFatSel }, 1);

                        ClassAdrSpace.lstDALIRetInfo.Add(tmp);
                    }
                    else
                    {
                        // Non-programmer protocols only record the address with length 1.
                        ClassAdrSpace.DicRecWriteAdr.Add(uOutputEEPAdr, 1);
                    }
                }
            }
        }

        /// <summary>
        /// 读侧数据处理
        /// </summary>
        public override void ReadFillDataInfo()
        {
            // Any byte is accepted; the UI shows any non-zero value as the multiple DT6 choice.
            uDALIOutFatSel = ClassAdrSpace.ItemEEPAdr[uOutputEEPAdr];
        }

        /// <summary>
        /// 读侧数据通讯
        /// </summary>
        public override void ReadAdrDataInfo()
        {
            if (itemtmp[0].LstDALIFuntInfoCfg.Contains("4004"))//输出格式设置
            {
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    // The payload is a fixed 0x01, not the current selection.
                    ClassAdrSpace.DALIRestoreInfo tmp = new ClassAdrSpace.DALIRestoreInfo(
                        uOutputEEPAdr, 51,
                        7,
                        new byte[] { 0x01 }, 1);

                    ClassAdrSpace.lstDALIReadInfo.Add(tmp);
                }
                else
                {
                    ClassAdrSpace.DicReadRecAdr.Add(uOutputEEPAdr, 1);
                }
            }
        }

        /// <summary>
        /// Save file
        /// </summary>
        /// <param name="sFileName"></param>
        public override void SaveCFGFile(string sFileName)
        {
            int i = bMdyDALIOutFormat ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("BasSetting", "DALIFormatModify", i.ToString(), sFileName);
            // Saved as the decimal number of the byte, such as "1".
            ClassRorWINI.WritePrivateProfileString("BasSetting", "DALIFormatSelect", uDALIOutFatSel.ToString(), sFileName);
        }

        /// <summary>
        /// Load File
        /// </summary>
        /// <param name="sFileName"></param>
        public override string LoadCFGFile(string sFileName)
        {
            string stmp = "";
            stmp = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "DALIFormatModify", null);
            // A missing or empty key leaves the flag unchanged; non-numeric text makes
            // Convert.ToInt16 throw, and any number but 1 reads as false.
            if (stmp != "" && stmp != null)
            {
                int itmp = Convert.ToInt16(stmp);      // Modify output format
                if (itmp == 1)
                {
                    bMdyDALIOutFormat = true;
                }
                else
                {
                    bMdyDALIOutFormat = false;
                }
            }

            stmp = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "DALIFormatSelect", null);
            if (stmp != "" && stmp != null)
            {
                int itmp = Convert.ToInt16(stmp);
                // In the default unchecked context the cast keeps the low 8 bits, so "300" loads
                // as 44.
                uDALIOutFatSel = (byte)itmp;
            }

            // Always returns an empty string.
            return string.Empty;
        }
    }
}
