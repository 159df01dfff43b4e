/*
 * Sets out the members every programmer or reader driver provides, so callers can use the DMX port
 * or another device through one type. The members cover port handling, frame ending, password and
 * system queries, raw read and write frames, and DMX and DALI commands. In DMXComport, the uint
 * results are 0 for success and 0xFF for failure.
 */
using Communication;
using CommonClassGrp;
using System.Collections.Generic;
using CommonLanguage;

namespace Communication
{
    public interface IProgrammeWapper
    {
        /// <summary>
        /// In DMXComport this stays empty.
        /// </summary>
        Dictionary<string, string> DicScanReader { get; }

        string UiSelectReader { get; set; }

        string ReaderNameInterface { get; }

        string GetSerialName { get; set; }

        byte Comflag { get; set; }

        int UReaderIcRef { get; set; }

        List<string> FEIGDeviceName { get; }



        uint FEIG_Scan(); 

        uint FrontConnect();

        int FrontDisConnect();

        uint GetSystemInformation(out string ReaderUID, out int Memsize, out int NfcIcRef);

        uint PresentPassword(byte PasswordNumber, string Password);

        uint WritePassword(byte PasswordNumber, string Password);

        /// <summary>
        /// When called through this interface, the default uRepflag of 1 here applies, so the
        /// caller waits for an acknowledgment.
        /// </summary>
        uint ProgrammTransmit(string CodeID, uint EepromAdr, byte[] data, ref string Errflag, int uRepflag = 1);

        /// <summary>
        /// Every out parameter is assigned on every path, as the language requires, even when the
        /// call fails.
        /// </summary>
        uint ReadfromTransmit(string CodeID, uint EepromAdr, uint Length, string wdata,
            out uint BlockSize, out byte[] ReadData, out string Errflag);

        void SetFEIGReaderSpecificCfg();

        void SetFEIGReaderSpecificCfgCPR();

        string GetCOMPortName();

        string[] GetFIDIDeviceList(ref string Errstr);

        void OpenSerialNumber(ref string Errstr);

        string ClosePort();

        void EndFrame();

        void EndLineFrame();

        void ErrorEndFrame();

        void ErrorSeriesEndFrame();

        void EndOffLineFrame();

        void EndCommandFrame();

        void ResetFrame();

        //DMX
        uint InterfaceReady(int uproductfg); //from caller

        /// <summary>
        /// bModelFg receives the model text read from the device.
        /// </summary>
        uint InterfaceTest(bool bConnteFlag, ref string bModelFg);

        uint DMX512_SendDimCmd(Dictionary<int, byte> dicChannel);

        uint DMX512_SendALLDimCmd(byte dimValue);

        /// <summary>
        /// Returns the byte read. When sErrstr is not empty, that value is a default, not data from
        /// the device.
        /// </summary>
        uint ReadDimCurve(byte shtAdr, uint index, int totalchcount, ref string sErrstr);

        string DaliCommandDownLoad(string daliData, bool dalitwice, bool daliExpectedResponse, ref byte responseStatus);
    }
}
