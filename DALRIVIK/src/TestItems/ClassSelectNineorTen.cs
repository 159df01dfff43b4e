/*
 * Stores one static nine-or-ten choice, which is shared by every instance and read by other items,
 * and maps it to a single EEPROM byte: 0 for nine and 0x01 otherwise. WriteAdrDataInfo puts that
 * byte into ClassAdrSpace.ItemEEPAdr and records its address for writing. ReadAdrDataInfo queues
 * the same address for reading, and ReadFillDataInfo turns the byte read back into the flag. All
 * three act only for the NFC programmer with interface 0 or for the PRG programmer. The two read
 * methods also require a series config tag. SaveCFGFile and LoadCFGFile keep the flag in the INI
 * key BasSetting/DimSelect.
 */
using System;
using System.Linq;
using DALRIVIK.Main;
using CommonClassGrp;
using Communication;

namespace DALRIVIK.TestItems
{
    /// <summary>
    /// 9或10C选择
    /// </summary>
    public class ClassSelectNineorTen:ItemBase
    {
        /// <summary>
        /// Only element 0 is read, and only for its list of series config tags.
        /// </summary>
        ItemSeriesInfo[] itemtmp;
        public ClassSelectNineorTen(ItemSeriesInfo[] ic)
            : base(ic)
        {
            this.itemtmp = ic;
        }

        /// <summary>
        /// Defaults to true, so nine is chosen until a load, a read or the UI changes it.
        /// </summary>
        static bool bSelectNine = true;
        public static bool BSelectNine
        {
            get {
                return bSelectNine; 
            }
            set { bSelectNine = value; }
        }

        /// <summary>
        /// One byte at 0x3E. It holds 0 when BSelectNine is true and 0x01 otherwise.
        /// </summary>
        static int uDimSelAdr = 0x3E;
        public static int UDimSelAdr
        {
            get { return ClassSelectNineorTen.uDimSelAdr; }
            set { ClassSelectNineorTen.uDimSelAdr = value; }
        }

        /// <summary>
        /// eeprom地址确定
        /// </summary>
        public override void EEPROMAdrIdentify()
        {
            // The address is fixed. Calling this resets any value set through UDimSelAdr.
            uDimSelAdr = 0x3E;
        }

        public override void RestoreDefaultValue()
        {
            BSelectNine = true;
        }

        public override void WriteAdrDataInfo()
        {
            // Only NFC with UNFCInterfaceSel 0, or the 0-10V programmer, writes this byte. Other
            // protocols leave it untouched.
            if ((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer &&
                ModeSetItems.UNFCInterfaceSel == 0) ||
                ProtocolManager.eProtocolType == ProtocolType.PRG_Programmer)
            {
                // Gated by the mode item's write flag and dim mode, not by a flag of this item.
                if (ModeSetItems.BWriteFunEn)
                {
                    // Dim mode values 5 and 1 skip the byte entirely.
                    if ((ModeSetItems.UDimModeValue != 5) &&
                        (ModeSetItems.UDimModeValue != 1))
                    {
                        byte usetvalue = 0;
                        if (!BSelectNine)
                        {
                            usetvalue = 0x01;
                        }

                        ClassAdrSpace.ItemEEPAdr[uDimSelAdr] = usetvalue;
                        ClassAdrSpace.DicRecWriteAdr.Add(uDimSelAdr, 1);
                    }
                }
            }
        }

        public override void ReadFillDataInfo()
        {
            // Without tag "2016" the flag keeps its current value.
            if (!itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2016"))
            {
                return;
            }

            if ((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer &&
                ModeSetItems.UNFCInterfaceSel == 0) ||
                ProtocolManager.eProtocolType == ProtocolType.PRG_Programmer)
            {
                // Any nonzero byte clears BSelectNine, not only 0x01.
                if (ClassAdrSpace.ItemEEPAdr[uDimSelAdr] == 0)
                {
                    bSelectNine = true;
                }
                else
                {
                    bSelectNine = false;
                }
            }
        }

        public override void ReadAdrDataInfo()
        {
            // Without tag "2017" no read of the byte is queued, so the following fill works on
            // whatever the image already holds.
            if (!itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2017"))
            {
                return;
            }

            if ((ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer &&
                ModeSetItems.UNFCInterfaceSel == 0) ||
                ProtocolManager.eProtocolType == ProtocolType.PRG_Programmer)
            {
                ClassAdrSpace.DicReadRecAdr.Add(uDimSelAdr, 1);
            }
        }
        public override void SaveCFGFile(string sFileName)
        {
            // Saved with the same polarity as the EEPROM byte: nine stores 0 and ten stores 1.
            int iEn = bSelectNine ? 0 : 1;
            ClassRorWINI.WritePrivateProfileString("BasSetting", "DimSelect", iEn.ToString(), sFileName);
        }
        public override string LoadCFGFile(string sFileName)
        {
            string strtmp;
            strtmp = ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "DimSelect", null);
            // A missing or empty key keeps the current flag. Only 1 selects ten, and any other
            // number selects nine. Non-numeric text makes Convert.ToInt16 throw.
            if (strtmp != "" && strtmp != null)
            {
                int i10Csel = System.Convert.ToInt16(strtmp);
                if (i10Csel == 1)
                {
                    bSelectNine = false;
                }
                else
                {
                    bSelectNine = true;
                }
            }


            // Nothing is reported back from loading, so the empty string is returned in every
            // case.
            return string.Empty;
        }
    }
}
