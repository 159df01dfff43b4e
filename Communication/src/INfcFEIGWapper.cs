/*
 * Declares what a reader wrapper must offer: finding and selecting readers, connecting and
 * disconnecting, reading system information, presenting or writing passwords, writing and reading
 * EEPROM data, managing a serial port, and signalling frame states.
 */
using System.Collections.Generic;

namespace Communication
{
	public interface INfcFEIGWapper
	{
		Dictionary<string, string> DicScanReader
		{
			get;
		}
		string UiSelectReader
		{
			get;
			set;
		}
		string ReaderNameInterface
		{
			get;
		}
		string GetSerialName
		{
			get;
			set;
		}
		bool Comflag
		{
			get;
			set;
		}
		List<string> FEIGDeviceName
		{
			get;
		}

		uint FEIG_Scan();

		uint FrontConnect();

		/// <summary>
		/// Returns int, while the other reader operations return uint.
		/// </summary>
		int FrontDisConnect();

		uint GetSystemInformation(out string ReaderUID, out int Memsize, out int NfcIcRef);

		uint PresentPassword(byte PasswordNumber, string Password);

		uint WritePassword(byte PasswordNumber, string Password);

		/// <summary>
		/// Errflag is passed by ref, so callers must initialise it before calling.
		/// </summary>
		uint ProgrammTransmit(string CodeID, uint EepromAdr, uint length, string data, ref string Errflag);

		/// <summary>
		/// BlockSize, ReadData and Errflag are out parameters, so every implementation must assign
		/// them before returning normally.
		/// </summary>
		uint ReadfromTransmit(string CodeID, uint EepromAdr, uint Length, string wdata, out uint BlockSize, out byte[] ReadData, out string Errflag);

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

		void ResetFrame();
	}
}
