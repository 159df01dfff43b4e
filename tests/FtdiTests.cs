/*
 * Tests the FTDI programmer wrapper against the FTD2XX_NET stub, each test with its own TestBench
 * and wrapper. The constructor sets the short address to 0xFF and selects the programmer by serial
 * number; Dispose closes the wrapper port before disposing the bench. Each test sets the
 * ProtocolManager and GlobalClass statics the wrapper depends on before calling it.
 */
using System;
using CommonClassGrp;
using Communication;
using Xunit;

namespace Tests
{
    /// <summary>
    /// FTDIPRGWapper against the FTDI programmer stand-in (stubs/FTD2XX_NET). Each test has its own
    /// state file, so the programmer "FT000001" starts with the default driver (model
    /// 04 0A 2C 02 BC, chip type "4S").
    /// </summary>
    [Collection("FTDI programmer")]
    public class FtdiTests : IDisposable
    {
        private readonly TestBench bench = new TestBench();
        private readonly FTDIPRGWapper wapper = new FTDIPRGWapper();

        public FtdiTests()
        {
            ClassShortAdr.byShortAdr = 0xFF;
            wapper.GetSerialName = "FT000001";
        }

        public void Dispose()
        {
            wapper.ClosePort();
            bench.Dispose();
        }

        [Fact]
        public void InterfaceTestReadsModelAndChipTypeFromEepromAndOverDali()
        {
            ProtocolManager.eProtocolType = ProtocolType.PRG_Programmer;
            // Starting from TWOSType shows that the FOURTYPE checked below was set by the
            // interface test.
            ProtocolManager.eEEPROMType = EEPROMType.TWOSType;
            string sModel = "";

            uint uRet = wapper.InterfaceTest(true, ref sModel);

            Assert.Equal(0u, uRet);
            Assert.Equal("040A2C02BC", sModel.ToUpper());
            Assert.Equal(EEPROMType.FOURTYPE, ProtocolManager.eEEPROMType);

            // The port is closed before switching to the DALI programmer protocol; the DALI
            // version starts at 8, so the 0x0C checked below comes from the driver.
            wapper.ClosePort();
            ProtocolManager.eProtocolType = ProtocolType.PRG_DALI_Programmer;
            ProtocolManager.eEEPROMType = EEPROMType.TWOSType;
            GlobalClass.uDALIVersion = 8;
            sModel = "";

            uRet = wapper.InterfaceTest(true, ref sModel);

            Assert.Equal(0u, uRet);
            Assert.Equal("040A2C02BC", sModel.ToUpper());
            Assert.Equal(EEPROMType.FOURTYPE, ProtocolManager.eEEPROMType);
            Assert.Equal(0x0Cu, GlobalClass.uDALIVersion);
        }

        [Fact]
        public void PagedWriteAboveFFReadsBackOnItsOwnPage()
        {
            ProtocolManager.eProtocolType = ProtocolType.PRG_Programmer;
            ProtocolManager.eEEPROMType = EEPROMType.FOURTYPE;
            string sErr = "";

            // Address 0x25E lies above 0xFF; three bytes are written there with FOURTYPE selected.
            uint uWrite = wapper.ProgrammTransmit("37", 0x25E, new byte[] { 0x01, 0xA5, 0x3C }, ref sErr);
            Assert.Equal(0u, uWrite);
            Assert.Equal("", sErr);

            uint uCount;
            byte[] byData;
            uint uRead = wapper.ReadfromTransmit("35", 0x25E, 3, "03", out uCount, out byData, out sErr);
            Assert.Equal(0u, uRead);
            Assert.Equal(new byte[] { 0x01, 0xA5, 0x3C }, byData);

            // The same low byte on page 0 is untouched.
            uRead = wapper.ReadfromTransmit("35", 0x5E, 3, "03", out uCount, out byData, out sErr);
            Assert.Equal(0u, uRead);
            Assert.Equal(new byte[] { 0x00, 0x00, 0x00 }, byData);
        }

        [Fact]
        public void UnknownSerialNumberOrNoProgrammerGivesTheCodesErrors()
        {
            string sErr = "";
            wapper.GetSerialName = "FT999999";

            // Opening an unknown serial fails with the FT_DEVICE_NOT_FOUND text, and a send
            // afterwards returns 0xFF with its own message.
            wapper.OpenSerialNumber(ref sErr);
            Assert.Equal("Failed to open device (error FT_DEVICE_NOT_FOUND)", sErr);

            uint uRet = wapper.ProgrammTransmit("21", 0, new byte[] { 3 }, ref sErr);
            Assert.Equal(0xFFu, uRet);
            Assert.Equal("Send data failed!", sErr);

            // Makes the stub report no devices, so GetFIDIDeviceList returns null and sets its
            // error text.
            Environment.SetEnvironmentVariable("FTDI_SIM_DEVICES", "0");
            sErr = "";

            string[] sNames = wapper.GetFIDIDeviceList(ref sErr);

            Assert.Null(sNames);
            Assert.Equal("The Device is error", sErr);
        }
    }
}
