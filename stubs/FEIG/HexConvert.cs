// Stand-in for the FEIG SDK's hex helper (FEDM.Core.Utility.HexConvert), holding only the
// members NfcFEIGWapper calls.
using System;

namespace FEDM.Core.Utility
{
    public static class HexConvert
    {
        public static byte[] HexStringToByteArray(string hex)
        {
            hex = hex.Replace(" ", "");
            byte[] b = new byte[hex.Length / 2];
            for (int i = 0; i < b.Length; i++)
                b[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return b;
        }

        public static string ByteArrayToHexString(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "");
        }
    }
}
