/*
 * Defines two nested plain records that keep one command's pieces together. The first holds a
 * head, an offset, a length and a data string; the second holds a channel byte, bank and EEP
 * values, an offset index, a length and a data string. Each constructor copies its arguments into
 * public fields unchanged.
 */
using CommonDB;

namespace CommonClassGrp
{
    public static class ClassMulChannel
    {
        /// <summary>
        /// NFC 数据
        /// </summary>
        public class ClassDmxCmd
        {
            /// <summary>
            /// The fields are public and writable, and the length is stored apart from the data
            /// string, so nothing keeps the two consistent.
            /// </summary>
            public string DmxCmdHead;
            public uint DmxCmdOffset;
            public uint DmxCmdLength;
            public string DmxCmdData;
            public ClassDmxCmd(string DmxCmdHeadTmp, uint DmxCmdOffsetTmp, uint DmxCmdLengthTmp, string DmxCmdDataTmp)
            {
                DmxCmdHead = DmxCmdHeadTmp;
                DmxCmdOffset = DmxCmdOffsetTmp;
                DmxCmdLength = DmxCmdLengthTmp;
                DmxCmdData = DmxCmdDataTmp;
            }
        }

        /// <summary>
        /// 写入的数据
        /// </summary>
        public class ClassMulEEPCmd
        {
            public  byte    CHorESZByte;                       // 写入的Cbank通道标识
            public  int     uBankValue;                        // 根据不同的通道数计算通道的偏移
            public  int     uEEPValue;                         // NFC的地址
            public  byte    uBankOffsetIndex;                  // NFC前的地址偏移
            public  int     DataLength;                        // 数据长度           
            public  string  sDatastr;                         //数据
            /// <summary>
            /// No argument is checked, so a null data string or a length that does not match it is
            /// stored as given.
            /// </summary>
            public ClassMulEEPCmd(byte CHorESZByteTmp, int uBankValueTmp, int uEEPValueTmp, byte uBankOffsetIndexTmp, int DataLengthTmp, string sDatastrTmp)
            {
                CHorESZByte = CHorESZByteTmp;
                uBankValue = uBankValueTmp;
                uEEPValue = uEEPValueTmp;
                uBankOffsetIndex = uBankOffsetIndexTmp;
                DataLength = DataLengthTmp;
                sDatastr = sDatastrTmp;

            }
        }
    }
}
