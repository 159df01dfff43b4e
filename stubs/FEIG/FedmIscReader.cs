// Stand-in for the FEIG SDK's OBID reader classes (FedmIscReader, FedmIscReaderInfo), holding
// only the members NfcFEIGWapper calls: the reader configuration kept in memory as named
// parameters and raw configuration blocks of the simulated reader.
using System.Collections.Generic;
using FEDM.Core.Utility;

namespace OBID
{
    public class FedmIscReaderInfo
    {
        public byte[] RfcSwVer = new byte[] { 2, 0 };
    }

    public class FedmIscReader
    {
        Dictionary<string, long> config = new Dictionary<string, long>();
        Dictionary<string, byte[]> blocks = new Dictionary<string, byte[]>();

        public int ResetCompleteConfiguration(bool eeprom)
        {
            config.Clear();
            blocks.Clear();
            return 0;
        }

        /// <summary>
        /// Reads nothing and returns 0. The SDK loads the configuration from the device, so here
        /// values come only from earlier SetConfigPara calls.
        /// </summary>
        public int ReadCompleteConfiguration(bool eeprom)
        {
            return 0;
        }

        public int ApplyConfiguration(bool eeprom)
        {
            return 0;
        }

        public int TestConfigPara(string id)
        {
            return 0;
        }

        public int GetConfigPara(string id, out uint value, bool eeprom)
        {
            long v;
            config.TryGetValue(id, out v);
            value = (uint)v;
            return 0;
        }

        public int GetConfigPara(string id, out byte value, bool eeprom)
        {
            long v;
            config.TryGetValue(id, out v);
            value = (byte)v;
            return 0;
        }

        public int SetConfigPara(string id, uint value, bool eeprom)
        {
            config[id] = value;
            return 0;
        }

        public int SetConfigPara(string id, long value, bool eeprom)
        {
            config[id] = value;
            return 0;
        }

        public FedmIscReaderInfo ReadReaderInfo()
        {
            return new FedmIscReaderInfo();
        }

        /// <summary>
        /// 80 "bb" reads configuration block bb (16 bytes, as hex); 81 "bb" + data writes it.
        /// </summary>
        public int SendProtocol(byte command, string request, out string response)
        {
            response = "";
            string block = request.Length >= 2 ? request.Substring(0, 2) : "";
            byte[] data;
            if (!blocks.TryGetValue(block, out data))
                data = new byte[16];
            if (command == 0x80)
            {
                response = HexConvert.ByteArrayToHexString(data);
                return 0;
            }
            if (command == 0x81)
            {
                blocks[block] = HexConvert.HexStringToByteArray(request.Substring(2));
                return 0;
            }
            return 0x95;
        }
    }
}
