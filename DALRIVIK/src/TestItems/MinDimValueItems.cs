/*
 * Holds one minimum dim (grey-level) value and a table of four EEPROM start addresses, both static
 * and so shared by every instance. The value moves between an EEPROM image, the read and write
 * address lists and an INI file. EEPROMAdrIdentify picks the address table from the programmer
 * protocol and EEPROM type, so it should run before the read and write methods. ReadAdrDataInfo
 * registers the address to read, and ReadFillDataInfo later copies the byte found there back into
 * the value.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonClassGrp;
using Communication;

namespace DALRIVIK.TestItems
{
    public class MinDimValueItems: ItemBase
    {
        /// <summary>
        /// Items passed to the constructor; the read methods check only the first element's config
        /// list.
        /// </summary>
        private ItemSeriesInfo[] itemtmp;
        public MinDimValueItems(ItemSeriesInfo[] ic)
            : base(ic)
        {
            itemtmp = ic;
        }

        /// <summary>
        /// RestoreDefaultValue sets 1 for the three sized EEPROM types and 10 otherwise; writing
        /// stores it as a single byte.
        /// </summary>
        static int uMinDimValue = 1;                    //最小灰阶值
        /// <summary>
        /// One start address per channel, indexed by ClassMulInfo.uMulCHindex, so that index must
        /// be 0 to 3 or the lookup throws IndexOutOfRangeException.
        /// </summary>
        static int[] uMinDimStartAdr = {0x27, 0x27, 0x27, 0x27};

        public static int UMinDimValue
        {
            get
            {
                return MinDimValueItems.uMinDimValue;
            }
            set
            {
                MinDimValueItems.uMinDimValue = value;
            }
        }

        public static int[] UMinDimStartAdr
        {
            get
            {
                return MinDimValueItems.uMinDimStartAdr;
            }
            set
            {
                MinDimValueItems.uMinDimStartAdr = value;
            }
        }

        /// <summary>
        /// The three sized EEPROM types get the same tables in both branches; only the fallback
        /// differs, 0x6f under the PRG programmer and 0x27 otherwise. Example: X24512 with channel
        /// index 2 gives address 0x701.
        /// </summary>
        public override void EEPROMAdrIdentify()
        {
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_Programmer)
            {
                if (ProtocolManager.eEEPROMType == EEPROMType.X24M01)
                {
                    uMinDimStartAdr = new int[] { 0x201, 0x401, 0x601, 0x801 };
                }
                else if (ProtocolManager.eEEPROMType == EEPROMType.X24512)
                {
                    uMinDimStartAdr = new int[] { 0x501, 0x601, 0x701, 0x801 };
                }
                else if (ProtocolManager.eEEPROMType == EEPROMType.X24256)
                {
                    uMinDimStartAdr = new int[] { 0x401, 0x601, 0x801, 0xa01 };
                }
                else
                {
                    uMinDimStartAdr = new int[] { 0x6f, 0x6f, 0x6f, 0x6f };
                }
            }
            else
            {
                if (ProtocolManager.eEEPROMType == EEPROMType.X24M01)
                {
                    uMinDimStartAdr = new int[] { 0x201, 0x401, 0x601, 0x801 };
                }
                else if (ProtocolManager.eEEPROMType == EEPROMType.X24512)
                {
                    uMinDimStartAdr = new int[] { 0x501, 0x601, 0x701, 0x801 };
                }
                else if (ProtocolManager.eEEPROMType == EEPROMType.X24256)
                {
                    uMinDimStartAdr = new int[] { 0x401, 0x601, 0x801, 0xa01 };
                }
                else
                {
                    uMinDimStartAdr = new int[] { 0x27, 0x27, 0x27, 0x27 };
                }
            }
        }

        public override void RestoreDefaultValue()
        {
            if (ProtocolManager.eEEPROMType == EEPROMType.X24M01 ||
                ProtocolManager.eEEPROMType == EEPROMType.X24512 ||
                ProtocolManager.eEEPROMType == EEPROMType.X24256)
            {
                uMinDimValue = 0x01;
            }
            else
            {
                uMinDimValue = 10;
            }
        }

        public override void WriteAdrDataInfo()
        {
            // Writing happens only for the PRG programmer, or for the NFC programmer with
            // interface selection 0.
            if (((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer) &&
                (ModeSetItems.UNFCInterfaceSel == 0)) ||
                ProtocolManager.eProtocolType == ProtocolType.PRG_Programmer)
            {
                // Skipped when the write function is off or the dim mode value is 5 or 1; the byte
                // cast keeps only the low 8 bits, so 300 would store 44.
                if ((ModeSetItems.BWriteFunEn) 
                    && (ModeSetItems.UDimModeValue != 5) 
                    && (ModeSetItems.UDimModeValue != 1))
                {
                    ClassAdrSpace.ItemEEPAdr[uMinDimStartAdr[ClassMulInfo.uMulCHindex]] = (byte)uMinDimValue;
                    // Pairs the address with 1, matching the single byte stored just above.
                    ClassAdrSpace.DicRecWriteAdr.Add(uMinDimStartAdr[ClassMulInfo.uMulCHindex], 1);
                }
            }
        }

        public override void ReadFillDataInfo()
        {
            // When the first item's config list lacks "2017", nothing is read and uMinDimValue
            // keeps its current value.
            if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2017"))
            {
                if (((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer) &&
                    (ModeSetItems.UNFCInterfaceSel == 0)) ||
                    ProtocolManager.eProtocolType == ProtocolType.PRG_Programmer)
                {
                    // Reads the byte at the same channel address that ReadAdrDataInfo registered,
                    // so the result is 0 to 255.
                    uMinDimValue = ClassAdrSpace.ItemEEPAdr[uMinDimStartAdr[ClassMulInfo.uMulCHindex]];
                }
            }
        }

        public override void ReadAdrDataInfo()
        {
            if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2017"))
            {
                if (((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer) &&
                    (ModeSetItems.UNFCInterfaceSel == 0)) ||
                    ProtocolManager.eProtocolType == ProtocolType.PRG_Programmer)
                {
                    // Uses the same conditions as ReadFillDataInfo, so the address registered here
                    // is the one read back there.
                    ClassAdrSpace.DicReadRecAdr.Add(uMinDimStartAdr[ClassMulInfo.uMulCHindex], 1);
                }
            }               
        }

        public override void SaveCFGFile(string sFileName)
        {
            // Saved as decimal text under section BasSetting, key MinDim.
            ClassRorWINI.WritePrivateProfileString("BasSetting", "MinDim", uMinDimValue.ToString(), sFileName);
        }

        public override string LoadCFGFile(string sFileName)
        {
            string strValue;
            strValue = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "MinDim", null);
            // A missing or empty key leaves the current value unchanged.
            if (strValue!="" && strValue != null)
            {
                // Convert.ToInt16 throws on non-numeric text or values outside -32768 to 32767;
                // "10" gives 10.
                int iValue = Convert.ToInt16(strValue);
                uMinDimValue = iValue;
            }
            // Returns an empty string in every case, so callers get no error text from here.
            return string.Empty;
        }
    }
}
