namespace DALRIVIK.TestItems
{
    /// <summary>
    /// 调光模式: the mode codes UControlDimSet gives ModeSetItems (Timer 1, PWM 3, XY 5).
    /// </summary>
    public enum DimMode
    {
        PressureDetect = 1,
        DALI = 3,
        OldTenVd = 5
    }

    /// <summary>
    /// NFC接口选择; Select_BLE (0) is the default the items compare with.
    /// </summary>
    public enum NFCInterfaceSelect
    {
        Select_BLE,
        Select_UART,
        Select_DMX
    }

    /// <summary>
    /// EEPROM addresses of the DALI output-format and bus-supply bytes.
    /// </summary>
    public enum BBPRDataAdr
    {
        ADR33 = 33,
        ADR64 = 64
    }

    /// <summary>
    /// How a DALIRestoreInfo entry is written; it takes the bank slot, so the values lie outside the banks used (0x33, 0x34).
    /// </summary>
    public class DALI_COMMAND
    {
        public const int DALI_WRITE_BYTE = 0xF0;
        public const int DALI_PAGE_SEL = 0xF1;
        public const int DALI_WR_OLC_TMR = 0xF2;
    }

    /// <summary>
    /// Data kind of a DALIRestoreInfo entry written with a DALI_COMMAND.
    /// </summary>
    public class WRITECMD_TYPE
    {
        public const int CMDTYPE_NONE = 0;
        public const int CMDTYPE_BYTE = 1;
        public const int CMDTYPE_OLC_TMR = 2;
    }
}
