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
    /// Explicit values: PIC 0 and NVType 1; the rest follow on as 2 to 6.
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
    }

}
