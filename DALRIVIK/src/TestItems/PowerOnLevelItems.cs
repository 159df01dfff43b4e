/*
 * Holds the power-on level and enable flag for up to four channels in static fields, and moves
 * them between a shared EEPROM byte image (ClassAdrSpace.ItemEEPAdr), address registration
 * dictionaries and the INI section "BasSetting". EEPROMAdrIdentify picks the byte addresses from
 * the EEPROM type set in ProtocolManager, and WriteAdrDataInfo, ReadAdrDataInfo and
 * ReadFillDataInfo all index that table, so the table should match the current EEPROM type before
 * they run. Channels after the first are handled only when UMulCount of the first ItemSeriesInfo
 * reaches their number, and the EEPROM methods also need a fourth address before they touch
 * channel 4. A stored byte of 0xFF means the channel is disabled; any other byte is its level.
 */
using System;
using CommonClassGrp;

namespace DALRIVIK.TestItems
{
    /// <summary>
    /// 数字电位器
    /// </summary>
    public class PowerOnLevelItems : ItemBase
    {
        /// <summary>
        /// Gate for the EEPROM write: WriteAdrDataInfo puts nothing into the image unless this is
        /// true. It is persisted as the 0/1 key DigPowerMy.
        /// </summary>
        static Boolean bPowerOnLevelMdf = false;
        static Boolean bPowerOnEnCH1 = false;
        /// <summary>
        /// Level for channel 1, default 200. It is written as is only when bPowerOnEnCH1 is true;
        /// otherwise 0xFF replaces it. The CH2 to CH4 fields follow the same enable/level pair
        /// pattern.
        /// </summary>
        static byte uPowerOnLevelCH1 = 200;
        static Boolean bPowerOnEnCH2 = false;
        static byte uPowerOnLevelCH2 = 200;
        static Boolean bPowerOnEnCH3 = false;
        static byte uPowerOnLevelCH3 = 200;
        static Boolean bPowerOnEnCH4 = false;
        static byte uPowerOnLevelCH4 = 200;
        /// <summary>
        /// EEPROM byte address per channel, with index 0 for CH1. The initializer matches the
        /// fallback branch of EEPROMAdrIdentify. The AT24C04 and AT24C08 tables have three entries,
        /// so channel 4 is skipped wherever the code checks Length &gt;= 4.
        /// </summary>
        static int[] uPowerOnLevStartAdr = new int[4] { 56, 28, 29, 234 };
        /// <summary>
        /// Series info passed to the constructor. Only element 0 is read, for UMulCount and
        /// LstTenVauxFuntInfoCfg.
        /// </summary>
        private ItemSeriesInfo[] itemtmp;

        public static Boolean BPowerOnLevelMdf
        {
            get { return bPowerOnLevelMdf; }
            set { bPowerOnLevelMdf = value; }
        }

        public static Boolean BPowerOnEnCH1
        {
            get { return bPowerOnEnCH1; }
            set { bPowerOnEnCH1 = value; }
        }

        public static byte UPowerOnLevelCH1
        {
            get { return uPowerOnLevelCH1; }
            set { uPowerOnLevelCH1 = value; }
        }

        public static Boolean BPowerOnEnCH2
        {
            get { return bPowerOnEnCH2; }
            set { bPowerOnEnCH2 = value; }
        }

        public static byte UPowerOnLevelCH2
        {
            get { return uPowerOnLevelCH2; }
            set { uPowerOnLevelCH2 = value; }
        }


        public static Boolean BPowerOnEnCH3
        {
            get { return bPowerOnEnCH3; }
            set { bPowerOnEnCH3 = value; }
        }

        public static byte UPowerOnLevelCH3
        {
            get { return uPowerOnLevelCH3; }
            set { uPowerOnLevelCH3 = value; }
        }

        public static Boolean BPowerOnEnCH4
        {
            get { return bPowerOnEnCH4; }
            set { bPowerOnEnCH4 = value; }
        }

        public static byte UPowerOnLevelCH4
        {
            get { return uPowerOnLevelCH4; }
            set { uPowerOnLevelCH4 = value; }
        }

        /// <summary>
        /// The field is static, so replacing the array changes the addresses used by every
        /// instance.
        /// </summary>
        public static int[] UPowerOnLevStartAdr
        {
            get { return uPowerOnLevStartAdr; }
            set { uPowerOnLevStartAdr = value; }
        }

        /// <summary>
        /// The channel settings are static and shared by every instance; the constructor only keeps
        /// ic.
        /// </summary>
        public PowerOnLevelItems(ItemSeriesInfo[] ic)
            : base(ic)
        {
            itemtmp = ic;
        }
        /// <summary>
        /// Replaces the address table for the EEPROM type currently set in ProtocolManager. Any
        /// type other than AT24C04 or AT24C08 gets the four-entry default.
        /// </summary>
        public override void EEPROMAdrIdentify()
        {
            if (Communication.ProtocolManager.eEEPROMType == Communication.EEPROMType.AT24C04)
                uPowerOnLevStartAdr = new int[3] { 531, 1043, 1555 };
            else if (Communication.ProtocolManager.eEEPROMType == Communication.EEPROMType.AT24C08)
                uPowerOnLevStartAdr = new int[3] { 1299, 1555, 1811 };
            else
                uPowerOnLevStartAdr = new int[4] { 56, 28, 29, 234 };
        }
        /// <summary>
        /// Resets the flags and levels to the same values as the field initializers. The address
        /// table is left as it is.
        /// </summary>
        public override void RestoreDefaultValue()
        {
            bPowerOnLevelMdf = false;
            bPowerOnEnCH1 = false;
            bPowerOnEnCH2 = false;
            bPowerOnEnCH3 = false;
            bPowerOnEnCH4 = false;
            uPowerOnLevelCH1 = 200;
            uPowerOnLevelCH2 = 200;
            uPowerOnLevelCH3 = 200;
            uPowerOnLevelCH4 = 200;
        }

        public override void WriteAdrDataInfo()
        {
            // Nothing is written unless the first series' configuration list contains "2034" and
            // the modify flag is set.
            if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2034"))
            {
                if (bPowerOnLevelMdf == true)
                {
                    // Example: with channel 1 enabled at level 200, byte 200 goes to
                    // uPowerOnLevStartAdr[0]; with it disabled, 0xFF goes there whatever the
                    // level. Each written address is also recorded in DicRecWriteAdr with length
                    // 1.
                    Byte tmpvalue = uPowerOnLevelCH1;
                    if (bPowerOnEnCH1 == false)
                        tmpvalue = 0XFF;
                    ClassAdrSpace.ItemEEPAdr[uPowerOnLevStartAdr[0]] = tmpvalue;
                    ClassAdrSpace.DicRecWriteAdr.Add(uPowerOnLevStartAdr[0], 1);

                    if (itemtmp[0].UMulCount >= 2)
                    {
                        tmpvalue = uPowerOnLevelCH2;
                        if (bPowerOnEnCH2 == false)
                            tmpvalue = 0XFF;
                        ClassAdrSpace.ItemEEPAdr[uPowerOnLevStartAdr[1]] = tmpvalue;
                        ClassAdrSpace.DicRecWriteAdr.Add(uPowerOnLevStartAdr[1], 1);
                    }

                    if (itemtmp[0].UMulCount >= 3)
                    {
                        tmpvalue = uPowerOnLevelCH3;
                        if (bPowerOnEnCH3 == false)
                            tmpvalue = 0XFF;
                        ClassAdrSpace.ItemEEPAdr[uPowerOnLevStartAdr[2]] = tmpvalue;
                        ClassAdrSpace.DicRecWriteAdr.Add(uPowerOnLevStartAdr[2], 1);
                    }

                    // Channel 4 also needs a fourth address. With the three-entry AT24C04/AT24C08
                    // tables it is skipped even when UMulCount is 4.
                    if (itemtmp[0].UMulCount >= 4 && uPowerOnLevStartAdr.Length >= 4)
                    {
                        tmpvalue = uPowerOnLevelCH4;
                        if (bPowerOnEnCH4 == false)
                            tmpvalue = 0XFF;
                        ClassAdrSpace.ItemEEPAdr[uPowerOnLevStartAdr[3]] = tmpvalue;
                        ClassAdrSpace.DicRecWriteAdr.Add(uPowerOnLevStartAdr[3], 1);
                    }
                }
            }
        }
        /// <summary>
        /// Decodes the EEPROM image for the same channels as WriteAdrDataInfo, but without the
        /// "2034" check or the modify-flag check. The level field takes the raw byte even when that
        /// byte is 0xFF. A disabled channel therefore reads back as enable false with level 255.
        /// </summary>
        public override void ReadFillDataInfo()
        {
            uPowerOnLevelCH1 = ClassAdrSpace.ItemEEPAdr[uPowerOnLevStartAdr[0]];
            if (ClassAdrSpace.ItemEEPAdr[uPowerOnLevStartAdr[0]] == 0XFF)
                bPowerOnEnCH1 = false;
            else
                bPowerOnEnCH1 = true;

            if (itemtmp[0].UMulCount >= 2)
            {
                uPowerOnLevelCH2 = ClassAdrSpace.ItemEEPAdr[uPowerOnLevStartAdr[1]];
                if (ClassAdrSpace.ItemEEPAdr[uPowerOnLevStartAdr[1]] == 0XFF)
                    bPowerOnEnCH2 = false;
                else
                    bPowerOnEnCH2 = true;
            }
            if (itemtmp[0].UMulCount >= 3)
            {
                uPowerOnLevelCH3 = ClassAdrSpace.ItemEEPAdr[uPowerOnLevStartAdr[2]];
                if (ClassAdrSpace.ItemEEPAdr[uPowerOnLevStartAdr[2]] == 0XFF)
                    bPowerOnEnCH3 = false;
                else
                    bPowerOnEnCH3 = true;
            }
            if (itemtmp[0].UMulCount >= 4 && uPowerOnLevStartAdr.Length >= 4)
            {
                uPowerOnLevelCH4 = ClassAdrSpace.ItemEEPAdr[uPowerOnLevStartAdr[3]];
                if (ClassAdrSpace.ItemEEPAdr[uPowerOnLevStartAdr[3]] == 0XFF)
                    bPowerOnEnCH4 = false;
                else
                    bPowerOnEnCH4 = true;
            }
        }
        /// <summary>
        /// Registers the same per-channel addresses that WriteAdrDataInfo uses, one for each
        /// channel up to UMulCount that has an address in the table.
        /// </summary>
        public override void ReadAdrDataInfo()
        {
            ClassAdrSpace.DicReadRecAdr.Add(uPowerOnLevStartAdr[0], 1);
            if (itemtmp[0].UMulCount >= 2)
            {
                ClassAdrSpace.DicReadRecAdr.Add(uPowerOnLevStartAdr[1], 1);
            }
            if (itemtmp[0].UMulCount >= 3)
            {
                ClassAdrSpace.DicReadRecAdr.Add(uPowerOnLevStartAdr[2], 1);
            }
            if (itemtmp[0].UMulCount >= 4 && uPowerOnLevStartAdr.Length >= 4)
            {
                ClassAdrSpace.DicReadRecAdr.Add(uPowerOnLevStartAdr[3], 1);
            }
        }
        /// <summary>
        /// Writes the settings under [BasSetting] as 0/1 flags and decimal levels. A disabled
        /// channel's level is saved as 255 rather than its value in memory. After a LoadCFGFile,
        /// that channel's level therefore becomes 255.
        /// </summary>
        public override void SaveCFGFile(String sFileName)
        {
            int tmpvalue;
            if (bPowerOnLevelMdf == true)
                tmpvalue = 1;
            else
                tmpvalue = 0;
            ClassRorWINI.WritePrivateProfileString("BasSetting", "DigPowerMy", tmpvalue.ToString(), sFileName);

            if (bPowerOnEnCH1 == true)
                tmpvalue = 1;
            else
                tmpvalue = 0;
            ClassRorWINI.WritePrivateProfileString("BasSetting", "DigPowerCH1En", tmpvalue.ToString(), sFileName);

            Int16 tmpSaveData = uPowerOnLevelCH1;
            if (bPowerOnEnCH1 == false)
                tmpSaveData = 0XFF;
            ClassRorWINI.WritePrivateProfileString("BasSetting", "DigPowerCH1", tmpSaveData.ToString(), sFileName);

            // The CH3 and CH4 keys are nested inside this two-channel check. Unlike the EEPROM
            // methods, saving CH4 does not depend on the length of the address table.
            if (itemtmp[0].UMulCount >= 2)
            {
                if (bPowerOnEnCH2 == true)
                    tmpvalue = 1;
                else
                    tmpvalue = 0;
                ClassRorWINI.WritePrivateProfileString("BasSetting", "DigPowerCH2En", tmpvalue.ToString(), sFileName);

                tmpSaveData = uPowerOnLevelCH2;
                if (bPowerOnEnCH2 == false)
                    tmpSaveData = 0XFF;
                ClassRorWINI.WritePrivateProfileString("BasSetting", "DigPowerCH2", tmpSaveData.ToString(), sFileName);

                if (itemtmp[0].UMulCount >= 3)
                {
                    if (bPowerOnEnCH3 == true)
                        tmpvalue = 1;
                    else
                        tmpvalue = 0;
                    ClassRorWINI.WritePrivateProfileString("BasSetting", "DigPowerCH3En", tmpvalue.ToString(), sFileName);

                    tmpSaveData = uPowerOnLevelCH3;
                    if (bPowerOnEnCH3 == false)
                        tmpSaveData = 0XFF;
                    ClassRorWINI.WritePrivateProfileString("BasSetting", "DigPowerCH3", tmpSaveData.ToString(), sFileName);

                }
                if (itemtmp[0].UMulCount >= 4)
                {
                    if (bPowerOnEnCH4 == true)
                        tmpvalue = 1;
                    else
                        tmpvalue = 0;
                    ClassRorWINI.WritePrivateProfileString("BasSetting", "DigPowerCH4En", tmpvalue.ToString(), sFileName);

                    tmpSaveData = uPowerOnLevelCH4;
                    if (bPowerOnEnCH4 == false)
                        tmpSaveData = 0XFF;
                    ClassRorWINI.WritePrivateProfileString("BasSetting", "DigPowerCH4", tmpSaveData.ToString(), sFileName);
                }
            }
        }
        /// <summary>
        /// Reverses SaveCFGFile, with the same nesting on UMulCount. A missing or empty key leaves
        /// the current value unchanged. Any enable value other than 1 clears the flag.
        /// Convert.ToInt16 throws on non-numeric text, and the returned error string is always
        /// empty.
        /// </summary>
        public override string LoadCFGFile(String sFileName)
        {
            String sErr = "";
            String iValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "DigPowerMy", null);
            if (iValue != "" && iValue != null)
            {
                Int16 value = Convert.ToInt16(iValue);
                if (value == 1)
                    bPowerOnLevelMdf = true;
                else
                    bPowerOnLevelMdf = false;
            }

            iValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "DigPowerCH1En", null);
            if (iValue != "" && iValue != null)
            {
                Int16 value = Convert.ToInt16(iValue);
                if (value == 1)
                    bPowerOnEnCH1 = true;
                else
                    bPowerOnEnCH1 = false;
            }

            iValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "DigPowerCH1", null);
            if (iValue != "" && iValue != null)
            {
                Int16 value = Convert.ToInt16(iValue);
                // The Int16 is narrowed to Byte by a cast. A saved 255 comes back as 255, but in
                // an unchecked context a value of 300 would become 44.
                uPowerOnLevelCH1 = (Byte)value;
            }

            if (itemtmp[0].UMulCount >= 2)
            {
                iValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "DigPowerCH2En", null);
                if (iValue != "" && iValue != null)
                {
                    Int16 value = Convert.ToInt16(iValue);
                    if (value == 1)
                        bPowerOnEnCH2 = true;
                    else
                        bPowerOnEnCH2 = false;
                }

                iValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "DigPowerCH2", null);
                if (iValue != "" && iValue != null)
                {
                    Int16 value = Convert.ToInt16(iValue);
                    uPowerOnLevelCH2 = (Byte)value;
                }

                if (itemtmp[0].UMulCount >= 3)
                {
                    iValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "DigPowerCH3En", null);
                    if (iValue != "" && iValue != null)
                    {
                        Int16 value = Convert.ToInt16(iValue);
                        if (value == 1)
                            bPowerOnEnCH3 = true;
                        else
                            bPowerOnEnCH3 = false;
                    }

                    iValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "DigPowerCH3", null);
                    if (iValue != "" && iValue != null)
                    {
                        Int16 value = Convert.ToInt16(iValue);
                        uPowerOnLevelCH3 = (Byte)value;
                    }
                }
                // The CH4 keys are read whenever UMulCount is 4 or more, independent of the CH3
                // block above.
                if (itemtmp[0].UMulCount >= 4)
                {
                    iValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "DigPowerCH4En", null);
                    if (iValue != "" && iValue != null)
                    {
                        Int16 value = Convert.ToInt16(iValue);
                        if (value == 1)
                            bPowerOnEnCH4 = true;
                        else
                            bPowerOnEnCH4 = false;
                    }

                    iValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "DigPowerCH4", null);
                    if (iValue != "" && iValue != null)
                    {
                        Int16 value = Convert.ToInt16(iValue);
                        uPowerOnLevelCH4 = (Byte)value;
                    }
                }
            }
            return sErr;
        }
    }
}
