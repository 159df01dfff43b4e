/*
 * Shared UI state kept in public static fields: strings, flags, counters, lists and int-keyed
 * dictionaries that any form can read or overwrite. There is no locking, so the order of access
 * decides what each reader sees. Two dictionaries are filled in advance: DllFileCheck pairs file
 * names with version strings, and dicFunctionsName pairs function names with UI control names.
 * Both use the default ordinal, case-sensitive comparer, so a lookup must match text, case and
 * spacing exactly, for keys such as "Step Dimming" too. SendAFrame is a parameterless void
 * delegate type.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms.DataVisualization.Charting;
using CommonDB;
using CommonLanguage;

namespace CommonClassGrp
{
    /// <summary>
    /// this cs file is internal UI process,use in UI only
    /// </summary>
    public class CommonClass
    {
        public CommonClass() { }

        /// <summary>
        /// Both arrays have 16 slots, and each slot is null until assigned.
        /// </summary>
        public static string[] OLCtxtboxPer = new string[16];
        public static string[] OLCtxtoxHours = new string[16];
        public static bool IsClearOLCTime = false;
        /// <summary>
        /// This holds six zero characters until it is set.
        /// </summary>
        public static string OLCTime = "000000";

        public static int RecordSuccCoun = 0;
        public static int RecordFailedCount = 0;
        public static string ISClient = "";
        public static string PCWrite = "";
        public static string FactoryMode = "";
        public static string ProgrammeRead = "";

        //Current Mode
        public static List<string> lstFunctions = new List<string>();
        public static List<string> NolstFunctions = new List<string>();
        public static List<string> lstselectfun = new List<string>();
        public static bool FlagTime = false;
        
        //Dali dimming
        public static bool IsTimerDimmingCycle = false;
        /// <summary>
        /// The defaults span 26 to 255.
        /// </summary>
        public static int uMinPyLevel = 26;
        public static int uMinPower = 26;
        public static int uMaxPower = 255;

        public static List<string> lstDALIDimEn = new List<string>();
        public static List<string> lstSceneEn = new List<string>();
        public static List<string> ulsthortAdd = new List<string>();
        public static List<string> lstGroupEn = new List<string>();

        /// <summary>
        /// These dictionaries start empty and are keyed by int.
        /// </summary>
        public static Dictionary<int, string> uDicDaliP = new Dictionary<int, string>();
        public static Dictionary<int, string> uDicDaliScene = new Dictionary<int, string>();
        public static Dictionary<int, string> uDicShortAdd = new Dictionary<int, string>();
        public static Dictionary<int, string> uDicGrop = new Dictionary<int, string>();


        public static string sUiGrpStr = "";

        public static string uDaliPraW = "";
        public static string uDaliPraR = "";
        /// <summary>
        /// These counters are long.
        /// </summary>
        public static long RecAutoNfcSucCut = 0;
        public static long RecAutoNfcFldCut = 0;

        public static string INIFilePath= "";
        public static bool IsEnterParameter = false;
        public static int IsRunUIflag = 0;
        public static bool IsConsoleMatch = true;
        public static bool TimerEnZero = false;
        public static string TransmitComName = "";
        public static bool IsEnterCOM = false;
        public static string IsSaveFileIO = "";
        public static string SendConsoleCom = "";
        public static int RtnMainValue = 0;
        public static bool IsTextEnter = false;
        public static bool PDimEnter = false;
        public static bool MinAcVotEnter = false;
        public static bool MaxAcVotEnter = false;
        public static bool RefTmpEnter = false;
        public static bool CRIEnter = false;
        public static bool CCTEnter = false;
        public static bool LtOutEnter = false;
        public static bool LumLifeEnter = false;
        public static bool LtStartEnter = false;

        /// <summary>
        /// Each key is a file name and each value is a version string kept as text.
        /// </summary>
        public static Dictionary<string, string> DllFileCheck = new Dictionary<string, string>()
        {
            {"Communication.dll", "1.2.2.15" },  //Not must be the latest version
            {"DALRIVIKAxNzConfig.db", "17" },  //Not must be the latest version
        };
        /// <summary>
        /// 勾选功能名称和UI界面对象名字的字典;后面生成功能对象指令文本时作为功能或者参数是否启用的关联；
        /// </summary>
        public static Dictionary<string, string> dicFunctionsName = new Dictionary<string, string>()
        {
            {"OLC", "CheckBoxOLC" },
            {"ExtTrigger", "comboBoxExtTrigger" },
            {"ExtCurrent", "comboBoxExtDerated" },
            {"ExtRecovery", "comboBoxExtRecovery" },
            {"IntTrigger", "comboBoxIntTrigger" },
            {"IntCurrent", "comboBoxIntDerated" },
            {"IntRecovery", "comboBoxIntRecovery" },
            {"LEDMatching", "checkBoxMatching" },
			{"Timer", "radioButtonTim" },
            { "Tradtional Time", "radioBtnTimer" },
            { "Self Adapt MidNight", "radioBtnMid" },
            { "Self Adapt Percentage", "radioBtnPer" },
            { "Step Dimming", "radioBtnStpDim" },
            { "Initial Dimming", "comboBoxInDim" },
            { "Initial Hold", "comboBoxHold" },
            { "Initial Fade", "comboBoxFadeTime" },
            { "ACDimming", "radioButtonAC" },
            { "EOL", "GroupEOL" },
            { "UV", "UVVer" },
            { "DALI2Bus", "DALI2Bus" },
            { "DALI2Lum", "DALI2Lum" },
            { "DMXDim", "radioButDMX" },
            { "MinDimValue", "MinDimValue" },
        };

        /// <summary>
        /// Any parameterless method returning void can be assigned to this type.
        /// </summary>
        public delegate void SendAFrame();
    }
}
