/*
 * Holds the device's operating and dimming mode settings in static fields shared by every instance
 * and by other items (OLCItems, XYDimModeItems), and converts them to and from bytes in the
 * ClassAdrSpace.ItemEEPAdr image and INI configuration files. Every method branches on
 * ProtocolManager.eProtocolType, the NFC interface selection and the EEPROM type, so the same
 * fields map to different bytes depending on the active link. EEPROMAdrIdentify chooses the mode
 * and logic addresses that all read and write methods index with, so it has to run before them
 * whenever the EEPROM type or protocol changes. WriteAdrDataInfo encodes the fields into the image
 * and registers the addresses it touched, ReadAdrDataInfo registers the addresses to fetch, and
 * ReadFillDataInfo decodes the fetched bytes back into the fields. RestoreDefaultValue,
 * SaveCFGFile and LoadCFGFile reset or persist the same state.
 */
using System;
using Communication;
using CommonClassGrp;
using System.Windows.Forms;

namespace DALRIVIK.TestItems
{
    /// <summary>
    /// High-Level：操作模式设置
    /// </summary>
    public class ModeSetItems : ItemBase
    {
        #region Internal Members
        /// <summary>
        /// Only element 0 is ever read, for LstTenVauxFuntInfoCfg and UMulCount, so the array
        /// passed in needs at least one element before defaults, writes, reads or DALI requests
        /// run.
        /// </summary>
        private ItemSeriesInfo[] itemtmp;
        // 后台默认永久有效
        private static bool bWriteFunEn = true;
        /// <summary>
        /// Gates the write for NFC over UART and the DALI programmer; the DMX flag below does the
        /// same for NFC over DMX and the DMX programmer, as bWriteFunEn does for NFC over BLE and
        /// the 0-10V programmer.
        /// </summary>
        private static bool bDALIDimmodeWriteFunEn = true;
        private static bool bDMXDimmodeWriteFunEn = true;
        // NFC接口选择
        private static int uNFCInterfaceSel = (int)NFCInterfaceSelect.Select_BLE;
        // DALI
        private static byte uDALIDimModeValue = 16;
        // DMX
        private static byte uDMXDimModeValue = 32;
        /// <summary>
        /// 慢启慢灭
        /// </summary>
        private static bool bSlowFlag = true;
        private static string sModeName;
        /// <summary>
        /// Set by ReadFillDataInfo and LoadCFGFile from the stored mode byte; on larger EEPROMs
        /// WriteAdrDataInfo then writes 0x43 in place of the mode byte and skips the logic byte.
        /// </summary>
        private static bool bTimerMode = false;
        // 调光模式 Section
        private static byte uDimModeValue = (byte)DimMode.OldTenVd;  //配置参数中传回的值存在这
        /// <summary>
        /// pwm逻辑
        /// </summary>
        private static byte uPWMLogicValue = 0;
        /// <summary>
        /// Uart非易中毒1-10逻辑，0表示ID120,1表示非易中毒
        /// </summary>
        private static byte uOldTenDimLogicValue = 0;
        /// <summary>
        /// The byte stored at uLogicEEPStartAdr; WriteAdrDataInfo rebuilds it from uPWMLogicValue,
        /// uOldTenDimLogicValue and the XY dim-rate flag, and ReadFillDataInfo splits it back into
        /// those values.
        /// </summary>
        private static byte uLogicValue = 0x01;  // logic位置1

        /// <summary>
        /// These defaults are the same pair EEPROMAdrIdentify picks in its fallback branch.
        /// </summary>
        private static int uModeDimEEPStartAdr = 52; //默认为改地址
        private static int uLogicEEPStartAdr = 41; //默认为改地址
        private static byte uVersionFun = 0;

        #endregion

        /// <summary>
        /// The base class receives the same array; a copy of the reference is kept here for the
        /// config checks.
        /// </summary>
        public ModeSetItems(ItemSeriesInfo[] ic)
            : base(ic)
        {
            this.itemtmp = ic;
        }

        /// <summary>
        /// Every property here is static over a static field, so values set through one instance,
        /// or with no instance at all, are seen by all of them.
        /// </summary>
        public static bool BWriteFunEn
        {
            get { return bWriteFunEn; }
            set { bWriteFunEn = value; }

        }

        // 段定义名
        public static string SModeName
        {
            get { return sModeName; }
            set { sModeName = value; }
        }

        public static bool BTimerMode
        {
            get { return bTimerMode; }
            set { bTimerMode = value; }
        }

        public static bool BDALIDimmodeWriteFunEn
        {
            get { return bDALIDimmodeWriteFunEn; }
            set { bDALIDimmodeWriteFunEn = value; }
        }

        public static bool BDMXDimmodeWriteFunEn
        {
            get { return bDMXDimmodeWriteFunEn; }
            set { bDMXDimmodeWriteFunEn = value; }
        }

        /// <summary>
        /// Stored as an int and compared with casts of NFCInterfaceSelect; with NFC_Programmer it
        /// decides which of the BLE, UART or DMX branches each method takes.
        /// </summary>
        public static int UNFCInterfaceSel
        {
            get { return ModeSetItems.uNFCInterfaceSel; }
            set { ModeSetItems.uNFCInterfaceSel = value; }
        }
        public static byte UDALIDimModeValue
        {
            get { return ModeSetItems.uDALIDimModeValue; }
            set { ModeSetItems.uDALIDimModeValue = value; }
        }

        public static byte UDMXDimModeValue
        {
            get { return ModeSetItems.uDMXDimModeValue; }
            set { ModeSetItems.uDMXDimModeValue = value; }
        }


        public static bool BSlowFlag
        {
            get { return bSlowFlag; }
            set { bSlowFlag = value; }
        }
        /// <summary>
        /// On the BLE or 0-10V path this is a DimMode value (or 2 or 65), not the raw EEPROM byte;
        /// on small EEPROMs the two coincide, on larger ones WriteAdrDataInfo and ReadFillDataInfo
        /// translate between them.
        /// </summary>
        public static byte UDimModeValue
        {
            get { return ModeSetItems.uDimModeValue; }
            set { ModeSetItems.uDimModeValue = value; }
        }
        public static byte UPWMLogicValue
        {
            get { return ModeSetItems.uPWMLogicValue; }
            set { ModeSetItems.uPWMLogicValue = value; }
        }

        public static byte UOldTenDimLogicValue
        {
            get { return ModeSetItems.uOldTenDimLogicValue; }
            set { ModeSetItems.uOldTenDimLogicValue = value; }
        }

        public static byte ULogicValue
        {
            get { return ModeSetItems.uLogicValue; }
            set { ModeSetItems.uLogicValue = value; }
        }

        /// <summary>
        /// Settable from outside, but EEPROMAdrIdentify overwrites both addresses in its
        /// small-EEPROM and fallback branches.
        /// </summary>
        public static int UModeDimEEPStartAdr
        {
            get { return uModeDimEEPStartAdr; }
            set { uModeDimEEPStartAdr = value; }
        }
        public static int ULogicEEPStartAdr
        {
            get { return ModeSetItems.uLogicEEPStartAdr; }
            set { ModeSetItems.uLogicEEPStartAdr = value; }
        }



        public static byte UVersionFun
        {
            get { return ModeSetItems.uVersionFun; }
            set { ModeSetItems.uVersionFun = value; }

        }

        public override void EEPROMAdrIdentify()
        {
            // EEPROM type is tested first, so an AT24C02 on the DALI programmer gets 32 and 36,
            // not 199. The DALI branch only moves the mode address; the logic address keeps
            // whatever value it held, 41 at start or 36 after a small-EEPROM identification.
            if (ProtocolManager.eEEPROMType == EEPROMType.AT24C01
                || ProtocolManager.eEEPROMType == EEPROMType.AT24C02
                || ProtocolManager.eEEPROMType == EEPROMType.AT24C04)
            {
                uModeDimEEPStartAdr = 32;
                uLogicEEPStartAdr = 36;
            }
            else if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                uModeDimEEPStartAdr = 199;
            }
            else
            {
                uModeDimEEPStartAdr = 52;
                uLogicEEPStartAdr = 41;
            }
        }


        #region 默认
        /// <summary>
        /// The branches form one chain where the first match wins, so each call changes at most one
        /// of uDimModeValue, uDALIDimModeValue and uDMXDimModeValue; the other two keep their
        /// previous values. uNFCInterfaceSel and bSlowFlag are left untouched.
        /// </summary>
        public override void RestoreDefaultValue()
        {
            bWriteFunEn = true;

            bDALIDimmodeWriteFunEn = true;
            bDMXDimmodeWriteFunEn = true;
            bTimerMode = false;

            // The "2050" config entry is tested before any protocol, so it forces 81 even on the
            // DALI or DMX links.
            if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2050"))
            {
                uDimModeValue = 81;
            }
            else if ((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer && uNFCInterfaceSel == (int)NFCInterfaceSelect.Select_UART)
             || (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer))
            {
                // For example the DALI programmer with an AT24C04 gets 16, with any other EEPROM
                // type 2.
                if (ProtocolManager.eEEPROMType == EEPROMType.AT24C01
                    || ProtocolManager.eEEPROMType == EEPROMType.AT24C02
                    || ProtocolManager.eEEPROMType == EEPROMType.AT24C04)
                {
                    uDALIDimModeValue = 16;
                }
                else
                {
                    uDALIDimModeValue = 2;
                }
            }
            else if ((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer && uNFCInterfaceSel == (int)NFCInterfaceSelect.Select_DMX)
              || (ProtocolManager.eProtocolType == ProtocolType.DMX_Programmer))
            {
                // On the DMX link with a larger EEPROM nothing is reset and the previous DMX value
                // stays.
                if (ProtocolManager.eEEPROMType == EEPROMType.AT24C01
                    || ProtocolManager.eEEPROMType == EEPROMType.AT24C02
                    || ProtocolManager.eEEPROMType == EEPROMType.AT24C04)
                {
                    uDMXDimModeValue = 32;
                }
            }
            else if (ProtocolManager.eEEPROMType == EEPROMType.AT24C01
                || ProtocolManager.eEEPROMType == EEPROMType.AT24C02
                || ProtocolManager.eEEPROMType == EEPROMType.AT24C04)
            {
                uDimModeValue = (int)DimMode.OldTenVd;
            }
            else if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2047"))
            {
                // 65 survives only on larger EEPROMs; on small ones WriteAdrDataInfo turns it into
                // OldTenVd.
                uDimModeValue = 65;
            }
            else
            {
                uDimModeValue = (int)DimMode.OldTenVd;
            }


            // Bit 0 set, which ReadFillDataInfo decodes as uPWMLogicValue 0.
            uLogicValue = 1;//logic
            uVersionFun = 0;
            uPWMLogicValue = 0;
            uOldTenDimLogicValue = 0;

        }

        #endregion

        #region 写EEPROM
        public override void WriteAdrDataInfo()
        {
            // This config writes only the mode byte and returns, skipping the enable flags, the
            // logic byte and the DALI restore list. With OLC on, 0xD1 is 81 plus 128, so only bit
            // 7 differs, which is the bit ReadFillDataInfo tests in the same branch.
            if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2050"))
            {
                //四通道Dim_OLC
                uDimModeValue = 81;
                if (OLCItems.BOLCEnable)
                {
                    uDimModeValue = 0xD1;
                }

                ClassAdrSpace.ItemEEPAdr[uModeDimEEPStartAdr] = uDimModeValue;
                ClassAdrSpace.DicRecWriteAdr.Add(uModeDimEEPStartAdr, 1);
                return;
            }
            // Nothing is written on this link when bWriteFunEn is false.
            if ((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer && uNFCInterfaceSel == (int)NFCInterfaceSelect.Select_BLE)
                || (ProtocolManager.eProtocolType == ProtocolType.PRG_Programmer))
            {

                if (bWriteFunEn)
                {
                    if (ProtocolManager.eEEPROMType == EEPROMType.AT24C01
                    || ProtocolManager.eEEPROMType == EEPROMType.AT24C02
                    || ProtocolManager.eEEPROMType == EEPROMType.AT24C04)
                    {
                        // This rewrites the static field itself, so after a write the mode reads
                        // back as OldTenVd in the UI and in saved files.
                        if (uDimModeValue == 65)
                        {
                            uDimModeValue = (int)DimMode.OldTenVd;
                        }

                        ClassAdrSpace.ItemEEPAdr[uModeDimEEPStartAdr] = uDimModeValue;
                        // For DALI the logic byte holds just the PWM direction: PWM logic 0 stores
                        // 1, anything else stores 0, the same two values ReadFillDataInfo checks
                        // for.
                        if (uDimModeValue == (int)DimMode.DALI)
                        {
                            if (uPWMLogicValue == 0)
                            {
                                uLogicValue = 1; //dali反向
                            }
                            else
                            {
                                uLogicValue = 0; //dali正向
                            }

                            ClassAdrSpace.ItemEEPAdr[uLogicEEPStartAdr] = uLogicValue;
                            ClassAdrSpace.DicRecWriteAdr.Add(uLogicEEPStartAdr, 1);
                        }
                        else if (uDimModeValue == (int)DimMode.OldTenVd)
                        {
                            // Bit 3 (0x08) marks the fast rate, matching the bit test in
                            // ReadFillDataInfo.
                            if (XYDimModeItems.BXYDimRateSlow)
                            {
                                uLogicValue = 0x00;
                            }
                            else
                            {
                                uLogicValue = 0x08;
                            }
                            ClassAdrSpace.ItemEEPAdr[uLogicEEPStartAdr] = uLogicValue;
                            ClassAdrSpace.DicRecWriteAdr.Add(uLogicEEPStartAdr, 1);
                        }

                        // Modes other than DALI and OldTenVd write only the mode byte on small
                        // EEPROMs.
                        ClassAdrSpace.DicRecWriteAdr.Add(uModeDimEEPStartAdr, 1);
                    }
                    else
                    {
                        // A copy is written so that uDimModeValue keeps the mode identity while
                        // the stored byte is the translated value.
                        byte tempDimValue;
                        tempDimValue = uDimModeValue;
                        // Timer mode wins over every other mode, and with OLC on the byte becomes
                        // 0x43 plus 128, 0xC3.
                        if (BTimerMode)
                        {
                            tempDimValue = 0x43;
                        }
                        else if ((uDimModeValue == (int)DimMode.OldTenVd)
                            || (uDimModeValue == (int)DimMode.DALI)
                            || (uDimModeValue == 65))
                        {
                            // The logic byte is built from zero as bit 0 for PWM logic 0, bit 1
                            // for old 1-10V logic 1 and bit 3 for the fast XY rate. For example
                            // PWM logic 0, old logic 1 and a fast rate give 1 + 2 + 8 = 0x0B; mode
                            // 65 keeps tempDimValue at 65 (0x41) but still gets this byte.
                            uLogicValue = 0x00;
                            if (uDimModeValue == (int)DimMode.DALI)
                            {
                                tempDimValue = 0x45; // 调光2调光范围5%-100% 调光1 1%-5%
                            }
                            else if (uDimModeValue == (int)DimMode.OldTenVd)
                            {
                                tempDimValue = 0x61;  // 调光模式1-10Vd
                            }
                            if (uPWMLogicValue == 0)
                            {
                                uLogicValue += 1;
                            }
                            if (uOldTenDimLogicValue == 1)
                            {
                                uLogicValue += 2;
                            }
                            if (!XYDimModeItems.BXYDimRateSlow)
                            {
                                uLogicValue += 8;
                            }
                            ClassAdrSpace.ItemEEPAdr[uLogicEEPStartAdr] = uLogicValue;
                            ClassAdrSpace.DicRecWriteAdr.Add(uLogicEEPStartAdr, 1);

                        }
                        else if (uDimModeValue == 2)
                        {
                            // 0x51 has bit 4 set and bit 1 clear, so ReadFillDataInfo maps it back
                            // to 2; likewise 0x45 reads back as DALI through bit 2, 0x61 as
                            // OldTenVd through bit 5, and 0x41 as 65 since none of those bits is
                            // set.
                            tempDimValue = 0x51; // 调光3
                        }
                        // Adding 128 sets bit 7 for any value below 128; for 128 or more the byte
                        // addition wraps, because the compound assignment truncates to 8 bits.
                        if (OLCItems.BOLCEnable)
                        {
                            tempDimValue += 128;
                        }
                        ClassAdrSpace.ItemEEPAdr[uModeDimEEPStartAdr] = tempDimValue;
                        ClassAdrSpace.DicRecWriteAdr.Add(uModeDimEEPStartAdr, 1);
                    }

                }
            }
            else if ((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer) &&
              (uNFCInterfaceSel == (int)NFCInterfaceSelect.Select_UART))
            {
                // On this link the stored DALI value is written as is, without translation or a
                // logic byte.
                if (bDALIDimmodeWriteFunEn)
                {
                    ClassAdrSpace.ItemEEPAdr[uModeDimEEPStartAdr] = uDALIDimModeValue;
                    ClassAdrSpace.DicRecWriteAdr.Add(uModeDimEEPStartAdr, 1);
                }
            }
            else if (((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer && uNFCInterfaceSel == (int)NFCInterfaceSelect.Select_DMX)
              || (ProtocolManager.eProtocolType == ProtocolType.DMX_Programmer)))
            {
                if (bDMXDimmodeWriteFunEn)
                {
                    ClassAdrSpace.ItemEEPAdr[uModeDimEEPStartAdr] = uDMXDimModeValue;
                    ClassAdrSpace.DicRecWriteAdr.Add(uModeDimEEPStartAdr, 1);
                }
            }


            // This is a separate if rather than another else branch: none of the conditions above
            // matches PRG_DALI_Programmer, so for that link only this block runs. The byte goes
            // into ItemEEPAdr but is queued in lstDALIRetInfo rather than DicRecWriteAdr.
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                if (bDALIDimmodeWriteFunEn)
                {
                    ClassAdrSpace.ItemEEPAdr[uModeDimEEPStartAdr] = UDALIDimModeValue;
                    ClassAdrSpace.DALIRestoreInfo daliRetInfo = new ClassAdrSpace.DALIRestoreInfo(uModeDimEEPStartAdr, 51, 8, new byte[] { UDALIDimModeValue }, 0x01);
                    // With more than one channel, a ChannelBankInfo(0) entry is added to the list
                    // ahead of the data entry.
                    if (this.itemtmp[0].UMulCount > 1)
                    {
                        ClassAdrSpace.lstDALIRetInfo.Add(ClassAdrSpace.ChannelBankInfo(0));
                    }
                    ClassAdrSpace.lstDALIRetInfo.Add(daliRetInfo);
                }

            }
        }
        #endregion
        #region 读EEPROM
        /// <summary>
        /// Decodes the bytes fetched for the addresses ReadAdrDataInfo registered, mirroring the
        /// encodings in WriteAdrDataInfo branch by branch.
        /// </summary>
        public override void ReadFillDataInfo()
        {
            // BTimerMode is not cleared on this path, because the return comes before the reset
            // below.
            if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2050"))
            {
                //四通道Dim_OLC
                uDimModeValue = ClassAdrSpace.ItemEEPAdr[uModeDimEEPStartAdr];
                // Only bit 7 is tested; the OLC flag follows that bit of the byte just read.
                if ((uDimModeValue & 0x80) == 0x80)
                {
                    OLCItems.BOLCEnable = true;
                }
                else
                {
                    OLCItems.BOLCEnable = false;
                }
                return;
            }
            // Cleared first so that only the byte just read can turn timer mode back on.
            BTimerMode = false;
            if ((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer && uNFCInterfaceSel == (int)NFCInterfaceSelect.Select_BLE)
                || (ProtocolManager.eProtocolType == ProtocolType.PRG_Programmer))
            {
                byte tempType;
                tempType = ClassAdrSpace.ItemEEPAdr[uModeDimEEPStartAdr];
                // BitConverter has no byte overload, so the byte is widened; index 0 gives the
                // byte back on little-endian hardware, where the low byte comes first.
                uLogicValue = BitConverter.GetBytes(ClassAdrSpace.ItemEEPAdr[uLogicEEPStartAdr])[0];
                if (ProtocolManager.eEEPROMType == EEPROMType.AT24C01
                    || ProtocolManager.eEEPROMType == EEPROMType.AT24C02
                    || ProtocolManager.eEEPROMType == EEPROMType.AT24C04)
                {


                    uDimModeValue = tempType;
                    // Any stored byte above OldTenVd is clamped to OldTenVd, so unknown values
                    // read back as that mode.
                    if (uDimModeValue > (int)DimMode.OldTenVd)
                    {
                        uDimModeValue = (int)DimMode.OldTenVd;
                    }

                    if (uDimModeValue == (int)DimMode.DALI)
                    {
                        // Only exactly 0x01 means PWM logic 0; every other logic byte, not only 0,
                        // gives 1.
                        if (uLogicValue == 0x01)
                        {
                            uPWMLogicValue = 0;
                        }
                        else
                        {
                            uPWMLogicValue = 1;
                        }
                    }
                    else if (uDimModeValue == (int)DimMode.OldTenVd)
                    {
                        if ((uLogicValue & 0x08) == 0x08)
                        {

                            XYDimModeItems.BXYDimRateSlow = false;
                        }
                        else
                        {

                            XYDimModeItems.BXYDimRateSlow = true;
                        }
                    }

                    if (uDimModeValue == (int)DimMode.PressureDetect)
                    {
                        BTimerMode = true;
                    }
                }
                else
                {
                    // Bit 7 drives the OLC flag whatever the mode bits are.
                    if ((tempType & 0x80) == 0x80)
                    {
                        OLCItems.BOLCEnable = true;
                    }
                    else
                    {
                        OLCItems.BOLCEnable = false;
                    }
                    // The mode bits are tested in a fixed priority, bit 1, then 4, 2 and 5, so a
                    // byte with several set takes the first; 0xC3, for example, gives timer mode
                    // with OLC on.
                    if ((tempType & 0x02) == 0x02)
                    {
                        BTimerMode = true;
                        uDimModeValue = (int)DimMode.PressureDetect;
                    }
                    else if ((tempType & 0x10) == 0x10)
                    {
                        uDimModeValue = 2;
                    }
                    else if ((tempType & 0x04) == 0x04)
                    {
                        uDimModeValue = (int)DimMode.DALI;
                    }
                    else if ((tempType & 0x20) == 0x20)
                    {
                        uDimModeValue = (int)DimMode.OldTenVd;
                    }
                    else
                    {
                        uDimModeValue = 65;
                    }



                    // Bits 0, 1 and 3 are decoded exactly as WriteAdrDataInfo set them; 0x0B, for
                    // example, gives PWM logic 0, old logic 1 and a fast rate.
                    if ((uLogicValue & 0x01) == 0x01)
                    {
                        uPWMLogicValue = 0;
                    }
                    else
                    {
                        uPWMLogicValue = 1;
                    }

                    if ((uLogicValue & 0x02) == 0x02)
                    {
                        uOldTenDimLogicValue = 1;
                    }
                    else
                    {
                        uOldTenDimLogicValue = 0;
                    }

                    if ((uLogicValue & 0x08) == 0x08)
                    {

                        XYDimModeItems.BXYDimRateSlow = false;
                    }
                    else
                    {

                        XYDimModeItems.BXYDimRateSlow = true;
                    }
                }
            }
            else if ((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer
                && uNFCInterfaceSel == (int)NFCInterfaceSelect.Select_UART)
                || (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer))
            {
                // A DALI byte must have bit 4 set; any byte without it is replaced by 16 (0x10),
                // the small-EEPROM default.
                uDALIDimModeValue = ClassAdrSpace.ItemEEPAdr[uModeDimEEPStartAdr];
                if ((uDALIDimModeValue & 0x10) == 0x10)
                {
                    if (uDALIDimModeValue == 0x11)//bit0调光1位异常回零保存对应0x11bit位为1
                    {
                        BTimerMode = true;
                    }
                }
                else
                {
                    uDALIDimModeValue = 16;
                }
            }
            else if (((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer && uNFCInterfaceSel == (int)NFCInterfaceSelect.Select_DMX)
                    || (ProtocolManager.eProtocolType == ProtocolType.DMX_Programmer)))
            {
                // A DMX byte must have bit 5 set; otherwise it falls back to 0x20, the same 32
                // used as the default, and exactly 0x21 turns timer mode on.
                uDMXDimModeValue = ClassAdrSpace.ItemEEPAdr[uModeDimEEPStartAdr];
                if ((uDMXDimModeValue & 0x20) == 0x20)
                {
                    if (uDMXDimModeValue == 0x21)
                    {
                        BTimerMode = true;
                    }
                }
                else
                {
                    uDMXDimModeValue = 0x20;
                }
            }
        #endregion

        }

        /// <summary>
        /// Registers what ReadFillDataInfo will need. The DALI programmer queues a request in
        /// lstDALIReadInfo, carrying the one-byte array 0x01 rather than a current value; every
        /// other link registers both addresses, even where only the mode byte is decoded.
        /// </summary>
        public override void ReadAdrDataInfo()
        {

            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                ClassAdrSpace.DALIRestoreInfo daliRetInfo = new ClassAdrSpace.DALIRestoreInfo(uModeDimEEPStartAdr, 51, 8, new byte[] { 0x01 }, 0x01);
                if (this.itemtmp[0].UMulCount > 1)
                {
                    ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ChannelBankInfo(0));
                }
                ClassAdrSpace.lstDALIReadInfo.Add(daliRetInfo);
            }
            else
            {
                ClassAdrSpace.DicReadRecAdr.Add(uModeDimEEPStartAdr, 1);

                ClassAdrSpace.DicReadRecAdr.Add(uLogicEEPStartAdr, 1);
            }

        }
        #region 保存、载入

        /// <summary>
        /// Only the keys of the active link type are written; PWMlogic is saved only for the 0-10V programmer or
        /// NFC over BLE.
        /// </summary>
        public override void SaveCFGFile(string sFileName)
        {
            // The DimmodeEnable and OpMode keys are shared across links, so OpMode holds whichever
            // field the active link uses; a file saved on one link and loaded on another puts that
            // number into a different field.
            int tmp;

            if ((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer && uNFCInterfaceSel == (int)NFCInterfaceSelect.Select_BLE)
                || (ProtocolManager.eProtocolType == ProtocolType.PRG_Programmer))
            {
                tmp = bWriteFunEn ? 1 : 0;
                ClassRorWINI.WritePrivateProfileString("BasSetting", "DimmodeEnable", tmp.ToString(), sFileName);
                ClassRorWINI.WritePrivateProfileString("BasSetting", "OpMode", uDimModeValue.ToString(), sFileName);
                ClassRorWINI.WritePrivateProfileString("BasSetting", "PWMlogic", uPWMLogicValue.ToString(), sFileName);
            }
            else if (((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer) &&
              (uNFCInterfaceSel == (int)NFCInterfaceSelect.Select_UART)) ||
                 (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer))
            {
                tmp = bDALIDimmodeWriteFunEn ? 1 : 0;
                ClassRorWINI.WritePrivateProfileString("BasSetting", "DimmodeEnable", tmp.ToString(), sFileName);
                ClassRorWINI.WritePrivateProfileString("BasSetting", "OpMode", uDALIDimModeValue.ToString(), sFileName);
            }
            else if (((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer && uNFCInterfaceSel == (int)NFCInterfaceSelect.Select_DMX)
              || (ProtocolManager.eProtocolType == ProtocolType.DMX_Programmer)))
            {
                tmp = bDMXDimmodeWriteFunEn ? 1 : 0;
                ClassRorWINI.WritePrivateProfileString("BasSetting", "DimmodeEnable", tmp.ToString(), sFileName);
                ClassRorWINI.WritePrivateProfileString("BasSetting", "OpMode", uDMXDimModeValue.ToString(), sFileName);
            }
        }

        /// <summary>
        /// All three keys are read before the link is checked, then only the fields of the active
        /// link are assigned. A missing or empty DimmodeEnable gives false, OpMode 0xFF and
        /// PWMlogic 0; text that Convert.ToInt16 cannot parse, or that falls outside short range,
        /// throws.
        /// </summary>
        public override string LoadCFGFile(string sFileName)
        {
            BTimerMode = false;


            string tmpstr;
            bool bvalue = false;
            byte tmp = 0xff;
            byte ptmp = 0x0000;
            tmpstr = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "DimmodeEnable", null);
            if (tmpstr != "" && tmpstr != null)
            {
                int nvalue = Convert.ToInt16(tmpstr);
                if (nvalue == 1)
                {
                    bvalue = true;
                }
                else
                {
                    bvalue = false;
                }
            }
            tmpstr = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "OpMode", null);
            if (tmpstr != "" && tmpstr != null)
            {
                int nvalue = Convert.ToInt16(tmpstr);
                // The cast keeps only the low 8 bits in an unchecked context, so 300 becomes 44
                // and -1 becomes 255.
                tmp = (byte)nvalue;
            }

            tmpstr = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "PWMlogic", null);
            if (tmpstr != "" && tmpstr != null)
            {
                int nvalue = Convert.ToInt16(tmpstr);
                ptmp = (byte)nvalue;
            }




            // PWMlogic is applied only here, matching SaveCFGFile, which writes it only for this
            // link.
            if ((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer && uNFCInterfaceSel == (int)NFCInterfaceSelect.Select_BLE)
                || (ProtocolManager.eProtocolType == ProtocolType.PRG_Programmer))
            {
                bWriteFunEn = bvalue;
                uDimModeValue = tmp;
                uPWMLogicValue = ptmp;

                if (uDimModeValue == (int)DimMode.PressureDetect)
                {
                    BTimerMode = true;
                }
            }
            else if (((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer) &&
              (uNFCInterfaceSel == (int)NFCInterfaceSelect.Select_UART)) ||
                 (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer))
            {
                bDALIDimmodeWriteFunEn = bvalue;
                // 0x11 turns timer mode on, the same rule ReadFillDataInfo uses for a DALI byte
                // read from the device.
                uDALIDimModeValue = (byte)tmp;

                if (uDALIDimModeValue == 0x11)
                {
                    BTimerMode = true;
                }
            }
            else if (((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer && uNFCInterfaceSel == (int)NFCInterfaceSelect.Select_DMX)
              || (ProtocolManager.eProtocolType == ProtocolType.DMX_Programmer)))
            {
                bDMXDimmodeWriteFunEn = bvalue;
                uDMXDimModeValue = (byte)tmp;

                if (uDMXDimModeValue == 0x21)
                {
                    BTimerMode = true;
                }
            }


            // Every path returns an empty string; failures surface only as exceptions from the
            // parsing above.
            return string.Empty;
        }

        #endregion
    }
}
