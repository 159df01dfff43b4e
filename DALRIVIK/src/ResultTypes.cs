namespace DALRIVIK
{
    /// <summary>
    /// FormResult's fa argument: 0 = a write run (updates the counters), 1 = a read.
    /// </summary>
    public class IntelligentProgrammerResult
    {
        public const int Write = 0;
        public const int Read = 1;
    }

    /// <summary>
    /// FormResult's Disf argument for the pages that pass one.
    /// </summary>
    public class FrmResultID
    {
        public const int DALIColorDim = 1;
    }
}

namespace DALRIVIK.Main
{
    /// <summary>
    /// Store type in a DALIRestoreInfo index slot: a 16-bit value, high byte first.
    /// </summary>
    public enum Enum_AdrReStoreType
    {
        EnumReSoreType16Bit
    }
}
