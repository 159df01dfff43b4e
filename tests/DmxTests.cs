/*
 * Runs the DMX programmer process from a shell script for every test class that uses the
 * DmxStandIn fixture, and tests the DMXComport driver directly against it. The fixture first
 * checks that libptyshim.so is mapped into this process, then builds a random temp run directory,
 * passes its paths to the script through environment variables and starts it; Dispose stops the
 * script and deletes the directory. Its readers pull values from the JSON state file with regular
 * expressions rather than a parser. DmxTests points the programmer port name at the fixture before
 * each test and closes the driver port in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Communication;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the DMX programmer stand-in (stubs/dmx/start.sh) on a pty linked as COM3 in a temp
    /// folder, and stops it after the tests. The mono process itself must run with
    /// LD_PRELOAD=stubs/dmx/libptyshim.so (tests/run.sh sets it), or SerialPort.Open fails on the pty.
    /// </summary>
    public class DmxStandIn : IDisposable
    {
        /// <summary>
        /// Path of the COM3 link in the run directory, given to the script as DMX_PORT and used by
        /// the tests as the port name.
        /// </summary>
        public string PortName;
        public string StateFile;
        public string LogFile;
        private string sRunDir;
        private string sScript;

        public DmxStandIn()
        {
            sScript = Path.Combine(TestBench.Root, "stubs", "dmx", "start.sh");
            // /proc/self/maps lists the libraries mapped into this process, so a missing preload
            // fails here with build instructions instead of later at SerialPort.Open.
            if (!File.ReadAllText("/proc/self/maps").Contains("libptyshim.so"))
            {
                throw new InvalidOperationException("Run mono with LD_PRELOAD=" + Path.Combine(TestBench.Root, "stubs", "dmx", "libptyshim.so") + " (build it with: bash " + sScript + " build)");
            }
            // A random name keeps each fixture's files apart.
            sRunDir = Path.Combine(Path.GetTempPath(), "DmxTests_" + Path.GetRandomFileName());
            PortName = Path.Combine(sRunDir, "COM3");
            StateFile = Path.Combine(sRunDir, "dmxsim_state.json");
            LogFile = Path.Combine(sRunDir, "dmxsim.log");
            Run("start");
        }

        private void Run(string sArg)
        {
            // The script path is quoted so a root path with spaces stays one argument.
            ProcessStartInfo psi = new ProcessStartInfo("bash", "\"" + sScript + "\" " + sArg);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.EnvironmentVariables["DMX_PORT"] = PortName;
            psi.EnvironmentVariables["DMX_RUN_DIR"] = sRunDir;
            psi.EnvironmentVariables["DMX_SIM_STATE"] = StateFile;
            // Registry data written under the script goes into the run directory and is deleted
            // with it.
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(sRunDir, "registry");
            using (Process p = Process.Start(psi))
            {
                // Output is read to the end before WaitForExit so a full pipe cannot block the
                // script; it is used only in the error message.
                string sOut = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                {
                    throw new InvalidOperationException(sScript + " " + sArg + " failed: " + sOut);
                }
            }
        }

        /// <summary>Slot levels of the last DMX packet the stand-in recorded (slot 1 first) and the packet count.</summary>
        public int ReadLevels(out byte[] levels)
        {
            string sJson = File.ReadAllText(StateFile);
            // Captures the text between the brackets of dmx_levels; an empty list gives an empty
            // array because empty entries are dropped.
            string sList = Regex.Match(sJson, "\"dmx_levels\":\\s*\\[([^\\]]*)\\]").Groups[1].Value;
            levels = sList.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => byte.Parse(s.Trim())).ToArray();
            // A missing dmx_packets field leaves the group empty and int.Parse throws.
            return int.Parse(Regex.Match(sJson, "\"dmx_packets\":\\s*(\\d+)").Groups[1].Value);
        }

        /// <summary>One field of each channel in the state's "channels" or "stored_channels" list.</summary>
        public int[] ChannelField(string sList, string sField)
        {
            // The lazy match stops at the first closing bracket after the list name; Singleline
            // lets the section span several lines.
            string sSection = Regex.Match(File.ReadAllText(StateFile), "\"" + sList + "\":\\s*\\[(.*?)\\]", RegexOptions.Singleline).Groups[1].Value;
            // Takes every occurrence of the field in that section in order, one per channel
            // object.
            return Regex.Matches(sSection, "\"" + sField + "\":\\s*(\\d+)").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToArray();
        }

        /// <summary>A string field of the state ("uid", "eeprom").</summary>
        public string StringField(string sField)
        {
            // Only quoted values match, so a numeric field comes back empty.
            return Regex.Match(File.ReadAllText(StateFile), "\"" + sField + "\":\\s*\"([^\"]*)\"").Groups[1].Value;
        }

        public void Dispose()
        {
            Run("stop");
            // Deleted recursively after stop, together with the script's state, log and registry
            // files.
            Directory.Delete(sRunDir, true);
        }
    }

    public class DmxTests : IClassFixture<DmxStandIn>
    {
        private DmxStandIn standIn;

        public DmxTests(DmxStandIn standIn)
        {
            this.standIn = standIn;
            // Points the programmer port name at the fixture's link before any DMXComport is made.
            ProtocolManager.sProgrammeName = standIn.PortName;
        }

        [Fact]
        public void InterfaceTestReadsDriverModelBytes()
        {
            DMXComport dmx = new DMXComport();
            string smodelinfo = "";
            try
            {
                Assert.Equal(0u, dmx.InterfaceTest(true, ref smodelinfo));
                // Model bytes come back as lowercase hex with no separators.
                Assert.Equal("040a2c02bc", smodelinfo);
            }
            finally
            {
                dmx.ClosePort();
            }
        }

        [Fact]
        public void ParameterWrittenToSelectedChannelReadsBackForThatChannelOnly()
        {
            DMXComport dmx = new DMXComport();
            string sErrstr = "";
            uint uBlockSize;
            byte[] read;
            try
            {
                dmx.InterfaceReady(0);
                // Selects channel 2 and writes 0x64, selects channel 1 and writes 0x20, then
                // selects channel 2 again; the read must give channel 2's 0x64, not the later
                // 0x20.
                Assert.Equal(0u, dmx.ProgrammTransmit("9D", 0xA2, new byte[] { 2 }, ref sErrstr, 1));
                Assert.Equal(0u, dmx.ProgrammTransmit("91", 0x08, new byte[] { 0x64 }, ref sErrstr, 1));
                Assert.Equal(0u, dmx.ProgrammTransmit("9D", 0xA2, new byte[] { 1 }, ref sErrstr, 1));
                Assert.Equal(0u, dmx.ProgrammTransmit("91", 0x08, new byte[] { 0x20 }, ref sErrstr, 1));
                Assert.Equal(0u, dmx.ProgrammTransmit("9D", 0xA2, new byte[] { 2 }, ref sErrstr, 1));
                Assert.Equal(0u, dmx.ReadfromTransmit("9B", 0x48, 1, "01", out uBlockSize, out read, out sErrstr));
                Assert.Equal("", sErrstr);
                Assert.Equal(new byte[] { 0x64 }, read);
            }
            finally
            {
                dmx.ClosePort();
            }
        }

        [Fact]
        public void DimCommandPutsEachLevelInItsSlot()
        {
            DMXComport dmx = new DMXComport();
            byte[] levels;
            int nPackets = standIn.ReadLevels(out levels);
            try
            {
                dmx.InterfaceReady(0);
                // Keys are zero-based: key 299 is DMX address 300.
                Assert.Equal(0u, dmx.DMX512_SendDimCmd(new Dictionary<int, byte> { { 299, 0x7F }, { 2, 0x10 } }));
                // Waits up to about 2 s for a new packet in the state file.
                for (int i = 0; i < 100 && standIn.ReadLevels(out levels) == nPackets; i++)
                {
                    Thread.Sleep(20);
                }
            }
            finally
            {
                dmx.ClosePort();
            }
            // 300 slots: key 299 is the last slot, key 2 sits at index 2 and every other slot is
            // zero.
            byte[] expected = new byte[300];
            expected[2] = 0x10;
            expected[299] = 0x7F;
            Assert.Equal(expected, levels);
        }
    }
}
