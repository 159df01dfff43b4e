/*
 * Holds one EOL setting per channel as a flag byte, with bit 7 as the enable and the low bits as
 * the value. It moves that byte between static UI state, the shared EEPROM image in ClassAdrSpace
 * and an INI-style CFG file. EEPROMAdrIdentify picks a four-entry address table from the EEPROM
 * type. WriteAdrDataInfo, ReadAdrDataInfo and ReadFillDataInfo then index that table with
 * ClassMulInfo.uMulCHindex, so the table must be bound before they run. Depending on the protocol
 * type, each byte is queued either as a DALI request or as an address-length entry in the plain
 * read and write dictionaries. All settings and the address table are static and shared by every
 * instance; the only instance field here is the series array.
 */
using System;
using System.Windows.Forms;
using CommonClassGrp;
using System.Resources;
using Communication;

namespace DALRIVIK.TestItems
{
    /// <summary>
    /// EOL项目，因为目前只有协议类型1需要进行页面写入或者回写(DALI体系)，所以只有区分地址的必要，总体只分DALI的OTP等和其他体系.
    /// DALI的提供了每个通道EOL时间，所以提供了每个通道设置EOL的功能.
    /// </summary>
    public class EolItems : ItemBase
    {
        /// <summary>
        /// Series info passed to the constructor; only its first element is consulted, for the
        /// function configuration list and the channel count.
        /// </summary>
        private ItemSeriesInfo[] itemtmp;

        public EolItems(ItemSeriesInfo[] ic)
            : base(ic)
        {
            itemtmp = ic;
        }
        /// <summary>
        /// 本项目是否配置写入EOL设定
        /// </summary>
        public static bool BWriteFunEn
        {
            // Reads and writes the static field directly, so a value set through any instance or
            // through the class is seen by every EolItems user.
            get { return bWriteFunEn; }
            set { bWriteFunEn = value; }
        }
        /// <summary>
        /// EOL机能
        /// </summary>
        public static bool BEolEn
        {
            get { return EolItems.bEolEn; }
            set { EolItems.bEolEn = value; }
        }
        /// <summary>
        /// EOL beilv
        /// </summary>
        public static int UEolValue
        {
            get { return EolItems.uEolValue; }
            set { EolItems.uEolValue = value; }
        }
        /// <summary>
        /// EOL字符串
        /// </summary>
        public static string SEolValue
        {
            get { return EolItems.sEolValue; }
            set { EolItems.sEolValue = value; }
        }
        /// <summary>
        /// EOL的页面地址
        /// </summary>
        public static int[] UEolEEPAdr
        {
            get { return EolItems.uEolEEPAdr; }
            set { EolItems.uEolEEPAdr = value; }
        }
        /// <summary>
        /// 根据协议类型和芯片类型进行地址重绑定
        /// </summary>
        public override void EEPROMAdrIdentify()
        {
            // The four entries are per-channel addresses indexed by ClassMulInfo.uMulCHindex. The
            // LB31, LB32 and LB33 tables are identical in both protocol branches; only the
            // fallback for other EEPROM types differs. Call this before any read or write so the
            // table matches the chip, otherwise the field initializer's table stays in use.
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                if (ProtocolManager.eEEPROMType == EEPROMType.LB31)
                {
                    uEolEEPAdr = new int[4] { 0x20f, 0x40f, 0x60f, 0x80f };//527,1039,1551,2063
                }
                else if (ProtocolManager.eEEPROMType == EEPROMType.LB32)
                {
                    uEolEEPAdr = new int[4] { 0x50f, 0x60f, 0x70f, 0x80f };//1295,1551,1807,2063
                }
                else if (ProtocolManager.eEEPROMType == EEPROMType.LB33)
                {
                    uEolEEPAdr = new int[4] { 0x40F, 0x60F, 0x80F, 0xA0F };//1039, 1551, 2063, 2575
                }
                else
                {
                    // Every channel maps to the same address, so on these chips all channels share
                    // one EOL byte.
                    uEolEEPAdr = new int[4] { 0xCF, 0xCF, 0xCF, 0xCF };//207
                }
            }
            else
            {
                if (ProtocolManager.eEEPROMType == EEPROMType.LB31)
                {
                    uEolEEPAdr = new int[4] { 0x20f, 0x40f, 0x60f, 0x80f };//527,1039,1551,2063
                }
                else if (ProtocolManager.eEEPROMType == EEPROMType.LB32)
                {
                    uEolEEPAdr = new int[4] { 0x50f, 0x60f, 0x70f, 0x80f };//1295,1551,1807,2063
                }
                else if (ProtocolManager.eEEPROMType == EEPROMType.LB33)
                {
                    uEolEEPAdr = new int[4] { 0x40F, 0x60F, 0x80F, 0xA0F };//1039, 1551, 2063, 2575
                }
                else
                {
                    // Same table as the field initializer, so on this path the table ends up as it
                    // started.
                    uEolEEPAdr = new int[4] { 0x26, 0x26, 0x26, 0x26 };//38
                }
            }
        }
        /// <summary>
        /// 恢复默认值.
        /// </summary>
        public override void RestoreDefaultValue()
        {
            // Resets only the three settings; the address table and SEolValue keep their current
            // contents.
            bWriteFunEn = false;
            bEolEn = false;
            uEolValue = 64;
        }
        /// <summary>
        /// 根据MainForm.cs界面对应的项目，填充本项目对应的需要写入的页面项
        /// </summary>
        public override void WriteAdrDataInfo()
        {
            #region EOL
            // Nothing is staged unless the write option is on and the first series' configuration
            // list holds the "2023" entry; otherwise the image byte and the queues stay untouched.
            if (bWriteFunEn)
            {
                if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2023"))
                {
                    int Temp = 0;
                    if (bEolEn)
                    {
                        // Bit 7 carries the enable flag, independent of the value.
                        Temp = Temp + 0x80;
                    }

                    // The value fills the low bits: enabled with 64 gives 0x80 + 64 = 0xC0, and
                    // disabled with 64 gives 0x40. Only values from 0 to 127 survive the round
                    // trip through ReadFillDataInfo, since 128 or more overlaps bit 7.
                    Temp = Temp + uEolValue;

                    // The staged byte goes into the shared EEPROM image at the current channel's
                    // address; uMulCHindex must be 0 to 3 to stay inside the four-entry table.
                    ClassAdrSpace.ItemEEPAdr[uEolEEPAdr[(int)ClassMulInfo.uMulCHindex]] = (byte)Temp;

                    if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)//DALI的协议，所有都写到页非页都有.
                    {
                        // A DALI request carries the address, the two fixed parameters and the
                        // data byte itself, in addition to the copy placed in the image.
                        ClassAdrSpace.DALIRestoreInfo DaliTempCud = new ClassAdrSpace.DALIRestoreInfo(uEolEEPAdr[(int)ClassMulInfo.uMulCHindex], 0x33, 0x0A, new byte[1] { (byte)Temp }, 1);
                        if (itemtmp[0].UMulCount > 1)//两通道以上则多出了银行地址
                        {
                            // The bank entry is added first, so it sits directly ahead of this
                            // channel's data entry in the list.
                            ClassAdrSpace.lstDALIRetInfo.Add(ClassAdrSpace.ChannelBankInfo(ClassMulInfo.uMulCHindex));
                        }
                        ClassAdrSpace.lstDALIRetInfo.Add(DaliTempCud);
                    }
                    else//脱机的协议，所有都写到页非页都有.
                    {
                        // The dictionary holds only the address and a length of one byte, while
                        // the value itself sits in the image set above.
                        ClassAdrSpace.DicRecWriteAdr.Add(uEolEEPAdr[(int)ClassMulInfo.uMulCHindex], 1);
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// 当读回的数据填充进EEPROM库对应的成员变量后进行EEP读回的原始数据到项目设置值得转换
        /// </summary>
        public override void ReadFillDataInfo()
        {
            #region EOL
            // Decodes the channel's byte after read-back has filled the image: bit 7 set means
            // enabled, and the value is what remains. For example, 0xC0 gives enabled with 0xC0 -
            // 0x80 = 64, and 0x40 gives disabled with 64.
            if ((ClassAdrSpace.ItemEEPAdr[uEolEEPAdr[(int)ClassMulInfo.uMulCHindex]] & 0x80) == 0x80)
            {
                bEolEn = true;
                uEolValue = ClassAdrSpace.ItemEEPAdr[uEolEEPAdr[(int)ClassMulInfo.uMulCHindex]] - 0x80;
            }
            else
            {
                bEolEn = false;
                uEolValue = ClassAdrSpace.ItemEEPAdr[uEolEEPAdr[(int)ClassMulInfo.uMulCHindex]];
            }
            #endregion
        }
        /// <summary>
        /// 根据MainForm.cs界面对应的项目，填充本项目对应的需要读取的页面项
        /// </summary>
        public override void ReadAdrDataInfo()
        {
            // Unlike the write side, read requests are queued without checking the write option or
            // the configuration list, and only for the current channel.
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)//DALI的协议，所有都读到页非页都有.
            {
                // Read entries use the same address and fixed parameters as the write entries,
                // with a one-byte buffer.
                ClassAdrSpace.DALIRestoreInfo DaliTempCud = new ClassAdrSpace.DALIRestoreInfo(uEolEEPAdr[(int)ClassMulInfo.uMulCHindex], 0x33, 0x0A, new byte[1] { 1 }, 1);
                if (itemtmp[0].UMulCount > 1)//两通道以上则多出了银行地址
                {
                    // As on the write side, the bank entry is queued ahead of the data entry when
                    // there is more than one channel.
                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ChannelBankInfo(ClassMulInfo.uMulCHindex));
                }
                ClassAdrSpace.lstDALIReadInfo.Add(DaliTempCud);
            }
            else//脱机的协议，所有都读到页非页都有.
            {
                // Registers one byte at the channel's address for the read-back that
                // ReadFillDataInfo later decodes.
                ClassAdrSpace.DicReadRecAdr.Add(uEolEEPAdr[(int)ClassMulInfo.uMulCHindex], 1);
            }
        }
        /// <summary>
        /// 保存至CFG文件
        /// </summary>
        /// <param name="sFileName"></param>
        public override void SaveCFGFile(string sFileName)
        {
            int iTemp;
            // Booleans are stored as 1 or 0 and the value as decimal text, all under the
            // BasSetting section.
            iTemp = bWriteFunEn ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("BasSetting", "EOLModify", iTemp.ToString(), sFileName);
            iTemp = bEolEn ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("BasSetting", "EOLSwitch", iTemp.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("BasSetting", "EOLTime", uEolValue.ToString(), sFileName);
        }
        /// <summary>
        /// 从配置文件CFG载入
        /// </summary>
        /// <param name="sFileName"></param>
        /// <returns></returns>
        public override string LoadCFGFile(string sFileName)
        {
            string sReturn;
            string sTempValue;
            // A missing or empty key leaves the current value unchanged; for the flags, "1" means
            // true and any other number means false.
            sTempValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "EOLModify", null);
            if (sTempValue != "" && sTempValue != null)
            {
                // Text that is not a number or falls outside the Int16 range makes Convert.ToInt16
                // throw, and the exception leaves this method with the remaining keys unread.
                int iTemp = Convert.ToInt16(sTempValue);
                if (iTemp == 1)
                {
                    bWriteFunEn = true;
                }
                else
                {
                    bWriteFunEn = false;
                }
            }
            sTempValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "EOLSwitch", null);
            if (sTempValue != "" && sTempValue != null)
            {
                int iTemp = Convert.ToInt16(sTempValue);
                if (iTemp == 1)
                {
                    bEolEn = true;
                }
                else
                {
                    bEolEn = false;
                }
            }
            sTempValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "EOLTime", null);
            if (sTempValue != "" && sTempValue != null)
            {
                // The loaded value is taken without a range check; WriteAdrDataInfo later adds it
                // to the enable bit as it is.
                int iTemp = Convert.ToInt16(sTempValue);
                uEolValue = iTemp;
            }
            // Always returns an empty string; sReturn carries no other value.
            return sReturn = string.Empty;
        }

        #region 成员变量
        /// <summary>
        /// 是否配置写入EOL设置
        /// </summary>
        private static bool bWriteFunEn = false;
        /// <summary>
        /// EOL的启用,true有EOL作用
        /// </summary>
        private static bool bEolEn;
        /// <summary>
        /// EOL的值
        /// </summary>
        private static int uEolValue = 64;
        /// <summary>
        /// /EOL的字符串表示
        /// </summary>
        private static string sEolValue = "64";
        /// <summary>
        /// EOL地址
        /// </summary>
        private static int[] uEolEEPAdr = new int[4] { 0x26, 0x26, 0x26, 0x26 };
        #endregion
    }
}
