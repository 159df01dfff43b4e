/*
 * Keeps the OLC settings as static state shared by every OLCItems instance: an enable flag, a
 * curve-modify flag, sixteen current/time pairs, a decoded hour/minute timer, a clear-timer flag,
 * and per-channel EEPROM address tables. EEPROMAdrIdentify chooses those tables from the EEPROM
 * type and protocol, and it must run before the read and write methods, which index them by
 * ClassMulInfo.uMulCHindex. WriteAdrDataInfo fills the shared ClassAdrSpace.ItemEEPAdr image and
 * queues write records. ReadAdrDataInfo queues matching reads, and ReadFillDataInfo decodes the
 * image once it is filled. SaveCFGFile and LoadCFGFile persist the same values to an INI file.
 */
using System;
using System.Linq;
using CommonClassGrp;
using System.Windows.Forms;
using CommonLanguage;
using Communication;

namespace DALRIVIK.TestItems
{
    public class OLCItems : ItemBase
    {
        /// <summary>
        /// When false, WriteAdrDataInfo returns at once and nothing OLC-related is written.
        /// </summary>
        static bool bWriteFunEn = true;
        /// <summary>
        /// The series info given to the constructor. Element 0 supplies the function list checked
        /// before writing and the channel count UMulCount.
        /// </summary>
        ItemSeriesInfo[] itemtmp;
        static bool bOLCEnable = false;
        static bool bOLCModify = false;

        /// <summary>
        /// These defaults hold three entries each, so only channel indexes 0 to 2 map until
        /// EEPROMAdrIdentify assigns its four-entry tables.
        /// </summary>
        static int[] uOLCStartAdr = new int[] { 0x60, 0x60, 0x60 };
        static int[] uClearOLCTimeStartAdr = new int[] { 0x84, 0x84, 0x84 };
        static int[] uOLCEnableAdr = { 0x204, 0x404, 0x604 };

        /// <summary>
        /// Pair i is current uOLCCurrentArray[i] with time uOLCTimeArray[i]. The pairs are stored
        /// interleaved as bytes 2i and 2i+1 of a 32-byte block.
        /// </summary>
        static int[] uOLCCurrentArray = { 80, 81, 82, 83, 84, 85, 86, 87, 88, 89, 90, 92, 94, 96, 98, 100 };
        static int[] uOLCTimeArray = { 8, 10, 12, 14, 16, 18, 20, 22, 24, 26, 28, 30, 32, 34, 36, 38 };

        /// <summary>
        /// Filled by ReadFillDataInfo from the stored timer bytes. The hour can exceed 23 because
        /// it carries the whole count.
        /// </summary>
        static int uOLCTimeUIHour = 0;
        static int uOLCTimeUIMinute = 0; //0~59

        /// <summary>
        /// When set and OLC is enabled, WriteAdrDataInfo zeroes the timer area.
        /// </summary>
        static bool bClearOLCTimeFlag = false;

        /// <summary>
        /// The properties return and replace the shared static fields directly. Writing an element
        /// of a returned array changes the values every instance uses.
        /// </summary>
        public static bool BWriteFunEn
        {
            get { return OLCItems.bWriteFunEn; }
            set { OLCItems.bWriteFunEn = value; }
        }
        public static bool BOLCEnable
        {
            get { return OLCItems.bOLCEnable; }
            set { OLCItems.bOLCEnable = value; }
        }
        public static bool BOLCModify
        {
            get { return OLCItems.bOLCModify; }
            set { OLCItems.bOLCModify = value; }
        }

        public static int[] UOLCStartAdr
        {
            get { return OLCItems.uOLCStartAdr; }
            set { OLCItems.uOLCStartAdr = value; }
        }
        public static int[] UClearOLCTimeStartAdr
        {
            get { return OLCItems.uClearOLCTimeStartAdr; }
            set { OLCItems.uClearOLCTimeStartAdr = value; }
        }
        public static int[] UOLCEnableAdr
        {
            get { return OLCItems.uOLCEnableAdr; }
            set { OLCItems.uOLCEnableAdr = value; }
        }

        public static bool BClearOLCTimeFlag
        {
            get { return OLCItems.bClearOLCTimeFlag; }
            set { OLCItems.bClearOLCTimeFlag = value; }
        }

        public static int[] UOLCCurrentArray
        {
            get { return OLCItems.uOLCCurrentArray; }
            set { OLCItems.uOLCCurrentArray = value; }
        }
        public static int[] UOLCTimeArray
        {
            get { return OLCItems.uOLCTimeArray; }
            set { OLCItems.uOLCTimeArray = value; }
        }
        public static int UOLCTimeUIHour
        {
            get { return uOLCTimeUIHour; }
            set { uOLCTimeUIHour = value; }
        }
        public static int UOLCTimeUIMinute
        {
            get { return uOLCTimeUIMinute; }
            set { uOLCTimeUIMinute = value; }
        }


        public OLCItems(ItemSeriesInfo[] ic)
            : base(ic)
        {
            this.itemtmp = ic;
        }

        /// <summary>
        /// Each branch assigns one address per channel. The PROT_NONE branch leaves uOLCEnableAdr
        /// unchanged because the enable byte is only read or written for the three external EEPROM
        /// types.
        /// </summary>
        public override void EEPROMAdrIdentify()
        {
            if (ProtocolManager.eEEPROMType == EEPROMType.PROT_25080)
            {
                // Channel blocks are 0x200 apart here and for FM24C1024, and 0x100 apart for
                // FM24C512.
                uOLCStartAdr = new int[] { 0x220, 0x420, 0x620, 0x820 };
                uClearOLCTimeStartAdr = new int[] { 0x384, 0x584, 0x784, 0x984 };
                uOLCEnableAdr = new int[] { 0x204, 0x404, 0x604, 0x804 };
            }
            else if (ProtocolManager.eEEPROMType == EEPROMType.PROT_FM24C512)
            {
                uOLCStartAdr = new int[] { 0x520, 0x620, 0x720, 0x820 };
                 uClearOLCTimeStartAdr = new int[] { 0x584,0x684,0x784,0x884 };
                 uOLCEnableAdr = new int[] { 0x504, 0x604, 0x704, 0x804 };
            }
            else if (ProtocolManager.eEEPROMType == EEPROMType.PROT_FM24C1024)
            {
                uOLCStartAdr = new int[] { 0x420, 0x620, 0x820, 0xa20 };
                uClearOLCTimeStartAdr = new int[] { 0x584, 0x784, 0x984, 0xb84 };
                uOLCEnableAdr = new int[] { 0x404, 0x604, 0x804, 0xa04 };
            }
            else if (ProtocolManager.eEEPROMType == EEPROMType.PROT_NONE)
            {
                uOLCStartAdr = new int[] { 0xd0, 0xd0, 0xd0, 0xd0 };
                uClearOLCTimeStartAdr = new int[] { 0xf4, 0xf4, 0xf4, 0xf4 };
            }
            else
            {
                // For any other EEPROM type, all four channels share one address: 0xa0/0x1b8 under
                // the DALI programmer, otherwise 0x60/0x84.
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    if (ProtocolManager.eEEPROMType != EEPROMType.PROT_NONE)
                    {
                        uOLCStartAdr = new int[] { 0xa0, 0xa0, 0xa0, 0xa0 };
                        uClearOLCTimeStartAdr = new int[] { 0x1b8, 0x1b8, 0x1b8, 0x1b8 };
                    }
                }
                else
                {
                    if (ProtocolManager.eEEPROMType != EEPROMType.PROT_NONE)
                    {
                        uOLCStartAdr = new int[] { 0x060, 0x060, 0x060, 0x060 };
                        uClearOLCTimeStartAdr = new int[] { 0x084, 0x084, 0x084, 0x084 };
                    }
                }
            }
        }

        /// <summary>
        /// Refills the existing arrays in place rather than replacing them, so arrays obtained
        /// earlier through the properties see the defaults. bWriteFunEn and bClearOLCTimeFlag are
        /// not reset.
        /// </summary>
        public override void RestoreDefaultValue()
        {
            bOLCEnable = false;
            bOLCModify = false;

            // Indexes 0–10 get 80 to 90, then indexes 11–15 step by 2 from 92 to 100.
            for (int i = 0; i < 11; i++)
            {
                uOLCCurrentArray[i] = 80 + i;
            }
            uOLCCurrentArray[11] = 92;
            uOLCCurrentArray[12] = 94;
            uOLCCurrentArray[13] = 96;
            uOLCCurrentArray[14] = 98;
            uOLCCurrentArray[15] = 100;

            // Times run 8, 10, …, 38: index 0 gives 8 and index 15 gives 8 + 30 = 38.
            for (int i = 0; i < uOLCTimeArray.Length; i++)
            {
                uOLCTimeArray[i] = 8 + i * 2;
            }

            uOLCTimeUIHour = 0;
            uOLCTimeUIMinute = 0; //0~59
        }

        public override void WriteAdrDataInfo()
        {
            if (!bWriteFunEn)
                return;

            // Nothing is written unless the first series item's function configuration contains
            // "2008".
            if (!itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2008"))
            {
                return;
            }
            //WriteFunEn的 == 1，执行下列代码
            if ((ProtocolManager.eEEPROMType == EEPROMType.PROT_25080 || ProtocolManager.eEEPROMType == EEPROMType.PROT_FM24C512 || ProtocolManager.eEEPROMType == EEPROMType.PROT_FM24C1024))
            {
                // For these EEPROM types the enable byte is written whether OLC is on (0x01) or
                // off (0x00).
                byte uEnableByte = 0x00;
                if (bOLCEnable)
                {
                    uEnableByte = 0x01;
                }
                //ENABLE位，24c02 在ModeSetItem里判断写!!!
                ClassAdrSpace.ItemEEPAdr[OLCItems.uOLCEnableAdr[(int)ClassMulInfo.uMulCHindex]] = uEnableByte;
                // On the DALI programmer the byte is queued as a restore record. When more than
                // one channel exists, a ChannelBankInfo record for the current channel is queued
                // ahead of it.
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    ClassAdrSpace.DALIRestoreInfo drfItem1 = new ClassAdrSpace.DALIRestoreInfo(OLCItems.uOLCEnableAdr[(int)ClassMulInfo.uMulCHindex], DALI_COMMAND.DALI_WRITE_BYTE, WRITECMD_TYPE.CMDTYPE_NONE, new byte[] { uEnableByte }, 1);
                    if (itemtmp[0].UMulCount > 1)
                        ClassAdrSpace.lstDALIRetInfo.Add(ClassAdrSpace.ChannelBankInfo(ClassMulInfo.uMulCHindex));
                    ClassAdrSpace.lstDALIRetInfo.Add(drfItem1);
                }
                else
                {
                    ClassAdrSpace.DicRecWriteAdr.Add(OLCItems.uOLCEnableAdr[(int)ClassMulInfo.uMulCHindex], 1);
                }
            }

            // When disabled, only the enable byte above is written; the curve and timer are left
            // untouched.
            if (bOLCEnable)
            {
                if (bOLCModify)
                {
                    // Example with defaults and start 0x220: 0x220=80, 0x221=8, …, 0x23E=100,
                    // 0x23F=38. The byte casts keep only the low 8 bits, so 300 would be stored as
                    // 44.
                    for (int i = 0; i < 16; i++)
                    {
                        ClassAdrSpace.ItemEEPAdr[OLCItems.uOLCStartAdr[(int)ClassMulInfo.uMulCHindex] + i * 2] = (byte)(uOLCCurrentArray[i]);
                        ClassAdrSpace.ItemEEPAdr[OLCItems.uOLCStartAdr[(int)ClassMulInfo.uMulCHindex] + i * 2 + 1] = (byte)(uOLCTimeArray[i]);
                    }
                    if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                    {
                        // The DALI record carries the same 32 interleaved bytes already placed in
                        // the image, built by LoadWriteOLCData.
                        byte[] byOlcXData = LoadWriteOLCData();
                        ClassAdrSpace.DALIRestoreInfo drfItem1 = new ClassAdrSpace.DALIRestoreInfo(OLCItems.uOLCStartAdr[(int)ClassMulInfo.uMulCHindex], DALI_COMMAND.DALI_PAGE_SEL, WRITECMD_TYPE.CMDTYPE_BYTE, byOlcXData, 32);
                        if (itemtmp[0].UMulCount > 1)
                            ClassAdrSpace.lstDALIRetInfo.Add(ClassAdrSpace.ChannelBankInfo(ClassMulInfo.uMulCHindex));
                        ClassAdrSpace.lstDALIRetInfo.Add(drfItem1);
                    }
                    else
                    {
                        ClassAdrSpace.DicRecWriteAdr.Add(OLCItems.uOLCStartAdr[(int)ClassMulInfo.uMulCHindex], 32);
                    }
                }

                if (bClearOLCTimeFlag)
                {
                    if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                    {
                        // A new byte array is zero-filled, so the buffer itself is the clearing
                        // payload: 4 bytes with an EEPROM, 12 without.
                        byte[] byOlcTimer = new byte[4];
                        if (ProtocolManager.eEEPROMType != EEPROMType.PROT_NONE)
                        {
                            byOlcTimer = new byte[4]; ;
                        }
                        else
                        {
                            byOlcTimer = new byte[12];
                        }
                        ClassAdrSpace.DALIRestoreInfo drfItem1 = new ClassAdrSpace.DALIRestoreInfo(OLCItems.uClearOLCTimeStartAdr[(int)ClassMulInfo.uMulCHindex], DALI_COMMAND.DALI_WR_OLC_TMR, WRITECMD_TYPE.CMDTYPE_OLC_TMR, byOlcTimer, byOlcTimer.Length);
                        if (itemtmp[0].UMulCount > 1)
                            ClassAdrSpace.lstDALIRetInfo.Add(ClassAdrSpace.ChannelBankInfo(ClassMulInfo.uMulCHindex));
                        ClassAdrSpace.lstDALIRetInfo.Add(drfItem1);
                    }
                    else
                    {
                        // Non-DALI protocols zero the timer bytes in the image and record the
                        // start address with the same 4- or 12-byte length.
                        if (ProtocolManager.eEEPROMType != EEPROMType.PROT_NONE)
                        {
                            ClassAdrSpace.ItemEEPAdr[OLCItems.uClearOLCTimeStartAdr[(int)ClassMulInfo.uMulCHindex]] = 0x00;
                            ClassAdrSpace.ItemEEPAdr[OLCItems.uClearOLCTimeStartAdr[(int)ClassMulInfo.uMulCHindex] + 1] = 0x00;
                            ClassAdrSpace.ItemEEPAdr[OLCItems.uClearOLCTimeStartAdr[(int)ClassMulInfo.uMulCHindex] + 2] = 0x00;
                            ClassAdrSpace.ItemEEPAdr[OLCItems.uClearOLCTimeStartAdr[(int)ClassMulInfo.uMulCHindex] + 3] = 0x00;
                            ClassAdrSpace.DicRecWriteAdr.Add(OLCItems.uClearOLCTimeStartAdr[(int)ClassMulInfo.uMulCHindex], 4);
                        }
                        else
                        {
                            for (int i = 0; i < 12; i++)
                            {
                                ClassAdrSpace.ItemEEPAdr[OLCItems.uClearOLCTimeStartAdr[(int)ClassMulInfo.uMulCHindex] + i] = 0x00;
                            }
                            ClassAdrSpace.DicRecWriteAdr.Add(OLCItems.uClearOLCTimeStartAdr[(int)ClassMulInfo.uMulCHindex], 12);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the interleaved layout used for the image: current at even offsets, time at odd
        /// offsets, 32 bytes in all.
        /// </summary>
        private byte[] LoadWriteOLCData()
        {
            byte[] OLCxDatabuffArray = new byte[32];
            for (int i = 0; i < 16; i++)
            {
                OLCxDatabuffArray[i * 2] = (byte)uOLCCurrentArray[i];
                OLCxDatabuffArray[i * 2 + 1] = (byte)uOLCTimeArray[i];
            }
            return OLCxDatabuffArray;
        }

        /// <summary>
        /// Decodes values after the image has been filled by the reads queued in ReadAdrDataInfo,
        /// using the same per-channel addresses.
        /// </summary>
        public override void ReadFillDataInfo()
        {
            if ((ProtocolManager.eEEPROMType == EEPROMType.PROT_25080 || ProtocolManager.eEEPROMType == EEPROMType.PROT_FM24C512 || ProtocolManager.eEEPROMType == EEPROMType.PROT_FM24C1024))
            {
                byte bfg0 = ClassAdrSpace.ItemEEPAdr[OLCItems.uOLCEnableAdr[(int)ClassMulInfo.uMulCHindex]];
                // Only bit 0 of the enable byte is tested, so 0x03 also counts as enabled.
                if ((bfg0 & 0x01) == 0x01)
                {
                    bOLCEnable = true;
                }
                else
                {
                    bOLCEnable = false;
                }
                byte bGb1 = ClassAdrSpace.ItemEEPAdr[uClearOLCTimeStartAdr[(int)ClassMulInfo.uMulCHindex]];
                byte bGb2 = ClassAdrSpace.ItemEEPAdr[uClearOLCTimeStartAdr[(int)ClassMulInfo.uMulCHindex] + 1];
                int iGbtmp = ClassAdrSpace.ItemEEPAdr[uClearOLCTimeStartAdr[(int)ClassMulInfo.uMulCHindex] + 2];
                byte bGb3 = ClassAdrSpace.ItemEEPAdr[uClearOLCTimeStartAdr[(int)ClassMulInfo.uMulCHindex] + 3];
                // Four 0xFF bytes are treated as an unset timer and shown as 0 h 0 min.
                if (bGb1 == 0xff && bGb2 == 0xff && iGbtmp == 0xff && bGb3 == 0xff)
                {
                    uOLCTimeUIHour = 0;
                    uOLCTimeUIMinute = 0;
                }
                else
                {
                    // Example: bytes 0x00, 0x05, 70, 120 give hour 5. Then 120/60 = 2 is added to
                    // 70, making 72. That carries 1 hour, leaving 6 h 12 min.
                    uOLCTimeUIHour = bGb1 * 256 + bGb2;
                    int iminute = (int)((double)bGb3 / 60);
                    iGbtmp = iGbtmp + iminute;
                    int ihour = (int)((double)iGbtmp / 60);
                    int iMinute = (int)((double)iGbtmp % 60);
                    uOLCTimeUIHour = uOLCTimeUIHour + ihour;
                    uOLCTimeUIMinute = iMinute;
                }
            }
            else
            {
                // For the other EEPROM types the enable state is bit 7 of the byte at
                // ModeSetItems.UModeDimEEPStartAdr, and the timer is not decoded.
                int iAdr = ModeSetItems.UModeDimEEPStartAdr;
                if ((ClassAdrSpace.ItemEEPAdr[iAdr] & 0x80) == 0x80)
                {
                    bOLCEnable = true;
                }
                else
                {
                    bOLCEnable = false;
                }
            }

            // The curve is read back from the interleaved 32-byte block for every EEPROM type.
            for (int i = 0; i < 16; i++)
            {
                uOLCCurrentArray[i] = ClassAdrSpace.ItemEEPAdr[OLCItems.uOLCStartAdr[(int)ClassMulInfo.uMulCHindex] + i * 2];
                uOLCTimeArray[i] = ClassAdrSpace.ItemEEPAdr[OLCItems.uOLCStartAdr[(int)ClassMulInfo.uMulCHindex] + i * 2 + 1];
            }
       }

        /// <summary>
        /// Queues reads that mirror the write layout: the enable byte (external EEPROM types only),
        /// the 32-byte curve block and the timer block. Under the DALI programmer each record may
        /// be preceded by a channel bank record.
        /// </summary>
        public override void ReadAdrDataInfo()
        {
            ClassAdrSpace.DALIRestoreInfo drfItem2;
            if ((ProtocolManager.eEEPROMType == EEPROMType.PROT_25080 || ProtocolManager.eEEPROMType == EEPROMType.PROT_FM24C512 || ProtocolManager.eEEPROMType == EEPROMType.PROT_FM24C1024))
            {
                
                #region
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    drfItem2 = new ClassAdrSpace.DALIRestoreInfo(OLCItems.uOLCEnableAdr[(int)ClassMulInfo.uMulCHindex], DALI_COMMAND.DALI_WRITE_BYTE, WRITECMD_TYPE.CMDTYPE_NONE, new byte[] { 0x01 }, 1);
                    if (itemtmp[0].UMulCount > 1)
                        ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ChannelBankInfo(ClassMulInfo.uMulCHindex));
                    ClassAdrSpace.lstDALIReadInfo.Add(drfItem2);
                }
                else
                {
                    ClassAdrSpace.DicReadRecAdr.Add(OLCItems.uOLCEnableAdr[(int)ClassMulInfo.uMulCHindex], 1);
                }
                #endregion
            }

            // Timer length is 4 bytes, or 12 with no EEPROM, matching the clearing sizes used when
            // writing.
            int iLength = 4;
            if (ProtocolManager.eEEPROMType == EEPROMType.PROT_NONE)
                iLength = 12;

            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                byte[] ItemOLCReadDataBuffer = new byte[32];
                drfItem2 = new ClassAdrSpace.DALIRestoreInfo(OLCItems.uOLCStartAdr[(int)ClassMulInfo.uMulCHindex], DALI_COMMAND.DALI_PAGE_SEL, WRITECMD_TYPE.CMDTYPE_BYTE, ItemOLCReadDataBuffer, 32);
                if (itemtmp[0].UMulCount > 1)
                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ChannelBankInfo(ClassMulInfo.uMulCHindex));
                ClassAdrSpace.lstDALIReadInfo.Add(drfItem2);
                // A fresh buffer is sized to the timer length so each queued record keeps its own
                // array.
                ItemOLCReadDataBuffer = new byte[iLength];
                drfItem2 = new ClassAdrSpace.DALIRestoreInfo(OLCItems.uClearOLCTimeStartAdr[(int)ClassMulInfo.uMulCHindex], DALI_COMMAND.DALI_WR_OLC_TMR, WRITECMD_TYPE.CMDTYPE_OLC_TMR, ItemOLCReadDataBuffer, iLength);
                if (itemtmp[0].UMulCount > 1)
                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ChannelBankInfo(ClassMulInfo.uMulCHindex));
                ClassAdrSpace.lstDALIReadInfo.Add(drfItem2);
            }
            else
            {
                ClassAdrSpace.DicReadRecAdr.Add(OLCItems.uOLCStartAdr[(int)ClassMulInfo.uMulCHindex], 32);
                ClassAdrSpace.DicReadRecAdr.Add(uClearOLCTimeStartAdr[(int)ClassMulInfo.uMulCHindex], iLength);
            }
        }

        /// <summary>
        /// Flags are saved as 1 or 0 under BasSetting. The pairs are saved as LumPercent1–16 and
        /// LumTimes1–16 under LumSetting, numbered from 1. The timer and clear flag are not saved.
        /// </summary>
        public override void SaveCFGFile(string sFileName)
        {
            int iValue;

            iValue = bOLCEnable == true ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("BasSetting", "OLCEnable", iValue.ToString(), sFileName);
            iValue = bOLCModify == true ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("BasSetting", "OLCCurveModify", iValue.ToString(), sFileName);
            for (int i = 0; i < 16; i++)
            {
                ClassRorWINI.WritePrivateProfileString("LumSetting", "LumPercent" + (i + 1).ToString(), uOLCCurrentArray[i].ToString(), sFileName);
            }
            for (int i = 0; i < 16; i++)
            {
                ClassRorWINI.WritePrivateProfileString("LumSetting", "LumTimes" + (i + 1).ToString(), uOLCTimeArray[i].ToString(), sFileName);
            }
        }

        /// <summary>
        /// A missing or empty key leaves the current value. A value of 1 enables, and any other
        /// number disables. Convert.ToInt16 throws on non-numeric text or numbers outside
        /// -32768..32767. The method always returns an empty string.
        /// </summary>
        public override string LoadCFGFile(string sFileName)
        {
            string sTmp;
            int iValue;

            sTmp = CommonClassGrp.ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "OLCEnable", null);
            if (sTmp != "" && sTmp != null)
            {
                iValue = System.Convert.ToInt16(sTmp);
                if (iValue == 1)
                {
                    OLCItems.bOLCEnable = true;
                }
                else
                {
                    OLCItems.bOLCEnable = false;
                }
            }

            sTmp = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "OLCCurveModify", null);
            if (sTmp != "" && sTmp != null)
            {
                iValue = System.Convert.ToInt16(sTmp);

                if (iValue == 1)
                {
                    OLCItems.bOLCModify = true;
                }
                else
                {
                    OLCItems.bOLCModify = false;
                }
            }
            // Loaded values are not range-checked here; WriteAdrDataInfo later keeps only their
            // low byte.
            for (int i = 0; i < 16; i++)
            {
                sTmp = ClassRorWINI.INIGetStringValue(sFileName, "LumSetting", "LumPercent" + (i + 1).ToString(), null);
                if (sTmp != "" && sTmp != null)
                {
                    iValue = System.Convert.ToInt16(sTmp);
                    uOLCCurrentArray[i] = iValue;
                }
            }
            for (int i = 0; i < 16; i++)
            {
                sTmp = ClassRorWINI.INIGetStringValue(sFileName, "LumSetting", "LumTimes" + (i + 1).ToString(), null);
                if (sTmp != "" && sTmp != null)
                {
                    iValue = System.Convert.ToInt16(sTmp);
                    uOLCTimeArray[i] = iValue;
                }
            }
            return string.Empty;
        }
    }
}
