/*
 * Describes one product series and model as a flat record of strings, numbers, flags and option
 * lists. Each private field is exposed through a get/set property that reads or stores it
 * unchanged. Nothing is computed, checked or linked: a minimum is never compared with its maximum,
 * a default is never clamped into its range, and setting one value never changes another. A new
 * instance holds zero, false or null in every field, so callers must fill it before reading it.
 */
using System.Collections.Generic;

namespace CommonClassGrp
{
    /// <summary>
    /// The class has only the implicit parameterless constructor, so every value arrives through a
    /// property setter, in any order, and the same object can be filled in steps.
    /// </summary>
    public class ItemSeriesInfo
    {
        /// <summary>
        /// The series name, prefix and suffix are kept as three separate strings. No property joins
        /// them into a full model name, and each stays null until it is set.
        /// </summary>
        private string sSeriesName;                 // 系列名称
        private string sPrefixName;                 // 产品型号前缀
        private string sSuffixName;                 // 产品型号后缀
        /// <summary>
        /// These power values are ints and hold whole numbers only. The currents and coefficients
        /// further down are doubles and keep fractions.
        /// </summary>
        private int uSeriesPower;                   // Cur电流系列功率
        private int uInputPowerMax;                 // 输入功率最大值
        private int uOutPowerDefault;               // 输出功率默认值
        private int uInPowerDefault;                // 输入功率默认值
        private int uModelCurInfo;                  // 对应的功率型号 
        /// <summary>
        /// This is a double, so a current such as 1.05 is kept exactly; nothing ties it to
        /// UDefaultCur, which is stored separately.
        /// </summary>
        private double uDriverCurA;                  // 推流电流
        /// <summary>
        /// Stored as a byte, so it holds 0 to 255, and a caller converting from int must narrow the
        /// value first.
        /// </summary>
        private byte uSeriesFlag;                    // 产品型号区分
        private int uSuffixIdf;                     // 后缀判定
        /// <summary>
        /// The suffix and product codes are plain ints, and this class keeps no list of allowed
        /// values for them.
        /// </summary>
        private int uProductIdf;                    // 产品系列代码
        private double uAUXCurPlot;                  // AUX额定输出电流
        /// <summary>
        /// The compensation coefficients are doubles with no range check. A value of 0 is both the
        /// unset default and a legal setting, so code that reads them cannot tell the two apart.
        /// </summary>
        private double uSmallPct;                    // 小尾系数值
        private double uLargePct;                    // 大尾系数值
        private double uDropPct;                     // DROP补偿系数值
        private double uOffsetPct;                   // OFFSET补偿系数值
        private double uNearyPct;                    // NEARY补偿系数值
        private double uInfectPct;                   // 输入电流补偿系数值
        private double uDropInfectPct;               // DROP补偿对输入电流影响补偿系数值
        /// <summary>
        /// The power-transfer current and tail values are held apart from UDriverCurA and
        /// ULargePct. Setting one pair leaves the other untouched.
        /// </summary>
        private double uPowerTransferMaxCurA;        // 电功率模式下最大输出电流值
        private double uPowerTransferLargePct;       // 电功率模式下大尾电流值
        /// <summary>
        /// Unlike the coefficient fields above, the limit percentage is an int, so it cannot hold a
        /// fraction such as 92.5.
        /// </summary>
        private int uLimitCurPct;                   // 限流百分比值
        /// <summary>
        /// This is a double while the voltage ranges below are ints, so a maximum such as 54.5 is
        /// kept exactly but the range ends are whole numbers only.
        /// </summary>
        private double uMaxVoltage;                  // 最大输出电压值
        private double uDefaultCur;                  // 默认推流电流
        /// <summary>
        /// Each range is stored as separate minimum, maximum and default ints, and nothing keeps
        /// min ≤ default ≤ max. For example, a minimum of 30 with a maximum of 20 is accepted as
        /// given, so a caller that needs the order must check it.
        /// </summary>
        private int uNoloadVolMin;                  // 空载电压范围最小值
        private int uNoloadVolMax;                  // 空载电压范围最大值
        private int uNoloadVolDef;                  // 空载电压默认值
        private int uVolCapMin;                     // 调压输出电压范围最小值
        private int uVolCapMax;                     // 调压输出电压范围最大值
        private int uCapVolDef;                     // 输出电压默认值
        /// <summary>
        /// The timer flag and its time value are independent, and the time keeps whatever was set
        /// even while the flag is false.
        /// </summary>
        private bool bTimerDimEn;                   // 定时功能是否可用
        private int uTimerDimMin;                   // 定时调节时间
        /// <summary>
        /// The chip flag and the selection byte are set separately; clearing the flag does not
        /// reset the selection.
        /// </summary>
        private bool bIntOtpChip;                   // 内部芯片
        private byte uIntOtpcfgFlag;                 // 内部芯片选择
        /// <summary>
        /// Kept as free text with no format check, and null until assigned.
        /// </summary>
        private string sCPUCHIP;                     // CPU型号
        private bool bTenDimUI;                     // 是否能配置10V接口
        private bool bContainOther;                 // 该产品是否有一个未知功能
        /// <summary>
        /// The OTP set, configuration and detection values are plain ints with no unit conversion
        /// here. A start value above its stop value is stored as given.
        /// </summary>
        private int uOtpSet;                        // OTPSET值
        private int uExtOtpCFG;                     // 外部OTP配置标志
        private int uExtOtpStartDet;                // 外部OTP起始检测
        private int uExtOtpStopDet;                 // 外部OTP停止检测
        private int uExtOtpDetPct;                  // 外部OTP检测
        /// <summary>
        /// The reset and trigger resistances are not compared with each other, so either may be the
        /// larger.
        /// </summary>
        private int uIntOtpRecOhm;                  // 内部OTP端口复位电阻值
        private int uIntOtpTrigyOhm;                // 内部OTP端口触发电阻值
        private int uIntOtpDetPct;                  // 内部OTP检测百分比
        private int uExtOLCIdf;                     // 外部OLC标识
        private int uInterfaceCfg;                  // 调光接口
        /// <summary>
        /// The six option lists come in pairs per interface, one for function entries and one for
        /// non-function entries. The class never creates them, so each is null until a list is
        /// assigned.
        /// </summary>
        private List<string> lstTenVauxFuntInfoCfg;         // 10Vaux功能的配置
        private List<string> lstTenVauxNOFuntInfoCfg;       // 10Vaux非功能的配置
        private List<string> lstDALIFuntInfoCfg;            // DALI功能的配置
        private List<string> lstDALINOFuntInfoCfg;          // DALI非功能的配置
        private List<string> lstDMXFuntInfoCfg;             // DMX功能的配置
        private List<string> lstDMXNOFuntInfoCfg;           // DMX非功能的配置

        #region 独立型号写入信息处理
        /// <summary>
        /// The values in this region describe how a model is written across channels. Setting one
        /// of them never fills or clears the others.
        /// </summary>
        private bool bindependCheck;                // 要写入的型号是否是独立型号
        private int uMulCount;                      // 要多通道的通道数
        private int uCurrentCH;                     // 产品的通道数       
        private int uCHPower;                       // 每个通道的功率值
        /// <summary>
        /// The NFC length and start values are two independent ints, and they are never added or
        /// compared in this class.
        /// </summary>
        private int uNFCChipspace;                  // 写入NFC前长度
        private int uNFCChipSatAdr;                 // NFC起始位置
        #endregion

        /// <summary>
        /// Defaults to false on a new instance, so an object that was never assigned here reads as
        /// not offline.
        /// </summary>
        private bool bOfflineFlag;                  // 是否是离线产品

        #region 获取相关信息
        /// <summary>
        /// 系列名称
        /// </summary>
        public string SSeriesName
        {
            // Every getter in this class returns its field as it is, and every setter stores the
            // value as given. There is no trimming, validation or change notification, so a read
            // after a write returns exactly what was written.
            get
            {
                return this.sSeriesName;
            }
            set
            {
                this.sSeriesName = value;
            }
        }

        /// <summary>
        /// 产品型号前缀
        /// </summary>
        public string SPrefixName
        {
            get
            {
                return this.sPrefixName;
            }
            set
            {
                this.sPrefixName = value;
            }
        }

        /// <summary>
        /// 产品型号后缀
        /// </summary>
        public string SSuffixName
        {
            get
            {
                return this.sSuffixName;
            }
            set
            {
                this.sSuffixName = value;
            }
        }

        /// <summary>
        /// Cur电流系列功率
        /// </summary>
        public int USeriesPower
        {
            get
            {
                return this.uSeriesPower;
            }
            set
            {
                this.uSeriesPower = value;
            }
        }

        /// <summary>
        /// 输入功率最大值
        /// </summary>
        public int UInputPowerMax
        {
            get
            {
                return this.uInputPowerMax;
            }
            set
            {
                this.uInputPowerMax = value;
            }
        }

        /// <summary>
        /// 输出功率默认值
        /// </summary>
        public int UOutPowerDefault
        {
            get
            {
                return this.uOutPowerDefault;
            }
            set
            {
                this.uOutPowerDefault = value;
            }
        }

        /// <summary>
        /// 输入功率默认值
        /// </summary>
        public int UInPowerDefault
        {
            get
            {
                return this.uInPowerDefault;
            }
            set
            {
                this.uInPowerDefault = value;
            }
        }

        /// <summary>
        /// 对应的功率型号
        /// </summary>
        public int UModelCurInfo
        {
            get
            {
                return this.uModelCurInfo;
            }
            set
            {
                this.uModelCurInfo = value;
            }
        }

        /// <summary>
        /// 推流电流
        /// </summary>
        public double UDriverCurA
        {
            get
            {
                return this.uDriverCurA;
            }
            set
            {
                this.uDriverCurA = value;
            }
        }

        /// <summary>
        /// 产品型号区分
        /// </summary>
        public byte USeriesFlag
        {
            get
            {
                return this.uSeriesFlag;
            }
            set
            {
                this.uSeriesFlag = value;
            }
        }

        /// <summary>
        /// 后缀判定
        /// </summary>
        public int USuffixIdf
        {
            get
            {
                return this.uSuffixIdf;
            }
            set
            {
                this.uSuffixIdf = value;
            }
        }

        /// <summary>
        /// 产品系列代码
        /// </summary>
        public int UProductIdf
        {
            get
            {
                return this.uProductIdf;
            }
            set
            {
                this.uProductIdf = value;
            }
        }

        /// <summary>
        /// AUX额定输出电流
        /// </summary>
        public double UAUXCurPlot
        {
            get
            {
                return this.uAUXCurPlot;
            }
            set
            {
                this.uAUXCurPlot = value;
            }
        }

        /// <summary>
        /// 小尾系数值
        /// </summary>
        public double USmallPct
        {
            get
            {
                return this.uSmallPct;
            }
            set
            {
                this.uSmallPct = value;
            }
        }

        /// <summary>
        /// 大尾系数值
        /// </summary>
        public double ULargePct
        {
            get
            {
                return this.uLargePct;
            }
            set
            {
                this.uLargePct = value;
            }
        }

        /// <summary>
        /// DROP补偿系数值
        /// </summary>
        public double UDropPct
        {
            get
            {
                return this.uDropPct;
            }
            set
            {
                this.uDropPct = value;
            }
        }

        /// <summary>
        /// OFFSET补偿系数值
        /// </summary>
        public double UOffsetPct
        {
            get
            {
                return this.uOffsetPct;
            }
            set
            {
                this.uOffsetPct = value;
            }
        }

        /// <summary>
        /// NEARY补偿系数值
        /// </summary>
        public double UNearyPct
        {
            get
            {
                return this.uNearyPct;
            }
            set
            {
                this.uNearyPct = value;
            }
        }

        /// <summary>
        /// 输入电流补偿系数值
        /// </summary>
        public double UInfectPct
        {
            get
            {
                return this.uInfectPct;
            }
            set
            {
                this.uInfectPct = value;
            }
        }

        /// <summary>
        /// DROP补偿对输入电流影响补偿系数值
        /// </summary>
        public double UDropInfectPct
        {
            // Leaving out this. reads the same field, because no parameter or local shares the
            // name.
            get
            {
                return uDropInfectPct;
            }
            set
            {
                uDropInfectPct = value;
            }
        }

        /// <summary>
        /// 电功率模式下最大输出电流值
        /// </summary>
        public double UPowerTransferMaxCurA
        {
            get
            {
                return uPowerTransferMaxCurA;
            }
            set
            {
                uPowerTransferMaxCurA = value;
            }
        }

        /// <summary>
        /// 电功率模式下大尾电流值
        /// </summary>
        public double UPowerTransferLargePct
        {
            get
            {
                return uPowerTransferLargePct;
            }
            set
            {
                uPowerTransferLargePct = value;
            }
        }

        /// <summary>
        /// 限流百分比值
        /// </summary>
        public int ULimitCurPct
        {
            get
            {
                return this.uLimitCurPct;
            }
            set
            {
                this.uLimitCurPct = value;
            }
        }

        /// <summary>
        /// 最大输出电压值
        /// </summary>
        public double UMaxVoltage
        {
            get
            {
                return this.uMaxVoltage;
            }
            set
            {
                this.uMaxVoltage = value;
            }
        }

        /// <summary>
        /// 默认推流电流
        /// </summary>
        public double UDefaultCur
        {
            get
            {
                return this.uDefaultCur;
            }
            set
            {
                this.uDefaultCur = value;
            }
        }

        /// <summary>
        /// 空载电压范围最小值
        /// </summary>
        public int UNoloadVolMin
        {
            get
            {
                return this.uNoloadVolMin;
            }
            set
            {
                this.uNoloadVolMin = value;
            }
        }

        /// <summary>
        /// 空载电压范围最大值
        /// </summary>
        public int UNoloadVolMax
        {
            get
            {
                return this.uNoloadVolMax;
            }
            set
            {
                this.uNoloadVolMax = value;
            }
        }

        /// <summary>
        /// 空载电压默认值
        /// </summary>
        public int UNoloadVolDef
        {
            get
            {
                return this.uNoloadVolDef;
            }
            set
            {
                this.uNoloadVolDef = value;
            }
        }

        /// <summary>
        /// 调压输出电压范围最小值
        /// </summary>
        public int UVolCapMin
        {
            get
            {
                return this.uVolCapMin;
            }
            set
            {
                this.uVolCapMin = value;
            }
        }

        /// <summary>
        /// 调压输出电压范围最大值
        /// </summary>
        public int UVolCapMax
        {
            get
            {
                return this.uVolCapMax;
            }
            set
            {
                this.uVolCapMax = value;
            }
        }

        /// <summary>
        /// 输出电压默认值
        /// </summary>
        public int UCapVolDef
        {
            get
            {
                return this.uCapVolDef;
            }
            set
            {
                this.uCapVolDef = value;
            }
        }

        /// <summary>
        /// 定时功能是否可用
        /// </summary>
        public bool BTimerDimEn
        {
            get
            {
                return this.bTimerDimEn;
            }
            set
            {
                this.bTimerDimEn = value;
            }
        }

        /// <summary>
        /// 定时调节时间
        /// </summary>
        public int UTimerDimMin
        {
            get
            {
                return this.uTimerDimMin;
            }
            set
            {
                this.uTimerDimMin = value;
            }
        }

        /// <summary>
        /// 内部芯片
        /// </summary>
        public bool BIntOtpChip
        {
            get
            {
                return bIntOtpChip;
            }
            set
            {
                bIntOtpChip = value;
            }
        }

        /// <summary>
        /// 内部芯片选择
        /// </summary>
        public byte UIntOtpcfgFlag
        {
            get
            {
                return this.uIntOtpcfgFlag;
            }
            set
            {
                this.uIntOtpcfgFlag = value;
            }
        }

        /// <summary>
        /// CPU型号
        /// </summary>
        public string SCPUCHIP
        {
            get
            {
                return this.sCPUCHIP;
            }
            set
            {
                this.sCPUCHIP = value;
            }
        }

        /// <summary>
        /// 是否能配置10V接口
        /// </summary>
        public bool BTenDimUI
        {
            get
            {
                return this.bTenDimUI;
            }
            set
            {
                this.bTenDimUI = value;
            }
        }

        /// <summary>
        /// 该产品是否有一个未知功能
        /// </summary>
        public bool BContainOther
        {
            get
            {
                return this.bContainOther;
            }
            set
            {
                this.bContainOther = value;
            }
        }

        /// <summary>
        /// OTPSET值
        /// </summary>
        public int UOtpSet
        {
            get
            {
                return this.uOtpSet;
            }
            set
            {
                this.uOtpSet = value;
            }
        }

        /// <summary>
        /// 外部OTP配置标志
        /// </summary>
        public int UExtOtpCFG
        {
            get
            {
                return this.uExtOtpCFG;
            }
            set
            {
                this.uExtOtpCFG = value;
            }
        }

        /// <summary>
        /// 外部OTP起始检测
        /// </summary>
        public int UExtOtpStartDet
        {
            get
            {
                return this.uExtOtpStartDet;
            }
            set
            {
                this.uExtOtpStartDet = value;
            }
        }

        /// <summary>
        /// 外部OTP停止检测
        /// </summary>
        public int UExtOtpStopDet
        {
            get
            {
                return this.uExtOtpStopDet;
            }
            set
            {
                this.uExtOtpStopDet = value;
            }
        }

        /// <summary>
        /// 外部OTP检测
        /// </summary>
        public int UExtOtpDetPct
        {
            get
            {
                return this.uExtOtpDetPct;
            }
            set
            {
                this.uExtOtpDetPct = value;
            }
        }

        /// <summary>
        /// 内部OTP端口复位电阻值
        /// </summary>
        public int UIntOtpRecOhm
        {
            get
            {
                return this.uIntOtpRecOhm;
            }
            set
            {
                this.uIntOtpRecOhm = value;
            }
        }

        /// <summary>
        /// 内部OTP端口触发电阻值
        /// </summary>
        public int UIntOtpTrigyOhm
        {
            get
            {
                return this.uIntOtpTrigyOhm;
            }
            set
            {
                this.uIntOtpTrigyOhm = value;
            }
        }

        /// <summary>
        /// 内部OTP检测百分比
        /// </summary>
        public int UIntOtpDetPct
        {
            get
            {
                return this.uIntOtpDetPct;
            }
            set
            {
                this.uIntOtpDetPct = value;
            }
        }

        /// <summary>
        /// 外部OLC标识
        /// </summary>
        public int UExtOLCIdf
        {
            get
            {
                return this.uExtOLCIdf;
            }
            set
            {
                this.uExtOLCIdf = value;
            }
        }

        /// <summary>
        /// 调光接口
        /// </summary>
        public int UInterfaceCfg
        {
            get
            {
                return this.uInterfaceCfg;
            }
            set
            {
                this.uInterfaceCfg = value;
            }
        }

        /// <summary>
        /// 10VAux功能的配置
        /// </summary>
        public List<string> LstTenVauxFuntInfoCfg
        {
            // Returns the list object itself, not a copy, so adding to or clearing the returned
            // list changes what this instance holds.
            get
            {
                return this.lstTenVauxFuntInfoCfg;
            }
            // Stores the caller's list reference, so later changes the caller makes to that list
            // show through here. Assigning null puts the property back to its unset state.
            set
            {
                this.lstTenVauxFuntInfoCfg = value;
            }
        }

        /// <summary>
        /// 10VAux非功能的配置
        /// </summary>
        public List<string> LstTenVauxNOFuntInfoCfg
        {
            get
            {
                return this.lstTenVauxNOFuntInfoCfg;
            }
            set
            {
                this.lstTenVauxNOFuntInfoCfg = value;
            }
        }

        /// <summary>
        /// DALI功能的配置
        /// </summary>
        public List<string> LstDALIFuntInfoCfg
        {
            // Shares the list reference in both directions, like the 10V aux lists above.
            get
            {
                return this.lstDALIFuntInfoCfg;
            }
            set
            {
                this.lstDALIFuntInfoCfg = value;
            }
        }

        /// <summary>
        /// DALI非功能的配置
        /// </summary>
        public List<string> LstDALINOFuntInfoCfg
        {
            get
            {
                return this.lstDALINOFuntInfoCfg;
            }
            set
            {
                this.lstDALINOFuntInfoCfg = value;
            }
        }

        /// <summary>
        /// DMX功能的配置
        /// </summary>
        public List<string> LstDMXFuntInfoCfg
        {
            // Shares the list reference in both directions as well; a DMX list and a DALI list may
            // even be the same object if a caller assigns it to both.
            get
            {
                return this.lstDMXFuntInfoCfg;
            }
            set
            {
                this.lstDMXFuntInfoCfg = value;
            }
        }

        /// <summary>
        /// DMX非功能的配置
        /// </summary>
        public List<string> LstDMXNOFuntInfoCfg
        {
            get
            {
                return this.lstDMXNOFuntInfoCfg;
            }
            set
            {
                this.lstDMXNOFuntInfoCfg = value;
            }
        }

        /// <summary>
        /// 要写入的型号是否是独立型号
        /// </summary>
        public bool BindependCheck
        {
            // This is only a flag. Setting it does not fill the channel count, bank or NFC values
            // that follow, so callers must set those separately.
            get
            {
                return this.bindependCheck;
            }
            set
            {
                this.bindependCheck = value;
            }
        }

        /// <summary>
        /// 要多少个通道
        /// </summary>
        public int UMulCount
        {
            // No check ties this count to UCurrentCH or UCHPower. For example, a count of 3 with
            // UCurrentCH set to 2 is accepted.
            get
            {
                return this.uMulCount;
            }
            set
            {
                this.uMulCount = value;
            }
        }

        /// <summary>
        /// Cbank 总通道长度
        /// </summary>
        public int UCurrentCH
        {
            get
            {
                return this.uCurrentCH;
            }
            set
            {
                this.uCurrentCH = value;
            }
        }

        /// <summary>
        /// Cbank每个通道积分
        /// </summary>
        public int UCHPower
        {
            // This value is not derived from USeriesPower and UMulCount, so a caller that wants
            // per-channel power from them must compute it and set it here.
            get
            {
                return this.uCHPower;
            }
            set
            {
                this.uCHPower = value;
            }
        }

        /// <summary>
        /// NFC间距
        /// </summary>
        public int UNFCChipspace
        {
            get
            {
                return this.uNFCChipspace;
            }
            set
            {
                this.uNFCChipspace = value;
            }
        }

        /// <summary>
        /// nfc实际大小
        /// </summary>
        public int UNFCChipSatAdr
        {
            // Reads and writes the same field as the NFC start value declared above, independent
            // of UNFCChipspace.
            get
            {
                return this.uNFCChipSatAdr;
            }
            set
            {
                this.uNFCChipSatAdr = value;
            }
        }

        /// <summary>
        /// 是否是离线产品
        /// </summary>
        public bool BOfflineFlag
        {
            get
            {
                return this.bOfflineFlag;
            }
            // Stores the flag as given; nothing else in the object changes when it is switched.
            set
            {
                this.bOfflineFlag = value;
            }
        }
        #endregion
    }
}
