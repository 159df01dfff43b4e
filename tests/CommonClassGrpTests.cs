/*
 * Checks the shared helpers against the shipped database and language tables. Model bytes must
 * resolve to series and model names, and those names must load series limits and per-channel data.
 * The language flag must switch translations, an NFC record must be accepted only with its
 * checksum, and the drop-voltage curve must yield a rounded operating voltage.
 * TransCtr.Languageflag is static, so the translation test restores it in a finally block.
 */
using CommonClassGrp;
using CommonLanguage;
using Xunit;

namespace Tests
{
    public class CommonClassGrpTests
    {
        [Fact]
        public void ModelBytesFindSeriesAndModelWhichLoadWithEachChannelFromShippedDatabase()
        {
            string sSeries = "", sModel = "";
            DBHelp.GetModelINFO(3, "040A2C02BC", ref sSeries, ref sModel);
            Assert.Equal("SYN-556", sSeries);
            Assert.Equal("700mA", sModel);

            ItemSeriesInfo info = DBHelp.GetSeriesInfo(sSeries, sModel, 3);
            Assert.Equal(556, info.USeriesPower);
            Assert.Equal(700, info.UModelCurInfo);
            Assert.Equal(2048, info.UNFCChipspace);
            Assert.Equal(1024, info.UNFCChipSatAdr);
            Assert.Equal(3188, info.UIntOtpTrigyOhm);
            Assert.Equal(470, info.UExtOtpStopDet);
            Assert.Contains("2008", info.LstTenVauxFuntInfoCfg);
            Assert.Contains("4002", info.LstDALIFuntInfoCfg);
            Assert.Contains("6001", info.LstDMXFuntInfoCfg);

            // A two-channel driver: its second channel loads its own limits.
            DBHelp.GetModelINFO(3, "05112C01F4", ref sSeries, ref sModel);
            Assert.Equal("SYN-300-2CH", sSeries);
            Assert.Equal("500mA", sModel);

            info = DBHelp.GetSeriesInfo(sSeries, sModel, 3);
            Assert.Equal(2, info.UMulCount);
            // GetMulCHInfo builds channel 2's own entry from the series info; here it is rated 0.8
            // A and 150 W.
            ItemSeriesInfo ch2 = DBHelp.GetMulCHInfo(info, 2);
            Assert.Equal(2, ch2.UCurrentCH);
            Assert.Equal(0.8, ch2.UDriverCurA);
            Assert.Equal(150, ch2.UCHPower);
        }

        [Fact]
        public void UnknownModelBytesGiveEmptyNames()
        {
            // The names start as "x" to show that a miss overwrites them with empty strings
            // instead of leaving them as they were.
            string sSeries = "x", sModel = "x";
            DBHelp.GetModelINFO(3, "090A2C02BC", ref sSeries, ref sModel);
            Assert.Equal("", sSeries);
            Assert.Equal("", sModel);

            // A known driver with an unknown current finds the series only.
            DBHelp.GetModelINFO(3, "040A2C0100", ref sSeries, ref sModel);
            Assert.Equal("SYN-556", sSeries);
            Assert.Equal("", sModel);
        }

        [Fact]
        public void TranslateGivesEnglishOrTheCodesChinese()
        {
            // The flag is saved because it is process-wide and other tests read it.
            int flag = TransCtr.Languageflag;
            try
            {
                TransCtr.Languageflag = 0;
                Assert.Equal("OK", TransCtr.Translate("OK"));
                Assert.Equal("Default", TransCtr.ReturnString("Default", "默认值"));

                TransCtr.Languageflag = 1;
                Assert.Equal("确定", TransCtr.Translate("OK"));
                Assert.Equal("默认值", TransCtr.ReturnString("Default", "默认值"));
                // A string with no table entry, such as this coded message, comes back unchanged,
                // and null stays null.
                Assert.Equal("002;No Response(Driver)", TransCtr.Translate("002;No Response(Driver)"));
                Assert.Null(TransCtr.Translate(null));
            }
            finally
            {
                TransCtr.Languageflag = flag;
            }
        }

        [Fact]
        public void PendingNfcRecordIsReplayedOnlyWithItsChecksum()
        {
            byte[] data = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            // The record is address 0157, length 08 and the data as hex. BackDataCheck accepts it
            // only with GetCSNFC's checksum appended.
            string sRecord = "0157" + "08" + ClassFuncation.GetHexString(data);
            uint adr = 0;
            string sData = "";

            Assert.True(ClassFuncation.BackDataCheck(sRecord + ClassFuncation.GetCSNFC(0x157, 8, data), ref adr, ref sData));
            // The address comes back multiplied by four: 0x157 * 4 = 0x55C.
            Assert.Equal(0x157u * 4, adr);
            Assert.Equal("0102030405060708", sData);

            // The same record ending in checksum 00 is refused.
            Assert.False(ClassFuncation.BackDataCheck(sRecord + "00", ref adr, ref sData));
        }

        [Fact]
        public void DropVoltageAtRatedCurrentIsRoundedToAWholeVolt()
        {
            ItemSeriesInfo info = DBHelp.GetSeriesInfo("SYN-556", "700mA", 3);
            // These percentages are set by hand so the drop voltage in the assert below has known
            // inputs.
            info.UDropPct = 45;
            info.UDropInfectPct = 90;
            // ChartCurDraw draws into a chart area, a legend and four series, so the chart is
            // given those before the call.
            var chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            chart.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea());
            chart.Legends.Add(new System.Windows.Forms.DataVisualization.Charting.Legend());
            for (int i = 0; i < 4; i++)
            {
                chart.Series.Add(new System.Windows.Forms.DataVisualization.Charting.Series());
            }
            string sMax = "", sOper = "";
            // 54 V x 45 % = 24.3 V, rounded to 24.
            Assert.True(ClassChartCruve.ChartCurDraw(info, info.UDriverCurA, ref sMax, ref sOper, ref chart));
            Assert.Equal("24.0", sOper);
        }
    }
}
