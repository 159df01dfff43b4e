/*
 * Holds the bus supply on/off setting and moves it between the UI, a shared EEPROM image, the
 * programmer's request lists and an INI file. All settings live in static fields, so every
 * instance and the UI share one copy. EEPROMAdrIdentify picks the EEPROM byte address first.
 * WriteAdrDataInfo then copies the enable bit into ClassAdrSpace.ItemEEPAdr and queues a write.
 * ReadAdrDataInfo queues a read, and ReadFillDataInfo decodes the byte once it has been filled.
 * The write side does nothing unless "4002" is in the first series item's DALI function list and
 * the modify flag is set.
 */
using System;
using System.Linq;
using CommonClassGrp;
using Communication;

namespace DALRIVIK.TestItems
{
    public class DALIBusSupplyItems: ItemBase
    {
        /// <summary>
        /// Series info passed at construction; only element 0 is read, for its DALI function list.
        /// </summary>
        ItemSeriesInfo[] itemtmp;
        public DALIBusSupplyItems(ItemSeriesInfo[] ic)
            : base(ic)//  1.调用基类带参构造函数
        {
            itemtmp = ic;
        }

        /// <summary>
        /// Modify bus supply setting
        /// </summary>
        static bool bMdyDALIBus = false;
        /// <summary>
        /// When false, WriteAdrDataInfo skips the bus byte entirely, so no write is queued for it.
        /// </summary>
        public static bool BMdyDALIBus
        {
            get
            {
                return DALIBusSupplyItems.bMdyDALIBus;
            }
            set
            {
                DALIBusSupplyItems.bMdyDALIBus = value;
            }
        }

        /// <summary>
        /// Is the supply bus output function enabled
        /// </summary>
        static bool bDALIBusEn = true;
        /// <summary>
        /// Written into bit 0 of the EEPROM byte, with 1 meaning enabled; no UI in this document
        /// sets it, only LoadCFGFile, ReadFillDataInfo and RestoreDefaultValue.
        /// </summary>
        public static bool BDALIBusEn
        {
            get
            {
                return DALIBusSupplyItems.bDALIBusEn;
            }
            set
            {
                DALIBusSupplyItems.bDALIBusEn = value;
            }
        }

        /// <summary>
        ///  EEPROM Address
        /// </summary>
        static int uDALIBusEEPAdr = (int)BBPRDataAdr.ADR64;
        /// <summary>
        /// Index into ClassAdrSpace.ItemEEPAdr used by every read and write here; EEPROMAdrIdentify
        /// sets it, so call that before the data methods.
        /// </summary>
        public static int UDALIBusEEPAdr
        {
            get
            {
                return DALIBusSupplyItems.uDALIBusEEPAdr;
            }
            set
            {
                DALIBusSupplyItems.uDALIBusEEPAdr = value;
            }
        }

        /// <summary>
        /// 不同EEPROM地址重新设置
        /// </summary>
        public override void EEPROMAdrIdentify()
        {
            // PR32, PR64 and PR128 types use the ADR64 entry; any other EEPROM type uses byte 112.
            if (ProtocolManager.eEEPROMType == EEPROMType.PR32Byte
                || ProtocolManager.eEEPROMType == EEPROMType.PR64Byte
                || ProtocolManager.eEEPROMType == EEPROMType.PR128Byte)
            {
                uDALIBusEEPAdr = (int)BBPRDataAdr.ADR64;
            }
            else
            {
                uDALIBusEEPAdr = 112;
            }
        }

                /// <summary>
        /// Resume default value
        /// </summary>
        public override void RestoreDefaultValue()
        {
            // Both flags become false, so after a reset nothing is written until the modify flag
            // is set again.
            bMdyDALIBus = false;
            bDALIBusEn = false;
        }

        /// <summary>
        ///  写侧数据处理
        /// </summary>
        public override void WriteAdrDataInfo()
        {
            if (itemtmp[0].LstDALIFuntInfoCfg.Contains("4002"))//供电总线
            {
                if (bMdyDALIBus == true)
                {
                    // Stays 0 when disabled, giving byte 0x00; enabled gives 0x01.
                    byte temp = 0;
                    if (bDALIBusEn == true)
                    {
                        temp = 0x01;
                    }

                    ClassAdrSpace.ItemEEPAdr[uDALIBusEEPAdr] = (byte)temp;

                    // The programmer protocol takes queued DALIRestoreInfo entries; other
                    // protocols only record the address with length 1 in DicRecWriteAdr.
                    if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                    {
                        // With the programmer and a non-PR EEPROM type, the image byte is updated
                        // but no request is queued.
                        if (ProtocolManager.eEEPROMType == EEPROMType.PR32Byte
                            || ProtocolManager.eEEPROMType == EEPROMType.PR64Byte
                            || ProtocolManager.eEEPROMType == EEPROMType.PR128Byte)
                        {
                            //Pr only supports 2bytes erasure
                            ClassAdrSpace.lstDALIRetInfo.Add(ClassAdrSpace.ESZByteInfo(uDALIBusEEPAdr));

                            // Opcode pair handed to DALIRestoreInfo; ReadAdrDataInfo passes the
                            // same pair.
                            int iopcode = 70;
                            int iopcoderead = 68;

                            // Carries address, both opcodes, the one data byte and its length 1;
                            // it is queued after the ESZByteInfo entry, so the list holds that
                            // entry first and then the write.
                            ClassAdrSpace.DALIRestoreInfo tmp = new ClassAdrSpace.DALIRestoreInfo(
                                uDALIBusEEPAdr, iopcode,
                                iopcoderead,
                                new byte[] { temp }, 1);
                            ClassAdrSpace.lstDALIRetInfo.Add(tmp);
                        }
                    }
                    else
                    {
                        ClassAdrSpace.DicRecWriteAdr.Add(uDALIBusEEPAdr, 1);
                    }
                }
            }
        }

        /// <summary>
        ///  读侧数据处理
        /// </summary>
        public override void ReadFillDataInfo()
        {
            // Only bit 0 counts: 0x03 gives true, 0x02 gives false.
            if ((ClassAdrSpace.ItemEEPAdr[uDALIBusEEPAdr] & 0x01) == 0x01)
            {
                bDALIBusEn = true;
            }
            else
            {
                bDALIBusEn = false;
            }
        }

        /// <summary>
        ///  读侧数据通讯
        /// </summary>
        public override void ReadAdrDataInfo()
        {
            // Unlike the write side, this queues a read without checking the function list or the
            // modify flag.
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                if (ProtocolManager.eEEPROMType == EEPROMType.PR32Byte
                        || ProtocolManager.eEEPROMType == EEPROMType.PR64Byte
                        || ProtocolManager.eEEPROMType == EEPROMType.PR128Byte)
                {
                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ESZByteInfo(uDALIBusEEPAdr));

                    int iopcode = 70;
                    int iopcoderead = 68;

                    // The payload is a fixed 0x01, not taken from bDALIBusEn.
                    ClassAdrSpace.DALIRestoreInfo tmp = new ClassAdrSpace.DALIRestoreInfo(
                        uDALIBusEEPAdr, iopcode,
                        iopcoderead,
                        new byte[] { 0x01 }, 1);

                    ClassAdrSpace.lstDALIReadInfo.Add(tmp);
                }
            }
            else
            {
                ClassAdrSpace.DicReadRecAdr.Add(uDALIBusEEPAdr, 1);
            }
        }

        /// <summary>
        /// Save file
        /// </summary>
        /// <param name="sFileName"></param>
        public override void SaveCFGFile(string sFileName)
        {
            // Flags are stored as "1" or "0" in the BasSetting section.
            int i = bMdyDALIBus ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("BasSetting", "DALI2BusMdy", i.ToString(), sFileName);
            i = BDALIBusEn ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("BasSetting", "DALI2Bus", i.ToString(), sFileName);
        }

        /// <summary>
        /// Load File
        /// </summary>
        /// <param name="sFileName"></param>
        public override string LoadCFGFile(string sFileName)
        {
            string stmp = "";
            stmp = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "DALI2BusMdy", null);
            // A missing or empty key leaves the flag as it was; non-numeric text makes
            // Convert.ToInt16 throw, and any number other than 1 reads as false.
            if (stmp != "" && stmp != null)
            {
                int itmp = Convert.ToInt16(stmp);      // Modify bus supply setting
                if (itmp == 1)
                {
                    bMdyDALIBus = true;
                }
                else
                {
                    bMdyDALIBus = false;
                }
            }

            stmp = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "DALI2Bus", null);
            if (stmp != "" && stmp != null)
            {
                int itmp = Convert.ToInt16(stmp);
                if (itmp == 1)
                {
                    BDALIBusEn = true;
                }
                else
                {
                    BDALIBusEn = false;
                }
            }
            // Always returns an empty string.
            return string.Empty;
        }
    }
}
