using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace CydeTec
{
    /// <summary>
    /// Registration check. The machine code is made from this computer; the registration file beside
    /// the executable must hold the HMAC-SHA256 of that machine code under the key given to the
    /// constructor. A stored code is only compared here; no code is made for the user.
    /// </summary>
    public class Reg
    {
        public enum emVerifyMode { Both }

        public const string RegFileName = "Register.dat";
        private readonly string key;
        private emVerifyMode verifyMode = emVerifyMode.Both;

        public Reg(string key)
        {
            this.key = key ?? "";
        }

        public emVerifyMode VerifyMode
        {
            set { verifyMode = value; }
        }

        public static string RegFilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, RegFileName); }
        }

        /// <summary>
        /// Both: the computer name and the first network card address, hashed to 16 hex digits.
        /// </summary>
        public string MachineCode
        {
            get
            {
                string mac = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(n => n.GetPhysicalAddress().ToString())
                    .Where(s => s != "" && s.Trim('0') != "")
                    .OrderBy(s => s).FirstOrDefault() ?? "";
                byte[] hash;
                using (SHA256 sha = SHA256.Create())
                {
                    hash = sha.ComputeHash(Encoding.UTF8.GetBytes(verifyMode + "|" + Environment.MachineName.ToUpper() + "|" + mac));
                }
                string hex = BitConverter.ToString(hash, 0, 8).Replace("-", "");
                return hex.Substring(0, 4) + "-" + hex.Substring(4, 4) + "-" + hex.Substring(8, 4) + "-" + hex.Substring(12, 4);
            }
        }

        /// <summary>
        /// Returns regRlts[0] ("100F") unless the registration file holds a code that verifies.
        /// </summary>
        public string VerifyIsRegister()
        {
            try
            {
                if (File.Exists(RegFilePath) && CheckCode(File.ReadAllText(RegFilePath)))
                {
                    return CommonParameters.regRlts[2];
                }
            }
            catch
            {
            }
            return CommonParameters.regRlts[0];
        }

        /// <summary>
        /// Stores the code only when it verifies for this computer.
        /// </summary>
        public bool Register(string code)
        {
            if (!CheckCode(code))
            {
                return false;
            }
            File.WriteAllText(RegFilePath, code.Trim());
            return true;
        }

        private bool CheckCode(string code)
        {
            string given = (code ?? "").Replace("-", "").Replace(" ", "").Trim().ToUpper();
            if (given.Length != 32 || key == "")
            {
                return false;
            }
            byte[] mac;
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key)))
            {
                mac = hmac.ComputeHash(Encoding.UTF8.GetBytes(MachineCode));
            }
            string expected = BitConverter.ToString(mac, 0, 16).Replace("-", "");
            int diff = 0;
            for (int i = 0; i < 32; i++)
            {
                diff |= given[i] ^ expected[i];
            }
            return diff == 0;
        }
    }
}
