namespace CRC_CCITT
{
    /// <summary>
    /// CRC-16/CCITT (polynomial 0x1021, initial value 0xFFFF, MSB first, no final XOR) used to check
    /// downloaded update files against the CRC-16 values in Gupdate.xml.
    /// </summary>
    public class CRC16_Calc
    {
        public CRC16_Calc()
        {
        }

        /// <summary>
        /// CRC of the first len bytes of data; "123456789" gives 0x29B1.
        /// </summary>
        public ushort CRC16NX(byte[] data, int len)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= (ushort)(data[i] << 8);
                for (int j = 0; j < 8; j++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }
            return crc;
        }
    }
}
