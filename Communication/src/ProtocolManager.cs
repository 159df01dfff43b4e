/*
 * Keeps static communication settings and picks the matching IProgrammeWapper implementation. A UI
 * flag goes through SetProtocolTypeCFG into eProtocolType. SetProtocolParameters must then be
 * called to replace nowProgrammeWapper with an FTDI, NFC or DMX wrapper that receives sProgrammeID
 * or sProgrammeName. Other code reaches the device through nowProgrammeWapper, which starts out as
 * an FTDI wrapper.
 */
using CommonClassGrp;
using CommonLanguage;
using FTD2XX_NET;  // Driver from futdevices
using System.Linq;
using System.Windows.Forms;

namespace Communication
{
    public class ProtocolManager
    {
        public static ProductType eProductType = ProductType.Dimming;  //产品类型
        public static ProtocolType eProtocolType = ProtocolType.PRG_Programmer;  //减少UI耦合
        public static EEPROMType eEEPROMType = EEPROMType.TWOSType; //EPPROM类型

        public static byte uShortAdr = 0xFF;  //每个调节器DALI通讯地址,

        public static string sProgrammeID = string.Empty;
        public static string sProgrammeName = string.Empty;
        public static IProgrammeWapper nowProgrammeWapper = new FTDIPRGWapper();

        public static int uComNFCchipEndSpace = 1024; // 纯NFC芯片时，NFC芯片所能读写的最大空间

        public static void SetProtocolParameters()
		{

			// Both programmer types use the FTDI wrapper, which takes the ID as its serial name.
			// NFC takes the name as its serial name and the ID as its selected reader. Any other
			// type falls back to DMX.
			if (eProtocolType == ProtocolType.PRG_Programmer || eProtocolType == ProtocolType.PRG_DALI_Programmer)
			{
				nowProgrammeWapper = new FTDIPRGWapper();
				nowProgrammeWapper.GetSerialName = sProgrammeID;
			}
			else if (eProtocolType == ProtocolType.NFC_Programmer)
			{
                nowProgrammeWapper = new NfcFEIGWapper();
                nowProgrammeWapper.GetSerialName = sProgrammeName;
                nowProgrammeWapper.UiSelectReader = sProgrammeID;
            }
            else 
            {
                nowProgrammeWapper = new DMXComport();
                nowProgrammeWapper.GetSerialName = sProgrammeName;
            }
		}

        /// <summary>
        /// 设置协议方式
        /// </summary>
        /// <param name="flag">与界面操作对应</param>
        public static void SetProtocolTypeCFG(int flag)
        {
            // Flags outside 0 to 3 leave eProtocolType unchanged.
            if (flag==0)
            {
                eProtocolType = ProtocolType.PRG_Programmer;
            }
            else if (flag == 1)
            {
                eProtocolType = ProtocolType.PRG_DALI_Programmer;
            }
            else if (flag == 2)
            {
                eProtocolType = ProtocolType.NFC_Programmer;
            }
            else if (flag == 3)
            {
                eProtocolType = ProtocolType.DMX_Programmer;
            }
          
        }



    }
}
