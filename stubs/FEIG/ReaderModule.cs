// Stand-in for the FEIG SDK's FEDM.Core reader classes (ReaderModule with its port, table,
// command and tag groups, and UsbManager), holding only the members NfcFEIGWapper calls. They
// drive the simulated reader and tag in SimNfc.cs.
using System.Collections.Generic;
using FEDM.Core.TagHandler;
using OBID;

namespace FEDM.Core
{
    public class ReaderModule
    {
        FedmIscReader impl = new FedmIscReader();

        public ReaderPort IPort { get; private set; }
        public HmTable IHmTable { get; private set; }
        public ReaderCommand ICmd { get; private set; }
        public TagInventory ITag { get; private set; }

        public ReaderModule()
        {
            IPort = new ReaderPort();
            IHmTable = new HmTable();
            ICmd = new ReaderCommand(this);
            ITag = new TagInventory(this);
        }

        /// <summary>
        /// Connected to the reader that is still attached.
        /// </summary>
        internal bool Online
        {
            get { return IPort.IsConnected() && SimNfc.ReaderAttached && IPort.DeviceId == SimNfc.ReaderId; }
        }

        /// <summary>
        /// Only reports status. No field state is kept, so RF off does not stop a later inventory
        /// or command from reaching the tag.
        /// </summary>
        public int RfOff()
        {
            return Online ? SimNfc.StatusOK : SimNfc.StatusNotConnected;
        }

        public FedmIscReader GetReaderImpl()
        {
            return impl;
        }
    }

    public class ReaderPort
    {
        bool connected;
        internal long DeviceId;

        public bool IsConnected()
        {
            return connected;
        }

        public int ConnectUSB(long deviceID)
        {
            if (!SimNfc.ReaderAttached || deviceID != SimNfc.ReaderId)
                return SimNfc.StatusNotConnected;
            DeviceId = deviceID;
            connected = true;
            return SimNfc.StatusOK;
        }

        public int DisConnect()
        {
            connected = false;
            return SimNfc.StatusOK;
        }
    }

    public class HmTable
    {
        int size;

        public int SetSize(int count)
        {
            size = count;
            return SimNfc.StatusOK;
        }
    }

    public class ReaderCommand
    {
        ReaderModule module;
        Dictionary<string, string> para = new Dictionary<string, string>();

        internal ReaderCommand(ReaderModule owner)
        {
            module = owner;
        }

        public int SetCommandPara(string id, byte value)
        {
            para[id] = value.ToString("X2");
            return SimNfc.StatusOK;
        }

        public int SetCommandPara(string id, string value)
        {
            para[id] = value;
            return SimNfc.StatusOK;
        }

        string Para(string id)
        {
            string v;
            return para.TryGetValue(id, out v) ? v : "";
        }

        /// <summary>
        /// 69 = RF reset; B1 = ISO host command built from SetCommandPara (request byte B3 =
        /// present password, B1 = write password, then UID, password number and password).
        /// </summary>
        public int SendProtocol(byte command)
        {
            if (!module.Online)
                return SimNfc.StatusNotConnected;
            if (command == 0x69)
                return SimNfc.StatusOK;
            if (command != 0xB1)
                return SimNfc.StatusIsoError;
            SimNfc tag = SimNfc.Load();
            if (tag == null || Para("03 10 11 06 08 00 00").ToUpper() != tag.Uid)
                return SimNfc.StatusNoTransponder;
            byte number = System.Convert.ToByte(Para("03 10 12 14 01 00 00"), 16);
            string password = Para("03 10 12 15 04 00 00");
            string request = Para("03 10 11 00 01 00 00");
            if (request == "B3")
                return tag.PresentPassword(number, password);
            if (request == "B1")
                return tag.WritePassword(number, password);
            return SimNfc.StatusIsoError;
        }

        /// <summary>
        /// B0 with "2600" = ISO inventory; the reply is the tag count then, per tag, the
        /// transponder type, DSFID and UID.
        /// </summary>
        public int SendProtocol(byte command, string request, out string response)
        {
            response = "";
            if (!module.Online)
                return SimNfc.StatusNotConnected;
            if (command != 0xB0 || request != "2600")
                return SimNfc.StatusIsoError;
            SimNfc tag = SimNfc.Load();
            if (tag == null)
                return SimNfc.StatusNoTransponder;
            response = "01" + "03" + "00" + tag.Uid;
            return SimNfc.StatusOK;
        }
    }

    public class TagInventory
    {
        ReaderModule module;

        internal TagInventory(ReaderModule owner)
        {
            module = owner;
        }

        /// <summary>
        /// Tags in the field keyed by UID (hex, most significant byte first).
        /// </summary>
        public Dictionary<string, TH_Base> Inventory(bool all, byte mode, byte antennas)
        {
            Dictionary<string, TH_Base> tags = new Dictionary<string, TH_Base>();
            SimNfc tag = module.Online ? SimNfc.Load() : null;
            if (tag != null)
                tags.Add(tag.Uid, new TH_ISO15693_STM_ST25DVxxK(module, tag.Uid));
            return tags;
        }
    }

    public class UsbManager
    {
        static readonly UsbManager instance = new UsbManager();

        public static UsbManager Instance
        {
            get { return instance; }
        }

        public class ScanListItem
        {
            public long deviceID;
            public string deviceName;
        }

        public List<ScanListItem> Scan(int timeout)
        {
            List<ScanListItem> list = new List<ScanListItem>();
            if (SimNfc.ReaderAttached)
                list.Add(new ScanListItem { deviceID = SimNfc.ReaderId, deviceName = SimNfc.ReaderName });
            return list;
        }
    }
}
