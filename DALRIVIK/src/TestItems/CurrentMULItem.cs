/*
 * Keeps maximum output currents for up to five channels and one auxiliary current, and moves them
 * between static amp values, a shared EEPROM byte image and the BasSetting section of an INI file.
 * EEPROMAdrIdentify chooses the byte addresses from the protocol and EEPROM type, so it has to run
 * before any step that indexes those addresses. WriteAdrDataInfo turns each enabled current into a
 * whole percentage of a reference current, stores it in ClassAdrSpace.ItemEEPAdr and queues the
 * address for writing. ReadAdrDataInfo queues the same addresses for reading, and ReadFillDataInfo
 * turns the fetched bytes back into amps. All settings are static, so every instance shares one
 * set, and itemtmp[0].UMulCount limits how many of the five channel slots each method touches.
 */
using System;
using System.Windows.Forms;
using CommonClassGrp;
using Communication;
using CommonDB;

namespace DALRIVIK.TestItems
{
    /// <summary>
    /// Each instance keeps the series descriptors it was built with. Entry 0 supplies the channel
    /// count, the function list and the flexible-power figures, and entry n supplies the driver
    /// current and default current for channel n+1.
    /// </summary>
    public class CurrentMULItem : ItemBase
    {
        /// <summary>
        /// 多通道电流使能、多通道输出电流
        /// </summary>
        private static bool bWriteMulCurCH1En = true, bWriteMulCurCH2En = true, bWriteMulCurCH3En = true, bWriteMulCurCH4En = true, bWriteMulCurCH5En = true; 
        /// <summary>
        /// uMaxFixbleCur is the reference current for channel 1 and aux in flexible-power modes 1
        /// and 2. ReadFillDataInfo and LoadCFGFile recompute it. uCurrentArrayAuxMul is the
        /// auxiliary current in amps.
        /// </summary>
        private static double uCurrentFixbleBefore = 2.1, uMaxFixbleCur = 3.5, uCurrentArrayAuxMul = 0.7;
        /// <summary>
        /// Byte address of the auxiliary percentage. The ADR4, ADR5 and ADR6 layouts replace it,
        /// and every other EEPROM type leaves its last value in place.
        /// </summary>
        private static int uMaxCurAuxEEPAdr = 0x40E;

        /// <summary>
        /// Currents in amps for channels 1 to 5, indexed by channel number minus one. Slots past
        /// UMulCount are never refreshed here and keep whatever they last held.
        /// </summary>
        private static double[] uCurrentArrayMul = new double[5] { 0.7, 0.7, 0.7, 0.7, 0.7 };
        private static string[] sMaxCurrentArrayMul = new string[5];
        private static string[] sMinOptVotArrayMul = new string[5];
        private static string[] sMaxOptVotArrayMul = new string[5];
        /// <summary>
        /// Byte address of each channel's percentage in ItemEEPAdr. EEPROMAdrIdentify replaces it
        /// with a three-, four- or five-entry array, and every method indexes it up to UMulCount
        /// minus one.
        /// </summary>
        private static int[] uMaxCurEEPAdrMul = new int[5] { 0x20, 0x14, 0x17, 0xeb, 0xeb };


        /// <summary>
        /// Series descriptors passed to the constructor. Every method reads them without checking
        /// length, so the array needs at least UMulCount entries.
        /// </summary>
        ItemSeriesInfo[] itemtmp;

        /// <summary>
        /// 多通道电流使能
        /// </summary>
        public static bool BWriteMulCurCH1En
        {
            get { return bWriteMulCurCH1En; }
            set { bWriteMulCurCH1En = value; }
        }

        public static bool BWriteMulCurCH2En
        {
            get { return bWriteMulCurCH2En; }
            set { bWriteMulCurCH2En = value; }
        }

        public static bool BWriteMulCurCH3En
        {
            get { return bWriteMulCurCH3En; }
            set { bWriteMulCurCH3En = value; }
        }

        public static bool BWriteMulCurCH4En
        {
            get { return bWriteMulCurCH4En; }
            set { bWriteMulCurCH4En = value; }
        }

        public static bool BWriteMulCurCH5En
        {
            get { return bWriteMulCurCH5En; }
            set { bWriteMulCurCH5En = value; }
        }

        public static double UCurrentFixbleBefore
        {
            get { return uCurrentFixbleBefore; }
            set { uCurrentFixbleBefore = value; }
        }

        public static double UMaxFixbleCur
        {
            get { return CurrentMULItem.uMaxFixbleCur; }
            set { CurrentMULItem.uMaxFixbleCur = value; }
        }

        public static double UCurrentArrayAuxMul
        {
            get { return CurrentMULItem.uCurrentArrayAuxMul; }
            set { CurrentMULItem.uCurrentArrayAuxMul = value; }
        }

        public static int UMaxCurAuxEEPAdr
        {
            get { return CurrentMULItem.uMaxCurAuxEEPAdr; }
            set { CurrentMULItem.uMaxCurAuxEEPAdr = value; }
        }

        /// <summary>
        /// Returns the array itself, not a copy, so a caller that writes elements changes the
        /// shared currents directly.
        /// </summary>
        public static double[] UCurrentArrayMul
        {
            get { return CurrentMULItem.uCurrentArrayMul; }
            set { CurrentMULItem.uCurrentArrayMul = value; }
        }

        public static string[] SMaxCurrentArrayMul
        {
            set { CurrentMULItem.sMaxCurrentArrayMul = value; }
            get { return CurrentMULItem.sMaxCurrentArrayMul; }
        }

        public static string[] SMinOptVotArrayMul
        {
            set { CurrentMULItem.sMinOptVotArrayMul = value; }
            get { return CurrentMULItem.sMinOptVotArrayMul; }
        }

        public static string[] SMaxOptVotArrayMul
        {
            set { CurrentMULItem.sMaxOptVotArrayMul = value; }
            get { return CurrentMULItem.sMaxOptVotArrayMul; }
        }

        /// <summary>
        /// A value assigned here lasts only until the next EEPROMAdrIdentify call, because every
        /// path through that method builds a new array.
        /// </summary>
        public static int[] UMaxCurEEPAdrMul
        {
            set { CurrentMULItem.uMaxCurEEPAdrMul = value; }
            get { return CurrentMULItem.uMaxCurEEPAdrMul; }
        }

        public CurrentMULItem(ItemSeriesInfo[] ic)
            : base(ic)
        {
            itemtmp = ic;
        }

        /// <summary>
        /// The DALI-programmer branch repeats the three known layouts unchanged. It differs only in
        /// its fallback, a three-entry array with every slot at 0xc0, and that fallback also leaves
        /// the aux address as it was.
        /// </summary>
        public override void EEPROMAdrIdentify()
        {
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                if (ProtocolManager.eEEPROMType == EEPROMType.IDENTIFY_ADR4_M39_P120)
                {
                     uMaxCurEEPAdrMul = new int[3] { 0x200, 0x400, 0x600};
                     uMaxCurAuxEEPAdr = 0x20E;
                    return;    
                }
                if (ProtocolManager.eEEPROMType == EEPROMType.IDENTIFY_ADR5_M40_P100)
                {             
                      // With ADR5, a five-channel series gets a fifth slot at 0x900, and any other
                      // count gets four slots.
                      if (itemtmp[0].UMulCount == 5)
                     uMaxCurEEPAdrMul = new int[5] { 0x500, 0x600, 0x700, 0x800, 0x900 };
                      else
                    uMaxCurEEPAdrMul = new int[4] { 0x500, 0x600, 0x700, 0x800};
                
                      uMaxCurAuxEEPAdr = 0x50E;
                      return;    
                }
                if (ProtocolManager.eEEPROMType == EEPROMType.IDENTIFY_ADR6_M41_P100)
                {
                    uMaxCurEEPAdrMul = new int[4] { 0x400, 0x600, 0x800, 0xa00};
                    uMaxCurAuxEEPAdr = 0x40E;
                      return;    
                }
                // DALI fallback for an unrecognised EEPROM type. Its three entries cover channel
                // counts of up to three.
                uMaxCurEEPAdrMul = new int[3] { 0xc0, 0xc0, 0xc0 };                        
                return;  
            }
            if (ProtocolManager.eEEPROMType == EEPROMType.IDENTIFY_ADR4_M39_P120)
            {
                 uMaxCurEEPAdrMul = new int[3] { 0x200, 0x400, 0x600};
                 uMaxCurAuxEEPAdr = 0x20E;
                return;    
            }
            if (ProtocolManager.eEEPROMType == EEPROMType.IDENTIFY_ADR5_M40_P100)
            {             
                  if (itemtmp[0].UMulCount == 5)
                 uMaxCurEEPAdrMul = new int[5] { 0x500, 0x600, 0x700, 0x800, 0x900 };
                  else
                uMaxCurEEPAdrMul = new int[4] { 0x500, 0x600, 0x700, 0x800};
                
                  uMaxCurAuxEEPAdr = 0x50E;
                  return;    
            }
            if (ProtocolManager.eEEPROMType == EEPROMType.IDENTIFY_ADR6_M41_P100)
            {
                uMaxCurEEPAdrMul = new int[4] { 0x400, 0x600, 0x800, 0xa00};
                uMaxCurAuxEEPAdr = 0x40E;
                  return;    
            }
            // Any other type (DEF included) takes the default layout, so a DALI layout from an
            // earlier identification does not carry over; the aux address stays as it was.
            uMaxCurEEPAdrMul = new int[5] { 0x20, 0x14, 0x17, 0xeb, 0xeb };
        }

        /// <summary>
        /// 取默认值  多通道电流使能
        /// </summary>
        public override void RestoreDefaultValue()
        {
            // Takes defaults from the series descriptors. The aux current reuses channel 1's
            // default rather than a value of its own.
            bWriteMulCurCH1En = true;
            bWriteMulCurCH2En = true;
            bWriteMulCurCH3En = true;
            bWriteMulCurCH4En = true;
            bWriteMulCurCH5En = true;
            uCurrentArrayAuxMul = itemtmp[0].UDefaultCur;

            // Only descriptors up to UMulCount are read, so channels beyond the count keep their
            // previous currents.
            uCurrentArrayMul[0] = itemtmp[0].UDefaultCur;
            if (itemtmp[0].UMulCount >= 2)
                uCurrentArrayMul[1] = itemtmp[1].UDefaultCur;

            if (itemtmp[0].UMulCount >= 3)
                uCurrentArrayMul[2] = itemtmp[2].UDefaultCur;

            if (itemtmp[0].UMulCount >= 4)
                uCurrentArrayMul[3] = itemtmp[3].UDefaultCur;

            if (itemtmp[0].UMulCount >= 5)
                uCurrentArrayMul[4] = itemtmp[4].UDefaultCur;

        }
        /// <summary>
        /// 写数据至EEP
        /// </summary>
        public override void WriteAdrDataInfo()
        {
            /// 电流
            if (bWriteMulCurCH1En)  //写最大电流
            {
                // When 2054 is not configured, aux stays at 100. It is still stored in ItemEEPAdr
                // below, but it is not queued for writing.
                double auxpercent = 100.0;
                // Gives a percentage of the driver current. Adding 0.05 before the byte cast
                // truncates means that 0.7 A on a 1.4 A driver gives 50.05, which is stored as 50.
                double drapercent = (uCurrentArrayMul[0] / itemtmp[0].UDriverCurA) * 100.0 + 0.05;

                // Entry 2054 in the function list switches on every step that handles the
                // auxiliary current in this class.
                if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2054"))
                    auxpercent = (uCurrentArrayAuxMul / itemtmp[0].UDriverCurA) * 100.0 + 0.05;

                // In flexible-power mode 1 or 2 with flex enabled, channel 1 and aux are scaled to
                // uMaxFixbleCur, and adding 0.5 rounds to nearest. For example, 2.1 A of 3.5 A
                // gives 60.5, which is stored as 60.
                if (ClassPowerTrandItem.BPwtFlexible == 1 || ClassPowerTrandItem.BPwtFlexible == 2)
                {
                    if (ClassPowerTrandItem.BFlexEnable)
                    {
                        drapercent = (uCurrentArrayMul[0] / uMaxFixbleCur) * 100.0 + 0.5;
                        if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2054"))
                            auxpercent = (uCurrentArrayAuxMul / uMaxFixbleCur) * 100.0 + .5;
                    }
                }

                // Both bytes go into the shared image first, and the queued entries below carry
                // the same values.
                ClassAdrSpace.ItemEEPAdr[uMaxCurEEPAdrMul[0]] = (byte)drapercent;
                ClassAdrSpace.ItemEEPAdr[uMaxCurAuxEEPAdr] = (byte)auxpercent;

                 if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                 // The third argument is 0x03 for channel currents and 24 for aux. The payload is
                 // the single percentage byte.
                 ClassAdrSpace.DALIRestoreInfo covt = new ClassAdrSpace.DALIRestoreInfo(uMaxCurEEPAdrMul[0], 0x33, 0x03, new byte[] { (byte)drapercent }, 1);
                   // For a multi-channel series, a bank entry for channel 0 goes into the list
                   // just before the write entry. A single-channel series queues only the write.
                   if (itemtmp[0].UMulCount > 1)
                       ClassAdrSpace.lstDALIRetInfo.Add(ClassAdrSpace.ChannelBankInfo(0));

                ClassAdrSpace.lstDALIRetInfo.Add(covt);


                    if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2054"))
                    {
                         covt = new ClassAdrSpace.DALIRestoreInfo(uMaxCurAuxEEPAdr, 0x33, 24, new byte[] { (byte)auxpercent }, 1);
                         if (itemtmp[0].UMulCount > 1)
                             ClassAdrSpace.lstDALIRetInfo.Add(ClassAdrSpace.ChannelBankInfo(0));
                         ClassAdrSpace.lstDALIRetInfo.Add(covt);
                    }
                }
                 else
                 {
                    // Other protocols record the address in DicRecWriteAdr with value 1, and
                    // record aux only when 2054 is configured.
                    ClassAdrSpace.DicRecWriteAdr.Add(uMaxCurEEPAdrMul[0], 1);
                    if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2054"))
                        ClassAdrSpace.DicRecWriteAdr.Add(uMaxCurAuxEEPAdr, 1);
                }
            }
            // Channels 2 to 5 need both their flag and a channel count that reaches them. Each
            // uses its own descriptor's driver current with +0.05, and flexible mode never applies
            // to them.
            if (bWriteMulCurCH2En && itemtmp[0].UMulCount >= 2)
            {
                double drapercent = (uCurrentArrayMul[1] / itemtmp[1].UDriverCurA) * 100.0 + 0.05;
                ClassAdrSpace.ItemEEPAdr[uMaxCurEEPAdrMul[1]] = (byte)drapercent;
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                     // The bank entry is added unconditionally here, because this block runs only
                     // when the channel count is at least 2.
                     ClassAdrSpace.lstDALIRetInfo.Add(ClassAdrSpace.ChannelBankInfo(1));

                    ClassAdrSpace.DALIRestoreInfo cov = new ClassAdrSpace.DALIRestoreInfo(uMaxCurEEPAdrMul[1], 0x33, 0x03, new byte[] { (byte)drapercent }, 1);
                    ClassAdrSpace.lstDALIRetInfo.Add(cov);
                }
                 else
                        ClassAdrSpace.DicRecWriteAdr.Add(uMaxCurEEPAdrMul[1], 1);
           }
            // Same steps as channel 2, using address slot 2 and descriptor 2.
            if (bWriteMulCurCH3En && itemtmp[0].UMulCount >= 3)
            {
                double drapercent = (uCurrentArrayMul[2] / itemtmp[2].UDriverCurA) * 100.0 + 0.05;
                ClassAdrSpace.ItemEEPAdr[uMaxCurEEPAdrMul[2]] = (byte)drapercent;
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                     ClassAdrSpace.lstDALIRetInfo.Add(ClassAdrSpace.ChannelBankInfo(2));

                    ClassAdrSpace.DALIRestoreInfo cov = new ClassAdrSpace.DALIRestoreInfo(uMaxCurEEPAdrMul[2], 0x33, 0x03, new byte[] { (byte)drapercent }, 1);
                    ClassAdrSpace.lstDALIRetInfo.Add(cov);
                }
                 else
                        ClassAdrSpace.DicRecWriteAdr.Add(uMaxCurEEPAdrMul[2], 1);
            }
            // Same steps as channel 2, using address slot 3 and descriptor 3.
            if (bWriteMulCurCH4En && itemtmp[0].UMulCount >= 4)
            {
                double drapercent = (uCurrentArrayMul[3] / itemtmp[3].UDriverCurA) * 100.0 + 0.05;
                ClassAdrSpace.ItemEEPAdr[uMaxCurEEPAdrMul[3]] = (byte)drapercent;
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                     ClassAdrSpace.lstDALIRetInfo.Add(ClassAdrSpace.ChannelBankInfo(3));
                    ClassAdrSpace.DALIRestoreInfo cov = new ClassAdrSpace.DALIRestoreInfo(uMaxCurEEPAdrMul[3], 0x33, 0x03, new byte[] { (byte)drapercent }, 1);
                    ClassAdrSpace.lstDALIRetInfo.Add(cov);
                }
                 else
                        ClassAdrSpace.DicRecWriteAdr.Add(uMaxCurEEPAdrMul[3], 1);
            }
            // Same steps as channel 2, using address slot 4 and descriptor 4.
            if (bWriteMulCurCH5En && itemtmp[0].UMulCount >= 5)
            {
                double drapercent = (uCurrentArrayMul[4] / itemtmp[4].UDriverCurA) * 100.0 + 0.05;
                ClassAdrSpace.ItemEEPAdr[uMaxCurEEPAdrMul[4]] = (byte)drapercent;
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                     ClassAdrSpace.lstDALIRetInfo.Add(ClassAdrSpace.ChannelBankInfo(4));
                    ClassAdrSpace.DALIRestoreInfo cov = new ClassAdrSpace.DALIRestoreInfo(uMaxCurEEPAdrMul[4], 0x33, 0x03, new byte[] { (byte)drapercent }, 1);
                    ClassAdrSpace.lstDALIRetInfo.Add(cov);
                }
                 else
                        ClassAdrSpace.DicRecWriteAdr.Add(uMaxCurEEPAdrMul[4], 1);
            }
        }

        /// <summary>
        /// Converts the bytes that ReadAdrDataInfo fetched into ItemEEPAdr back into amps, rounded
        /// to three decimals, so it has to run after those reads complete.
        /// </summary>
        public override void ReadFillDataInfo()
        {
            // The power-transfer selection byte in the image, not the BFlexEnable flag, decides
            // which reference current applies to channel 1 and aux.
            byte flexread = ClassAdrSpace.ItemEEPAdr[ClassPowerTrandItem.UPwtSeltAdr];
            if (flexread == 1 || flexread == 2)
            {
                // The reference current is driver current times series power divided by channel
                // power, unless UPowerTransferMaxCurA is non-zero, in which case that value
                // replaces it.
                uMaxFixbleCur = Math.Round((itemtmp[0].UDriverCurA * itemtmp[0].USeriesPower / itemtmp[0].UCHPower), 3);
                if (itemtmp[0].UPowerTransferMaxCurA != 0)
                    uMaxFixbleCur = itemtmp[0].UPowerTransferMaxCurA;

                // For example, byte 60 with a 3.5 A reference gives 2.1 A.
                uCurrentArrayMul[0] = Math.Round(ClassAdrSpace.ItemEEPAdr[uMaxCurEEPAdrMul[0]] * uMaxFixbleCur / 100.0, 3);

                if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2054"))//恒功率有支持
                    uCurrentArrayAuxMul = Math.Round(ClassAdrSpace.ItemEEPAdr[uMaxCurAuxEEPAdr] * uMaxFixbleCur / 100.0, 3);

            }
            else
            {
                // Any other selection byte turns flex off, so a later WriteAdrDataInfo scales by
                // driver current.
                ClassPowerTrandItem.BFlexEnable = false;
                if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2054"))//恒功率有支持
                    uCurrentArrayAuxMul = Math.Round(ClassAdrSpace.ItemEEPAdr[uMaxCurAuxEEPAdr] * itemtmp[0].UDriverCurA / 100.0, 3);

                // For example, byte 50 on a 1.4 A driver gives 0.7 A.
                uCurrentArrayMul[0] = Math.Round(ClassAdrSpace.ItemEEPAdr[uMaxCurEEPAdrMul[0]] * itemtmp[0].UDriverCurA / 100.0, 3);
            }
            // Channels 2 to 5 always scale by their own descriptor's driver current, whatever the
            // flex selection.
            if(itemtmp[0].UMulCount>=2)
               uCurrentArrayMul[1] = Math.Round(ClassAdrSpace.ItemEEPAdr[uMaxCurEEPAdrMul[1]] * itemtmp[1].UDriverCurA / 100.0, 3);
            if(itemtmp[0].UMulCount>=3)
               uCurrentArrayMul[2] = Math.Round(ClassAdrSpace.ItemEEPAdr[uMaxCurEEPAdrMul[2]] * itemtmp[2].UDriverCurA / 100.0, 3);
            if(itemtmp[0].UMulCount>=4)
               uCurrentArrayMul[3] = Math.Round(ClassAdrSpace.ItemEEPAdr[uMaxCurEEPAdrMul[3]] * itemtmp[3].UDriverCurA / 100.0, 3);
            if(itemtmp[0].UMulCount>=5)
               uCurrentArrayMul[4] = Math.Round(ClassAdrSpace.ItemEEPAdr[uMaxCurEEPAdrMul[4]] * itemtmp[4].UDriverCurA / 100.0, 3);
           
        }

        /// <summary>
        /// 读ＥＥＰ中数值
        /// </summary>
        public override void ReadAdrDataInfo()
        {
            // Queues the same addresses that WriteAdrDataInfo writes. Each DALI read entry carries
            // a fixed one-byte payload of 1 instead of a setting.
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                ClassAdrSpace.DALIRestoreInfo cov = new ClassAdrSpace.DALIRestoreInfo(uMaxCurEEPAdrMul[0], 0x33, 0x03, new byte[] { 1 }, 1);
                if(itemtmp[0].UMulCount>1)
                   ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ChannelBankInfo(0));
                ClassAdrSpace.lstDALIReadInfo.Add(cov);

                if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2054"))//恒功率有支持
                {
                     // The aux read entry goes into the list without a bank entry in front of it.
                     cov = new ClassAdrSpace.DALIRestoreInfo(uMaxCurAuxEEPAdr, 0x33, 24, new byte[] { 1 }, 1);
                    ClassAdrSpace.lstDALIReadInfo.Add(cov);
                }
            }
             else
             {
                    // Other protocols record addresses in DicReadRecAdr with value 1.
                    ClassAdrSpace.DicReadRecAdr.Add(uMaxCurEEPAdrMul[0], 1);

                    if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2054"))//恒功率有支持
                        ClassAdrSpace.DicReadRecAdr.Add(uMaxCurAuxEEPAdr, 1);
             }
            // Each extra channel is queued only up to UMulCount, with the bank entry first for
            // DALI, whatever its write flag.
            if (itemtmp[0].UMulCount >= 2)
            {
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                   ClassAdrSpace.DALIRestoreInfo cov = new ClassAdrSpace.DALIRestoreInfo(uMaxCurEEPAdrMul[1], 0x33, 0x03, new byte[] { 1 }, 1);
                   ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ChannelBankInfo(1));
                   ClassAdrSpace.lstDALIReadInfo.Add(cov);
                }
                 else
                    ClassAdrSpace.DicReadRecAdr.Add(uMaxCurEEPAdrMul[1], 1);

              }
            if (itemtmp[0].UMulCount >= 3)
            {
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                     ClassAdrSpace.DALIRestoreInfo cov = new ClassAdrSpace.DALIRestoreInfo(uMaxCurEEPAdrMul[2], 0x33, 0x03, new byte[] { 1 }, 1);
                   ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ChannelBankInfo(2));
                    ClassAdrSpace.lstDALIReadInfo.Add(cov);
                }
                 else
                    ClassAdrSpace.DicReadRecAdr.Add(uMaxCurEEPAdrMul[2], 1);
            }
            if (itemtmp[0].UMulCount >= 4)
            {
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                     ClassAdrSpace.DALIRestoreInfo cov = new ClassAdrSpace.DALIRestoreInfo(uMaxCurEEPAdrMul[3], 0x33, 0x03, new byte[] { 1 }, 1);
                   ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ChannelBankInfo(3));
                    ClassAdrSpace.lstDALIReadInfo.Add(cov);
                }
                 else
                    ClassAdrSpace.DicReadRecAdr.Add(uMaxCurEEPAdrMul[3], 1);
            }
            if (itemtmp[0].UMulCount >= 5)
            {
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {

                     ClassAdrSpace.DALIRestoreInfo cov = new ClassAdrSpace.DALIRestoreInfo(uMaxCurEEPAdrMul[4], 0x33, 0x03, new byte[] { 1 }, 1);
                   ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ChannelBankInfo(4));
                    ClassAdrSpace.lstDALIReadInfo.Add(cov);
                }
                 else
                    ClassAdrSpace.DicReadRecAdr.Add(uMaxCurEEPAdrMul[4], 1);
            }
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        /// <param name="sFileName"></param>
        public override void SaveCFGFile(string sFileName)
        {
            // Flags are saved as 1 or 0, and currents use the default ToString format of the
            // current culture. One variable is reused for every channel's flag.
            int cfgCurMulModifyCH1 = bWriteMulCurCH1En ? 1 : 0;
            ClassRorWINI.WritePrivateProfileString("BasSetting", "MaxCurMulModifyCH1", cfgCurMulModifyCH1.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("BasSetting", "MaxCurCH1", uCurrentArrayMul[0].ToString(), sFileName);
            // The aux current is saved even without 2054, but LoadCFGFile reads it back only when
            // 2054 is configured.
            ClassRorWINI.WritePrivateProfileString("BasSetting", "AuxMaxCurCH1", uCurrentArrayAuxMul.ToString(), sFileName);

            // Keys for channels past UMulCount are not written, so any older values for them stay
            // in the file untouched.
            if (itemtmp[0].UMulCount >= 2)
            {
                cfgCurMulModifyCH1 = bWriteMulCurCH2En ? 1 : 0;
                ClassRorWINI.WritePrivateProfileString("BasSetting", "MaxCurMulModifyCH2", cfgCurMulModifyCH1.ToString(), sFileName);
                ClassRorWINI.WritePrivateProfileString("BasSetting", "MaxCurCH2", uCurrentArrayMul[1].ToString(), sFileName);
            }
            if (itemtmp[0].UMulCount >= 3)
            {
                cfgCurMulModifyCH1 = bWriteMulCurCH3En ? 1 : 0;
                ClassRorWINI.WritePrivateProfileString("BasSetting", "MaxCurMulModifyCH3", cfgCurMulModifyCH1.ToString(), sFileName);
                ClassRorWINI.WritePrivateProfileString("BasSetting", "MaxCurCH3", uCurrentArrayMul[2].ToString(), sFileName);
            }
            if (itemtmp[0].UMulCount >= 4)
            {
                cfgCurMulModifyCH1 = bWriteMulCurCH4En ? 1 : 0;
                ClassRorWINI.WritePrivateProfileString("BasSetting", "MaxCurMulModifyCH4", cfgCurMulModifyCH1.ToString(), sFileName);
                ClassRorWINI.WritePrivateProfileString("BasSetting", "MaxCurCH4", uCurrentArrayMul[3].ToString(), sFileName);
            }
            if (itemtmp[0].UMulCount >= 5)
            {
                cfgCurMulModifyCH1 = bWriteMulCurCH5En ? 1 : 0;
                ClassRorWINI.WritePrivateProfileString("BasSetting", "MaxCurMulModifyCH5", cfgCurMulModifyCH1.ToString(), sFileName);
                ClassRorWINI.WritePrivateProfileString("BasSetting", "MaxCurCH5", uCurrentArrayMul[4].ToString(), sFileName);
            }
        }
        /// <summary>
        /// 从配置文件读入
        /// </summary>
        /// <param name="sFileName"></param>
        /// <returns></returns>
        public override string LoadCFGFile(string sFileName)
        {
            // A missing or empty key leaves the current flag in place. A value of 1 sets the flag,
            // and any other number clears it.
            string strValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "MaxCurMulModifyCH1", null);
            if (strValue != "" && strValue != null)
            {
                int iValue = System.Convert.ToInt16(strValue);
                if (iValue == 1)
                    bWriteMulCurCH1En = true;
                else
                    bWriteMulCurCH1En = false;
            }
            // Only the presence of FlexiPwEnNew matters, not its value. When it is present, it
            // blocks the mode-2 rescale of channel 1 further down.
            bool bflexModeeixt = false;
            strValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "FlexiPwEnNew", null);
            if (strValue != "" && strValue != null)
            {
                bflexModeeixt = true;
            }

            // This starts as the current value, so the rescale still has a channel-1 current to
            // work on when MaxCurCH1 is absent.
            double uMaxCurCH1read = uCurrentArrayMul[0];
            strValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "MaxCurCH1", null);
            if (strValue != "" && strValue != null)
            {
                uCurrentArrayMul[0] = System.Convert.ToDouble(strValue);
                uMaxCurCH1read = Convert.ToDouble(strValue);
            }

             if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2054"))//恒功率有支持
            {
                strValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "AuxMaxCurCH1", null);
                if (strValue != "" && strValue != null)
                    uCurrentArrayAuxMul = System.Convert.ToDouble(strValue);
            }

            // A value of 0 disables flex, and any other number enables it and becomes
            // BPwtFlexible. A missing key leaves both unchanged, so a mode set earlier can still
            // apply below.
            strValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "FlexiPwEn", null); //恒行率方式
            if (strValue != "" && strValue != null)
            {
                int iValue = System.Convert.ToInt16(strValue);
                if (iValue == 0)
                    ClassPowerTrandItem.BFlexEnable = false;
                else
                {
                    ClassPowerTrandItem.BFlexEnable = true;
                    ClassPowerTrandItem.BPwtFlexible = iValue;
                }
            }

            // This has to follow the FlexiPwEn read, because it uses the mode and flag that the
            // read may have just set.
            if (ClassPowerTrandItem.BPwtFlexible == 1 || ClassPowerTrandItem.BPwtFlexible == 2)
            {
                if (ClassPowerTrandItem.BFlexEnable)
                {
                    // Uses the same reference current formula and override as ReadFillDataInfo.
                    uMaxFixbleCur = Math.Round((itemtmp[0].UDriverCurA * itemtmp[0].USeriesPower / itemtmp[0].UCHPower), 3);
                    if (itemtmp[0].UPowerTransferMaxCurA != 0)
                        uMaxFixbleCur = itemtmp[0].UPowerTransferMaxCurA;

                    // Mode 2 without FlexiPwEnNew multiplies channel 1 by series power over
                    // channel power. For example, 0.7 A with powers 60 and 40 gives 1.05 A.
                    if (ClassPowerTrandItem.BPwtFlexible == 2 && !bflexModeeixt)
                        uCurrentArrayMul[0] = Math.Round(uMaxCurCH1read * itemtmp[0].USeriesPower / itemtmp[0].UCHPower, 3);
                }
            }

            // Channels beyond UMulCount are not read, so their flags and currents stay as they
            // were.
            if (itemtmp[0].UMulCount >= 2)
            {
                strValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "MaxCurMulModifyCH2", null);
                if (strValue != "" && strValue != null)
                {
                    int iValue = System.Convert.ToInt16(strValue);
                    if (iValue == 1)
                        bWriteMulCurCH2En = true;
                    else
                        bWriteMulCurCH2En = false;
                }

                strValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "MaxCurCH2", null);
                if (strValue != "" && strValue != null)
                    uCurrentArrayMul[1] = System.Convert.ToDouble(strValue);
            }
            
            if (itemtmp[0].UMulCount >= 3)
            {
                strValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "MaxCurMulModifyCH3", null);
                if (strValue != "" && strValue != null)
                {
                    int iValue = System.Convert.ToInt16(strValue);
                    if (iValue == 1)
                        bWriteMulCurCH3En = true;
                    else
                        bWriteMulCurCH3En = false;
                }

                strValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "MaxCurCH3", null);
                if (strValue != "" && strValue != null)
                    uCurrentArrayMul[2] = System.Convert.ToDouble(strValue);
            }
            
            if (itemtmp[0].UMulCount >= 4)
            {
                strValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "MaxCurMulModifyCH4", null);
                if (strValue != "" && strValue != null)
                {
                    int iValue = System.Convert.ToInt16(strValue);
                    if (iValue == 1)
                        bWriteMulCurCH4En = true;
                    else
                        bWriteMulCurCH4En = false;
                }

                strValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "MaxCurCH4", null);
                if (strValue != "" && strValue != null)
                    uCurrentArrayMul[3] = System.Convert.ToDouble(strValue);
            }
            if (itemtmp[0].UMulCount >= 5)
            {
                strValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "MaxCurMulModifyCH5", null);
                if (strValue != "" && strValue != null)
                {
                    int iValue = System.Convert.ToInt16(strValue);
                    if (iValue == 1)
                        bWriteMulCurCH5En = true;
                    else
                        bWriteMulCurCH5En = false;
                }

                strValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "MaxCurCH5", null);
                if (strValue != "" && strValue != null)
                    uCurrentArrayMul[4] = System.Convert.ToDouble(strValue);
            }

            // Always returns an empty string, whatever was or was not found in the file.
            return String.Empty;
        }
    }

    /// <summary>
    /// Holds one static byte that is reached through the class name. The class has no instance
    /// state.
    /// </summary>
    public class ClassMulInfo
    {
        public static byte uMulCHindex;
    }
  
}
