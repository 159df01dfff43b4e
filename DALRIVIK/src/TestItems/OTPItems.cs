/*
 * Keeps over-temperature derating settings for an external NTC sensor and for the chip's internal
 * sensor in static fields, and moves them between those fields, the shared EEPROM image
 * ClassAdrSpace.ItemEEPAdr and an INI configuration file. Each sensor uses a three-byte block: the
 * stop or trigger point, then the start or recovery point, then the derated output value.
 * EEPROMAdrIdentify must run first, because it places both blocks. WriteAdrDataInfo then encodes
 * values into the image and queues writes, while ReadAdrDataInfo queues reads whose bytes
 * ReadFillDataInfo later decodes. Since the state is static, every OTPItems instance sees the same
 * settings.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
using DALRIVIK.TestItems;
using Communication;
using CommonClassGrp;
using CommonLanguage;
using DALRIVIK.TestItems;

namespace DALRIVIK.TestItems
{
    /// <summary>
    /// 2021年10月9日13:44:56 OTP 过温保护功能设置
    /// </summary>
    public class OTPItems : ItemBase
    {
        #region  -----------------OTP 
        /// <summary>
        /// Gate for WriteAdrDataInfo. When false, nothing is encoded into the image and no write is
        /// queued, while reading and decoding still work.
        /// </summary>
        static private bool bWriteFunEn = true;
        /// <summary>
        /// 请求OTP 功能时可以禁止写参数，方便使用此功能时不会修改芯片内部参数
        /// </summary>
        public static bool BWriteFunEn
        {
            get { return OTPItems.bWriteFunEn; }
            set { OTPItems.bWriteFunEn = value; }
        }

        /// <summary>
        /// External block enable. WriteAdrDataInfo writes that block only when this is true and
        /// item 0's config list contains "2021". RestoreDefaultValue and LoadCFGFile set it;
        /// decoding never does.
        /// </summary>
        static private bool bExtOTPModify = false;
        /// <summary>
        /// 外部温度过温保护 状态
        /// </summary>
        public static bool BExtOTPModify
        {
            get { return OTPItems.bExtOTPModify; }
            set { OTPItems.bExtOTPModify = value; }
        }

        static private bool bIntOTPModify = false;
        /// <summary>
        /// 芯片内部温度过温保护状态
        /// </summary>
        public static bool BIntOTPModify
        {
            get { return OTPItems.bIntOTPModify; }
            set { OTPItems.bIntOTPModify = value; }
        }

        /// <summary>
        /// Initial 0x30 equals the address EEPROMAdrIdentify picks for protocols other than the
        /// DALI programmer with EEPROM types outside 64/128/256. The block spans this address
        /// through address + 2.
        /// </summary>
        static private int uExtOTPStartAdr = 0x30;
        /// <summary>
        /// 外部温度NTC启动地址，由于EE FF 必须2字节所以占用3字节，比如0x20-0X22
        /// </summary>
        public static int UExtOTPStartAdr
        {
            get { return OTPItems.uExtOTPStartAdr; }
            set { OTPItems.uExtOTPStartAdr = value; }
        }

        /// <summary>
        /// External start-derating resistance. Encoded into byte uExtOTPStartAdr + 1, and saved to
        /// the config file under ExternalRv.
        /// </summary>
        static private int uExtOTPStartDeratOhm = 0;
        /// <summary>
        /// 外部温度NTC启动降额阻值
        /// </summary>
        public static int UExtOTPStartDeratOhm
        {
            get { return OTPItems.uExtOTPStartDeratOhm; }
            set { OTPItems.uExtOTPStartDeratOhm = value; }
        }

        /// <summary>
        /// Temperature derived from uExtOTPStartDeratOhm by QueryRToTemp. It is only computed,
        /// never written to the EEPROM image or the config file.
        /// </summary>
        static private int uExtOTPStartDeratTempValue = 0;
        /// <summary>
        /// 外部温度NTC启动降额温度值
        /// </summary>
        public static int UExtOTPStartDeratTempValue
        {
            get { return OTPItems.uExtOTPStartDeratTempValue; }
            set { OTPItems.uExtOTPStartDeratTempValue = value; }
        }

        /// <summary>
        /// External stop-derating resistance. Encoded into byte uExtOTPStartAdr, and saved under
        /// ExternalPt.
        /// </summary>
        static private int uExtOTPStopDeratOhm = 0;
        /// <summary>
        /// 外部温度NTC停止降额阻值
        /// </summary>
        public static int UExtOTPStopDeratOhm
        {
            get { return OTPItems.uExtOTPStopDeratOhm; }
            set { OTPItems.uExtOTPStopDeratOhm = value; }
        }

        /// <summary>
        /// Temperature derived from uExtOTPStopDeratOhm. Like the start temperature, it is display
        /// state only.
        /// </summary>
        static private int uExtOTPStopDeratTempValue = 0;
        /// <summary>
        /// 外部温度NTC停止降额温度值
        /// </summary>
        public static int UExtOTPStopDeratTempValue
        {
            get { return OTPItems.uExtOTPStopDeratTempValue; }
            set { OTPItems.uExtOTPStopDeratTempValue = value; }
        }


        /// <summary>
        /// Stored unconverted in byte uExtOTPStartAdr + 2 through a (byte) cast, which keeps only
        /// the low 8 bits (e.g. 300 becomes 44). Saved under ExternalVal.
        /// </summary>
        static private int uExtOTPDeratedPet = 0;
        /// <summary>
        /// 降额后输出电流设定
        /// </summary>
        public static int UExtOTPDeratedPet
        {
            get { return OTPItems.uExtOTPDeratedPet; }
            set { OTPItems.uExtOTPDeratedPet = value; }
        }


        /// <summary>
        /// Internal recovery resistance. Encoded into byte uIntOTPStartAdr + 1, and saved under
        /// InternalRv.
        /// </summary>
        static private int uIntOTPRecoveryOhm = 0;
        /// <summary>
        /// 内部降额后恢复阻值
        /// </summary>
        public static int UIntOTPRecoveryOhm
        {
            get { return OTPItems.uIntOTPRecoveryOhm; }
            set { OTPItems.uIntOTPRecoveryOhm = value; }
        }

        /// <summary>
        /// Internal trigger resistance. Encoded into byte uIntOTPStartAdr, and saved under
        /// InternalPt.
        /// </summary>
        static private int uIntOTPTriggerOhm = 0;
        /// <summary>
        /// 内部降额后触发阻值
        /// </summary>
        public static int UIntOTPTriggerOhm
        {
            get { return OTPItems.uIntOTPTriggerOhm; }
            set { OTPItems.uIntOTPTriggerOhm = value; }
        }


        /// <summary>
        /// Defaults of 70 and 90 hold only until ReadFillDataInfo or a successful LoadCFGFile
        /// recomputes both temperatures from the resistances.
        /// </summary>
        static private int uIntOTPRecoveryTemp = 70;
        /// <summary>
        /// 内部降额后恢复温度
        /// </summary>
        public static int UIntOTPRecoveryTemp
        {
            get { return OTPItems.uIntOTPRecoveryTemp; }
            set { OTPItems.uIntOTPRecoveryTemp = value; }
        }

        static private int uIntOTPTriggerTemp = 90;
        /// <summary>
        /// 内部降额后触发温度
        /// </summary>
        public static int UIntOTPTriggerTemp
        {
            get { return OTPItems.uIntOTPTriggerTemp; }
            set { OTPItems.uIntOTPTriggerTemp = value; }
        }

        /// <summary>
        /// Internal derated output value, written raw to byte uIntOTPStartAdr + 2. LoadCFGFile
        /// accepts only 10 to 20 for it.
        /// </summary>
        static private int uIntOTPDeratedPet = 0;
        /// <summary>
        /// 内部降额后输出电流设定
        /// </summary>
        public static int UIntOTPDeratedPet
        {
            get { return OTPItems.uIntOTPDeratedPet; }
            set { OTPItems.uIntOTPDeratedPet = value; }
        }

        static private string sIntOTPDeratedPet = "";
        /// <summary>
        /// 内部降额后输出电流设定
        /// </summary>
        public static string SIntOTPDeratedPet
        {
            get { return OTPItems.sIntOTPDeratedPet; }
            set { OTPItems.sIntOTPDeratedPet = value; }
        }

        /// <summary>
        /// EEPROMAdrIdentify replaces this with 0x26, 0xc8 or 0x2c. For the DALI programmer with an
        /// EEPROM type it does not list, both start addresses keep their previous values.
        /// </summary>
        static private int uIntOTPStartAdr = 0x2a;
        /// <summary>
        /// 内部OTP配置存储启动地址
        /// </summary>
        public static int UIntOTPStartAdr
        {
            get { return OTPItems.uIntOTPStartAdr; }
            set { OTPItems.uIntOTPStartAdr = value; }
        }
        #endregion   



        /// <summary>
        /// Every method reads only element 0 of this array, so the array passed in must have at
        /// least one item.
        /// </summary>
        private CommonClassGrp.ItemSeriesInfo[] itemtmp = null;
        /// <summary>
        /// Passes the item array to the base class and keeps the same reference for the
        /// OTP-specific fields.
        /// </summary>
        public OTPItems(CommonClassGrp.ItemSeriesInfo[] ic)
            : base(ic)
        {
            itemtmp = ic;

        }

        /// <summary>
        /// 2021年7月25日星期日 根据不同的通信来识别出不同的EEPROM 地址
        /// </summary>
        public override void EEPROMAdrIdentify()
        {

            // Worked layouts. With the DALI programmer and an 8-bit EEPROM, the internal block is
            // 0xc8–0xca and the external block is 0xcb–0xcd. With 64/128/256-bit types under any
            // protocol, they are 0x26–0x28 and 0x2B–0x2D. With other protocols and other types,
            // they are 0x2c–0x2e and 0x30–0x32.
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                //EEP 地址有变化
                if ((ProtocolManager.eEEPROMType == EEPROMType.eEEPROM64Bit) || (ProtocolManager.eEEPROMType == EEPROMType.eEEPROM128Bit) || (ProtocolManager.eEEPROMType == EEPROMType.eEEPROM256Bit))
                {
                    uExtOTPStartAdr = 0x2B;
                    uIntOTPStartAdr = 0x26;
                }
                else if (ProtocolManager.eEEPROMType == EEPROMType.eEEPROM8Bit)  //DALI T5
                {
                    uExtOTPStartAdr = 0xcb;
                    uIntOTPStartAdr = 0xc8;
                }
            }
            else
            {
                if ((ProtocolManager.eEEPROMType == EEPROMType.eEEPROM64Bit) || (ProtocolManager.eEEPROMType == EEPROMType.eEEPROM128Bit) || (ProtocolManager.eEEPROMType == EEPROMType.eEEPROM256Bit))
                {
                    uExtOTPStartAdr = 0x2B;
                    uIntOTPStartAdr = 0x26;
                }
                else
                {
                    uExtOTPStartAdr = 0x30;
                    uIntOTPStartAdr = 0x2c;
                }

            }
        }

        /// <summary>
        /// 恢复默认值
        /// </summary>
        public override void RestoreDefaultValue()
        {
            // Turns both enables off and reloads resistances and derated values from item 0. The
            // derived temperature fields are left as they are.
            bExtOTPModify = false;
            uExtOTPStartDeratOhm = itemtmp[0].UExtOtpStartDet;
            uExtOTPStopDeratOhm = itemtmp[0].UExtOtpStopDet;
            uExtOTPDeratedPet = itemtmp[0].UExtOtpDetPct;

            bIntOTPModify = false;
            uIntOTPRecoveryOhm = itemtmp[0].UIntOtpRecOhm;
            uIntOTPTriggerOhm = itemtmp[0].UIntOtpTrigyOhm;
            uIntOTPDeratedPet = itemtmp[0].UIntOtpDetPct;

        }


        /// <summary>
        /// 填充数据
        /// </summary>
        public override void WriteAdrDataInfo()
        {

            // 只有编程需要写，测试时禁止
            if (bWriteFunEn == true)
            {
                // Passed by reference to every OTPSetting call in both blocks. Its value
                // afterwards is not checked here.
                bool bFlags = true;

                /// 只有 T3 系列需验证 才有此功能比如T5老款没有此功能
                /// 只有配置了此功能才能写
                if ((bExtOTPModify == true) && (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2021")))
                {

                    // Bit 0x02 of UExtOtpCFG chooses the encoding. When set, OTPSetting converts
                    // each resistance, with item 0's BIntOtpChip flag. When clear, ExpExtCal is
                    // used. In both cases the stop point goes to offset 0 and the start point to
                    // offset 1.
                    if ((itemtmp[0].UExtOtpCFG & 0x02) == 0x02) //找表实验部表格自适应
                    {
                        // 外部温度过温保护-停止补偿点  （阻值小 温度高）
                        ClassAdrSpace.ItemEEPAdr[uExtOTPStartAdr] = (byte)(ClassOtpItem.OTPSetting(uExtOTPStopDeratOhm.ToString(), true, itemtmp[0].BIntOtpChip, ref bFlags));
                        // 外部温度过温保护-启动补偿点  （阻值大 温度低）
                        ClassAdrSpace.ItemEEPAdr[uExtOTPStartAdr + 1] = (byte)(ClassOtpItem.OTPSetting(uExtOTPStartDeratOhm.ToString(), true, itemtmp[0].BIntOtpChip, ref bFlags));//外部起始补偿电流为27C ,防止输入参数不是标称阻值180k，转化后值为0导致实际值为0,转化后进行 +0.1

                    }
                    else
                    {
                        // ExpExtCal returns a hex string, which is parsed in base 16 and then cut
                        // to a byte. For example, "1F" is stored as 31.
                        string  sdata = ClassOtpItem.ExpExtCal(uExtOTPStopDeratOhm); // 16位直接计 4人编程之后都不需要反算

                        ClassAdrSpace.ItemEEPAdr[uExtOTPStartAdr] = (byte)Convert.ToInt16(sdata, 16);

                        sdata = ClassOtpItem.ExpExtCal(uExtOTPStartDeratOhm);

                        ClassAdrSpace.ItemEEPAdr[uExtOTPStartAdr + 1] = (byte)Convert.ToInt16((sdata), 16);

                    }
                    // 外部温度过温保护-降额后输出电流设定
                    ClassAdrSpace.ItemEEPAdr[uExtOTPStartAdr + 2] = (byte)uExtOTPDeratedPet;

                    //ClassMulInfo.uMulCHindex 在多通道前面添加  通道1~通道4  Bank0~7

                    if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                    {
                        // For the DALI programmer, the three bytes just placed in the image are
                        // copied into a restore record with the block address, the constants 52
                        // and 11, and length 3. In multi-channel devices (UMulCount > 1), a
                        // channel/bank record for ClassMulInfo.uMulCHindex is queued first, so it
                        // must stay ahead of the block record.
                        byte[] bOutbyte = new byte[3] { ClassAdrSpace.ItemEEPAdr[uExtOTPStartAdr], ClassAdrSpace.ItemEEPAdr[uExtOTPStartAdr+1], ClassAdrSpace.ItemEEPAdr[uExtOTPStartAdr + 2] };//DT52 D11
                        ClassAdrSpace.DALIRestoreInfo infDALIRestoreInfo = new ClassAdrSpace.DALIRestoreInfo((byte)uExtOTPStartAdr, (byte)52, (byte)11, bOutbyte, 3);
                        if (itemtmp[0].UMulCount > 1)
                        {
                            ClassAdrSpace.lstDALIRetInfo.Add(ClassAdrSpace.ChannelBankInfo((byte)ClassMulInfo.uMulCHindex));
                        }
                        ClassAdrSpace.lstDALIRetInfo.Add(infDALIRestoreInfo);

                    }
                    else
                    {
                        // Other protocols record the block start and length 3 in DicRecWriteAdr.
                        // Dictionary.Add throws if that address is already a key, so the
                        // dictionary must not already hold it.
                        ClassAdrSpace.DicRecWriteAdr.Add(uExtOTPStartAdr, 3);   //DT3 直接写
                    }

                }

                // Same three-byte layout as the external block, keyed on "2022". Both OTPSetting
                // flags are false here, so item 0's chip flag does not affect the internal
                // encoding.
                if ((bIntOTPModify == true) && (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2022")))
                {

                    //芯片内部温度过温保护-停止补偿点  （阻值小 温度大）
                    ClassAdrSpace.ItemEEPAdr[uIntOTPStartAdr] = (byte)(ClassOtpItem.OTPSetting(uIntOTPTriggerOhm.ToString(), false, false, ref bFlags));
                    //芯片内部温度过温保护-启动补偿点  （阻值大 温度低）
                    ClassAdrSpace.ItemEEPAdr[uIntOTPStartAdr + 1] = (byte)(ClassOtpItem.OTPSetting(uIntOTPRecoveryOhm.ToString(), false, false, ref bFlags));

                    //芯片内部温度过温保护-降额后输出电流设定
                    ClassAdrSpace.ItemEEPAdr[uIntOTPStartAdr + 2] = (byte)uIntOTPDeratedPet;

                    // Queued the same way as the external block, except the record carries 5 where
                    // the external one carries 11.
                    if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                    {
                        byte[] bOutbyte = new byte[3] { ClassAdrSpace.ItemEEPAdr[uIntOTPStartAdr], ClassAdrSpace.ItemEEPAdr[uIntOTPStartAdr+1], ClassAdrSpace.ItemEEPAdr[uIntOTPStartAdr + 2] };//DT52 D5
                        ClassAdrSpace.DALIRestoreInfo infDALIRestoreInfo = new ClassAdrSpace.DALIRestoreInfo((byte)uIntOTPStartAdr, (byte)52, (byte)5, bOutbyte, 3);
                        if (itemtmp[0].UMulCount > 1)
                        {
                            ClassAdrSpace.lstDALIRetInfo.Add(ClassAdrSpace.ChannelBankInfo((byte)ClassMulInfo.uMulCHindex));
                        }
                        ClassAdrSpace.lstDALIRetInfo.Add(infDALIRestoreInfo);
                    }
                    else
                    {
                        ClassAdrSpace.DicRecWriteAdr.Add(uIntOTPStartAdr, 3);
                    }
                }

            }




        }

        /// <summary>
        /// 读取解析数据
        /// </summary>
        public override void ReadFillDataInfo()
        {

            // Assumes ItemEEPAdr already holds the bytes fetched by the reads ReadAdrDataInfo
            // queued. Each byte is handed on as two uppercase hex digits, so 0x1F becomes "1F".
            if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2021"))
            {
                //外部温度查表法只是后处理
                if ((itemtmp[0].UExtOtpCFG & 0x02) == 0x02)
                {
                    // 阻值查找出发送地址对应的值
                    string sTemp = ClassOtpItem.SelectDatabase(ClassAdrSpace.ItemEEPAdr[uExtOTPStartAdr].ToString("X2"), true, itemtmp[0].BIntOtpChip);
                    // Convert.ToInt32 throws if SelectDatabase returns text that is not an
                    // integer. The table branch leaves both external temperatures unchanged.
                    uExtOTPStopDeratOhm = Convert.ToInt32(sTemp);

                    // 阻值查找出发送地址对应的值
                    sTemp = ClassOtpItem.SelectDatabase(ClassAdrSpace.ItemEEPAdr[uExtOTPStartAdr + 1].ToString("X2"), true, itemtmp[0].BIntOtpChip);
                    uExtOTPStartDeratOhm = Convert.ToInt32(sTemp);


                }
                else
                {
                    // ExtADTem returns its result through the ref string, which starts as "0". The
                    // bool is true for the start point and false for the stop point. The trailing
                    // 1 marks the external sensor here, while the internal block passes 0.
                    string sTemp = "0";
                    ClassOtpItem.ExtADTem(ClassAdrSpace.ItemEEPAdr[uExtOTPStartAdr].ToString("X2"), itemtmp[0].UIntOtpTrigyOhm, ref sTemp, false, 1);
                    uExtOTPStopDeratOhm = Convert.ToInt32(sTemp);
                    // AD2 根据补偿电流进行外部过温保护计算，并将计算结果转换为电阻值显示在“读取控制值”对应文本框中
                    sTemp = "0";
                    ClassOtpItem.ExtADTem(ClassAdrSpace.ItemEEPAdr[uExtOTPStartAdr + 1].ToString("X2"), itemtmp[0].UIntOtpTrigyOhm, ref sTemp, true, 1);  //外部起始补偿电流为27C ,防止输入参数不是标称阻值180k，转化后值为0导致实际值为0,转化后进行 +0.1
                    uExtOTPStartDeratOhm = Convert.ToInt32(sTemp);

                    // QueryRToTemp uses the same start/stop bool and the same sensor selector as
                    // the decode above it. Its result goes through Convert.ToInt16, so it must fit
                    // in 16 bits.
                    uExtOTPStartDeratTempValue = Convert.ToInt16(ClassOtpItem.QueryRToTemp(uExtOTPStartDeratOhm, true, 1));

                    uExtOTPStopDeratTempValue = Convert.ToInt16(ClassOtpItem.QueryRToTemp(uExtOTPStopDeratOhm, false, 1));
                }

                // 外部温度过温保护-降额后输出电流设定
                uExtOTPDeratedPet = ClassAdrSpace.ItemEEPAdr[uExtOTPStartAdr + 2];




            }

            // Decodes the internal block with the external formula routine, using sensor selector
            // 0. The trigger point comes from offset 0 and the recovery point from offset 1.
            if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2022"))
            {
                //芯片内部温度过温保护-停止补偿点  （阻值小 温度大）
                string sTemp = "0";
                ClassOtpItem.ExtADTem(ClassAdrSpace.ItemEEPAdr[uIntOTPStartAdr].ToString("X2"), itemtmp[0].UIntOtpTrigyOhm, ref sTemp, false, 0);
                uIntOTPTriggerOhm = Convert.ToInt32(sTemp);

                //芯片内部温度过温保护-启动补偿点  （阻值大 温度低）
                sTemp = "0";
                ClassOtpItem.ExtADTem(ClassAdrSpace.ItemEEPAdr[uIntOTPStartAdr + 1].ToString("X2"), itemtmp[0].UIntOtpTrigyOhm, ref sTemp, true, 0); //内部起始补偿电流为25C ,防止输入参数不是标称阻值180k，转化后值为0导致实际值为0,转化后进行 +0.1
                uIntOTPRecoveryOhm = Convert.ToInt32(sTemp);

                // Recovery pairs with true and trigger with false, matching the start/stop
                // convention of the external block.
                uIntOTPRecoveryTemp = Convert.ToInt16(ClassOtpItem.QueryRToTemp(uIntOTPRecoveryOhm, true, 0));
                uIntOTPTriggerTemp = Convert.ToInt16(ClassOtpItem.QueryRToTemp(uIntOTPTriggerOhm, false, 0));


                //芯片内部温度过温保护-降额后输出电流设定
                uIntOTPDeratedPet = ClassAdrSpace.ItemEEPAdr[uIntOTPStartAdr + 2];

            }

        }

        /// <summary>
        /// 读取数据
        /// </summary>
        public override void ReadAdrDataInfo()
        {
            // Queues reads for the same blocks that WriteAdrDataInfo fills, and only for features
            // present in item 0's config list. Addresses come from the last EEPROMAdrIdentify
            // call.
            if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2021"))
            {

                // Each DALI read record carries the block address, 52, the sensor constant (11
                // external, 5 internal), a one-byte payload of 3, and length 3. In multi-channel
                // devices it follows a channel/bank record for channel 0.
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    //外部读取 注意多通道内外存储统一为通道1
                    ClassAdrSpace.DALIRestoreInfo infDALIRestoreInfo = new ClassAdrSpace.DALIRestoreInfo((byte)uExtOTPStartAdr, (byte)52, (byte)11, new byte[] { 0x03 }, 0x03);//D11 TM +3 D3
                    if (itemtmp[0].UMulCount > 1)
                    {
                        ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ChannelBankInfo(0x00));
                    }
                    ClassAdrSpace.lstDALIReadInfo.Add(infDALIRestoreInfo);

                }
                else
                {
                    // Non-DALI reads are keyed by start address with length 3. A repeated address
                    // makes Dictionary.Add throw.
                    ClassAdrSpace.DicReadRecAdr.Add(uExtOTPStartAdr, 3);

                }
            }

            // Reads the internal block with the same queuing rules as the external one.
            if (itemtmp[0].LstTenVauxFuntInfoCfg.Contains("2022"))
            {
                if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
                {
                    //D5 TM 0~2
                    ClassAdrSpace.DALIRestoreInfo infDALIRestoreInfo = new ClassAdrSpace.DALIRestoreInfo((byte)uIntOTPStartAdr, (byte)52, (byte)5, new byte[] { 0x03 }, 0x03);
                    if (itemtmp[0].UMulCount > 1)
                    {
                        ClassAdrSpace.lstDALIReadInfo.Add(ClassAdrSpace.ChannelBankInfo(0x00));
                    }
                    ClassAdrSpace.lstDALIReadInfo.Add(infDALIRestoreInfo);

                }
                else
                {
                    ClassAdrSpace.DicReadRecAdr.Add(uIntOTPStartAdr, 3);

                }


            }
        }

        /// <summary>
        /// 存储cfg文件
        /// </summary>
        /// <param name="sFileName"></param>
        public override void SaveCFGFile(string sFileName)
        {
            // Writes to section OTPSetting. Enables are stored as 1 or 0, resistances as
            // OTPCovertkOhm strings, and derated values as decimal integers. Pt keys hold the
            // stop/trigger point and Rv keys hold the start/recovery point, the same keys
            // LoadCFGFile reads.
            int iIntOTPmodify = bIntOTPModify ? (1) : (0);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("OTPSetting", "InternalEnable", iIntOTPmodify.ToString(), sFileName);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("OTPSetting", "InternalPt", ClassOtpItem.OTPCovertkOhm(uIntOTPTriggerOhm), sFileName);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("OTPSetting", "InternalRv", ClassOtpItem.OTPCovertkOhm(uIntOTPRecoveryOhm), sFileName);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("OTPSetting", "InternalVal", uIntOTPDeratedPet.ToString(), sFileName);

            int iExtmodify = bExtOTPModify ? (1) : (0);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("OTPSetting", "ExternalEnable", iExtmodify.ToString(), sFileName);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("OTPSetting", "ExternalPt", ClassOtpItem.OTPCovertkOhm(uExtOTPStopDeratOhm), sFileName);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("OTPSetting", "ExternalRv", ClassOtpItem.OTPCovertkOhm(uExtOTPStartDeratOhm), sFileName);
            CommonClassGrp.ClassRorWINI.WritePrivateProfileString("OTPSetting", "ExternalVal", uExtOTPDeratedPet.ToString(), sFileName);

        }

        /// <summary>
        /// 加载cfg文件
        /// </summary>
        /// <param name="sFileName"></param>
        public override string LoadCFGFile(string sFileName)
        {
            // The result is empty when loading succeeds. Otherwise it is the translated message of
            // the first failed check.
            string strOTPInfo = "";

            // Only the value 1 enables the feature. A missing or empty key leaves the current flag
            // unchanged, and non-numeric text makes Convert.ToInt16 throw.
            string StrIntOTPEnable = CommonClassGrp.ClassRorWINI.INIGetStringValue(sFileName, "OTPSetting", "InternalEnable", null);
            if (StrIntOTPEnable != "" && StrIntOTPEnable != null)
            {

                int iIntOTPEnable = Convert.ToInt16(StrIntOTPEnable);
                if (iIntOTPEnable == ((int)(1)))
                {
                    bIntOTPModify = true;
                }
                else
                {
                    bIntOTPModify = false;
                }
            }
            bool bIntOTP = false;

            // Without InternalPt the internal settings are not loaded. The message then also stops
            // the external section from loading.
            string StrIntOTPTrigyTemp = CommonClassGrp.ClassRorWINI.INIGetStringValue(sFileName, "OTPSetting", "InternalPt", null);
            if (StrIntOTPTrigyTemp == "" || StrIntOTPTrigyTemp == null)
                strOTPInfo = TransCtr.Translate("The internal temperature information in configuration file does not match!");
            else
            {

                //verify internal OTP
                string StrIntOTPTrigyOhm = CommonClassGrp.ClassRorWINI.INIGetStringValue(sFileName, "OTPSetting", "InternalRv", null);
                string StrIntOTPDerCurr = CommonClassGrp.ClassRorWINI.INIGetStringValue(sFileName, "OTPSetting", "InternalVal", null);
                // Convert.ToInt16 returns 0 for a null string, so a missing InternalVal fails the
                // 10–20 range check below.
                int iOutCurrInter = Convert.ToInt16(StrIntOTPDerCurr);


                // Converts the file's trigger and recovery values and item 0's defaults in one
                // form so they can be compared. The fourth argument is false for trigger points
                // and true for recovery points. By the code's own convention, a smaller value
                // means a higher temperature.
                int iIntOTPTriggerOhm = ClassOtpItem.IntOTPConvertTemp(StrIntOTPTrigyTemp, true, 0, false);
                int iIntegatedOhm = ClassOtpItem.IntOTPConvertTemp((itemtmp[0].UIntOtpTrigyOhm).ToString(), true, 0, false);
                int iIntOTPRecoverOhm = ClassOtpItem.IntOTPConvertTemp((itemtmp[0].UIntOtpRecOhm).ToString(), true, 0, true);
                int iInteRecoverOhm = ClassOtpItem.IntOTPConvertTemp(StrIntOTPTrigyOhm, true, 0, true);


                // Checks run in this order: zero conversions, derated value outside 10–20, trigger
                // above the default, then the trigger–recovery gap. For example, a trigger of 120
                // and a recovery of 100 give a gap of 20, which passes only if 20 is at least
                // IntGateValue. A trigger below the recovery value always fails.
                if ((iIntOTPTriggerOhm == 0) || (iInteRecoverOhm == 0))
                    strOTPInfo = TransCtr.Translate("The setting of internal temperature parameter is error!");
                else if ((iOutCurrInter < 10) || (iOutCurrInter > 20))
                    strOTPInfo = TransCtr.Translate("The derated current of internal temperature must be smaller than 20% and bigger than 10%");
                else if (iIntOTPTriggerOhm > iIntegatedOhm)   //返回温度是值越小温度越高
                    strOTPInfo = TransCtr.Translate("The internal trigger temperature must be lower than default value,Otherwise,Restore to the default value!");
                else if ((iIntOTPTriggerOhm < iInteRecoverOhm) || ((iIntOTPTriggerOhm - iInteRecoverOhm) < ClassOtpItem.IntGateValue))    //iIntOTPTriggerTemp > iInteRecoverTemp  返回温度是值越小温度越高
                    strOTPInfo = TransCtr.ReturnString("The internal trigger and recover temperature must be bigger than " + ClassOtpItem.IntGateValue.ToString() + " degree!", "内部保护点与恢复点温度差值必须大于" + ClassOtpItem.IntGateValue.ToString() + "度");
                else
                    bIntOTP = true;

                if (bIntOTP)
                {
                    // After validation, the values are converted again with the second argument
                    // false. Each stored resistance is then turned into its temperature with the
                    // same start/stop flags used when decoding.
                    uIntOTPTriggerOhm = ClassOtpItem.IntOTPConvertTemp(StrIntOTPTrigyTemp, false, 0, false);
                    uIntOTPTriggerTemp = Convert.ToInt16(ClassOtpItem.QueryRToTemp(uIntOTPTriggerOhm, false, 0));

                    uIntOTPRecoveryOhm = ClassOtpItem.IntOTPConvertTemp(StrIntOTPTrigyOhm, false, 0, true);
                    UIntOTPRecoveryTemp = Convert.ToInt16(ClassOtpItem.QueryRToTemp(uIntOTPRecoveryOhm, true, 0));

                    // Already range-checked above, so the stored value is between 10 and 20.
                    uIntOTPDeratedPet = Convert.ToInt16(StrIntOTPDerCurr);

                }
            }

            #region External OTP
            // The external section is read only when the internal section produced no message. Its
            // values are stored without any range or ordering checks.
            if (strOTPInfo == "")
            {
                // Same enable rule as the internal key: only 1 enables, and a missing or empty
                // value keeps the current flag.
                StrIntOTPEnable = CommonClassGrp.ClassRorWINI.INIGetStringValue(sFileName, "OTPSetting", "ExternalEnable", null);
                if (StrIntOTPEnable != "" && StrIntOTPEnable != null)
                {
                    int iIntOTPEnable = Convert.ToInt16(StrIntOTPEnable);
                    if (iIntOTPEnable == ((int)(1)))
                    {
                        bExtOTPModify = true;
                    }
                    else
                    {
                        bExtOTPModify = false;
                    }
                }


                string StrIntOTPStartTemp = CommonClassGrp.ClassRorWINI.INIGetStringValue(sFileName, "OTPSetting", "ExternalRv", null);


                // ExternalRv fills the start point and ExternalPt fills the stop point, mirroring
                // SaveCFGFile. Temperatures are then derived with sensor selector 1.
                uExtOTPStartDeratOhm = ClassOtpItem.IntOTPConvertTemp(StrIntOTPStartTemp, false, 0, true);
                uExtOTPStartDeratTempValue = Convert.ToInt16(ClassOtpItem.QueryRToTemp(uExtOTPStartDeratOhm, true, 1));

                string StrExtOTPTrigyTemp = CommonClassGrp.ClassRorWINI.INIGetStringValue(sFileName, "OTPSetting", "ExternalPt", null);
                uExtOTPStopDeratOhm = ClassOtpItem.IntOTPConvertTemp(StrExtOTPTrigyTemp, false, 0, false);
                uExtOTPStopDeratTempValue = Convert.ToInt16(ClassOtpItem.QueryRToTemp(uExtOTPStopDeratOhm, false, 1));

                string StrOutCurr = CommonClassGrp.ClassRorWINI.INIGetStringValue(sFileName, "OTPSetting", "ExternalVal", null);
                // A missing ExternalVal becomes 0, because Convert.ToInt16 returns 0 for null.
                uExtOTPDeratedPet = Convert.ToInt16(StrOutCurr);
            }
            #endregion

            return strOTPInfo;
        }



    }

}
