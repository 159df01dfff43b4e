/*
 * Manages the power-tracking (PWT) setting: an enable flag, a mode (1 uses a target power, 2 an
 * input power, other numbers only set the selector byte), two target powers and their EEPROM
 * addresses, all static and shared by every instance. EEPROMAdrIdentify picks the addresses for
 * the EEPROM type and should run before the read and write methods use them. WriteAdrDataInfo acts
 * only when the series config lists code 2051. It clamps targets to series limits, stores them
 * big-endian in the shared image, and then either queues DALI restore entries or registers
 * addresses in the write map, depending on the protocol. ReadAdrDataInfo and ReadFillDataInfo do
 * the reverse, and the INI methods persist the same fields.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Numerics;
using CommonClassGrp;
using Communication;
using CommonDB;

namespace DALRIVIK.TestItems
{
    public class ClassPowerTrandItem : ItemBase
    {
        /// <summary>
        /// Element 0 of this array supplies the power limits used by RestoreDefaultValue,
        /// WriteAdrDataInfo and ReadFillDataInfo.
        /// </summary>
        public ClassPowerTrandItem(CommonClassGrp.ItemSeriesInfo[] ic) : base(ic) {
            itemtmp = ic;
        }
        private CommonClassGrp.ItemSeriesInfo[] itemtmp;
        /// <summary>
        /// 是否允许写入修改项
        /// </summary>
        private static bool bWriteFunMdy = false;

        /// <summary>
        /// 是否允许写入修改项
        /// </summary>
        public static bool BWriteFunMdy
        {
            get { return ClassPowerTrandItem.bWriteFunMdy; }
            set { ClassPowerTrandItem.bWriteFunMdy = value; }
        }

        /// <summary>
        /// 功率跟踪类型，1，2，3，4分别为主控板编程器的常规、输入、负载、SPI
        /// </summary>
        private static int bPwtFlexible = 0;

        /// <summary>
        /// 功率跟踪类型，1，2，3，4分别为主控板编程器的常规、输入、负载、SPI
        /// </summary>
        public static int BPwtFlexible
        {
            get { return ClassPowerTrandItem.bPwtFlexible; }
            set { bPwtFlexible = value; }
        }

        /// <summary>
        /// 功率跟踪使能
        /// </summary>
        private static bool bFlexEnable = false;

        public static bool BFlexEnable
        {
            get { return ClassPowerTrandItem.bFlexEnable; }
            set { ClassPowerTrandItem.bFlexEnable = value; }
        }

        /// <summary>
        /// 目标功率值,FlexiPwOE值
        /// </summary>
        private static int uTargetPwValue = 660;

        /// <summary>
        /// 目标功率值。
        /// </summary>
        public static int UTargetPwValue
        {
            get { return ClassPowerTrandItem.uTargetPwValue; }
            set { ClassPowerTrandItem.uTargetPwValue = value; }
        }
        
        /// <summary>
        /// 目标功率值，FlexiPwOE值
        /// </summary>
        private static int uInputTargetPwValue = 660;

        /// <summary>
        /// 目标功率值。
        /// </summary>
        public static int UInputTargetPwValue
        {
            get { return ClassPowerTrandItem.uInputTargetPwValue; }
            set { ClassPowerTrandItem.uInputTargetPwValue = value; }
        }

       

        /// <summary>
        /// I2时的目标功率值
        /// </summary>
        private static byte uI2toI1 = 0;

        /// <summary>
        /// I2时的目标功率值
        /// </summary>
        public static byte UI2toI1
        {
            get { return ClassPowerTrandItem.uI2toI1; }
            set { ClassPowerTrandItem.uI2toI1 = value; }
        }

        /// <summary>
        /// I3时的目标功率值
        /// </summary>
        private static byte uI3toI1 = 0;

        /// <summary>
        /// I3时的目标功率值
        /// </summary>
        public static byte UI3toI1
        {
            get { return ClassPowerTrandItem.uI3toI1; }
            set { ClassPowerTrandItem.uI3toI1 = value; }
        }

        /// <summary>
        /// I4时的目标功率值
        /// </summary>
        private static byte uI4toI1 = 0;

        /// <summary>
        /// I4时的目标功率值
        /// </summary>
        public static byte UI4toI1
        {
            get { return uI4toI1; }
            set { uI4toI1 = value; }
        }

        
        /// <summary>
        /// PWT选择EEP地址
        /// </summary>
        private static int uPwtSeltAdr = 0x1A;

        /// <summary>
        ///  PWT选择EEP地址
        /// </summary>
        public static int UPwtSeltAdr
        {
            get { return ClassPowerTrandItem.uPwtSeltAdr; }
            set { ClassPowerTrandItem.uPwtSeltAdr = value; }
        }

        /// <summary>
        ///  柔性PWT功率EEP地址,双字节
        /// </summary>
        private static int uFlexPwtAdr = 0xF3;

        /// <summary>
        ///  柔性PWT功率EEP地址,双字节
        /// </summary>
        public static int UFlexPwtAdr
        {
            get { return ClassPowerTrandItem.uFlexPwtAdr; }
            set { ClassPowerTrandItem.uFlexPwtAdr = value; }
        }

        /// <summary>
        ///  命令PWT功率EEP地址,双字节
        /// </summary>
        private static int uInputPwtAdr = 0xdc;

        /// <summary>
        ///  命令PWT功率EEP地址,双字节
        /// </summary>
        public static int UInputPwtAdr
        {
            get { return ClassPowerTrandItem.uInputPwtAdr; }
            set { ClassPowerTrandItem.uInputPwtAdr = value; }
        }


        /// <summary>
        /// 数组中存放的是转换EEP，并写入EEPROM。
        /// </summary>
        private static int[] uTransferEEPAdr ={ 0x1E, 0x1B, 0xE9};

        /// <summary>
        /// 数组中存放的是转换EEP，并写入EEPROM。
        /// </summary>
        public static int[] UTransferEEPAdr
        {
            get { return ClassPowerTrandItem.uTransferEEPAdr; }
            set { ClassPowerTrandItem.uTransferEEPAdr = value; }
        }

        

        /// <summary>
        /// 辨识EEPROM地址
        /// </summary>
        public override void EEPROMAdrIdentify()
        {
            // The small 4k series moves the selector to 0x68 and the two-byte flexible power to
            // 0x69, and drops the transfer bytes. Every other type gets the default addresses
            // back, so calling this again after a type change undoes the earlier choice.
            // uInputPwtAdr stays 0xdc in both cases.
            switch (ProtocolManager.eEEPROMType)
            {
                case EEPROMType.ForwardPhaseType256://小4k系列

                    uTransferEEPAdr = new int[0];//转换E*p空数组，由于小4k的EEP可以被程序直接读写，故不需要转换EEP
                    uFlexPwtAdr = 0x69;
                    uPwtSeltAdr = 0x68;
                    break;
                default:
                    uTransferEEPAdr = new int[] { 0x1E, 0x1B, 0xE9 };
                    uFlexPwtAdr = 0xF3;
                    uPwtSeltAdr = 0x1A;
                    break;
            }
        }

        /// <summary>
        /// 恢复默认项数据。
        /// </summary>
        public override void RestoreDefaultValue()
        {
           
            // Defaults are tracking off and mode 1, with the targets taken from the series'
            // UCHPower and UInputPowerMax.
            bFlexEnable = false;
            bWriteFunMdy = false;
            uI2toI1 = 0;
            uI3toI1 = 0;
            uI4toI1 = 0;
            uTargetPwValue = itemtmp[0].UCHPower;
            uInputTargetPwValue = itemtmp[0].UInputPowerMax;
            bPwtFlexible = 1;
        }

        /// <summary>
        /// 写集合地址和待写入的所有接口
        /// </summary>
        public override void WriteAdrDataInfo()
        {
            // Nothing is written or queued unless code 2051 is in the series' config list.
            if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2051"))
            {
                //清除转化EEP集合
                for (int i = 0; i < uTransferEEPAdr.Length; i++)
                {
                    // Transfer bytes are zeroed in the image on every path below. They are
                    // registered for writing only outside DALI, and not in mode 1.
                    ClassAdrSpace.ItemEEPAdr[uTransferEEPAdr[i]] = 0;
                }
                if (bFlexEnable)//使能柔性PWT
                {
                    if (bPwtFlexible == 1)//柔性PWT且功率跟踪为功率指定源为正常
                    {
                        byte tmp1 = 0x01;
                        ClassAdrSpace.ItemEEPAdr[uPwtSeltAdr] = tmp1;//0x1A

                        // The upper bound is applied first and the lower bound second, so if
                        // UCHPower exceeds USeriesPower the result is UCHPower. The clamped value
                        // is stored back into the static field.
                        if (uTargetPwValue > itemtmp[0].USeriesPower)//满功率上限限制
                        {
                            uTargetPwValue = itemtmp[0].USeriesPower;
                        }
                        if (uTargetPwValue < itemtmp[0].UCHPower)//空载功率下限限制
                        {
                            uTargetPwValue = itemtmp[0].UCHPower;
                        }

                        // The value is split big-endian: 660 is 0x0294, so 0x02 goes to
                        // uFlexPwtAdr and 0x94 to the next address. ReadFillDataInfo reverses this
                        // as 2*256+148.
                        byte low = (byte)uTargetPwValue;
                        byte HighNext = (byte)(uTargetPwValue >> 8);
                        ClassAdrSpace.ItemEEPAdr[uFlexPwtAdr] = HighNext;
                        ClassAdrSpace.ItemEEPAdr[uFlexPwtAdr + 1] = low;

                        // Under the DALI programmer, the values go to lstDALIRetInfo as restore
                        // entries (one byte for the selector, two for the power) instead of into
                        // the address map.
                        if (ProtocolManager.eProtocolType == Communication.ProtocolType.PRG_DALI_Programmer)
                        {
                            ClassAdrSpace.DALIRestoreInfo dali = new ClassAdrSpace.DALIRestoreInfo(uPwtSeltAdr, 0x33, 0x15, new byte[] { tmp1 }, 1);
                            ClassAdrSpace.lstDALIRetInfo.Add(dali);
                            ClassAdrSpace.DALIRestoreInfo dali2 = new ClassAdrSpace.DALIRestoreInfo(uFlexPwtAdr, 0x33, 0x16, new byte[] {HighNext, low }, 2);
                            ClassAdrSpace.lstDALIRetInfo.Add(dali2);
                        }
                        else
                        {
                            ClassAdrSpace.DicRecWriteAdr.Add(uPwtSeltAdr, 1);
                            ClassAdrSpace.DicRecWriteAdr.Add(uFlexPwtAdr, 2);
                        }
                        
                    }
                    else//其他柔性PWT 
                    {
                        // In modes other than 1, the mode number itself becomes the selector byte,
                        // so mode 2 writes 0x02.
                        byte tmp1 = (byte)bPwtFlexible;
                        if (bPwtFlexible == 2)
                        {
                            // The input target is clamped in the same order, to the range from
                            // UCHPower to UInputPowerMax.
                            if (uInputTargetPwValue > itemtmp[0].UInputPowerMax)//满功率上限限制
                            {
                                uInputTargetPwValue = itemtmp[0].UInputPowerMax;
                            }
                            if (uInputTargetPwValue < itemtmp[0].UCHPower)//空载功率下限限制
                            {
                                uInputTargetPwValue = itemtmp[0].UCHPower;
                            }
                            byte low = (byte)uInputTargetPwValue;
                            byte HighNext = (byte)(uInputTargetPwValue >> 8);
                            ClassAdrSpace.ItemEEPAdr[uInputPwtAdr] = HighNext;
                            ClassAdrSpace.ItemEEPAdr[uInputPwtAdr + 1] = low;
                            // Under the DALI programmer, the input power bytes only go into the
                            // image; no restore entry is queued for them.
                            if (ProtocolManager.eProtocolType != Communication.ProtocolType.PRG_DALI_Programmer)
                            {
                                ClassAdrSpace.DicRecWriteAdr.Add(uInputPwtAdr, 2);
                            }
                        }
                        
                        byte buf2 = 0;
                        buf2 = tmp1;
                        ClassAdrSpace.ItemEEPAdr[uPwtSeltAdr] = buf2;//0x1A
                        if (ProtocolManager.eProtocolType == Communication.ProtocolType.PRG_DALI_Programmer)
                        {
                            ClassAdrSpace.DALIRestoreInfo dali = new ClassAdrSpace.DALIRestoreInfo(uPwtSeltAdr, 0x33, 0x15, new byte[] { buf2 }, 1);
                            ClassAdrSpace.lstDALIRetInfo.Add(dali);
                        }
                        else
                        {
                            ClassAdrSpace.DicRecWriteAdr.Add(uPwtSeltAdr, 1);
                        }
                       

                        // Transfer addresses are registered after the selector. On the small 4k
                        // series the array is empty, so nothing is added.
                        if (ProtocolManager.eProtocolType != Communication.ProtocolType.PRG_DALI_Programmer)
                        {
                            for (int i = 0; i < uTransferEEPAdr.Length; i++)
                            {
                                ClassAdrSpace.DicRecWriteAdr.Add(uTransferEEPAdr[i], 1);
                            }
                        }
                    }
                }
                else//不使能柔性PWT
                {
                    //常规PWT设置，设置0使能
                    if (ProtocolManager.eProtocolType == Communication.ProtocolType.PRG_DALI_Programmer)
                    {
                        // When tracking is disabled under DALI, only a restore entry holding 0 is
                        // queued, and the image byte at uPwtSeltAdr is left as it is.
                        byte[] contents = new byte[1];
                        contents[0] = 0x00;
                        ClassAdrSpace.DALIRestoreInfo dali = new ClassAdrSpace.DALIRestoreInfo(uPwtSeltAdr, 0x33, 0x15, contents, 1);
                        ClassAdrSpace.lstDALIRetInfo.Add(dali);
                    }
                    else
                    {
                        // When tracking is disabled on other protocols, selector 0 is written and
                        // registered along with the transfer bytes; no power target is written.
                        ClassAdrSpace.ItemEEPAdr[uPwtSeltAdr] = 0x00;
                        ClassAdrSpace.DicRecWriteAdr.Add(uPwtSeltAdr, 1);
                        for (int i = 0; i < uTransferEEPAdr.Length; i++)
                        {
                            ClassAdrSpace.DicRecWriteAdr.Add(uTransferEEPAdr[i], 1);
                        }
                    }                 

                    //不写功率指定
                }
            }
            

        }

        /// <summary>
        /// 读集合地址和待读数据
        /// </summary>
        public override void ReadAdrDataInfo()
        {
            // DALI reads queue entries for the selector (1 byte) and the flexible power (2 bytes)
            // only; the input power address is not queued in this branch.
            if (ProtocolManager.eProtocolType == Communication.ProtocolType.PRG_DALI_Programmer)
            {
                ClassAdrSpace.DALIRestoreInfo dali = new ClassAdrSpace.DALIRestoreInfo(uPwtSeltAdr, 0x33, 0x15, new byte[] { 0x01 }, 1);
                ClassAdrSpace.lstDALIReadInfo.Add(dali);
                dali = new ClassAdrSpace.DALIRestoreInfo(uFlexPwtAdr, 0x33, 0x16, new byte[] { 0x02 }, 2);
                ClassAdrSpace.lstDALIReadInfo.Add(dali);
            }
            else
            {
                // On other protocols, every address is registered regardless of code 2051: the
                // selector, each transfer byte and both two-byte powers, so ReadFillDataInfo finds
                // them in the image.
                ClassAdrSpace.DicReadRecAdr.Add(uPwtSeltAdr, 1);
                for (int i = 0; i < uTransferEEPAdr.Length; i++)
                {
                    ClassAdrSpace.DicReadRecAdr.Add(uTransferEEPAdr[i], 1);
                }
                ClassAdrSpace.DicReadRecAdr.Add(uFlexPwtAdr, 2);
                ClassAdrSpace.DicReadRecAdr.Add(uInputPwtAdr, 2);
            }
            
           
        }
        /// <summary>
        /// 填充读取EEP值到结构
        /// </summary>
        public override void ReadFillDataInfo()
        {

            // Selector 1 or 2 means tracking is enabled; any other value, including 0, means
            // disabled.
            byte buf = ClassAdrSpace.ItemEEPAdr[uPwtSeltAdr];
            if (buf == 0x01 || buf == 0x02)
            {
                bFlexEnable = true;
            }
            else
            {
                bFlexEnable = false;
            }
            if (buf == 0x01)
            {
                bPwtFlexible = 1;
                // The value is decoded big-endian and clamped to the range from UCHPower to
                // USeriesPower, as on write: bytes 0x02 and 0x94 give 660.
                int valuetmp = ClassAdrSpace.ItemEEPAdr[uFlexPwtAdr]*256+ClassAdrSpace.ItemEEPAdr[uFlexPwtAdr + 1];

                uTargetPwValue = valuetmp;

                if (uTargetPwValue > itemtmp[0].USeriesPower)
                {
                    uTargetPwValue = itemtmp[0].USeriesPower;
                }
                if (uTargetPwValue < itemtmp[0].UCHPower)
                {
                    uTargetPwValue = itemtmp[0].UCHPower;
                }
            }
            else
            {

                // For any selector other than 1, the raw byte becomes the mode, so 0 gives mode 0,
                // and 3 gives mode 3 with tracking still disabled.
                bPwtFlexible = Convert.ToInt32(buf);//0x1A

                if (buf == 0x02)
                {

                    // The input power is decoded big-endian and clamped to the range from UCHPower
                    // to UInputPowerMax.
                    int valuetmp = ClassAdrSpace.ItemEEPAdr[uInputPwtAdr]*256+ClassAdrSpace.ItemEEPAdr[uInputPwtAdr + 1];

                    uInputTargetPwValue = valuetmp;


                    if (uInputTargetPwValue > itemtmp[0].UInputPowerMax)
                    {
                        uInputTargetPwValue = itemtmp[0].UInputPowerMax;
                    }
                    if (uInputTargetPwValue < itemtmp[0].UCHPower)
                    {
                        uInputTargetPwValue = itemtmp[0].UCHPower;
                    }
                }
            }
        }


        /// <summary>
        /// 保存配置文件
        /// </summary>
        /// <param name="sFileName">文件名称</param>
        public override void SaveCFGFile(string sFileName)
        {
            // When disabled, FlexiPwEn is saved as 0 and the mode is lost. Otherwise it holds the
            // mode number, which LoadCFGFile reads as both the enable flag and the mode.
            if (!bFlexEnable)
            {
                ClassRorWINI.WritePrivateProfileString("BasSetting", "FlexiPwEn", "0", sFileName);
            }
            else
            {
                ClassRorWINI.WritePrivateProfileString("BasSetting", "FlexiPwEn", bPwtFlexible.ToString(), sFileName);
            }
            // FlexiPwEnNew is always 1 and LoadCFGFile does not read it back. Targets are saved as
            // they stand, without clamping.
            ClassRorWINI.WritePrivateProfileString("BasSetting", "FlexiPwEnNew", "1", sFileName);
            ClassRorWINI.WritePrivateProfileString("BasSetting", "TargetPw", uTargetPwValue.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("BasSetting", "InputTargetPw", uInputTargetPwValue.ToString(), sFileName);

        }
        /// <summary>
        /// 读取配置文件
        /// </summary>
        /// <param name="sFileName">文件名称</param>
        public override String LoadCFGFile(string sFileName)
        {
            string PwtEnable = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "FlexiPwEn", null);
            if ((PwtEnable != "") && (PwtEnable != null))
            {
                int iPwtmp = Convert.ToInt16(PwtEnable);
                // 0 disables tracking but keeps the current mode; any other number enables it and
                // becomes the mode. A missing or empty key leaves the fields unchanged.
                if (iPwtmp == 0)
                {
                    bFlexEnable = false;
                }
                else
                {
                    bFlexEnable = true;
                    bPwtFlexible = iPwtmp;
                }
            }
            PwtEnable = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "TargetPw", null);//目标柔性功率
            if ((PwtEnable != "") && (PwtEnable != null))
            {
                // Loaded targets are not clamped here; WriteAdrDataInfo clamps them to the series
                // limits before writing.
                int maxValue = Convert.ToInt16(PwtEnable);
                uTargetPwValue = maxValue;
            }
            PwtEnable = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "InputTargetPw", null);//目标指定输入功率
            if ((PwtEnable != "") && (PwtEnable != null))
            {
                int maxValue = Convert.ToInt16(PwtEnable);
                uInputTargetPwValue = maxValue;
            }

            return string.Empty;
        }
    }
}
