using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The command-line jobs: runs the built DALRIVIK.exe (copied beside tests.dll) as a process
    /// against the stand-ins and checks its output, exit code and the stand-in's stored state.
    /// Every test has its own folder with its own FTDI, FEIG and DMX state files. The process needs
    /// a display (run the tests under xvfb-run); the DMX tests start their own DmxStandIn and give
    /// the process LD_PRELOAD=libptyshim.so themselves.
    /// </summary>
    public class CliTests : IDisposable
    {
        /// <summary>
        /// Shared template that every -start test uses, either directly or as the source that
        /// Feature edits.
        /// </summary>
        private static readonly string sFeature = Path.Combine(TestBench.Root, "tests", "cli", "feature.ini");
        private readonly TestBench bench = new TestBench();
        /// <summary>
        /// Stays null unless the test calls StartDmx; Run and Dispose both test for null before
        /// using it.
        /// </summary>
        private DmxStandIn dmx = null;

        public void Dispose()
        {
            if (dmx != null)
            {
                dmx.Dispose();
            }
            bench.Dispose();
        }

        /// <summary>Runs DALRIVIK.exe with the switches; returns the exit code and the output.</summary>
        private int Run(string sArgs, out string sOut)
        {
            // MONO_REGISTRY_PATH sends registry reads to a folder inside the test directory, which
            // is where the -scan test places its serial port values.
            Dictionary<string, string> env = new Dictionary<string, string>
            {
                { "FTDI_SIM_STATE", bench.FtdiState }, { "FEIG_SIM_STATE", bench.TagState }, { "MONO_REGISTRY_PATH", Path.Combine(bench.Dir, "registry") }
            };
            if (dmx != null)
            {
                env["LD_PRELOAD"] = Path.Combine(TestBench.Root, "stubs", "dmx", "libptyshim.so");
            }
            return TestBench.Run(sArgs, bench.Dir, out sOut, env);
        }

        /// <summary>Starts the DMX programmer stand-in; returns its port name.</summary>
        private string StartDmx()
        {
            dmx = new DmxStandIn();
            return dmx.PortName;
        }

        /// <summary>
        /// Replace changes every occurrence of sFrom, and if sFrom is missing the copy matches the
        /// template, so a wrong search text silently leaves the parameter unchanged.
        /// </summary>
        private string Feature(string sFrom, string sTo)
        {
            string sFile = Path.Combine(bench.Dir, "feature.ini");
            File.WriteAllText(sFile, File.ReadAllText(sFeature).Replace(sFrom, sTo));
            return sFile;
        }

        [Fact]
        public void Scan_ListsProgrammerPortRegistryPortsAndReader()
        {
            // Builds the registry key as folders under the test's MONO_REGISTRY_PATH, with
            // values.xml holding three port values.
            string sReg = Path.Combine(bench.Dir, "registry", "LocalMachine", "hardware", "devicemap", "serialcomm");
            Directory.CreateDirectory(sReg);
            File.WriteAllText(Path.Combine(sReg, "values.xml"), "<values><value name=\"\\Device\\A\" type=\"string\">COM1</value>" +
                "<value name=\"\\Device\\B\" type=\"string\">COM7</value><value name=\"\\Device\\C\" type=\"string\">COM5</value></values>");
            string sOut;
            Assert.Equal(0, Run("-scan", out sOut));
            // COM5 is listed before COM7 even though values.xml gives COM7 first, and the reader
            // line follows the ports.
            Assert.Contains("Com Port: COM5\nCom Port: COM7\nNFC Reader: 26161929 ID ISC.PRH101-U", sOut);
            Assert.DoesNotContain("COM1", sOut);
        }

        [Fact]
        public void Drv_FtdiProgrammer()
        {
            string sOut;
            Assert.Equal(0, Run("-drv -OTOTEN COM5", out sOut));
            Assert.Contains("SYN-556 700mA", sOut);
        }

        [Fact]
        public void Drv_DaliProgrammer_ReadsModelFromBank50()
        {
            File.WriteAllText(bench.FtdiState, "[FT000001]\ncom COM5\neeprom 0000 00 00 00 00 00 00 00 00 00 00 00 05 11 2C 01 F4\neeprom 0010 00 00 34 53\n");
            string sOut;
            Assert.Equal(0, Run("-drv -DALICOM COM5", out sOut));
            Assert.Contains("SYN-300-2CH 500mA", sOut);
        }

        [Fact]
        public void Drv_NfcReader()
        {
            string sOut;
            Assert.Equal(0, Run("-drv -n 26161929", out sOut));
            Assert.Contains("SYN-556 700mA", sOut);
        }

        [Fact]
        public void Drv_DmxProgrammer()
        {
            string sOut;
            Assert.Equal(0, Run("-drv -DMXCOM " + StartDmx(), out sOut));
            Assert.Contains("SYN-556 700mA", sOut);
        }

        [Fact]
        public void Drv_WithoutInterface_Answers101()
        {
            string sOut;
            // Without an interface switch the process fails with 101 and the same message as a
            // -start with a missing file.
            Assert.Equal(101, Run("-drv", out sOut));
            Assert.Contains("101 There are no/wrong parameters to write", sOut);
        }

        [Fact]
        public void Drv_UnknownPort_Answers101()
        {
            string sOut;
            Assert.Equal(101, Run("-drv -OTOTEN COM9", out sOut));
            Assert.Contains("No serial port and NFC Reader found.", sOut);
        }

        [Fact]
        public void Sn_CodeNamesNoDateCodePlace()
        {
            string sOut;
            // Exit code 1 pairs with the R001 text; the Start_UnknownModel test shows the same
            // pairing for 203 and R203.
            Assert.Equal(1, Run("-sn -OTOTEN COM5", out sOut));
            Assert.Contains("R001;The product is not supported", sOut);
        }

        [Fact]
        public void Ver_PrintsProgrammerAndDriverVersion()
        {
            // The byte 0x21 written at EEPROM 0x41 is 33, and 33 is the driver version this test
            // expects in the output.
            File.WriteAllText(bench.FtdiState, "[FT000001]\ncom COM5\neeprom 0000 00 00 00 00 00 00 00 00 00 00 00 04 0A 2C 02 BC\neeprom 0010 00 00 34 53\neeprom 0040 00 21\n");
            string sOut;
            Assert.Equal(0, Run("-ver -OTOTEN COM5", out sOut));
            Assert.Contains("Programmer: 160", sOut);
            Assert.Contains("LED Driver: 33", sOut);
        }

        [Fact]
        public void Start_FtdiProgrammer_WritesEepromAndLogs()
        {
            string sLog = Path.Combine(bench.Dir, "result.txt");
            string sOut;
            // The -o file is expected to receive the same success line that is printed.
            Assert.Equal(0, Run("-OTOTEN COM5 -f \"" + sFeature + "\" -start -o \"" + sLog + "\"", out sOut));
            Assert.Contains("0 Programming was successful!", sOut);
            Assert.Contains("0 Programming was successful!", File.ReadAllText(sLog));
            byte[] eep = bench.Memory("eeprom");
            // 0.5 A of the 1.05 A maximum = 47 %; internal OTP trigger, recovery and derating 12 %.
            Assert.Equal(new byte[] { 0x2F }, new[] { eep[0x20] });
            Assert.Equal(new byte[] { 0x3E, 0x7F, 0x0C }, new[] { eep[0x2C], eep[0x2D], eep[0x2E] });
            // A second process reads the model back to show that the write left the identity bytes
            // intact.
            Assert.Equal(0, Run("-drv -OTOTEN COM5", out sOut));
            Assert.Contains("SYN-556 700mA", sOut);
        }

        [Fact]
        public void Start_DaliProgrammer_WritesMemoryBanksAndSendsDimLevelFrames()
        {
            // Inserts a DALIPara section ahead of DMXPara with minimum 32 and maximum 200; the
            // state checks below expect these as hex 20 and C8.
            string sFile = Feature("[DMXPara]", "[DALIPara]\nDimMinLevEn=1\nDimMinLev=32\nDimMaxLevEn=1\nDimMaxLev=200\n[DMXPara]");
            string sOut;
            Assert.Equal(0, Run("-DALICOM COM5 -f \"" + sFile + "\" -start", out sOut));
            Assert.Contains("0 Programming was successful!", sOut);
            // The DALI path puts the same parameter byte as EEPROM 0x20 at offset 3 of bank 33.
            Assert.Equal(0x2F, bench.Memory("bank 33")[0x03]);
            byte[] bank34 = bench.Memory("bank 34");
            // Bank 34 offsets 5 to 7 hold the three bytes that the FTDI path writes to EEPROM 0x2C
            // to 0x2E.
            Assert.Equal(new byte[] { 0x3E, 0x7F, 0x0C }, new[] { bank34[5], bank34[6], bank34[7] });
            string sState = File.ReadAllText(bench.FtdiState);
            // The dim levels are sent as frames to the simulated gear, not written to a bank, so
            // they appear as gear lines in the state file.
            Assert.Contains("gear opmode 00", sState);
            Assert.Contains("gear min 20", sState);
            Assert.Contains("gear max C8", sState);
            Assert.Equal(0, Run("-drv -DALICOM COM5", out sOut));
            Assert.Contains("SYN-556 700mA", sOut);
        }

        [Fact]
        public void Start_NfcReader_WritesTagWithChangeRecords()
        {
            string sOut;
            Assert.Equal(0, Run("-n 26161929 -f \"" + sFeature + "\" -start", out sOut));
            Assert.Contains("0 Programming was successful!", sOut);
            byte[] mem = bench.Tag();
            Assert.Equal(0x2F, mem[0x20]);
            Assert.Equal(new byte[] { 0x3E, 0x7F, 0x0C }, new[] { mem[0x2C], mem[0x2D], mem[0x2E] });
            // Change records after the count block at 1024: address, length, 8-bit sum with the data.
            string sRecords = BitConverter.ToString(mem, 1024, 64);
            // Worked sums: 00+20+01+2F is 0x50, and 00+2C+03+3E+7F+0C is 0xF8, so each record is
            // address, length, then the checksum that follows the data bytes.
            Assert.Contains("00-20-01-50", sRecords);
            Assert.Contains("00-2C-03-F8", sRecords);
            // Chip space 2048: list status CC at 1998, 00 at 1999, pending record cleared at 1972.
            Assert.Equal(new byte[] { 0xCC, 0x00 }, new[] { mem[1998], mem[1999] });
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, new[] { mem[1972], mem[1973], mem[1974], mem[1975] });
            Assert.Equal(0, Run("-drv -n 26161929", out sOut));
            Assert.Contains("SYN-556 700mA", sOut);
        }

        [Fact]
        public void Start_DmxProgrammer_WritesEepromAndParameters()
        {
            string sPort = StartDmx();
            string sOut;
            Assert.Equal(0, Run("-DMXCOM " + sPort + " -f \"" + sFeature + "\" -start", out sOut));
            Assert.Contains("0 Programming was successful!", sOut);
            string sState = File.ReadAllText(dmx.StateFile);
            string sEeprom = dmx.StringField("eeprom");
            // StringField gives the EEPROM as hex text with two characters per byte, so byte 0x20
            // begins at character 0x40.
            Assert.Equal("2F", sEeprom.Substring(0x20 * 2, 2));
            Assert.Equal("0C", sEeprom.Substring(0x2E * 2, 2));
            // Start address 17 on channel 0, kept by the store command.
            Assert.Matches("\"stored_channels\":\\s*\\[\\s*\\{\\s*\"start_address\":\\s*17", sState);
            Assert.Equal(0, Run("-drv -DMXCOM " + sPort, out sOut));
            Assert.Contains("SYN-556 700mA", sOut);
        }

        [Fact]
        public void Start_MissingFile_Answers101AndWritesNothing()
        {
            string sOut;
            // The path points into the test folder, where no file of that name is created.
            Assert.Equal(101, Run("-OTOTEN COM5 -f \"" + Path.Combine(bench.Dir, "missing.ini") + "\" -start", out sOut));
            Assert.Contains("101 There are no/wrong parameters to write", sOut);
            // Passes when the state file was never created or its byte 0x20 is still zero, so
            // either way nothing was programmed.
            Assert.False(File.Exists(bench.FtdiState) && bench.Memory("eeprom")[0x20] != 0);
        }

        [Fact]
        public void Start_OtpDeratingOutsideRange_IsRefused()
        {
            // 25 lies outside the 10 to 20 percent window the message names, so the whole write is
            // refused before any byte reaches the tag.
            string sFile = Feature("InternalVal=12", "InternalVal=25");
            string sOut;
            Assert.Equal(101, Run("-n 26161929 -f \"" + sFile + "\" -start", out sOut));
            Assert.Contains("The derated current of internal temperature must be smaller than 20% and bigger than 10%", sOut);
            Assert.Equal(0, bench.Tag()[0x20]);
        }

        [Fact]
        public void Start_UnknownModel_StopsUnlessUnmatch()
        {
            // These EEPROM bytes give a model that the program does not find; the same state file
            // is used by both runs below.
            File.WriteAllText(bench.FtdiState, "[FT000001]\ncom COM5\neeprom 0000 00 00 00 00 00 00 00 00 00 00 00 04 0A 2C 03 E8\neeprom 0010 00 00 34 53\n");
            string sOut;
            Assert.Equal(203, Run("-OTOTEN COM5 -f \"" + sFeature + "\" -start", out sOut));
            Assert.Contains("R203;The Model does not find!", sOut);
            Assert.Equal(0, bench.Memory("eeprom")[0x20]);
            // The second run sees the first run's unchanged EEPROM, and -unmatch lets it program
            // anyway, putting 0x2F at 0x20.
            Assert.Equal(0, Run("-OTOTEN COM5 -f \"" + sFeature + "\" -start -unmatch", out sOut));
            Assert.Equal(0x2F, bench.Memory("eeprom")[0x20]);
        }
    }
}
