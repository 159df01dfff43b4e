// Stand-in state store for the simulated FTDI programmers and the LED driver on each of them
// (see FTDI.cs). Not vendor code: a plain text file that every Write reloads and saves, so a
// later run sees what an earlier run wrote.
//
// Settings (environment variables):
//   FTDI_SIM_STATE    path of the state file; default <temp dir>/ftdi_sim_state.txt. A missing
//                     file means one programmer "FT000001" on "COM5" with the default driver.
//   FTDI_SIM_DEVICES  which programmers are plugged in. Unset: every [serial] section of the
//                     file. "0" or empty: none (the no-device paths). Otherwise a comma list of
//                     SERIAL or SERIAL:COMn; serials missing from the file get the defaults.
//   FTDI_SIM_ECHO     "1" makes the programmer echo each frame before its reply, "0" not;
//                     overrides the per-device "echo" line (default 0).
//
// File format, one [serial] section per programmer, "key value" lines, numbers in hex:
//   com COM5 / echo 0 / mode 3 / page 0 / offpage 0
//   eeprom AAAA b0 b1 .. b15    driver EEPROM, 16 bytes per line, lines of all 00 left out
//   esz AA b0 .. b15            the maker's ESZ bytes (opcodes D8/D9)
//   bank NN AA b0 .. b15        memory bank NN (other than 50), locations AA.. (see SimDali.cs)
//   gear NAME value...          DALI gear: short actual max min poweron failure fadetime
//                               faderate opmode curve powerondelay groups lock dtr0 dtr1 dtr2
//                               dt pending writeenable, and scenes (16 bytes)
// Default driver: model 04 0A 2C 02 BC at EEPROM 11, extended byte 00 at 17, chip type "4S"
// at 18, DALI version 0C at 65; the gear has no short address.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace FTD2XX_NET
{
    internal class SimGear
    {
        public byte ShortAdr = 0xFF;
        public byte Actual = 0xFE;
        public byte Max = 0xFE;
        public byte Min = 0x01;
        public byte PowerOn = 0xFE;
        public byte Failure = 0xFE;
        public byte FadeTime = 0x00;
        public byte FadeRate = 0x07;
        public byte OpMode = 0x00;
        public byte Curve = 0x00;
        public byte PowerOnDelay = 0xFF;
        public int Groups = 0;
        public byte Lock = 0x00;
        public byte[] Scenes = Fill(16, 0xFF);
        public byte Dtr0, Dtr1, Dtr2;
        // Device type enabled by C1 for the next command; -1 when none.
        public int Dt = -1;
        // First half of a configuration command waiting for its repeat (A<<8|B, or -1), with the
        // device type that was enabled for it.
        public int Pending = -1;
        public int PendingDt = -1;
        public bool WriteEnable;

        public static byte[] Fill(int n, byte v)
        {
            byte[] b = new byte[n];
            for (int i = 0; i < n; i++) b[i] = v;
            return b;
        }
    }

    internal class SimDevice
    {
        public const int EepromSize = 0x2000;

        public string Serial;
        public string Com;
        public bool Echo;
        public byte Mode = 3;
        public byte Page;
        public byte OffPage;
        public byte[] Eeprom = new byte[EepromSize];
        public byte[] Esz = new byte[256];
        // Memory banks other than 50, by bank number: 256 locations each (0-2 are not stored here).
        public SortedDictionary<int, byte[]> Banks = new SortedDictionary<int, byte[]>();

        public byte[] Bank(int n)
        {
            if (!Banks.ContainsKey(n))
                Banks[n] = new byte[256];
            return Banks[n];
        }
        public SimGear Gear = new SimGear();

        public SimDevice(string serial, string com)
        {
            Serial = serial;
            Com = com;
            byte[] model = { 0x04, 0x0A, 0x2C, 0x02, 0xBC };
            Array.Copy(model, 0, Eeprom, 11, model.Length);
            Eeprom[18] = (byte)'4';
            Eeprom[19] = (byte)'S';
            Eeprom[65] = 0x0C;
        }
    }

    internal class SimState
    {
        private static readonly object fileLock = new object();

        // Every section of the file, plugged in or not.
        private readonly List<SimDevice> all = new List<SimDevice>();
        // The programmers currently plugged in, in driver order.
        public List<SimDevice> Devices = new List<SimDevice>();

        public static string FilePath
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("FTDI_SIM_STATE");
                return string.IsNullOrEmpty(p) ? Path.Combine(Path.GetTempPath(), "ftdi_sim_state.txt") : p;
            }
        }

        /// <summary>Whether the device echoes frames: FTDI_SIM_ECHO if set, else its echo line.</summary>
        public static bool EchoOn(SimDevice d)
        {
            string echo = Environment.GetEnvironmentVariable("FTDI_SIM_ECHO");
            return string.IsNullOrEmpty(echo) ? d.Echo : echo == "1";
        }

        public SimDevice Find(string serial)
        {
            foreach (SimDevice d in Devices)
            {
                if (d.Serial == serial)
                    return d;
            }
            return null;
        }

        /// <summary>Loads the file, changes it through work, and saves it, under one lock.</summary>
        public static void Update(Action<SimState> work)
        {
            lock (fileLock)
            {
                SimState s = Load();
                work(s);
                s.Save();
            }
        }

        public static SimState Load()
        {
            lock (fileLock)
            {
                SimState s = new SimState();
                string path = FilePath;
                if (File.Exists(path))
                    s.Parse(File.ReadAllLines(path));
                else
                    s.all.Add(new SimDevice("FT000001", "COM5"));
                s.SelectDevices();
                return s;
            }
        }

        private void SelectDevices()
        {
            string env = Environment.GetEnvironmentVariable("FTDI_SIM_DEVICES");
            if (env == null)
            {
                Devices.AddRange(all);
            }
            else
            {
                foreach (string item in env.Split(','))
                {
                    string t = item.Trim();
                    if (t == "" || t == "0")
                        continue;
                    string[] parts = t.Split(':');
                    SimDevice d = all.Find(x => x.Serial == parts[0]);
                    if (d == null)
                    {
                        d = new SimDevice(parts[0], parts.Length > 1 ? parts[1] : "COM" + (5 + all.Count));
                        all.Add(d);
                    }
                    else if (parts.Length > 1)
                    {
                        d.Com = parts[1];
                    }
                    Devices.Add(d);
                }
            }
        }

        private static byte Hex(string s)
        {
            return byte.Parse(s, NumberStyles.HexNumber);
        }

        private void Parse(string[] lines)
        {
            SimDevice d = null;
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line == "" || line.StartsWith("#"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    d = new SimDevice(line.Substring(1, line.Length - 2), "");
                    d.Eeprom = new byte[SimDevice.EepromSize];
                    all.Add(d);
                    continue;
                }
                if (d == null)
                    continue;
                string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                switch (f[0])
                {
                    case "com": d.Com = f.Length > 1 ? f[1] : ""; break;
                    case "echo": d.Echo = f[1] == "1"; break;
                    case "mode": d.Mode = Hex(f[1]); break;
                    case "page": d.Page = Hex(f[1]); break;
                    case "offpage": d.OffPage = Hex(f[1]); break;
                    case "eeprom": ParseBytes(d.Eeprom, f); break;
                    case "esz": ParseBytes(d.Esz, f); break;
                    case "bank":
                        string[] fb = new string[f.Length - 1];
                        Array.Copy(f, 1, fb, 0, fb.Length);
                        ParseBytes(d.Bank(Hex(f[1])), fb);
                        break;
                    case "gear": ParseGear(d.Gear, f); break;
                }
            }
        }

        private static void ParseBytes(byte[] target, string[] f)
        {
            int adr = int.Parse(f[1], NumberStyles.HexNumber);
            for (int i = 2; i < f.Length && adr + i - 2 < target.Length; i++)
                target[adr + i - 2] = Hex(f[i]);
        }

        private static void ParseGear(SimGear g, string[] f)
        {
            string v = f[2];
            switch (f[1])
            {
                case "short": g.ShortAdr = Hex(v); break;
                case "actual": g.Actual = Hex(v); break;
                case "max": g.Max = Hex(v); break;
                case "min": g.Min = Hex(v); break;
                case "poweron": g.PowerOn = Hex(v); break;
                case "failure": g.Failure = Hex(v); break;
                case "fadetime": g.FadeTime = Hex(v); break;
                case "faderate": g.FadeRate = Hex(v); break;
                case "opmode": g.OpMode = Hex(v); break;
                case "curve": g.Curve = Hex(v); break;
                case "powerondelay": g.PowerOnDelay = Hex(v); break;
                case "groups": g.Groups = int.Parse(v, NumberStyles.HexNumber); break;
                case "lock": g.Lock = Hex(v); break;
                case "dtr0": g.Dtr0 = Hex(v); break;
                case "dtr1": g.Dtr1 = Hex(v); break;
                case "dtr2": g.Dtr2 = Hex(v); break;
                case "dt": g.Dt = int.Parse(v); break;
                case "pending": g.Pending = int.Parse(v); g.PendingDt = f.Length > 3 ? int.Parse(f[3]) : -1; break;
                case "writeenable": g.WriteEnable = v == "1"; break;
                case "scenes":
                    for (int i = 0; i < 16 && i + 2 < f.Length; i++)
                        g.Scenes[i] = Hex(f[i + 2]);
                    break;
            }
        }

        private void Save()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("# FTDI programmer simulator state (stubs/FTD2XX_NET/SimState.cs describes the format)");
            foreach (SimDevice d in all)
            {
                SimGear g = d.Gear;
                sb.AppendLine("[" + d.Serial + "]");
                sb.AppendLine("com " + d.Com);
                sb.AppendLine("echo " + (d.Echo ? "1" : "0"));
                sb.AppendLine("mode " + d.Mode.ToString("X2"));
                sb.AppendLine("page " + d.Page.ToString("X2"));
                sb.AppendLine("offpage " + d.OffPage.ToString("X2"));
                AppendBytes(sb, "eeprom", d.Eeprom, "X4");
                AppendBytes(sb, "esz", d.Esz, "X2");
                foreach (KeyValuePair<int, byte[]> b in d.Banks)
                    AppendBytes(sb, "bank " + b.Key.ToString("X2"), b.Value, "X2");
                sb.AppendLine("gear short " + g.ShortAdr.ToString("X2"));
                sb.AppendLine("gear actual " + g.Actual.ToString("X2"));
                sb.AppendLine("gear max " + g.Max.ToString("X2"));
                sb.AppendLine("gear min " + g.Min.ToString("X2"));
                sb.AppendLine("gear poweron " + g.PowerOn.ToString("X2"));
                sb.AppendLine("gear failure " + g.Failure.ToString("X2"));
                sb.AppendLine("gear fadetime " + g.FadeTime.ToString("X2"));
                sb.AppendLine("gear faderate " + g.FadeRate.ToString("X2"));
                sb.AppendLine("gear opmode " + g.OpMode.ToString("X2"));
                sb.AppendLine("gear curve " + g.Curve.ToString("X2"));
                sb.AppendLine("gear powerondelay " + g.PowerOnDelay.ToString("X2"));
                sb.AppendLine("gear groups " + g.Groups.ToString("X4"));
                sb.AppendLine("gear lock " + g.Lock.ToString("X2"));
                sb.AppendLine("gear scenes " + BitConverter.ToString(g.Scenes).Replace("-", " "));
                sb.AppendLine("gear dtr0 " + g.Dtr0.ToString("X2"));
                sb.AppendLine("gear dtr1 " + g.Dtr1.ToString("X2"));
                sb.AppendLine("gear dtr2 " + g.Dtr2.ToString("X2"));
                sb.AppendLine("gear dt " + g.Dt);
                sb.AppendLine("gear pending " + g.Pending + " " + g.PendingDt);
                sb.AppendLine("gear writeenable " + (g.WriteEnable ? "1" : "0"));
            }
            string path = FilePath;
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            string tmp = path + ".tmp";
            File.WriteAllText(tmp, sb.ToString());
            if (File.Exists(path))
                File.Delete(path);
            File.Move(tmp, path);
        }

        private static void AppendBytes(StringBuilder sb, string key, byte[] data, string adrFormat)
        {
            for (int adr = 0; adr < data.Length; adr += 16)
            {
                int n = Math.Min(16, data.Length - adr);
                bool blank = true;
                for (int i = 0; i < n; i++)
                    blank &= data[adr + i] == 0;
                if (blank)
                    continue;
                sb.Append(key).Append(' ').Append(adr.ToString(adrFormat));
                for (int i = 0; i < n; i++)
                    sb.Append(' ').Append(data[adr + i].ToString("X2"));
                sb.AppendLine();
            }
        }
    }
}
