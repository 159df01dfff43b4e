/*
 * Moves the D4i luminaire-information fields between their static page texts, the shared
 * ClassAdrSpace.ItemEEPAdr image and DALI memory bank 1. The parallel tables uFieldLoc and
 * uFieldLen and the index-based FieldSelected, GetField and SetField share one slot numbering, so
 * an index i names the same field everywhere. RestoreDefaultValue clears every selection and text.
 * WriteAdrDataInfo encodes the selected fields into the image and queues bank writes.
 * ReadAdrDataInfo queues bank reads, and after the transfer ReadFillDataInfo decodes the image
 * back into the texts.
 */
using System;
using CommonClassGrp;
using Communication;

namespace DALRIVIK.TestItems
{
    /// <summary>
    /// D4i luminaire information page: BMdy* = read/write this field, STxt* = its text. Over DALI the
    /// fields are memory bank 1 (luminaire information, DALI part 251): GTIN 03-08, identification
    /// number 09-10, year 13, week 14, input power 15-16, power at minimum dim level 17-18, minimum
    /// and maximum AC voltage 19-1A and 1B-1C, light output 1D-1F, CRI 20, CCT 21-22, light
    /// distribution type 23, colour 24-3B and identification 3C-77 (ASCII); numbers high byte first,
    /// an empty field is all FF. The bank's locations are kept in ItemEEPAdr from uLumInfoEEPAdr on.
    /// </summary>
    public class ClassDALILumInfoItems : ItemBase
    {
        /// <summary>
        /// Series entries; only element 0's LstDALIFuntInfoCfg is consulted, to gate every transfer
        /// on "4003".
        /// </summary>
        ItemSeriesInfo[] itemtmp;
        public ClassDALILumInfoItems(ItemSeriesInfo[] ic)
            : base(ic)
        {
            itemtmp = ic;
        }

        public static int USelectFlag = 0;
        public static bool BMdyLumGTIN, BMdyLumIdfNum, BMdyLumDtCode, BMdyNomIptPower, BMdyPowerMinDimLevel, BMdyNomMinACVot,
            BMdyNomMaxACVot, BMdyLumCRI, BMdyLumCCT, BMdyLumLightType, BMdyNomLgtOutput, BMdyLumColor, BMdyLumIdfChar;
        public static string STxtLumGTIN = "", STxtLumIdfNum = "", STxtLumDtCodeWk = "", STxtLumDtCodeYr = "", STxtNomIptPower = "",
            STxtPowerMinDimLevel = "", STxtNomMinACVot = "", STxtNomMaxACVot = "", STxtLumCRI = "", STxtLumCCT = "",
            STxtLumLightType = "", STxtNomLgtOutput = "", STxtLumColor = "", STxtLumIdfChar = "";

        /// <summary>
        /// Image address of bank location 0: field i lies at uLumInfoEEPAdr + uFieldLoc[i], so GTIN
        /// occupies 0xF03 to 0xF08.
        /// </summary>
        static int uLumInfoEEPAdr = 0xF00;

        /// <summary>
        /// Bank 1 location and length of each field, in the order of GetField/SetField; the date
        /// code is two one-byte fields, year then week.
        /// </summary>
        static readonly int[] uFieldLoc = { 0x03, 0x09, 0x13, 0x14, 0x15, 0x17, 0x19, 0x1B, 0x1D, 0x20, 0x21, 0x23, 0x24, 0x3C };
        /// <summary>
        /// Each field ends where the next begins, except for the gap 0x11 to 0x12; the last one
        /// ends at 0x3C + 60 = 0x78.
        /// </summary>
        static readonly int[] uFieldLen = { 6, 8, 1, 1, 2, 2, 2, 2, 3, 1, 2, 1, 24, 60 };

        private static bool FieldSelected(int i)
        {
            // The date-code flag fills slots 2 and 3, so year and week are always selected
            // together. Light output sits at slot 8 here, matching uFieldLoc rather than the
            // declaration order.
            bool[] bMdy = { BMdyLumGTIN, BMdyLumIdfNum, BMdyLumDtCode, BMdyLumDtCode, BMdyNomIptPower, BMdyPowerMinDimLevel, BMdyNomMinACVot,
                BMdyNomMaxACVot, BMdyNomLgtOutput, BMdyLumCRI, BMdyLumCCT, BMdyLumLightType, BMdyLumColor, BMdyLumIdfChar };
            return bMdy[i];
        }

        private static string GetField(int i)
        {
            // Built from the current statics on every call, so the latest page text is always
            // returned.
            string[] sTxt = { STxtLumGTIN, STxtLumIdfNum, STxtLumDtCodeYr, STxtLumDtCodeWk, STxtNomIptPower, STxtPowerMinDimLevel, STxtNomMinACVot,
                STxtNomMaxACVot, STxtNomLgtOutput, STxtLumCRI, STxtLumCCT, STxtLumLightType, STxtLumColor, STxtLumIdfChar };
            return sTxt[i];
        }

        private static void SetField(int i, string sValue)
        {
            // Slot 13 and any out-of-range index both land on the identification text.
            switch (i)
            {
                case 0: STxtLumGTIN = sValue; break;
                case 1: STxtLumIdfNum = sValue; break;
                case 2: STxtLumDtCodeYr = sValue; break;
                case 3: STxtLumDtCodeWk = sValue; break;
                case 4: STxtNomIptPower = sValue; break;
                case 5: STxtPowerMinDimLevel = sValue; break;
                case 6: STxtNomMinACVot = sValue; break;
                case 7: STxtNomMaxACVot = sValue; break;
                case 8: STxtNomLgtOutput = sValue; break;
                case 9: STxtLumCRI = sValue; break;
                case 10: STxtLumCCT = sValue; break;
                case 11: STxtLumLightType = sValue; break;
                case 12: STxtLumColor = sValue; break;
                default: STxtLumIdfChar = sValue; break;
            }
        }

        /// <summary>
        /// The field's bytes: text as ASCII padded with 00, numbers high byte first, "" as all FF.
        /// </summary>
        private static byte[] FieldBytes(int i)
        {
            byte[] data = new byte[uFieldLen[i]];
            string sValue = GetField(i);
            // Slots 12 and 13 (colour and identification) are ASCII text; all the others are
            // unsigned numbers.
            if (i >= 12)
            {
                // Text longer than the field is cut to the field's length; shorter text leaves the
                // zero-initialised tail as 00.
                System.Text.Encoding.ASCII.GetBytes(sValue, 0, Math.Min(sValue.Length, data.Length), data, 0);
                return data;
            }
            // Empty text becomes all ones, so every byte comes out FF. Non-numeric text makes
            // Convert throw.
            ulong uValue = sValue == "" ? ulong.MaxValue : Convert.ToUInt64(sValue);
            // Fills from the last byte backwards, giving high byte first: CCT "3000" becomes
            // 0x0BB8, stored as 0B B8. Bytes beyond the field's width are dropped, so 70000
            // (0x11170) in 2 bytes becomes 11 70.
            for (int k = data.Length - 1; k >= 0; k--)
            {
                data[k] = (byte)uValue;
                uValue >>= 8;
            }
            return data;
        }

        public override void EEPROMAdrIdentify()
        {
            uLumInfoEEPAdr = 0xF00;
        }

        public override void RestoreDefaultValue()
        {
            USelectFlag = 1;
            BMdyLumGTIN = BMdyLumIdfNum = BMdyLumDtCode = BMdyNomIptPower = BMdyPowerMinDimLevel = BMdyNomMinACVot = BMdyNomMaxACVot = false;
            BMdyLumCRI = BMdyLumCCT = BMdyLumLightType = BMdyNomLgtOutput = BMdyLumColor = BMdyLumIdfChar = false;
            for (int i = 0; i < uFieldLoc.Length; i++)
            {
                SetField(i, "");
            }
        }

        public override void WriteAdrDataInfo()
        {
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer && itemtmp[0].LstDALIFuntInfoCfg.Contains("4003"))
            {
                for (int i = 0; i < uFieldLoc.Length; i++)
                {
                    if (FieldSelected(i))
                    {
                        byte[] data = FieldBytes(i);
                        Array.Copy(data, 0, ClassAdrSpace.ItemEEPAdr, uLumInfoEEPAdr + uFieldLoc[i], data.Length);
                        // The entry holds the image address, bank 1, the bank location, the bytes
                        // and their count. Since the location is never 0, WriteDALIBanks writes it
                        // as a bank write, not through the byte-access path.
                        ClassAdrSpace.lstDALIRetInfo.Add(new ClassAdrSpace.DALIRestoreInfo(uLumInfoEEPAdr + uFieldLoc[i], 1, uFieldLoc[i], data, data.Length));
                    }
                }
            }
        }

        public override void ReadAdrDataInfo()
        {
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer && itemtmp[0].LstDALIFuntInfoCfg.Contains("4003"))
            {
                for (int i = 0; i < uFieldLoc.Length; i++)
                {
                    if (FieldSelected(i))
                    {
                        // ReadDALI reads uFieldLen[i] bytes from bank 1 into the image at the same
                        // address; the one-byte data array is not used for bank 1.
                        ClassAdrSpace.lstDALIReadInfo.Add(new ClassAdrSpace.DALIRestoreInfo(uLumInfoEEPAdr + uFieldLoc[i], 1, uFieldLoc[i], new byte[] { 1 }, uFieldLen[i]));
                    }
                }
            }
        }

        /// <summary>
        /// Shows each field read: all FF as "", text up to its first 00, numbers in decimal.
        /// </summary>
        public override void ReadFillDataInfo()
        {
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer && itemtmp[0].LstDALIFuntInfoCfg.Contains("4003"))
            {
                for (int i = 0; i < uFieldLoc.Length; i++)
                {
                    if (FieldSelected(i))
                    {
                        byte[] data = new byte[uFieldLen[i]];
                        Array.Copy(ClassAdrSpace.ItemEEPAdr, uLumInfoEEPAdr + uFieldLoc[i], data, 0, data.Length);
                        // Folds the bytes high byte first, so 0B B8 gives 3000. Only the numeric
                        // fields, at most 8 bytes, use the result.
                        ulong uValue = 0;
                        foreach (byte b in data)
                        {
                            uValue = (uValue << 8) + b;
                        }
                        // The blank check comes before decoding so that an erased numeric field
                        // shows "" rather than 65535 or similar.
                        if (Array.TrueForAll(data, b => b == 0xFF))
                        {
                            SetField(i, "");
                        }
                        else if (i >= 12)
                        {
                            // Keeps only the text before the first 00 pad byte.
                            SetField(i, System.Text.Encoding.ASCII.GetString(data).Split('\0')[0]);
                        }
                        else
                        {
                            SetField(i, uValue.ToString());
                        }
                    }
                }
            }
        }
    }
}
