// Stand-in for the FEIG SDK's tag handler classes (FEDM.Core.TagHandler), holding only the
// members NfcFEIGWapper calls. A handler sends its frames to the simulated tag in SimNfc.cs
// through the reader module that found it.
using FEDM.Core;

namespace FEDM.Core.TagHandler
{
    public class TH_Base
    {
        internal ReaderModule Module;
        internal string Uid;

        internal TH_Base(ReaderModule module, string uid)
        {
            Module = module;
            Uid = uid;
        }

        /// <summary>
        /// The tag that answers this handler, or null (no reader, or no such tag in the field).
        /// </summary>
        internal SimNfc Tag(out int status)
        {
            status = SimNfc.StatusNotConnected;
            if (!Module.Online)
                return null;
            SimNfc tag = SimNfc.Load();
            status = tag != null && tag.Uid == Uid ? SimNfc.StatusOK : SimNfc.StatusNoTransponder;
            return status == SimNfc.StatusOK ? tag : null;
        }
    }

    public class TH_ISO15693 : TH_Base
    {
        internal TH_ISO15693(ReaderModule module, string uid) : base(module, uid)
        {
        }

        /// <summary>
        /// Sends an ISO 15693 request (without CRC) and returns the tag's reply with flags and
        /// CRC. 0 = OK.
        /// </summary>
        public int TransparentCommand(byte flag, uint responseBits, uint mode, uint timeout, uint optionTimeout, byte[] request, out byte[] response)
        {
            response = new byte[0];
            int status;
            SimNfc tag = Tag(out status);
            return tag == null ? status : tag.Execute(request, out response);
        }
    }

    public class TH_ISO15693_STM_ST25DVxxK : TH_ISO15693
    {
        internal TH_ISO15693_STM_ST25DVxxK(ReaderModule module, string uid) : base(module, uid)
        {
        }

        public uint PresentPassword(byte number, string password)
        {
            int status;
            SimNfc tag = Tag(out status);
            return (uint)(tag == null ? status : tag.PresentPassword(number, password));
        }

        public uint WritePassword(byte number, string password)
        {
            int status;
            SimNfc tag = Tag(out status);
            return (uint)(tag == null ? status : tag.WritePassword(number, password));
        }
    }
}
