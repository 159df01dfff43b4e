/*
 * Sends a one-byte command through the programmer wrapper, but only when the active protocol is
 * DMX_Programmer; with any other protocol both methods send nothing and return true. A nonzero
 * transmit result is turned into a formatted message, which replaces sErrstr, and the method
 * returns false.
 */
namespace DALRIVIK
{
    using Communication;
    using CommonClassGrp;

    public static class ClassMulChSet
    {
        public static bool StorageData(IProgrammeWapper InterWrapper, string tmpcpde, string NoResponseStr, string ResponseErr, ref string sErrstr)
        {
            if (ProtocolManager.eProtocolType == ProtocolType.DMX_Programmer)
            {
                // The payload is a single zero byte with length 1. This call and the one in
                // ResetData differ only in the second argument, 0x51 here and 80 there.
                uint result = (InterWrapper as IProgrammeWapper).ProgrammTransmit("9D", 0x51, new byte[1], ref sErrstr, 1);
                if (result != 0)
                {
                    sErrstr = ClassFuncation.GetWriteErrStr(tmpcpde, sErrstr, NoResponseStr, ResponseErr);
                    return false;
                }
            }
            return true;
        }

        public static bool ResetData(IProgrammeWapper InterWrapper, string tmpcpde, string NoResponseStr, string ResponseErr, ref string sErrstr)
        {
            if (ProtocolManager.eProtocolType == ProtocolType.DMX_Programmer)
            {
                uint result = (InterWrapper as IProgrammeWapper).ProgrammTransmit("9D", 80, new byte[1], ref sErrstr, 1);
                if (result != 0)
                {
                    sErrstr = ClassFuncation.GetWriteErrStr(tmpcpde, sErrstr, NoResponseStr, ResponseErr);
                    return false;
                }
            }
            return true;
        }
    }
}
