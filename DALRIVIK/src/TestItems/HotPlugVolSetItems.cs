using System;
using CommonClassGrp;
using Communication;

namespace DALRIVIK.TestItems
{
    /// <summary>
    /// Hot-plug page: LED threshold (no-load) and overload (capacitor) voltage limits and values per
    /// channel, in volts; the defaults and limits come from the series. The values go to the driver
    /// as tenths of a volt, two bytes each, high byte first, threshold then overload, four bytes per
    /// channel from uHotPlugVolEEPAdr on (page targets; the hot-plug switch itself is
    /// NonStandardItems.BHotPlugFlag).
    /// </summary>
    public class HotPlugVolSetItems : ItemBase
    {
        ItemSeriesInfo[] itemtmp;
        public HotPlugVolSetItems(ItemSeriesInfo[] ic)
            : base(ic)
        {
            itemtmp = ic;
        }

        public static bool BWriteFunEn = false;
        public static double[] UThresholdVolMaxArray = new double[5];
        public static double[] UThresholdVolMinArray = new double[5];
        public static double[] UThresholdVolCurrentArray = new double[5];
        public static double[] UOverloadVolMaxArray = new double[5];
        public static double[] UOverloadVolMinArray = new double[5];
        public static double[] UOverloadVolCurrentArray = new double[5];

        static int uHotPlugVolEEPAdr = 0x1C0;

        /// <summary>
        /// Page targets of a series with 2042 only: DALI queues nothing, as for the hot-plug switch.
        /// </summary>
        private bool IsHotPlugPage()
        {
            return ProtocolManager.eProtocolType != ProtocolType.PRG_DALI_Programmer && itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2042");
        }

        public override void EEPROMAdrIdentify()
        {
            uHotPlugVolEEPAdr = 0x1C0;
        }

        public override void RestoreDefaultValue()
        {
            BWriteFunEn = false;
            for (int i = 0; i < itemtmp[0].UMulCount && i < 5; i++)
            {
                UThresholdVolMaxArray[i] = itemtmp[i].UNoloadVolMax;
                UThresholdVolMinArray[i] = itemtmp[i].UNoloadVolMin;
                UThresholdVolCurrentArray[i] = itemtmp[i].UNoloadVolDef;
                UOverloadVolMaxArray[i] = itemtmp[i].UVolCapMax;
                UOverloadVolMinArray[i] = itemtmp[i].UVolCapMin;
                UOverloadVolCurrentArray[i] = itemtmp[i].UCapVolDef;
            }
        }

        public override void WriteAdrDataInfo()
        {
            if (BWriteFunEn && IsHotPlugPage())
            {
                for (int i = 0; i < itemtmp[0].UMulCount && i < 5; i++)
                {
                    int uThreshold = (int)Math.Round(UThresholdVolCurrentArray[i] * 10);
                    int uOverload = (int)Math.Round(UOverloadVolCurrentArray[i] * 10);
                    ClassAdrSpace.ItemEEPAdr[uHotPlugVolEEPAdr + 4 * i] = (byte)(uThreshold >> 8);
                    ClassAdrSpace.ItemEEPAdr[uHotPlugVolEEPAdr + 4 * i + 1] = (byte)uThreshold;
                    ClassAdrSpace.ItemEEPAdr[uHotPlugVolEEPAdr + 4 * i + 2] = (byte)(uOverload >> 8);
                    ClassAdrSpace.ItemEEPAdr[uHotPlugVolEEPAdr + 4 * i + 3] = (byte)uOverload;
                }
                ClassAdrSpace.DicRecWriteAdr.Add(uHotPlugVolEEPAdr, 4 * Math.Min(itemtmp[0].UMulCount, 5));
            }
        }

        public override void ReadAdrDataInfo()
        {
            if (IsHotPlugPage())
            {
                ClassAdrSpace.DicReadRecAdr.Add(uHotPlugVolEEPAdr, 4 * Math.Min(itemtmp[0].UMulCount, 5));
            }
        }

        /// <summary>
        /// Blank memory (FFFF) keeps the value shown.
        /// </summary>
        public override void ReadFillDataInfo()
        {
            if (IsHotPlugPage())
            {
                for (int i = 0; i < itemtmp[0].UMulCount && i < 5; i++)
                {
                    int uThreshold = ClassAdrSpace.ItemEEPAdr[uHotPlugVolEEPAdr + 4 * i] * 256 + ClassAdrSpace.ItemEEPAdr[uHotPlugVolEEPAdr + 4 * i + 1];
                    int uOverload = ClassAdrSpace.ItemEEPAdr[uHotPlugVolEEPAdr + 4 * i + 2] * 256 + ClassAdrSpace.ItemEEPAdr[uHotPlugVolEEPAdr + 4 * i + 3];
                    if (uThreshold != 0xFFFF)
                    {
                        UThresholdVolCurrentArray[i] = uThreshold / 10.0;
                    }
                    if (uOverload != 0xFFFF)
                    {
                        UOverloadVolCurrentArray[i] = uOverload / 10.0;
                    }
                }
            }
        }
    }
}
