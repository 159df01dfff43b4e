/*
 * Declares the pieces for driver memory access: a change-notification delegate with no arguments,
 * an interface whose members read or write driver data through an IProgrammeWapper link, and an
 * enum naming memory and chip types. The read members hand data back as a string, with a ref bool
 * passed back alongside it, and the write members return a bool.
 */
using Communication;
using CommonClassGrp;

namespace Communication
{
    /// <summary>
    /// Handler type with no arguments, used for change notifications.
    /// </summary>
    public delegate void ChangedEventHandler();

    //根据PIC或者FL年型
    //1,有需要写EEP地址内容的寄存器数组
    public interface DALIOptInterface
    {
        //连续读取功能
        //闪调中的“x~x”，“jump”功能 错误读取
        string ReadDriverInfo(int BankValue, byte Adr, byte DTR0, int sendadr , ref bool RtnFlag, IProgrammeWapper InterFuncation, int Count,int leng);

        //连续写入功能
        //每写入十个等待并且冷却 ES420除外
        bool WriteDriverInfo(int BankValue, byte Adr, byte DTR0, int sendadr,  string Data, int WriteCheck, IProgrammeWapper InterFuncation, int Count, int leng);

        //读USERID 区域
        string EEPByteReadUserID(byte Adr, int sendadr, ref bool RtnFlag, IProgrammeWapper InterFuncation);


        //写MULCH ESZ byte
        bool WriteMulCHESZbyte(byte DTR1, int sendadr, int WriteCheck, string Data, IProgrammeWapper InterFuncation);

        //读取MULCH ESZ byte
        string ReadMULChESZByte(byte DTR1, int sendadr, ref bool RtnFlag, IProgrammeWapper InterFuncation);
    }

    /// <summary>
    /// Explicit values: PIC 0 and NVType 1; the rest follow on from 2.
    /// </summary>
    public enum EEPROMType 
    {
        PIC = 0,
        NVType = 1,
        TWOSType,
        THREEType,
        FOURTYPE,
        FIVETYPE,
        SIXTYPE,
        /// <summary>
        /// Counting on from TWOSType at 2, AT24C01 is 7 and DALI is 11.
        /// </summary>
        AT24C01,
        AT24C02,
        AT24C04,
        AT24C08,
        DALI,
        IR,
        RelayDali,
        DALI2,
        DALI2_8K_132,
        DALINV182,
        IIC2,
        DALIEEPROM_1KXN,
        DALIEEPROM_2KXN,
        DEF,
        /// <summary>
        /// This member follows DEF at 20, so it is 21.
        /// </summary>
        IDENTIFY_ADR4_M39_P120,
        IDENTIFY_ADR5_M40_P100,
        IDENTIFY_ADR6_M41_P100,
        DT8,
        DT8_1_8,
        DT8_1_9,
        EEP113,
        EEP178,
        EEP179,
        EEPROM256,
        EEPROM2048,
        ForwardPhaseType256,
        EEPType_F006B_8838_8827,
        EEPType_F011D_256_2,
        EEPType_F011D_640_1,
        eEEPROM8Bit,
        eEEPROM64Bit,
        eEEPROM128Bit,
        eEEPROM256Bit,
        FSL2550_OUTP099,
        FXD1590_OUTP052,
        FXD1850,
        I2C_24XX64,
        I2C_24XX128,
        I2C_24XXX1025,
        LB12,
        LB22,
        LB31,
        LB32,
        LB33,
        PageSize8,
        PageSize16,
        PageSize32,
        PR32Byte,
        PR64Byte,
        PR128Byte,
        PROT_25080,
        PROT_FM24C512,
        PROT_FM24C1024,
        PROT_NONE,
        X24256,
        X24512,
        /// <summary>
        /// X24M01 is the last member, with value 63. The values depend on position, so inserting a
        /// member in the middle renumbers every one after it.
        /// </summary>
        X24M01,
    }

}
