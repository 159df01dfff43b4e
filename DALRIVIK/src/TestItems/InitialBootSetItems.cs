/*
 * Handles two power-on settings: a fade-in time byte and a two-byte hold block holding a time and
 * a dim level. They move between static UI state, the shared EEPROM image in ClassAdrSpace and the
 * CFG file. EEPROMAdrIdentify chooses both addresses from the EEPROM type, and it must run before
 * the write and read steps that index the image with them. WriteAdrDataInfo stages bytes and
 * registers their ranges only when the item's flag is set and the matching entry is in the first
 * series' configuration list. ReadAdrDataInfo registers the ranges to fetch, and ReadFillDataInfo
 * turns the fetched bytes back into settings. All settings are static and shared by every
 * instance.
 */
using System;
using System.Windows.Forms;
using CommonClassGrp;
using System.Resources;
using Communication;

namespace DALRIVIK.TestItems
{
    /// <summary>
    /// 开机初始设置项目,包括淡入时间设置和HOLD功能(HOLD时间与DIM亮度值)设置.
    /// 淡入时间与HOLD信息的EEP地址根据芯片类型分别绑定.
    /// </summary>
    public class InitialBootSetItems : ItemBase
    {
        /// <summary>
        /// Only the first element's configuration list is consulted, to decide which of the two
        /// settings the device takes.
        /// </summary>
        private ItemSeriesInfo[] itemtmp;

        public InitialBootSetItems(ItemSeriesInfo[] ic)
            : base(ic)
        {
            itemtmp = ic;
        }
        /// <summary>
        /// 我的默认设置
        /// </summary>
        public static bool BInitSetFlag
        {
            // Master switch checked by WriteAdrDataInfo; when false, neither the fade byte nor the
            // hold bytes are staged.
            get { return InitialBootSetItems.bInitSetFlag; }
            set { InitialBootSetItems.bInitSetFlag = value; }
        }
        /// <summary>
        /// 淡入时间使能
        /// </summary>
        public static bool BInitFadeTimeEn
        {
            get { return InitialBootSetItems.bInitFadeTimeEn; }
            set { InitialBootSetItems.bInitFadeTimeEn = value; }
        }
        /// <summary>
        /// 淡入时间值
        /// </summary>
        public static int UFadeTimeValue
        {
            get { return InitialBootSetItems.uFadeTimeValue; }
            set { InitialBootSetItems.uFadeTimeValue = value; }
        }
        /// <summary>
        /// HODF TIME VALUE.
        /// </summary>
        public static int UHoldTimeValue
        {
            get { return InitialBootSetItems.uHoldTimeValue; }
            set { InitialBootSetItems.uHoldTimeValue = value; }
        }
        /// <summary>
        /// HOLD 亮度调光值
        /// </summary>
        public static int UHoldDimValue
        {
            get { return InitialBootSetItems.uHoldDimValue; }
            set { InitialBootSetItems.uHoldDimValue = value; }
        }
        /// <summary>
        /// 淡入时间的地址
        /// </summary>
        public static int UFadeTimeEEPAdr
        {
            get { return InitialBootSetItems.uFadeTimeEEPAdr; }
            set { InitialBootSetItems.uFadeTimeEEPAdr = value; }
        }
        /// <summary>
        /// HOLD暗区地址
        /// </summary>
        public static int UHoldInfoEEPAdr
        {
            get { return InitialBootSetItems.uHoldInfoEEPAdr; }
            set { InitialBootSetItems.uHoldInfoEEPAdr = value; }
        }
        /// <summary>
        /// 根据协议类型和芯片类型进行地址重绑定
        /// </summary>
        public override void EEPROMAdrIdentify()
        {
            // On LB31 and LB32 the fade byte at 176 sits right before the hold block at 177 and
            // 178. Other types use 63 and 94, the same values as the field initializers.
            if (ProtocolManager.eEEPROMType == EEPROMType.LB31 || ProtocolManager.eEEPROMType == EEPROMType.LB32)
            {
                uFadeTimeEEPAdr = 176;
                uHoldInfoEEPAdr = 177;
            }
            else
            {
                uFadeTimeEEPAdr = 63;
                uHoldInfoEEPAdr = 94;
            }
        }
        /// <summary>
        /// 恢复默认值
        /// </summary>
        public override void RestoreDefaultValue()
        {
            // Fade time returns to 3 and both hold values to 0; the two addresses stay as bound.
            bInitSetFlag = false;
            bInitFadeTimeEn = false;
            uFadeTimeValue = 3;
            uHoldTimeValue = 0;
            uHoldDimValue = 0;
        }
        /// <summary>
        /// 根据MainForm.cs界面对应的项目，填充本项目对应的需要写入的页面项
        /// </summary>
        public override void WriteAdrDataInfo()
        {
            if (bInitSetFlag)
            {
                // The fade byte is written only when the configuration list holds "2019".
                if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2019"))
                {
                    if (bInitFadeTimeEn)
                    {
                        ClassAdrSpace.ItemEEPAdr[uFadeTimeEEPAdr] = (byte)uFadeTimeValue;
                    }
                    else
                    {
                        // A disabled fade is written as 0, which ReadFillDataInfo reads back as
                        // disabled; an enabled fade with value 0 also reads back as disabled.
                        ClassAdrSpace.ItemEEPAdr[uFadeTimeEEPAdr] = 0x00;
                    }
                    // Registers one byte at the fade address; the value is the one just placed in
                    // the image.
                    ClassAdrSpace.DicRecWriteAdr.Add(uFadeTimeEEPAdr, 1);
                }
                // The hold block is gated by the "2043" entry, independently of the fade check.
                if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2043"))
                {
                    ClassAdrSpace.ItemEEPAdr[uHoldInfoEEPAdr] = (byte)uHoldTimeValue;
                    // Time goes at the base address and the dim level right after it, each cast to
                    // a byte, so values above 255 keep only their low 8 bits.
                    ClassAdrSpace.ItemEEPAdr[uHoldInfoEEPAdr + 1] = (byte)uHoldDimValue;
                    // Registers both hold bytes as one range of length two.
                    ClassAdrSpace.DicRecWriteAdr.Add(uHoldInfoEEPAdr, 2);
                }
            }
        }
        /// <summary>
        /// 当读回的数据填充进EEPROM库对应的成员变量后进行EEP读回的原始数据到项目设置值得转换
        /// </summary>
        public override void ReadFillDataInfo()
        {
            #region 淡入时间功能
            // Both 0x00 and 0xFF read as disabled, and each resets the value to 0.
            if ((ClassAdrSpace.ItemEEPAdr[uFadeTimeEEPAdr] == 0x00) || (ClassAdrSpace.ItemEEPAdr[uFadeTimeEEPAdr] == 0xFF))
            {
                bInitFadeTimeEn = false;
                uFadeTimeValue = 0;
            }
            else
            {
                bInitFadeTimeEn = true;
                // Any other byte enables the fade, but the value is copied only up to 0x78 (120).
                // For a larger byte such as 0x90, the fade shows as enabled while uFadeTimeValue
                // keeps its previous number.
                if (ClassAdrSpace.ItemEEPAdr[uFadeTimeEEPAdr] >= 0 && ClassAdrSpace.ItemEEPAdr[uFadeTimeEEPAdr] <= 0x78)
                {
                    uFadeTimeValue = ClassAdrSpace.ItemEEPAdr[uFadeTimeEEPAdr];
                }
            }
            #endregion
            #region  HODF时间IO选择
            // Hold bytes are decoded only when the configuration list holds "2043", the same
            // condition under which ReadAdrDataInfo requests them.
            if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2043"))
            {
                uHoldTimeValue = ClassAdrSpace.ItemEEPAdr[uHoldInfoEEPAdr];
                // The time byte is always taken. The dim byte is taken only when the time byte is
                // 0x64 (100) or less; otherwise the previous dim level stays.
                if (ClassAdrSpace.ItemEEPAdr[uHoldInfoEEPAdr] <= 0x64)
                {
                    // Goes through the public property, which sets the same static field.
                    UHoldDimValue = ClassAdrSpace.ItemEEPAdr[uHoldInfoEEPAdr + 1];
                }
            }
            #endregion
        }
        /// <summary>
        /// 根据MainForm.cs界面对应的项目，填充本项目对应的需要读取的页面项
        /// </summary>
        public override void ReadAdrDataInfo()
        {
            // The fade byte is always requested, without the master flag or the "2019" check used
            // on the write side.
            ClassAdrSpace.DicReadRecAdr.Add(uFadeTimeEEPAdr, 1);
            //读取自身信息
            if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2043"))
            {
                // Two bytes from the hold base: time, then dim level.
                ClassAdrSpace.DicReadRecAdr.Add(uHoldInfoEEPAdr, 2);
            }
        }
        /// <summary>
        /// 保存至CFG文件
        /// </summary>
        /// <param name="sFileName"></param>
        public override void SaveCFGFile(string sFileName)
        {
            int iTemp;
            // Five keys in the BasSetting section, with flags as 1 or 0 and numbers as decimal
            // text; the key names differ from the EOL keys in the same section.
            iTemp = bInitSetFlag ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("BasSetting", "FadeTimeMy", iTemp.ToString(), sFileName);
            iTemp = bInitFadeTimeEn ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("BasSetting", "FadeTimeEn", iTemp.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("BasSetting", "FadeTimeValue", uFadeTimeValue.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("BasSetting", "HoldTime", uHoldTimeValue.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("BasSetting", "HoldDim", uHoldDimValue.ToString(), sFileName);
        }
        /// <summary>
        /// 从配置文件CFG载入
        /// </summary>
        /// <param name="sFileName"></param>
        /// <returns></returns>
        public override string LoadCFGFile(string sFileName)
        {
            string sTempValue;
            // A missing or empty key leaves its field as it was; "1" sets a flag and any other
            // number clears it.
            sTempValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "FadeTimeMy", null);
            if (sTempValue != "" && sTempValue != null)
            {
                // Non-numeric or out-of-range text makes Convert.ToInt16 throw, and the later keys
                // are then not read.
                int iTemp = Convert.ToInt16(sTempValue);
                if (iTemp == 1)
                {
                    bInitSetFlag = true;
                }
                else
                {
                    bInitSetFlag = false;
                }
            }
            sTempValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "FadeTimeEn", null);
            if (sTempValue != "" && sTempValue != null)
            {
                int iTemp = Convert.ToInt16(sTempValue);
                if (iTemp == 1)
                {
                    bInitFadeTimeEn = true;
                }
                else
                {
                    bInitFadeTimeEn = false;
                }
            }
            sTempValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "FadeTimeValue", null);
            if (sTempValue != "" && sTempValue != null)
            {
                // Fade and hold numbers are taken without range checks; WriteAdrDataInfo later
                // casts each to a single byte.
                int iTemp = Convert.ToInt16(sTempValue);
                uFadeTimeValue = iTemp;
            }
            sTempValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "HoldTime", null);
            if (sTempValue != "" && sTempValue != null)
            {
                int iTemp = Convert.ToInt16(sTempValue);
                uHoldTimeValue = iTemp;
            }
            sTempValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "HoldDim", null);
            if (sTempValue != "" && sTempValue != null)
            {
                int iTemp = Convert.ToInt16(sTempValue);
                uHoldDimValue = iTemp;
            }
            // Always returns an empty string.
            return string.Empty;
        }

        #region 成员变量
        /// <summary>
        /// 我的默认设置Flag
        /// </summary>
        private static bool bInitSetFlag = false;
        /// <summary>
        /// 淡入时间使能
        /// </summary>
        private static bool bInitFadeTimeEn = false;
        /// <summary>
        /// 淡入时间值 0-120 1秒单位
        /// </summary>
        private static int uFadeTimeValue = 3;
        /// <summary>
        /// HOLD时间值
        /// </summary>
        private static int uHoldTimeValue = 0;
        /// <summary>
        /// HOLD亮度值
        /// </summary>
        private static int uHoldDimValue = 0;
        /// <summary>
        /// 淡入时间 地址
        /// </summary>
        private static int uFadeTimeEEPAdr = 0x3F;
        /// <summary>
        /// HOLD 时间 地址
        /// </summary>
        private static int uHoldInfoEEPAdr = 0x5E;
        #endregion
    }
}
