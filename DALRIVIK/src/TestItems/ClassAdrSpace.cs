/*
 * Holds the static queues and buffers that items fill before a device write or read, and counts
 * DALI frames from them. Items put register values into the 4096-byte ItemEEPAdr buffer. Under the
 * DALI programmer they then queue DALIRestoreInfo entries with bank, index and data in
 * lstDALIRetInfo or lstDALIReadInfo; otherwise they queue address/length pairs in DicRecWriteAdr
 * or DicReadRecAdr. CalculateDALIFrameNumbers adds the lengths of the register entries to the
 * count of DALIParaCMDInfo commands in lstDALICMDInfo. All of this state is static and shared by
 * every item, and nothing here clears it, so callers must empty the collections between runs.
 */
using System.Collections.Generic;
using CommonClassGrp;
using Communication;

namespace DALRIVIK.TestItems
{
    public class ClassAdrSpace
    {
        /// <summary>
        /// 写入DALI集合
        /// </summary>
        public static List<ClassAdrSpace.DALIParaCMDInfo> lstDALICMDInfo = new List<DALIParaCMDInfo>();

        /// <summary>
        /// Frame count is the sum of each register entry's ULength plus the number of non-register
        /// commands, clamped to the range 1 to 100. For example, entries of length 1 and 2 plus 3
        /// commands give 6.
        /// </summary>
        public static int CalculateDALIFrameNumbers(List<DALIRestoreInfo> dicRecord)
        {
            int frameNum = 0;
            //寄存器帧数
            for (int i = 0; i < dicRecord.Count; i++)
            {
                // A null list throws NullReferenceException. An empty list adds nothing, so when
                // no commands are queued either, the result falls to the 1-frame default below.
                frameNum += dicRecord[i].ULength;
            }
            //非寄存器帧数
            frameNum += ClassAdrSpace.lstDALICMDInfo.Count;
            if (frameNum == 0)
            {
                frameNum = 1;//默认至少1帧
            }
            else if (frameNum > 100)
            {
                frameNum = 100;//默认上限
            }
            // Only the returned count is bounded; entries in the lists past 100 frames stay where
            // they are.
            return frameNum;
        }

        /// <summary>
        /// 通道Bank信息
        /// </summary>
        /// <param name="uCH">通道号</param>
        public static DALIRestoreInfo ChannelBankInfo(byte uCH)
        {
            // Bank 0x33, index 0x0E, selects the channel. The EEP address is left at 0.
            DALIRestoreInfo info = new DALIRestoreInfo();
            info.UBankAdr = 0x33;
            info.UIndex = 0x0E;
            // A single data byte, matching the ULength of 1 set next. The channel number is sent
            // as given, with no range check.
            info.UWriteData = new byte[] { uCH };
            info.ULength = 1;
            return info;
        }

        /// <summary>
        /// EEP地址高字节信息
        /// </summary>
        /// <param name="uEepAdr">EEP地址</param>
        public static DALIRestoreInfo ESZByteInfo(int uEepAdr)
        {
            DALIRestoreInfo info = new DALIRestoreInfo();
            info.UBankAdr = 0x33;
            // Index 0x0F sits in the same bank 0x33 as the channel entry, and UEEPAdr stays at 0.
            info.UIndex = 0x0F;
            // Only the high byte of the address is sent. For example, 0x1F3 gives 0x01.
            int highByte = uEepAdr / 256;
            // The cast keeps only the low 8 bits of the quotient, so addresses at or above 0x10000
            // wrap. For example, 0x101F3 gives 0x101, which also becomes 0x01.
            info.UWriteData = new byte[] { (byte)highByte };
            info.ULength = 1;
            return info;
        }

        /// <summary>
        /// 读取DALI集合
        /// </summary>
        public static Dictionary<string, string> lstDALICMDRead = new Dictionary<string, string>();

        /// <summary>
        /// 写入编辑DALI集合
        /// </summary>
        public static List<ClassAdrSpace.DALIRestoreInfo> lstDALIRetInfo = new List<DALIRestoreInfo>();

        /// <summary>
        /// 读取编辑DALI集合
        /// </summary>
        public static List<ClassAdrSpace.DALIRestoreInfo> lstDALIReadInfo = new List<DALIRestoreInfo>();

        /// <summary>
        /// 由于场景值与EEP地址不一致，其值保存在此。驱动将从此获取数据。场景自定义字典，key为场景地址，值为场景EEP地址，
        /// </summary>
        private static Dictionary<string, int> dicDALISceneData = new Dictionary<string, int>();
        /// <summary>
        /// 由于Dim的True类型值与EEP地址不一致，其值保存在此。驱动将从此获取数据。场景自定义字典，key为场景地址，值为场景EEP地址，
        /// </summary>
        private static Dictionary<string, int> dicDALIDimData = new Dictionary<string, int>();

        /// <summary>
        /// 场景 由于Dim的True类型值与EEP地址不一致，其值保存在此。驱动将从此获取数据。场景自定义字典，key为场景地址，值为场景EEP地址，
        /// </summary>
        public static Dictionary<string, int> DicDALISceneData
        {
            // The setter swaps in a whole new dictionary, so code still holding the old instance
            // no longer sees the static one.
            get { return ClassAdrSpace.dicDALISceneData; }
            set { ClassAdrSpace.dicDALISceneData = value; }
        }

        /// <summary>
        /// Dim的True类型值与EEP地址不一致，其值保存在此。驱动将从此获取数据。场景自定义字典，key为场景地址，值为场景EEP地址，
        /// </summary>
        public static Dictionary<string, int> DicDALIDimData
        {
            get { return ClassAdrSpace.dicDALIDimData; }
            set { ClassAdrSpace.dicDALIDimData = value; }
        }
        /// <summary>
        /// 写片地址集合
        /// </summary>
        private static Dictionary<int, int> dicRecWriteAdr = new Dictionary<int, int>();

        /// <summary>
        /// 写片地址集合
        /// </summary>
        public static Dictionary<int, int> DicRecWriteAdr
        {
            // Keys are EEP addresses and values are byte counts: the power item adds 1 for its
            // selector and 2 for a power word. Dictionary.Add on an address that is already queued
            // throws ArgumentException.
            get { return ClassAdrSpace.dicRecWriteAdr; }
            set { ClassAdrSpace.dicRecWriteAdr = value; }
        }

        /// <summary>
        /// 读片集合地址
        /// </summary>
        private static Dictionary<int, int> dicReadRecAdr = new Dictionary<int, int>();

        /// <summary>
        /// 读片集合地址
        /// </summary>
        public static Dictionary<int, int> DicReadRecAdr
        {
            // Uses the same address-to-length layout as the write queue. In the power item,
            // ReadAdrDataInfo adds its selector address, its transfer addresses and its two-byte
            // power addresses here.
            get { return ClassAdrSpace.dicReadRecAdr; }
            set { ClassAdrSpace.dicReadRecAdr = value; }
        }

        /// <summary>
        /// 项用户定义EEP地址暂时
        /// </summary>
        private static byte[] itemEEPAdr = new byte[0x1000];

        /// <summary>
        /// 项用户定义EEP地址暂时,集合类型，动态变化，当进行写入与任何与EEP相关操作
        /// </summary>
        public static byte[] ItemEEPAdr
        {
            // Items index this buffer directly by EEP address, so addresses 0 to 0xFFF fit and
            // larger ones throw IndexOutOfRangeException. Two-byte values also use address + 1, so
            // their first address must stay below 0xFFF.
            get { return ClassAdrSpace.itemEEPAdr; }
            set { ClassAdrSpace.itemEEPAdr = value; }
        }

        /// <summary>
        /// 块地址暂时存放
        /// </summary>
        private static byte[] itemBehdBlockAdr = new byte[0x1000];

        /// <summary>
        /// 块地址暂时存放
        /// </summary>
        public static byte[] ItemBehdBlockAdr
        {
            get { return ClassAdrSpace.itemBehdBlockAdr; }
            set { ClassAdrSpace.itemBehdBlockAdr = value; }
        }

        #region DALI中指令写入与读取信息集合
        ///  <summary>
        /// 待写入DALI中指令写入与读取信息类
        ///  </summary>
        public class DALIRestoreInfo
        {
            /// <summary>
            /// Leaves every number at 0 and UWriteData null. ChannelBankInfo and ESZByteInfo fill
            /// in the fields after calling this.
            /// </summary>
            public DALIRestoreInfo()
            {
            }
            /// <summary>
            /// ULength is given separately and is not checked against the length of uWriteData.
            /// </summary>
            public DALIRestoreInfo(int uEEPAdrtmp, int uBankAdrtmp, int uindextmp, byte[] uWriteDatatmp, int uLengthtmp)
            {
                uEEPAdr = uEEPAdrtmp;
                uBankAdr = uBankAdrtmp;
                // The array is kept by reference, so later changes the caller makes to it show up
                // in the queued entry.
                uWriteData = uWriteDatatmp;
                uIndex = uindextmp;
                uLength = uLengthtmp;
            }
            /// <summary>
            /// The EEP address the entry stands for. UBankAdr and UIndex pick the DALI register.
            /// </summary>
            private int uEEPAdr;
            private int uBankAdr;
            private int uIndex;
            private byte[] uWriteData;
            private int uLength;

            public int UEEPAdr
            {
                get { return uEEPAdr; }
                set { uEEPAdr = value; }
            }

            public int UBankAdr
            {
                get { return uBankAdr; }
                set { uBankAdr = value; }
            }

            public int UIndex
            {
                get { return uIndex; }
                set { uIndex = value; }
            }

            /// <summary>
            /// For writes this holds the value bytes. The power item's read entries put 0x01 or
            /// 0x02 here, equal to their ULength.
            /// </summary>
            public byte[] UWriteData
            {
                get { return uWriteData; }
                set { uWriteData = value; }
            }

            /// <summary>
            /// CalculateDALIFrameNumbers counts this value as the number of frames for the entry.
            /// </summary>
            public int ULength
            {
                get { return uLength; }
                set { uLength = value; }
            }
        }

        ///  <summary>
        /// 命令集合
        ///  </summary>
        public class DALIParaCMDInfo
        {
            public DALIParaCMDInfo()
            {
            }
            /// <summary>
            /// The optional arguments default to an empty compare string and one send. IsResp and
            /// the compare string are stored as given, with no check.
            /// </summary>
            public DALIParaCMDInfo(byte[] udaliCmd, bool isResp, string strfunname, string strCompareData = "", int usendcount = 1)
            {
                this.udaliCmd = udaliCmd;
                this.isResp = isResp;
                this.strfunname = strfunname;
                this.strCompareData = strCompareData;
                this.usendcount = usendcount;
            }

            private byte[] udaliCmd;
            private bool isResp;
            private string strfunname;
            private string strCompareData;

            public byte[] UdaliCmd
            {
                get { return udaliCmd; }
                set { udaliCmd = value; }
            }

            public bool IsResp
            {
                get { return isResp; }
                set { isResp = value; }
            }

            public string Strfunname
            {
                get { return strfunname; }
                set { strfunname = value; }
            }

            public string StrCompareData
            {
                get { return strCompareData; }
                set { strCompareData = value; }
            }

            public int Usendcount
            {
                get { return usendcount; }
                set { usendcount = value; }
            }

            private int usendcount;
        }
        #endregion
    }
}
