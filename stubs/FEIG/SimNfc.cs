// Stand-in for the hardware behind the FEIG SDK: one simulated USB reader and one ISO 15693 tag
// in its field. The SDK stand-in classes (ReaderModule.cs, FedmIscReader.cs, TagHandler.cs) call
// into this file. Settings are environment variables, read at each use:
//   FEIG_SIM_READER_ID  device ID of the reader, hex (default 26161929)
//   FEIG_SIM_NO_READER  1 = no reader attached
//   FEIG_SIM_STATE      tag state file (default feig_sim_tag.txt beside this assembly)
//   FEIG_SIM_TAG_UID    tag UID, 16 hex digits, most significant byte first (default E00224001A2B3C4D)
//   FEIG_SIM_IC_REF     tag IC reference, decimal (default 36)
//   FEIG_SIM_TAG_SIZE   tag memory in bytes, a multiple of 4, used when the state file is made (default 2048)
//   FEIG_SIM_NO_TAG     1 = no tag in the field
// The state file holds key=value lines: uid, icref, pwd<n> and mem (the memory as hex). A new
// tag has model bytes 04 0A 2C 02 BC at byte 11 and chip type "4S" at byte 18, the rest 00.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using FEDM.Core.Utility;

namespace FEDM.Core
{
    internal class SimNfc
    {
        public const int StatusOK = 0;
        public const int StatusNoTransponder = 0x01;
        public const int StatusIsoError = 0x95;
        public const int StatusNotConnected = -1;

        public const string ReaderName = "ID ISC.PRH101-U";

        public string Uid;
        public int IcRef;
        public byte[] Mem;
        public Dictionary<int, string> Passwords = new Dictionary<int, string>();

        public static string Setting(string name, string def)
        {
            string s = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(s) ? def : s;
        }

        public static bool ReaderAttached
        {
            get { return Setting("FEIG_SIM_NO_READER", "0") != "1"; }
        }

        public static long ReaderId
        {
            get { return Convert.ToInt64(Setting("FEIG_SIM_READER_ID", "26161929"), 16); }
        }

        static string StatePath
        {
            get { return Setting("FEIG_SIM_STATE", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "feig_sim_tag.txt")); }
        }

        /// <summary>
        /// The tag in the field, or null when there is none.
        /// </summary>
        public static SimNfc Load()
        {
            if (Setting("FEIG_SIM_NO_TAG", "0") == "1")
                return null;
            SimNfc t = new SimNfc();
            t.Uid = "E00224001A2B3C4D";
            t.IcRef = 36;
            if (File.Exists(StatePath))
            {
                foreach (string line in File.ReadAllLines(StatePath))
                {
                    int i = line.IndexOf('=');
                    if (i < 0)
                        continue;
                    string k = line.Substring(0, i).Trim().ToLower(), v = line.Substring(i + 1).Trim();
                    if (k == "uid") t.Uid = v.ToUpper();
                    else if (k == "icref") t.IcRef = Convert.ToInt32(v);
                    else if (k == "mem") t.Mem = HexConvert.HexStringToByteArray(v);
                    else if (k.StartsWith("pwd")) t.Passwords[Convert.ToInt32(k.Substring(3))] = v.ToUpper();
                }
            }
            if (t.Mem == null)
            {
                t.Mem = new byte[Convert.ToInt32(Setting("FEIG_SIM_TAG_SIZE", "2048")) / 4 * 4];
                new byte[] { 0x04, 0x0A, 0x2C, 0x02, 0xBC }.CopyTo(t.Mem, 11);
                new byte[] { 0x34, 0x53 }.CopyTo(t.Mem, 18);
            }
            t.Uid = Setting("FEIG_SIM_TAG_UID", t.Uid).ToUpper();
            t.IcRef = Convert.ToInt32(Setting("FEIG_SIM_IC_REF", t.IcRef.ToString()));
            t.Save();
            return t;
        }

        public void Save()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("uid=" + Uid);
            sb.AppendLine("icref=" + IcRef);
            foreach (KeyValuePair<int, string> p in Passwords)
                sb.AppendLine("pwd" + p.Key + "=" + p.Value);
            sb.AppendLine("mem=" + HexConvert.ByteArrayToHexString(Mem));
            File.WriteAllText(StatePath, sb.ToString());
        }

        /// <summary>
        /// Answers one ISO 15693 request frame (no CRC; UID and block numbers least significant
        /// byte first). The reply is [flags][data][CRC x2]; flags 01 carries an error code.
        /// Returns StatusNoTransponder with no reply when the frame is addressed to another UID.
        /// </summary>
        public int Execute(byte[] req, out byte[] rsp)
        {
            rsp = new byte[0];
            if (req == null || req.Length < 2)
                return StatusNoTransponder;
            byte flags = req[0], cmd = req[1];
            int p = 2;
            byte param = 0;
            if (cmd == 0x3B)
                param = req[p++];
            byte[] uidLsb = HexConvert.HexStringToByteArray(Uid);
            Array.Reverse(uidLsb);
            if ((flags & 0x20) != 0)
            {
                if (req.Length < p + 8)
                    return StatusNoTransponder;
                for (int i = 0; i < 8; i++)
                    if (req[p + i] != uidLsb[i])
                        return StatusNoTransponder;
                p += 8;
            }
            // Extended commands and the option-flag forms the wrapper sends for IC refs 110/78
            // carry 16-bit block numbers.
            bool wide = cmd == 0x33 || cmd == 0x34 || (flags & 0x08) != 0;
            int blocks = Mem.Length / 4;
            List<byte> data = new List<byte>();
            try
            {
                switch (cmd)
                {
                    case 0x23:
                    case 0x33:
                    case 0x24:
                    case 0x34:
                    case 0x21:
                        {
                            int first = wide ? req[p] | (req[p + 1] << 8) : req[p];
                            p += wide ? 2 : 1;
                            int count = 1;
                            if (cmd != 0x21)
                            {
                                count = (cmd == 0x33 || cmd == 0x34 ? req[p] | (req[p + 1] << 8) : req[p]) + 1;
                                p += cmd == 0x33 || cmd == 0x34 ? 2 : 1;
                            }
                            if (first + count > blocks)
                                return Error(0x10, out rsp);
                            if (cmd == 0x23 || cmd == 0x33)
                            {
                                for (int i = 0; i < count * 4; i++)
                                    data.Add(Mem[first * 4 + i]);
                            }
                            else
                            {
                                if (req.Length - p != count * 4)
                                    return Error(0x0F, out rsp);
                                Array.Copy(req, p, Mem, first * 4, count * 4);
                                Save();
                            }
                            break;
                        }
                    case 0x2B:
                    case 0x3B:
                        {
                            if (cmd == 0x2B)
                                param = 0x0F;
                            data.Add(param);
                            data.AddRange(uidLsb);
                            if ((param & 0x01) != 0) data.Add(0x00);   // DSFID
                            if ((param & 0x02) != 0) data.Add(0x00);   // AFI
                            if ((param & 0x04) != 0)
                            {
                                int nb = (cmd == 0x2B ? Math.Min(blocks, 256) : blocks) - 1;
                                data.Add((byte)nb);
                                if (cmd == 0x3B) data.Add((byte)(nb >> 8));
                                data.Add(0x03);                        // block size - 1
                            }
                            if ((param & 0x08) != 0) data.Add((byte)IcRef);
                            break;
                        }
                    default:
                        return Error(0x01, out rsp);
                }
            }
            catch (IndexOutOfRangeException)
            {
                return Error(0x0F, out rsp);
            }
            data.Insert(0, 0x00);
            rsp = WithCrc(data);
            return StatusOK;
        }

        public int PresentPassword(byte number, string password)
        {
            string pw;
            if (!Passwords.TryGetValue(number, out pw))
                pw = "00000000";
            return pw == (password ?? "").ToUpper() ? StatusOK : StatusIsoError;
        }

        public int WritePassword(byte number, string password)
        {
            Passwords[number] = (password ?? "").ToUpper();
            Save();
            return StatusOK;
        }

        static int Error(byte code, out byte[] rsp)
        {
            rsp = WithCrc(new List<byte> { 0x01, code });
            return StatusIsoError;
        }

        static byte[] WithCrc(List<byte> frame)
        {
            // ISO 15693 CRC-16: reflected polynomial 0x8408, preset FFFF, complemented, LSB first.
            ushort crc = 0xFFFF;
            foreach (byte b in frame)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0x8408 : crc >> 1);
            }
            crc = (ushort)~crc;
            frame.Add((byte)crc);
            frame.Add((byte)(crc >> 8));
            return frame.ToArray();
        }
    }
}
