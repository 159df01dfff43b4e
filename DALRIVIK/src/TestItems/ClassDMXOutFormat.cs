/*
 * Holds the DMX output-format setting for a device and moves it between the in-memory EEPROM
 * image, the read and write address maps, and an INI file. The selection byte, the modify flag and
 * the EEPROM address (0x21) are static, so every instance shares them. ReadAdrDataInfo registers
 * the byte for reading, and ReadFillDataInfo copies it from the image into the selection.
 * WriteAdrDataInfo does the reverse. Both register anything only when the series' DMX config lists
 * code 6001, and the write also needs the modify flag. SaveCFGFile and LoadCFGFile keep the flag
 * and the selection under the BasSetting section.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonDB;
using CommonClassGrp;
using Communication;

namespace DALRIVIK.TestItems
{
  public  class ClassDMXOutFormat:ItemBase
    {
        /// <summary>
        /// The array is kept because WriteAdrDataInfo and ReadAdrDataInfo read its element 0, so it
        /// must not be empty.
        /// </summary>
        public ClassDMXOutFormat(CommonClassGrp.ItemSeriesInfo[] ic) : base(ic) {
            itemtmp = ic;
        }
      private CommonClassGrp.ItemSeriesInfo[] itemtmp;
         /// <summary>
        /// 是否修改标志位
        /// </summary>
        private static bool bMdyDMXOutFormat = false;

        /// <summary>
        /// 是否修改标志位
        /// </summary>
         public static bool BMdyDMXOutFormat
        {
            get { return ClassDMXOutFormat.bMdyDMXOutFormat; }
            set { ClassDMXOutFormat.bMdyDMXOutFormat = value; }
        }

        /// <summary>
        /// 调光输出通道
        /// </summary>
        private static byte uDMXOutFatSel = 0;

        /// <summary>
        /// 调光输出通道
        /// </summary>
         public static byte UDMXOutFatSel
        {
            get { return ClassDMXOutFormat.uDMXOutFatSel; }
            set { ClassDMXOutFormat.uDMXOutFatSel = value; }
        }

        /// <summary>
        /// 输出通道EEP
        /// </summary>
        private static int uOutputEEPAdr = 0x21;

        /// <summary>
        /// 输出通道EEP
        /// </summary>
         public static int UOutputEEPAdr
        {
            get { return ClassDMXOutFormat.uOutputEEPAdr; }
            set { ClassDMXOutFormat.uOutputEEPAdr = value; }
        }

        /// <summary>
        /// 辨识EEPROM地址
        /// </summary>
        public override void EEPROMAdrIdentify()
        {
            // Each listed EEPROM type maps to 0x21, and any other type leaves the address at its
            // current value.
            switch (ProtocolManager.eEEPROMType)
            {
                case EEPROMType.EEPROM256://大4k系列
                case EEPROMType.ForwardPhaseType256://小4k系列
                case EEPROMType.EEPROM2048://铁板

                    uOutputEEPAdr = 0x21;
                    break;
             }
        }

        /// <summary>
        /// 恢复默认项数据。
        /// </summary>
        public override void RestoreDefaultValue()
        {
            // Only the flag and the selection are reset; the EEPROM address keeps whatever
            // EEPROMAdrIdentify chose.
            bMdyDMXOutFormat = false;
            uDMXOutFatSel = 0;
        }

        /// <summary>
        /// 写入地址和数据
        /// </summary>
        public override void WriteAdrDataInfo()
        {
            // When 6001 is absent or the flag is off, nothing goes into the image or the write
            // map, so the device keeps its stored byte.
            if (itemtmp[0].LstDMXFuntInfoCfg.Contains("6001"))//DMX输出格式修改  6001
            {
                if (bMdyDMXOutFormat)
                {
                    ClassAdrSpace.ItemEEPAdr[uOutputEEPAdr] = uDMXOutFatSel;
                    ClassAdrSpace.DicRecWriteAdr.Add(uOutputEEPAdr, 1);
                }
            }
        }

        /// <summary>
        /// 读取地址并填充数据
        /// </summary>
        public override void ReadFillDataInfo()
        {
            // This copies without checking 6001, so the selection takes whatever byte the image
            // holds at the current address, even if no read was registered.
            uDMXOutFatSel = ClassAdrSpace.ItemEEPAdr[uOutputEEPAdr];
        }

        /// <summary>
        /// 添加读地址集合
        /// </summary>
        public override void ReadAdrDataInfo()
        {
             if (itemtmp[0].LstDMXFuntInfoCfg.Contains("6001"))//DMX输出格式修改  6001
            {
                ClassAdrSpace.DicReadRecAdr.Add(uOutputEEPAdr, 1);
            }
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        /// <param name="sFileName"></param>
        public override void SaveCFGFile(string sFileName)
        {
            // The flag is stored as 1 or 0, which LoadCFGFile compares against 1.
            int tmpi = 0;
            if (bMdyDMXOutFormat == true)
            {
                tmpi = 1;
            }
            ClassRorWINI.WritePrivateProfileString("BasSetting", "DMXFormatModify", tmpi.ToString(), sFileName);
            ClassRorWINI.WritePrivateProfileString("BasSetting", "DMXFormatSelect", uDMXOutFatSel.ToString(), sFileName);

        }

        /// <summary>
        /// 读取配置文件
        /// </summary>
        /// <param name="sFileName"></param>
        public override string LoadCFGFile(string sFileName)
        {
            //初始化DMX扩展
            string PwtEnable = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "DMXFormatModify", null);
            // A missing or empty key leaves the current flag unchanged, and any number other than
            // 1 clears it.
            if ((PwtEnable != "") && (PwtEnable != null))
            {
                int iPwtmp = Convert.ToInt16(PwtEnable);
                if (iPwtmp == 1)
                {
                    bMdyDMXOutFormat = true;
                }
                else
                {
                    bMdyDMXOutFormat = false;
                }
            }
            PwtEnable = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "DMXFormatSelect", null);
            if ((PwtEnable != "") && (PwtEnable != null))
            {
                int iPwtmp = Convert.ToInt16(PwtEnable);
                // The Int16 is cast to byte, so only the low 8 bits remain: 300 becomes 44.
                uDMXOutFatSel = (byte)iPwtmp;
            }
            return string.Empty;
        }
    }
}
