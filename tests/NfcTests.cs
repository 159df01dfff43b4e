using System;
using Communication;
using Xunit;

namespace Tests
{
    /// <summary>
    /// NfcFEIGWapper against the FEIG reader stand-in (stubs/FEIG). Each test has its own state
    /// file, so the tag starts with the default memory (model 04 0A 2C 02 BC at 11, chip type "4S"
    /// at 18).
    /// </summary>
    [Collection("FEIG reader")]
    public class NfcTests : IDisposable
    {
        private readonly TestBench bench = new TestBench();
        private readonly NfcFEIGWapper wapper = new NfcFEIGWapper();

        public NfcTests()
        {
            // sProgrammeID is static, so each test resets it rather than inheriting what an
            // earlier test left.
            ProtocolManager.sProgrammeID = "";
        }

        public void Dispose()
        {
            wapper.FrontDisConnect();
            bench.Dispose();
        }

        [Fact]
        public void InterfaceTestFindsReaderAndReadsModel()
        {
            Assert.Equal(0u, wapper.InterfaceReady(3));
            string model = "";
            Assert.Equal(0u, wapper.InterfaceTest(true, ref model));
            Assert.Equal("040a2c02bc", model);
        }

        [Theory]
        [InlineData(257u)]   // inside blocks 64-65
        [InlineData(1022u)]  // blocks 255-256: the extended (16-bit) frames
        public void UnalignedWriteKeepsNeighbouringBytes(uint adr)
        {
            string model = "";
            string err = "";
            uint size;
            byte[] data;
            Assert.Equal(0u, wapper.InterfaceTest(true, ref model));
            // Rounds down to a 4-byte block: 257 gives 256 and 1022 gives 1020, so the 8 bytes
            // written span two blocks.
            uint start = adr / 4 * 4;
            Assert.Equal(0u, wapper.ProgrammTransmit("37", start, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, ref err, 1));

            Assert.Equal(0u, wapper.ProgrammTransmit("37", adr, new byte[] { 0xAA, 0xBB, 0xCC }, ref err, 1));

            Assert.Equal(0u, wapper.ReadfromTransmit("35", start, 8, "08", out size, out data, out err));
            byte[] expect = { 1, 2, 3, 4, 5, 6, 7, 8 };
            // The three bytes land at offset adr - start. For 257 this gives 1,AA,BB,CC,5,6,7,8,
            // and for 1022 it gives 1,2,AA,BB,CC,6,7,8.
            new byte[] { 0xAA, 0xBB, 0xCC }.CopyTo(expect, (int)(adr - start));
            Assert.Equal(expect, data);
            Assert.Equal("", err);
        }

        [Fact]
        public void NoReaderFailsWithTheWrappersCode()
        {
            // The bench's Dispose clears this variable again, so later tests still find a reader.
            Environment.SetEnvironmentVariable("FEIG_SIM_NO_READER", "1");
            Assert.Equal(0xFEu, wapper.FEIG_Scan());
            string model = "";
            Assert.Equal(0xFFu, wapper.InterfaceTest(true, ref model));
            Assert.Equal("", model);
        }
    }
}
