/*
 * Manages the 0-10V XY dimming curve: voltages A and B, the level at A, optional on and off
 * voltages, and a suspend output voltage with its flags. All of these are static and shared by
 * every instance. WriteAdrDataInfo encodes them into a 13-byte block of the shared EEPROM image,
 * starting at the address EEPROMAdrIdentify chose. Voltages are stored as hundredths and the level
 * as tenths, each as a big-endian 16-bit pair, and the block is registered as three ranges of 6, 4
 * and 3 bytes. ReadAdrDataInfo requests all 13 bytes and ReadFillDataInfo decodes them with
 * clamping; both are skipped for an offline UI on programmers below version 0xA5.
 * ParaseDefaultXYMode derives two preset flags from the current values, and LoadCFGFile calls it
 * after reading the file.
 */
using System;
using System.Windows.Forms;
using CommonClassGrp;
using System.Resources;
using Communication;

namespace DALRIVIK.TestItems
{
    /// <summary>
    /// XY灰度型项目设置,包括XY灰度型起始设置,分界点,淡入时判断,OB开关机功能,暂停电平功能,电平等级.
    /// </summary>
    public class XYDimModeItems : ItemBase
    {
        /// <summary>
        /// Only element 0's configuration list is read, for the "2001" entry.
        /// </summary>
        private ItemSeriesInfo[] itemtmp;

        public XYDimModeItems(ItemSeriesInfo[] ic)
            : base(ic)
        {
            itemtmp = ic;
        }

        /// <summary>
        /// 本项目是否配置写入灰度型设置
        /// </summary>
        public static bool BWriteFunEn
        {
            // Every property here reads and writes a static field, so the UI, the EEPROM decode
            // and the CFG load all work on one shared set of values.
            get { return XYDimModeItems.bWriteFunEn; }
            set { XYDimModeItems.bWriteFunEn = value; }
        }
        /// <summary>
        /// 1-10V时没有OB开关机   true表示1-10V没有OB开关机
        /// </summary>
        public static bool BTenNOOnOFF
        {
            get { return XYDimModeItems.bTenNOOnOFF; }
            set { XYDimModeItems.bTenNOOnOFF = value; }
        }
        /// <summary>
        /// 1-10V时有OB开关机 1-10V时OB代表意义为:  true默认无OB电压 1V-0.7V DMX最低       10V-0.5V DMX最高     false 9.3V-0.7V       1-10V  9.5V-0.5V
        /// </summary>
        public static bool BTenHaveOnOFF
        {
            get { return XYDimModeItems.bTenHaveOnOFF; }
            set { XYDimModeItems.bTenHaveOnOFF = value; }
        }

        /// <summary>
        /// 位置逻辑是否获得 true获取为升序的1.0V-10.0V    false获取为降序的10.0V-1.0V
        /// </summary>
        public static bool BXYPosLogic
        {
            get { return XYDimModeItems.bXYPosLogic; }
            set { XYDimModeItems.bXYPosLogic = value; }
        }
        /// <summary>
        /// 亮度变化速率是否获取为慢速   true变化速率获取为慢       
        /// </summary>
        public static bool BXYDimRateSlow
        {
            get { return XYDimModeItems.bXYDimRateSlow; }
            set { XYDimModeItems.bXYDimRateSlow = value; }
        }
        
        /// <summary>
        /// 0-10V XY型的起始点A电压值-由大到小
        /// </summary>
        public static Double UAPointVol
        {
            get { return XYDimModeItems.uAPointVol; }
            set { XYDimModeItems.uAPointVol = value; }
        }
        /// <summary>
        /// 0-10V XY型的起始点B电压值-由大到小
        /// </summary>
        public static Double UBPointVol
        {
            get { return XYDimModeItems.uBPointVol; }
            set { XYDimModeItems.uBPointVol = value; }
        }
        /// <summary>
        /// 0-10V XY型的起始点A对应灰度等级.
        /// </summary>
        public static Double UAPointLevel
        {
            get { return XYDimModeItems.uAPointLevel; }
            set { XYDimModeItems.uAPointLevel = value; }
        }
        /// <summary>
        /// 0-10V 开关机功能开启标志位
        /// </summary>
        public static bool BONOFFEn
        {
            get { return XYDimModeItems.bONOFFEn; }
            set { XYDimModeItems.bONOFFEn = value; }
        }
        /// <summary>
        /// 0-10V 启动点电压值
        /// </summary>
        public static Double UONPointVol
        {
            get { return XYDimModeItems.uONPointVol; }
            set { XYDimModeItems.uONPointVol = value; }
        }
        /// <summary>
        /// 0-10V 关闭点电压值
        /// </summary>
        public static Double UOFFPointVol
        {
            get { return XYDimModeItems.uOFFPointVol; }
            set { XYDimModeItems.uOFFPointVol = value; }
        }
        /// <summary>
        /// 0-10V 暂停电压值使能
        /// </summary>
        public static bool BSuspendVolEn
        {
            get { return XYDimModeItems.bSuspendVolEn; }
            set { XYDimModeItems.bSuspendVolEn = value; }
        }
        /// <summary>
        /// 0-10V 暂停电压时候最大电压或者最小电压
        /// </summary>
        public static bool BSuspendOutVolMax
        {
            get { return XYDimModeItems.bSuspendOutVolMax; }
            set { XYDimModeItems.bSuspendOutVolMax = value; }
        }
        /// <summary>
        /// 0-10V 暂停输出电压
        /// </summary>
        public static Double USuspendOutVol
        {
            get { return XYDimModeItems.uSuspendOutVol; }
            set { XYDimModeItems.uSuspendOutVol = value; }
        }
        /// <summary>
        /// XY灰度 型设置 的EEPROM起始地址
        /// </summary>
        public static int UXYDimStartEEPAdr
        {
            get { return XYDimModeItems.uXYDimStartEEPAdr; }
            set { XYDimModeItems.uXYDimStartEEPAdr = value; }
        }
        /// <summary>
        /// 根据协议类型和芯片类型进行地址重绑定
        /// </summary>
        public override void EEPROMAdrIdentify()
        {
            // LB31 and LB32 place the 13-byte block at 180 to 192; every other type uses 256 to
            // 268, the field initializer's value.
            if (ProtocolManager.eEEPROMType == EEPROMType.LB31 || ProtocolManager.eEEPROMType == EEPROMType.LB32)
            {
                uXYDimStartEEPAdr = 180;
            }
            else
            {
                uXYDimStartEEPAdr = 256;
            }
        }
        /// <summary>
        /// 恢复默认值.
        /// </summary>
        public override void RestoreDefaultValue()
        {
            // The defaults form the ascending preset that ParaseDefaultXYMode recognises (A 1.0, B
            // 9.0, on 0.7, off 0.5, on/off enabled), so bTenHaveOnOFF is set true directly below.
            uAPointVol = 1.0;
            uBPointVol = 9.0;

            bONOFFEn = true;
            uONPointVol = 0.7;
            uOFFPointVol = 0.5;

            bXYDimRateSlow = true;
            bXYPosLogic = true;

            bTenHaveOnOFF = true;
            bTenNOOnOFF = false;

            bSuspendVolEn = false;
            bSuspendOutVolMax = true;
            uSuspendOutVol = 1.0;

            // The level at A defaults to 10 on LB22 and LB12 and to 1 otherwise; both values pass
            // the level check in ParaseDefaultXYMode.
            if (ProtocolManager.eEEPROMType == EEPROMType.LB22 || ProtocolManager.eEEPROMType == EEPROMType.LB12)
            {
                uAPointLevel = 10;
            }
            else
            {
                uAPointLevel = 1;
            }
        }
        /// <summary>
        /// 填充本项目对应的需要写入的页面项
        /// </summary>
        public override void WriteAdrDataInfo()
        {
            // Staging is gated by ModeSetItems' write flag and the "2001" configuration entry, not
            // by this class's own bWriteFunEn.
            if (ModeSetItems.BWriteFunEn)
                if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2001"))
                {
                    // Requires both bits 0 and 2 of the mode value, so 5 or 7 pass while 4 or 1 do
                    // not; ReadFillDataInfo decodes only when the mode is exactly 5.
                    if ((ModeSetItems.UDimModeValue & 0x05) == 0x05)//只能工作模式的灰度型有效
                    {
                        // Going through decimal keeps the hundredths exact. As a double, 0.29 *
                        // 100 is 28.999999999999996 and would truncate to 28, while the decimal
                        // conversion gives 29. Default A 1.0 becomes 100 and B 9.0 becomes 900.
                        int TempVolA = (int)((decimal)uAPointVol * 100);
                        int TempVolB = (int)((decimal)uBPointVol * 100);
                        // The level uses plain double arithmetic with truncation: 1 becomes 10 and
                        // 10 becomes 100.
                        int TempLvl = (int)(uAPointLevel * 10);

                        int TempVolON = (int)((decimal)uONPointVol * 100);
                        int TempVolOff = (int)((decimal)uOFFPointVol * 100);

                        int TempVolSuspedOut = (int)((decimal)uSuspendOutVol * 100);

                        // Block layout from the start address: 0-1 A, 2-3 B, 4-5 level, 6-7 on,
                        // 8-9 off, 10-11 suspend voltage, 12 suspend flags, each pair high byte
                        // first. For B = 900 that is 0x03 then 0x84.
                        ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr] = (byte)(TempVolA >> 8);
                        ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 1] = (byte)(TempVolA & 0xFF);

                        ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 2] = (byte)(TempVolB >> 8);
                        ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 3] = (byte)(TempVolB & 0xFF);

                        ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 4] = (byte)(TempLvl >> 8);
                        ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 5] = (byte)(TempLvl & 0xFF);
                       
                        // The first range covers the six curve bytes; the on/off and suspend parts
                        // register their own ranges below.
                        ClassAdrSpace.DicRecWriteAdr.Add(uXYDimStartEEPAdr, 6);

                        // With on/off enabled, both voltages are written as hundredths; 0.7 and
                        // 0.5 give 0x0046 and 0x0032.
                        if (bONOFFEn) //开关机功能使能
                        {
                            ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 6] = (byte)(TempVolON >> 8);
                            ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 7] = (byte)(TempVolON & 0xFF);

                            ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 8] = (byte)(TempVolOff >> 8);
                            ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 9] = (byte)(TempVolOff & 0xFF);
                        }
                        else
                        {
                            // When on/off is disabled, the filler depends on direction: descending
                            // curves get 1000 (0x03E8) in both pairs and ascending ones get 0.
                            // ReadFillDataInfo treats exactly these two patterns as on/off
                            // disabled.
                            if (TempVolA > TempVolB)//降序
                            {
                                ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 6] = 0x03;
                                ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 7] = 0xE8;
                                ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 8] = 0x03;
                                ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 9] = 0xE8;//无任何效果写默认值
                            }
                            else//升序
                            {
                                ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 6] = 0x00;
                                ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 7] = 0x00;
                                ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 8] = 0x00;
                                ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 9] = 0x00;//无任何效果写默认值
                            }
                        }
                        // The four on/off bytes are registered whether or not the function is
                        // enabled.
                        ClassAdrSpace.DicRecWriteAdr.Add((int)(uXYDimStartEEPAdr + 6), 4);

                        //写入EEP暂停电平有关的
                        if (bSuspendVolEn == true)//暂停电平功能使能
                        {
                            // The suspend voltage is written in both branches; only bit 0 of the
                            // flag byte differs.
                            ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 10] = (byte)(TempVolSuspedOut >> 8);
                            ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 11] = (byte)(TempVolSuspedOut & 0xFF);

                            // Flag byte: bit 0 is the enable and bit 1 selects the minimum
                            // voltage. Enabled with minimum gives 0x03, and disabled with maximum
                            // gives 0x00.
                            byte SuspendInfo = 0x01;
                            if (bSuspendOutVolMax == false)//暂停电平使能_取最小电平
                            {
                                SuspendInfo = (byte)(SuspendInfo + 2);
                            }
                            ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 12] = SuspendInfo;
                            ClassAdrSpace.DicRecWriteAdr.Add((int)(uXYDimStartEEPAdr + 10), 3);
                        }
                        else
                        {
                            ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 10] = (byte)(TempVolSuspedOut >> 8);
                            ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 11] = (byte)(TempVolSuspedOut & 0xFF);//无任何效果，写默认值

                            // Disabled: bit 0 stays clear, but bit 1 still records the minimum or
                            // maximum choice, so that choice survives a read-back.
                            byte SuspendInfo = 0x00;
                            if (bSuspendOutVolMax == false)//暂停电平使能_取最小电平
                            {
                                SuspendInfo = (byte)(SuspendInfo + 2);
                            }
                            ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 12] = SuspendInfo;
                            ClassAdrSpace.DicRecWriteAdr.Add((int)(uXYDimStartEEPAdr + 10), 3);
                        }
                    }
                }
        }
        /// <summary>
        /// Read page 
        /// </summary>
        public override void ReadFillDataInfo()
        {
            // For an offline UI, decoding is skipped below programmer version 0xA5. This is the
            // same condition under which ReadAdrDataInfo requests no bytes, so no unrequested
            // bytes are decoded.
            if (GlobalClass.IsUIOffLine)//脱机读取会导致无法写入挂机，经工程师确认这是PTG7832协议问题，PTG7840SW释放给PD时进行了修改。
            {
                if (GlobalClass.uPRGVersion < 0x000000A5)
                {
                    return;
                }
            }
            // Decides only whether the block is decoded at all.
            bool bread = false;
            // A mode of 0 is replaced by 5 in the shared ModeSetItems value, so this read also
            // changes the mode that other items see.
            if (ModeSetItems.UDimModeValue == 0)
            {
                //当不在灰度型时(包括无效值)默认为工作模式
                ModeSetItems.UDimModeValue = 5;
            }
            // After the replacement, only a mode of exactly 5 leads to decoding; any other value
            // leaves every field unchanged.
            if ((ModeSetItems.UDimModeValue == 5) || (ModeSetItems.UDimModeValue == 0))
            {
                bread = true;
            }

            if (bread)
            {
                // Each pair is rebuilt high byte first, so 0x03, 0x84 gives 900.
                int ATemp = ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr] * 256 + ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 1];
                int BTemp = ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 2] * 256 + ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 3];
                int LvlTemp = ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 4] * 256 + ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 5];

                // Voltages are hundredths divided by 100.0 and clamped to 10: 900 gives 9.0, and
                // 0xFFFF gives 655.35, which is clamped to 10. Because n / 100.0 is the nearest
                // double to the decimal value, a decoded 70 compares equal to the literal 0.7 in
                // ParaseDefaultXYMode.
                uAPointVol = ATemp / 100.0;
                if (uAPointVol > 10)
                {
                    uAPointVol = 10;
                }
                uBPointVol = BTemp / 100.0;
                if (uBPointVol > 10)
                {
                    uBPointVol = 10;
                }

                int ONTemp = ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 6] * 256 + ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 7];
                int OFFTemp = ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 8] * 256 + ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 9];
                // Both pairs 0, or both pairs 1000, match the disabled fillers written by
                // WriteAdrDataInfo; any other combination enables on/off.
                if ((ONTemp == 0 && OFFTemp == 0) || ((ONTemp == 1000 && OFFTemp == 1000)))//软件内部分别70 50
                {
                    bONOFFEn = false;
                }
                else
                {
                    bONOFFEn = true;
                    // The on/off voltages are replaced only here; when on/off reads as disabled
                    // they keep their previous values.
                    uONPointVol = ONTemp / 100.0;
                    if (uONPointVol > 10)
                    {
                        uONPointVol = 10;
                    }
                    uOFFPointVol = OFFTemp / 100.0;
                    if (uOFFPointVol > 10)
                    {
                        uOFFPointVol = 10;
                    }
                }

                // The level is in tenths and clamped to 100; for example, 10 gives 1.0.
                uAPointLevel = LvlTemp / 10.0;
                if (uAPointLevel > 100)
                {
                    uAPointLevel = 100;
                }

                // The suspend voltage is not clamped, unlike the other voltages.
                int SuspendOutTemp = ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 10] * 256 + ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 11];
                uSuspendOutVol = SuspendOutTemp / 100.0;

                // Direction follows the decoded voltages: A at or below B counts as ascending,
                // including the equal case.
                if (uAPointVol <= uBPointVol)
                {
                    bXYPosLogic = true;
                }
                else
                {
                    bXYPosLogic = false;
                }

                // Bit 0 gives the enable and bit 1 the minimum choice, matching the flag byte
                // written by WriteAdrDataInfo.
                if ((ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 12] & 0x01) == 0x01)//暂停电压使能
                {
                    bSuspendVolEn = true;
                }
                else
                {
                    bSuspendVolEn = false;
                }

                if ((ClassAdrSpace.ItemEEPAdr[uXYDimStartEEPAdr + 12] & 0x02) == 0x02)//暂停电压取最小电压
                {
                    bSuspendOutVolMax = false;
                }
                else
                {
                    bSuspendOutVolMax = true;
                }
            }
        }
        /// <summary>
        /// Read page addresses
        /// </summary>
        public override void ReadAdrDataInfo()
        {
            // Requests all 13 bytes as one range, except for an offline UI on a programmer below
            // version 0xA5, where nothing is requested.
            if (GlobalClass.IsUIOffLine)//脱机读取会导致无法写入挂机，经工程师确认这是PTG7832协议问题，PTG7840SW释放给PD时进行了修改。
            {
                if (GlobalClass.uPRGVersion >= 0x000000A5)
                {
                    ClassAdrSpace.DicReadRecAdr.Add(uXYDimStartEEPAdr, 13);
                }
            }
            else
            {
                // Online, the block is always requested regardless of mode or configuration
                // entries, even when ReadFillDataInfo then skips decoding it.
                ClassAdrSpace.DicReadRecAdr.Add(uXYDimStartEEPAdr, 13);
            }
        }
        /// <summary>
        /// 根据读到的值 判断出1-10V调光进行匹配
        /// </summary>
        public static void ParaseDefaultXYMode()
        {
            // Both flags are cleared first, so any values matching neither preset leave both flags
            // false.
            bTenNOOnOFF = false;
            bTenHaveOnOFF = false;
            // Ascending preset: A 1.0, B 9.0 and level 1 or 10. With on/off enabled, bTenHaveOnOFF
            // is set only for on 0.7 and off 0.5; with on/off disabled, bTenNOOnOFF is set
            // instead. These are exact double comparisons, which hold for values decoded as
            // n/100.0 or n/10.0 and for parsed text such as "0.7".
            if (bXYPosLogic == true)//升序
            {
                if (uAPointVol == 1.0 && uBPointVol == 9.0 && (uAPointLevel == 1.0 || uAPointLevel == 10.0))
                {
                    if (bONOFFEn == true)//带有开关机
                    {
                        bTenNOOnOFF = false;

                        if (uONPointVol == 0.7 && uOFFPointVol == 0.5)
                        {
                            bTenHaveOnOFF = true;
                        }
                        else
                        {
                            bTenHaveOnOFF = false;
                        }
                    }
                    else
                    {
                        bTenNOOnOFF = true;
                    }
                }
            }
            else//降序 
            {
                // The descending preset mirrors the ascending one, with A 9.0, B 1.0 and on/off
                // voltages of 9.3 and 9.5.
                if (uAPointVol == 9.0 && uBPointVol == 1.0 && (uAPointLevel == 1.0 || uAPointLevel == 10.0))
                {
                    if (bONOFFEn == true)//带有开关机
                    {
                        bTenNOOnOFF = false;

                        if (uONPointVol == 9.3 && uOFFPointVol == 9.5)
                        {
                            bTenHaveOnOFF = true;
                        }
                        else
                        {
                            bTenHaveOnOFF = false;
                        }
                    }
                    else
                    {
                        bTenNOOnOFF = true;
                    }
                } 
            }
        }
        /// <summary>
        /// Save into CFG file.
        /// </summary>
        /// <param name="sFileName"></param>
        public override void SaveCFGFile(string sFileName)
        {
            ClassRorWINI.WritePrivateProfileString("XYDimSetting", "XYDimVotX1", uAPointVol.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("XYDimSetting", "XYDimVotX2", uBPointVol.ToString(), sFileName);
            // Booleans are written as 1 or 0.
            int iTemp = bONOFFEn ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("XYDimSetting", "XYOnOffEn", iTemp.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("XYDimSetting", "XYDimON", uONPointVol.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("XYDimSetting", "XYDimOFF", uOFFPointVol.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("XYDimSetting", "XYDimlevY1", uAPointLevel.ToString(), sFileName);
            iTemp = bXYDimRateSlow ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("XYDimSetting", "XYFadeRateFlag", iTemp.ToString(), sFileName);
            iTemp = bXYPosLogic ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("XYDimSetting", "XYPosLogicFlag", iTemp.ToString(), sFileName);
        }
        /// <summary>
        /// Load from CFG file.
        /// </summary>
        /// <param name="sFileName"></param>
        /// <returns></returns>
        public override string LoadCFGFile(string sFileName)
        {
            string sReturn = "";
            string sTempValue;           
            sTempValue = ClassRorWINI.INIGetStringValue(sFileName, "XYDimSetting", "XYDimVotX1", null);
            if (sTempValue != "" && sTempValue != null)
            {
                uAPointVol = Convert.ToDouble(sTempValue);
            }
            sTempValue = ClassRorWINI.INIGetStringValue(sFileName, "XYDimSetting", "XYDimVotX2", null);
            if (sTempValue != "" && sTempValue != null)
            {
                uBPointVol = Convert.ToDouble(sTempValue);
            }
            sTempValue = ClassRorWINI.INIGetStringValue(sFileName, "XYDimSetting", "XYOnOffEn", null);
            if (sTempValue != "" && sTempValue != null)
            {
                // "1" enables on/off and any other number disables it; non-numeric text makes
                // Convert.ToInt16 throw.
                int iTemp = Convert.ToInt16(sTempValue);
                if (iTemp == 1)
                {
                    bONOFFEn = true;
                }
                else
                {
                    bONOFFEn = false;
                }
            }
            sTempValue = ClassRorWINI.INIGetStringValue(sFileName, "XYDimSetting", "XYDimON", null);
            if (sTempValue != "" && sTempValue != null)
            {
                uONPointVol = Convert.ToDouble(sTempValue);
            }
            sTempValue = ClassRorWINI.INIGetStringValue(sFileName, "XYDimSetting", "XYDimOFF", null);
            if (sTempValue != "" && sTempValue != null)
            {
                uOFFPointVol = Convert.ToDouble(sTempValue);
            }
            sTempValue = ClassRorWINI.INIGetStringValue(sFileName, "XYDimSetting", "XYDimlevY1", null);
            if (sTempValue != "" && sTempValue != null)
            {
                // The level is kept as the plain level, not as the tenths written to the EEPROM.
                uAPointLevel = Convert.ToDouble(sTempValue);
            }
            sTempValue = ClassRorWINI.INIGetStringValue(sFileName, "XYDimSetting", "XYFadeRateFlag", null);
            if (sTempValue != "" && sTempValue != null)
            {
                int iTemp = Convert.ToInt16(sTempValue);
                if (iTemp == 1)
                {
                    bXYDimRateSlow = true;
                }
                else
                {
                    bXYDimRateSlow = false;
                }
            }
            sTempValue = ClassRorWINI.INIGetStringValue(sFileName, "XYDimSetting", "XYPosLogicFlag", null);
            if (sTempValue != "" && sTempValue != null)
            {
                int iTemp = Convert.ToInt16(sTempValue);
                if (iTemp == 1)
                {
                    bXYPosLogic = true;
                }
                else
                {
                    bXYPosLogic = false;
                }
            }
            // Recomputes the two preset flags from the values just loaded, so they reflect the
            // file rather than the previous state.
            ParaseDefaultXYMode();
            // Always returns an empty string.
            return sReturn;
        }

        #region 成员变量
        /// <summary>
        /// 本项是否需要写入
        /// </summary>
        private static bool bWriteFunEn = true;
        /// <summary>
        /// 标识出这个值 没有窗口 TRUE时没有窗口
        /// </summary>
        private static bool bTenNOOnOFF = true;
        /// <summary>
        /// 默无OB电压是否选中，而且默认选中 TRUE时 默认无OB电压选中
        /// </summary>
        private static bool bTenHaveOnOFF = false; //bTenNOOnOFF true 才有效 1V-0.7V DMX最低       10V-0.5V DMX最高
        /// <summary>
        /// 位置逻辑
        /// </summary>
        private static bool bXYPosLogic = true;
        /// <summary>
        /// 变化速率
        /// </summary>
        private static bool bXYDimRateSlow = true;
        /// <summary>
        /// 0-10V XY型的起始点A电压值
        /// </summary>
        private static Double uAPointVol = 1;
        /// <summary>
        /// 0-10V XY型的起始点B电压值
        /// </summary>
        private static Double uBPointVol = 10;
        /// <summary>
        /// 0-10 XY型的起始点A对应灰度等级.
        /// </summary>
        private static Double uAPointLevel = 1;
        /// <summary>
        /// 0-10V 开关机功能开关标志位
        /// </summary>
        private static bool bONOFFEn = true;
        /// <summary>
        /// 0-10V 启动点电压值
        /// </summary>
        private static Double uONPointVol = 0.7;
        /// <summary>
        /// 0-10V 关闭点电压值
        /// </summary>
        private static Double uOFFPointVol = 0.5;
        /// <summary>
        /// 0-10V 暂停电压值能
        /// </summary>
        private static bool bSuspendVolEn = false;
        /// <summary>
        /// 0-10V 暂停电压时候 TRUE表示取最大电压 FALSE取最小电压
        /// </summary>
        private static bool bSuspendOutVolMax = true;
        /// <summary>
        /// 0-10V 暂停输出电压
        /// </summary>
        private static Double uSuspendOutVol = 1;
        /// <summary>
        /// XY灰度 型设置 的EEPROM起始地址
        /// </summary>
        private static int uXYDimStartEEPAdr = 256; 
        #endregion
    }
}
