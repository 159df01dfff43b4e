/*
 * Holds the program's shared state as public static fields of one static class: flags, counters,
 * path and port strings, lists and dictionaries, plus delegate signatures for callbacks and three
 * families of nested static classes with default dimming and timing values for six levels each.
 * None of it has behaviour; each value is set by its initializer when the type is first used, then
 * read or overwritten directly through paths such as GlobalClass.SynFlag or
 * GlobalClass.lightLevel1.Dim1. No field is guarded by a lock, so code touching the same value
 * from several threads has to coordinate itself.
 */
using System;
using System.Collections.Generic;

namespace CommonClassGrp
{
    /// <summary>
    /// 全局变量Gllobal
    /// </summary>
    public static class GlobalClass
    {
        /// <summary>
        /// 状态控制参数
        /// </summary>
        public static bool SynFlag = false;

        public static string DataBaseName = "";

        /// <summary>
        /// The success and failure counters start at 0L and are kept apart, so a total has to be
        /// formed as their sum by the reader.
        /// </summary>
        public static long RecordSuccCoun = 0L;
        public static long RecordFailedCount = 0L;

        public static string ISClient = ""; //Is Clinet interface
        /// <summary>
        /// Kept as the string "0" rather than a number, so any check against it is a string
        /// comparison.
        /// </summary>
        public static string FactoryMode = "0";//配光模式
        public static int TimerMindim = 1;
        public static bool TimerEnZero = false;


        //Matching password
        public static string MatchPassword = "";
        /// <summary>
        /// Created once at type initialization and never replaced in this class, so every reader
        /// shares the same list instance and an item added by one caller is seen by all.
        /// </summary>
        public static List<string> lstselectfun = new List<string>();
        public static bool IsTimerDimmingCycle = false;
        public static bool IsUIOffLine = false;

        /// <summary>
        /// UI_Config.ini文件存放路径
        /// </summary>
        /// <value>INIFilePath</value>
        public static string INIFilePath = "";

        /// <summary>
        /// 用以标记是否进入输入参数界面
        /// </summary>
        /// <value>IsEnterParameter</value>
        public static bool IsEnterParameter = false;

        /// <summary>
        /// 用以标记是否过滤token
        /// </summary>
        /// <value>IsRunUIflag</value>
        public static int IsRunUIflag = 0;

        /// <summary>
        /// 标记是否匹配设备
        /// </summary>
        public static bool IsConsoleMatch = true;

        /// <summary>
        /// 记录发送数据的串口号
        /// </summary>
        public static string TransmitComName = "";

        /// <summary>
        /// 用以标记是否已打开串口
        /// </summary>
        public static bool IsEnterCOM = false;

        /// <summary>
        /// Despite the Is prefix this is a string, not a bool, so it is tested by comparing text.
        /// </summary>
        public static string IsSaveFileIO = "";

        /// <summary>
        /// 强制发送命令
        /// </summary>
        public static string SendConsoleCom = "";

        //返回Main界面的值
        public static int RtnMainValue = 0;
        public static int LastDALIPara = 0; //记录刷新读取出来的值在Combobox中的位置
        public static int uLastDMXFg = 0;

        public static bool bReadLEDflag = true;//添加该变量用于读取型号及NFC节点信息时能够切换不同的读取方式（true 读，false 写）
        /// <summary>
        /// These counters are separate from RecordSuccCoun and RecordFailedCount above; both start
        /// at zero and change only when other code writes them.
        /// </summary>
        public static long RecAutoNfcSucCut = 0;
        public static long RecAutoNfcFldCut = 0;

        /// <summary>
        /// 未选择串口时传输接口lst
        /// </summary>
        public static List<string> Interfacelst = new List<string>();

        /// <summary>
        /// 变色区间--Setting表，标记Color界面变色区间
        /// </summary>  
        public static bool ColorSgFg = false;


        /// <summary>
        /// 时间制式H-->时 M-->分
        /// </summary>
        public static string TotalHtime = "";
        /// <summary>
        /// Like TotalHtime these times are strings, so arithmetic on them needs a parse first, and
        /// int.Parse on an empty value throws a FormatException.
        /// </summary>
        public static string TotalMtime = "";
        public static string AfMidTime = "";

        /// <summary>
        /// Plain mutable uint fields rather than constants, so other code may overwrite these
        /// defaults of 160 and 8 at run time.
        /// </summary>
        public static uint uPRGVersion = 160;
        public static uint uDALIVersion = 8;
        public static bool bI2Set = false;
        /// <summary>
        /// Keyed by uint, so each key holds one string; Dictionary.Add throws on a repeated key
        /// while assigning through the indexer replaces the old value.
        /// </summary>
        public static Dictionary<uint, string> uDicWriteValue = new Dictionary<uint, string>();
        public static List<int> uLstAdr = new List<int>();
        /// <summary>
        /// Despite the Lst prefix this is a Dictionary mapping uint to uint, not a list, so each
        /// key appears at most once.
        /// </summary>
        public static Dictionary<uint, uint> uLstXYDimAdr = new Dictionary<uint, uint>();
        public static List<string> slstErrstr = new List<string>();
        //下载数据信息
        public static string sDownLdValue = "";

        #region//**Public delegate declare***********************************************


        /// <summary>
        ///Description: delegate to close UI
        /// </summary>
        public delegate void CloseForm();

        /// <summary>
        /// Callback signature taking a text and an int flag; what each flag value means is left to
        /// the method assigned to it.
        /// </summary>
        public delegate void SetTipDelegate(String text, int VaFlag);


        /// <summary>
        /// Matches any void method taking a single bool.
        /// </summary>
        public delegate void SetFlagDelegate(bool BValue);


        /// <summary>
        /// 共用前台更新进度条委托
        /// </summary>
        public delegate void SetUpdateProBarDelegate(int value, bool isMaxValue);


        /// <summary>
        /// 窗口状态改变委托
        /// </summary>
        public delegate void FormStateEventDelegate();


        /// <summary>
        /// 设置定时器start委托
        /// </summary>
        public delegate void SetInitTimerCallback(object sender, EventArgs e);


        /// <summary>
        /// 进度调用委托
        /// </summary>
        public delegate bool GetStopDelegate();



        #endregion

        #region 亮度1--自定义

        /// <summary>
        /// Each of lightLevel1 to lightLevel6 holds one level: a Dim value, cold and warm values,
        /// and hold and fade times split into hour and minute strings. The level digit is repeated
        /// in every field name, so code for level n must name each field explicitly rather than
        /// index them in a loop.
        /// </summary>
        public static class lightLevel1
        {
            public static int Dim1 = 100;
            /// <summary>
            /// In every group of this class the cold and warm defaults add up to 100, for example
            /// 50 + 50 here and 10 + 90 in level 2, though nothing here enforces that sum.
            /// </summary>
            public static int ColdDim1 = 50;
            public static int WarmDim1 = 50;
            /// <summary>
            /// Level 1 defaults to a hold of 7 h 0 min and a fade of 0 h 45 min, held as text until
            /// parsed.
            /// </summary>
            public static string HoldtimeH1 = "7";
            public static string HoldtimeM1 = "0";
            public static string FadtimeH1 = "0";
            public static string FadtimeM1 = "45";
        }
        #endregion

        #region 亮度2--自定义

        public static class lightLevel2
        {
            public static int Dim2 = 50;
            public static int ColdDim2 = 10;
            public static int WarmDim2 = 90;
            /// <summary>
            /// Level 2 defaults to a hold of 3 h 15 min and a fade of 0 h 40 min.
            /// </summary>
            public static string HoldtimeH2 = "3";
            public static string HoldtimeM2 = "15";
            public static string FadtimeH2 = "0";
            public static string FadtimeM2 = "40";
        }
        #endregion

        #region 亮度3-用夜

        public static class lightLevel3
        {
            public static int Dim3 = 90;
            public static int ColdDim3 = 60;
            public static int WarmDim3 = 40;
            public static string HoldtimeH3 = "0";
            public static string HoldtimeM3 = "0";
            public static string FadtimeH3 = "0";
            public static string FadtimeM3 = "0";

        }
        #endregion

        #region 亮度4-自定义
        public static class lightLevel4
        {
            public static int Dim4 = 90;
            public static int ColdDim4 = 60;
            public static int WarmDim4 = 40;
            public static string HoldtimeH4 = "0";
            public static string HoldtimeM4 = "0";
            public static string FadtimeH4 = "0";
            public static string FadtimeM4 = "0";

        }
        #endregion

        #region 亮度5-自定义
        public static class lightLevel5
        {
            public static int Dim5 = 90;
            public static int ColdDim5 = 60;
            public static int WarmDim5 = 40;
            public static string HoldtimeH5 = "0";
            public static string HoldtimeM5 = "0";
            public static string FadtimeH5 = "0";
            public static string FadtimeM5 = "0";

        }
        #endregion

        #region 亮度6-自定义
        public static class lightLevel6
        {
            public static int Dim6 = 90;
            public static int ColdDim6 = 60;
            public static int WarmDim6 = 40;
            public static string HoldtimeH6 = "0";
            public static string HoldtimeM6 = "0";
            public static string FadtimeH6 = "0";
            public static string FadtimeM6 = "0";

        }

        #endregion

        #region 亮度2--定时

        /// <summary>
        /// The MidNight classes keep the same dim, cold and warm trio but store their stop times as
        /// int hour and minute pairs, unlike the strings of lightLevel1 to 6.
        /// </summary>
        public static class lightLevelMidNight1
        {
            public static int Dim1 = 10;
            public static int ColdDim1 = 50;
            public static int WarmDim1 = 50;
            /// <summary>
            /// Level 1 defaults give 16:30 and 17:00 as separate hour and minute ints; nothing here
            /// checks that hours stay within 0 to 23 or minutes within 0 to 59.
            /// </summary>
            public static int StopHoldtimeH1 = 16;
            public static int StopHoldtimeM1 = 30;
            public static int StopFadtimeH1 = 17;
            /// <summary>
            /// 00 is the int 0; C# has no octal literals, so leading zeros such as in 04 below only
            /// pad the number.
            /// </summary>
            public static int StopFadtimeM1 = 00;
        }
        #endregion

        #region 亮度3--定时

        public static class lightLevelMidNight2
        {
            public static int Dim2 = 100;
            public static int ColdDim2 = 50;
            public static int WarmDim2 = 50;
            public static int StopHoldtimeH2 = 00;
            public static int StopHoldtimeM2 = 00;
            public static int StopFadtimeH2 = 00;
            public static int StopFadtimeM2 = 50;
        }

        #endregion

        #region 亮度4--定时

        public static class lightLevelMidNight3
        {
            public static int Dim3 = 50;
            public static int ColdDim3 = 10;
            public static int WarmDim3 = 90;
            public static int StopHoldtimeH3 = 04;
            public static int StopHoldtimeM3 = 00;
            public static int StopFadtimeH3 = 04;
            public static int StopFadtimeM3 = 40;
        }
        #endregion

        #region 亮度5--定时
        public static class lightLevelMidNight4
        {
            public static int Dim4 = 90;
            public static int ColdDim4 = 60;
            public static int WarmDim4 = 40;
            public static int StopHoldtimeH4 = 10;
            public static int StopHoldtimeM4 = 00;
            public static int StopFadtimeH4 = 10;
            public static int StopFadtimeM4 = 00;

        }
        #endregion

        #region 亮度6--定时
        /// <summary>
        /// Same defaults as lightLevelMidNight4, but separate fields, so changing one level leaves
        /// the other untouched.
        /// </summary>
        public static class lightLevelMidNight5
        {
            public static int Dim5 = 90;
            public static int ColdDim5 = 60;
            public static int WarmDim5 = 40;
            public static int StopHoldtimeH5 = 10;
            public static int StopHoldtimeM5 = 00;
            public static int StopFadtimeH5 = 10;
            public static int StopFadtimeM5 = 00;

        }
        #endregion


        #region 亮度6--定时
        /// <summary>
        /// Starts with all four stop values at 0, matching lightLevelMidNight2 except for its fade
        /// minutes of 50.
        /// </summary>
        public static class lightLevelMidNight6
        {
            public static int Dim6 = 90;
            public static int ColdDim6 = 60;
            public static int WarmDim6 = 40;
            public static int StopHoldtimeH6 = 00;
            public static int StopHoldtimeM6 = 00;
            public static int StopFadtimeH6 = 00;
            public static int StopFadtimeM6 = 00;

        }
        #endregion

        #region 亮度1--百分比
        /// <summary>
        /// The percentage classes replace times with two ints, StopHoldPercent and StopFadPercent;
        /// level 1 defaults to 35 and 4, level 2 to 16 and 3, and levels 3 to 6 to 0 and 0.
        /// </summary>
        public static class lightLevelPercentage1
        {
            public static int Dim1 = 100;
            public static int ColdDim1 = 50;
            public static int WarmDim1 = 50;
            public static int StopHoldPercent1 = 35;
            public static int StopFadPercent1 = 4;
        }
        #endregion

        #region 亮度2--百分比
        public static class lightLevelPercentage2
        {
            public static int Dim2 = 50;
            public static int ColdDim2 = 10;
            public static int WarmDim2 = 90;
            public static int StopHoldPercent2 = 16;
            public static int StopFadPercent2 = 3;
        }
        #endregion

        #region 亮度3--百分比

        public static class lightLevelPercentage3
        {
            public static int Dim3 = 90;
            public static int ColdDim3 = 60;
            public static int WarmDim3 = 40;
            public static int StopHoldPercent3 = 0;
            public static int StopFadPercent3 = 0;
        }

        #endregion

        #region 亮度4--百分比
        public static class lightLevelPercentage4
        {
            public static int Dim4 = 90;
            public static int ColdDim4 = 60;
            public static int WarmDim4 = 40;
            public static int StopHoldPercent4 = 0;
            public static int StopFadPercent4 = 0;
        }
        #endregion

        #region 亮度5--百分比
        public static class lightLevelPercentage5
        {
            public static int Dim5 = 90;
            public static int ColdDim5 = 60;
            public static int WarmDim5 = 40;
            public static int StopHoldPercent5 = 0;
            public static int StopFadPercent5 = 0;

        }
        #endregion

        #region 亮度6--百分比
        public static class lightLevelPercentage6
        {
            /// <summary>
            /// Dim, cold and warm defaults of 90, 60 and 40 are shared by levels 4 to 6 of all
            /// three families.
            /// </summary>
            public static int Dim6 = 90;
            public static int ColdDim6 = 60;
            public static int WarmDim6 = 40;
            public static int StopHoldPercent6 = 0;
            public static int StopFadPercent6 = 0;

        }

        #endregion
    }
}
