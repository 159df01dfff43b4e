/*
 * Starts the application either as the interactive WinForms tool or as a command-line programmer
 * driven by switches. Main fixes the culture settings, attaches to the parent console, then scans
 * the arguments from left to right. Switches that take a value (-o, -OTOTEN/-DMXCOM/-DALICOM/-N,
 * -f) store it in shared CommonClassGrp and UserControlCommand state, while flag switches add bit
 * values to CommonClass.IsRunUIflag. After the scan, bit 1 or an empty command line leads to the
 * registration check or the form chain in RunMainForm. Any other combination runs the selected
 * UserControlCommand jobs in a fixed order and reports codes on the console and, with -o, in the
 * log file.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Globalization;

namespace DALRIVIK
{
    static class Program
    {
        /// <summary>
        /// Win32 value for AttachConsole that selects the console of the process that started this
        /// one, so Console.WriteLine output from this GUI executable appears in the calling command
        /// window.
        /// </summary>
        private const Int32 ATTCH_PARENT_PROCESS = -1;
        /// <summary>
        /// The bool result is ignored, so a run started without a parent console carries on without
        /// a visible console.
        /// </summary>
        [DllImport("kernel32")]
        public static extern bool AttachConsole(Int32 dwProcessId);

        /// <summary>
        /// Returns the process exit code: 0 by default, 101 for missing or wrong switches, 203 when
        /// a second .ini path is given beside -f, 1 when an exception ends the run.
        /// </summary>
        [STAThread]
        static int Main()
        {
            // Visual styles and the text rendering default must be set before any form is created,
            // which is why they come ahead of the try block and of every ShowDialog or
            // Application.Run below.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                // Formatting culture is forced to en-US, with user overrides allowed by the true
                // flag. The UI culture read next stays the system's, so the language choice and
                // number formatting are decided independently.
                Application.CurrentCulture = new System.Globalization.CultureInfo("en-US", true);
                string strsysLanguageName = System.Globalization.CultureInfo.CurrentUICulture.Name;

                // Only an exact "zh-CN" UI culture name selects flag 1; every other name,
                // including other Chinese cultures such as "zh-TW", falls to 0.
                if (strsysLanguageName == "zh-CN")
                {
                    CommonLanguage.TransCtr.Languageflag = 1;
                }
                else
                {
                    CommonLanguage.TransCtr.Languageflag = 0;
                }
                // 固定使用阿拉伯数字
                SetDefaultCulture(CultureInfo.InvariantCulture);
                // Index 0 holds the executable path, so the switch loop starts at 1 and a length
                // of 1 means no switches were given.
                string[] CmdParameter = Environment.GetCommandLineArgs();

                // The exit code and mode bits are reset before parsing because the switch handlers
                // below only add to IsRunUIflag.
                CommonClassGrp.GlobalClass.RtnMainValue = 0;
                CommonClassGrp.CommonClass.IsRunUIflag = 0;
                AttachConsole(ATTCH_PARENT_PROCESS);
                // IsRunUIflag bits as set below: 1 for a lone -unmatch, 4 for -start, 8 for -help,
                // 16 for a .ini argument not consumed by -f, 32 for -ver, 64 for -scan, 128 for
                // -drv and 256 for -sn. Bit 2 is tested later but not set in this method.
                if (CmdParameter.Length > 1)
                {
                    CommonClassGrp.CommonClass.IsConsoleMatch = true;
                    CommonClassGrp.CommonClass.SendConsoleCom = "";
                    // Matching is case-insensitive and accepts '-' or '/'. An unrecognised
                    // argument ends the loop with break, so everything after it is ignored without
                    // an error. For example, "-scan foo -drv" sets only bit 64.
                    for (int i = 1; i < CmdParameter.Length; i++)
                    {
                        if (CmdParameter[i].ToUpper() == "-UNMATCH" || CmdParameter[i].ToUpper() == "/UNMATCH")
                        {
                            // -unmatch counts as a UI request only when it is the sole argument;
                            // beside other switches it just clears IsConsoleMatch and adds no bit.
                            if (CmdParameter.Length > 2)
                            { CommonClassGrp.CommonClass.IsConsoleMatch = false; }
                            else
                            {
                                CommonClassGrp.CommonClass.IsRunUIflag += 1;
                                // ISClient keeps the literal switch text, which the bit-1 branch
                                // below compares against both spellings.
                                CommonClassGrp.GlobalClass.ISClient = CmdParameter[i];
                            }                            
                        }
                        else if (CmdParameter[i].ToUpper() == "-O" || CmdParameter[i].ToUpper() == "/O")
                        {
                            // -o takes the next argument as the log file path, which must contain
                            // ".TXT" in any case (e.g. "C:\result.txt"); otherwise the run stops
                            // with 101 before any job runs.
                            if (i + 1 < CmdParameter.Length)
                            {
                                if (CmdParameter[i + 1].ToUpper().Contains(".TXT"))
                                {
                                    CommonClassGrp.CommonClass.IsSaveFileIO = CmdParameter[i + 1];
                                }
                                else
                                { Console.WriteLine("101 There are no/wrong parameters to write"); return 101; }
                            }
                            else
                            { Console.WriteLine("101 There are no/wrong parameters to write"); return 101; }
                            // Skips the consumed value so the file name is not parsed as a switch.
                            i++;
                        }
                        else if (CmdParameter[i].ToUpper() == "-OTOTEN" || CmdParameter[i].ToUpper() == "/OTOTEN" || 
                            CmdParameter[i].ToUpper() == "-DMXCOM" || CmdParameter[i].ToUpper() == "/DMXCOM" ||
                            CmdParameter[i].ToUpper() == "-DALICOM" || CmdParameter[i].ToUpper() == "/DALICOM" ||
                            CmdParameter[i].ToUpper() == "-N" || CmdParameter[i].ToUpper() == "/N")
                        {
                            // Each protocol switch needs a value, and the pairing decides the
                            // protocol. The three serial switches need a value containing "COM"
                            // ("com3" passes after upper-casing). -N needs a value that is 8
                            // characters once spaces are removed, e.g. "2616 1929" becomes
                            // "26161929". A mismatched pair such as "-N COM3" returns 101.
                            if (i + 1 < CmdParameter.Length)
                            {
                                bool isMatch = false;
                                if (CmdParameter[i + 1].ToUpper().Contains("COM") && (CmdParameter[i].ToUpper() == "-OTOTEN" || CmdParameter[i].ToUpper() == "/OTOTEN"))
                                {
                                    UserControlCommand.eProtocolTypeCMD = Communication.ProtocolType.PRG_Programmer;
                                    isMatch = true;                                    
                                }
                                else if ((CmdParameter[i + 1].ToUpper().Replace(" ", "").Length == 8) && (CmdParameter[i].ToUpper() == "-N" || CmdParameter[i].ToUpper() == "/N"))
                                {
                                    UserControlCommand.eProtocolTypeCMD = Communication.ProtocolType.NFC_Programmer;
                                    isMatch = true;
                                }
                                else if (CmdParameter[i + 1].ToUpper().Contains("COM") && (CmdParameter[i].ToUpper() == "-DMXCOM" || CmdParameter[i].ToUpper() == "/DMXCOM"))
                                {
                                    UserControlCommand.eProtocolTypeCMD = Communication.ProtocolType.DMX_Programmer;
                                    isMatch = true;                                    
                                }
                                else if (CmdParameter[i + 1].ToUpper().Contains("COM") && (CmdParameter[i].ToUpper() == "-DALICOM" || CmdParameter[i].ToUpper() == "/DALICOM"))
                                {
                                    UserControlCommand.eProtocolTypeCMD = Communication.ProtocolType.PRG_DALI_Programmer;
                                    isMatch = true;
                                }
                                else
                                {
                                    Console.WriteLine("101 There are no/wrong parameters to write"); return 101;
                                }
                                if (isMatch)
                                {
                                    CommonClassGrp.CommonClass.IsEnterCOM = true;
                                    // The value is stored as typed, so an -N ID given with spaces
                                    // keeps them here even though the length test removed them.
                                    CommonClassGrp.CommonClass.TransmitComName = CmdParameter[i + 1];
                                }
                            }
                            else                            
                            { 
                                // A protocol switch given as the last argument records an empty
                                // port before returning 101.
                                CommonClassGrp.CommonClass.IsEnterCOM = true;
                                CommonClassGrp.CommonClass.TransmitComName = "";
                                Console.WriteLine("101 There are no/wrong parameters to write"); return 101; 
                            }
                            // Skips the consumed port or device ID.
                            i++;
                        }
                        else if (CmdParameter[i].ToUpper() == "-F" || CmdParameter[i].ToUpper() == "/F")
                        {
                            // When -f is the last argument, parameters are marked as entered with
                            // an empty path and parsing stops. Without -start this ends in 101
                            // below; with -start, LoadFile is still called.
                            if (i + 1 < CmdParameter.Length)
                            {
                                // The -f value must contain ".INI". It is consumed by i++ so it
                                // does not reach the bare ".INI" branch that sets bit 16.
                                if (CmdParameter[i + 1].ToUpper().Contains(".INI"))
                                {
                                    CommonClassGrp.CommonClass.IsEnterParameter = true;
                                    CommonClassGrp.CommonClass.INIFilePath = CmdParameter[i + 1];
                                }
                                else
                                { Console.WriteLine("101 There are no/wrong parameters to write"); return 101; }
                            }
                            else
                            { CommonClassGrp.CommonClass.IsEnterParameter = true; CommonClassGrp.CommonClass.INIFilePath = ""; break; }
                            i++;
                        }
                        else if (CmdParameter[i].ToUpper().Contains(".INI"))
                        { CommonClassGrp.CommonClass.IsRunUIflag +=16; }
                        else if (CmdParameter[i].ToUpper() == "-VER" || CmdParameter[i].ToUpper() == "/VER")
                        { CommonClassGrp.CommonClass.IsRunUIflag += 32; }//初始化成功后返回   
                        else if (CmdParameter[i].ToUpper() == "-START" || CmdParameter[i].ToUpper() == "/START")
                        { CommonClassGrp.CommonClass.IsRunUIflag += 4; }//返回写入结果
                        
                        else if (CmdParameter[i].ToUpper() == "-HELP" || CmdParameter[i].ToUpper() == "/HELP")
                        { CommonClassGrp.CommonClass.IsRunUIflag += 8; }//返回命令解释
                        else if (CmdParameter[i].ToUpper() == "-SCAN" || CmdParameter[i].ToUpper() == "/SCAN")
                        { CommonClassGrp.CommonClass.IsRunUIflag += 64; }//返回接口信息
                        else if (CmdParameter[i].ToUpper() == "-DRV" || CmdParameter[i].ToUpper() == "/DRV")
                        { CommonClassGrp.CommonClass.IsRunUIflag += 128; }//返回驱动程序名称
                        else if (CmdParameter[i].ToUpper() == "-SN" || CmdParameter[i].ToUpper() == "/SN")
                        { CommonClassGrp.CommonClass.IsRunUIflag += 256; }//返回赋码时间
                        else
                        {
                            break;
                        }
                    }

                    // When a log file is requested, the whole command line, including the
                    // executable path, is joined with each part prefixed by a space. It is written
                    // beside a timestamp before each logged result.
                    if (CommonClassGrp.CommonClass.IsSaveFileIO != "")
                    {
                        for (int i = 0; i < CmdParameter.Length; i++)
                        {
                            CommonClassGrp.CommonClass.SendConsoleCom += (" " + CmdParameter[i]);
                        }
                    }

                    // Bit 1 only comes from a lone -unmatch, so this branch runs the registration
                    // check before any UI.
                    if ((CommonClassGrp.CommonClass.IsRunUIflag & 1) == 1)
                    {
                        if (CommonClassGrp.GlobalClass.ISClient.ToUpper() == "-UNMATCH" || CommonClassGrp.GlobalClass.ISClient.ToUpper() == "/UNMATCH")
                        {//匹配检查
                            
                            if (CmdParameter.Length <= 2)
                            {
                                // The registration result is compared with the first entry of
                                // regRlts: a match opens the registration dialog in mode 1, and
                                // any other result goes straight to the forms.
                                CydeTec.Reg myRegister = new CydeTec.Reg(CydeTec.CommonParameters.szKey);
                                myRegister.VerifyMode = CydeTec.CommonParameters.regVerifyMode;
                                string RegResult = myRegister.VerifyIsRegister();
                                if (RegResult == CydeTec.CommonParameters.regRlts[0])
                                {
                                    RestartRegister(1);
                                }
                                else
                                {
                                    RunMainForm();
                                }
                            }
                        }
                        else
                            RunMainForm();
                    }
                    else
                    {
                        AttachConsole(ATTCH_PARENT_PROCESS);
                        Console.WriteLine("");
                        int IsCmdkind = 0;
                        // -ver cannot be combined with -start, bit 2 or -f. For example, "-ver -f
                        // a.ini" returns 101 at once, after logging the command line when -o was
                        // given. This return bypasses RtnMainValue.
                        if (((((CommonClassGrp.CommonClass.IsRunUIflag & 32) == 32) &&
                            ((CommonClassGrp.CommonClass.IsRunUIflag & 4) == 4)) ||
                            ((((CommonClassGrp.CommonClass.IsRunUIflag & 32) == 32) &&
                            ((CommonClassGrp.CommonClass.IsRunUIflag & 2) == 2))||
                            ((((CommonClassGrp.CommonClass.IsRunUIflag & 32) == 32) &&
                            (CommonClassGrp.CommonClass.IsEnterParameter)))
                            )
                            ))
                        {
                            if (CommonClassGrp.CommonClass.IsSaveFileIO != "")
                            {
                                DateTime dtNow = DateTime.Now;
                                UserControlCommand.SaveFileIO(dtNow.ToString("yyyy-MM-dd HH:mm:ss") + " " + CommonClassGrp.CommonClass.SendConsoleCom);
                                UserControlCommand.SaveFileIO("101 There are no/wrong parameters to write");
                            }
                            Console.WriteLine("101 There are no/wrong parameters to write");
                            return 101;
                        }
                        // -ver and bit 2 only act when the selected protocol is PRG_Programmer
                        // (set by -OTOTEN); with another protocol they run nothing here.
                        if ((CommonClassGrp.CommonClass.IsRunUIflag & 32) == 32 &&
                            UserControlCommand.eProtocolTypeCMD == Communication.ProtocolType.PRG_Programmer)
                        {//Programmer Parameters
                            // IsCmdkind records that at least one job ran; the final 101 fallback
                            // depends on it.
                            IsCmdkind = 1;
                            UserControlCommand.GetProgrammerDriver();
                        }
                        if ((CommonClassGrp.CommonClass.IsRunUIflag & 2) == 2 &&
                            UserControlCommand.eProtocolTypeCMD == Communication.ProtocolType.PRG_Programmer)
                        {//Programmer 初始化及获取相关信息
                            IsCmdkind = 1;
                            UserControlCommand.InitProgrammer();
                        }
                        // -drv, -scan and -sn do not depend on the protocol, and when several are
                        // given they run in this order, before any write.
                        if ((CommonClassGrp.CommonClass.IsRunUIflag & 128) == 128)
                        {//驱动名称
                            IsCmdkind = 1;
                            UserControlCommand.GetDriverName();
                        }
                        if ((CommonClassGrp.CommonClass.IsRunUIflag & 64) == 64)
                        {//串口列表
                            IsCmdkind = 1;
                            UserControlCommand.ScanInterface();
                        }
                        if ((CommonClassGrp.CommonClass.IsRunUIflag & 256) == 256)
                        {//驱动时间，从写入模块之前
                            IsCmdkind = 1;
                            UserControlCommand.ReadSerialNumber();
                        }
                        // With -start, an extra .ini next to an -f path gives 203 and skips
                        // writing. Otherwise LoadFile must return true before the write routine
                        // chosen by protocol is called.
                        if ((CommonClassGrp.CommonClass.IsRunUIflag & 4) == 4)
                        {//启动写操作
                            IsCmdkind = 1;
                            //文件格式检查
                            if (CommonClassGrp.CommonClass.INIFilePath != "" &&
                                (CommonClassGrp.CommonClass.IsRunUIflag & 16) == 16)
                            {//格式错误
                                if (CommonClassGrp.CommonClass.IsSaveFileIO != "")
                                {
                                    DateTime dtNow = DateTime.Now;
                                    UserControlCommand.SaveFileIO(dtNow.ToString("yyyy-MM-dd HH:mm:ss") + " " + CommonClassGrp.CommonClass.SendConsoleCom);
                                    UserControlCommand.SaveFileIO("203 Parameter / Feature file has duplicate entries");
                                }
                                Console.WriteLine("203 Parameter / Feature file has duplicate entries");
                                CommonClassGrp.GlobalClass.RtnMainValue = 203;
                            }
                            else if (UserControlCommand.LoadFile())
                            {
                                // PRG_Programmer and DMX_Programmer share WriteTenOrDMXDriver; if LoadFile returns
                                // false nothing is written here.
                                if (UserControlCommand.eProtocolTypeCMD == Communication.ProtocolType.NFC_Programmer)
                                {
                                    UserControlCommand.WriteNFCTag();
                                }
                                else if (UserControlCommand.eProtocolTypeCMD == Communication.ProtocolType.PRG_DALI_Programmer)
                                {
                                    UserControlCommand.WriteDALIDriver();
                                }
                                else
                                {
                                    UserControlCommand.WriteTenOrDMXDriver();
                                }                                
                            }
                        }
                        else
                        {
                            // Without -start, an entered -f is reported as an error: 203 when an
                            // extra .ini was also given, otherwise 101.
                            if (CommonClassGrp.CommonClass.IsEnterParameter)
                            {
                                IsCmdkind = 1;
                                //文件格式检查
                                if (CommonClassGrp.CommonClass.INIFilePath != "" &&
                                    (CommonClassGrp.CommonClass.IsRunUIflag & 16) == 16)
                                {//格式
                                    if (CommonClassGrp.CommonClass.IsSaveFileIO != "")
                                    {
                                        DateTime dtNow = DateTime.Now;
                                        UserControlCommand.SaveFileIO(dtNow.ToString("yyyy-MM-dd HH:mm:ss") + " " + CommonClassGrp.CommonClass.SendConsoleCom);
                                        UserControlCommand.SaveFileIO("203 Parameter / Feature file has duplicate entries");
                                    }
                                    Console.WriteLine("203 Parameter / Feature file has duplicate entries");
                                    CommonClassGrp.GlobalClass.RtnMainValue = 203;
                                }
                                else
                                {//路径
                                    if (CommonClassGrp.CommonClass.IsSaveFileIO != "")
                                    {
                                        DateTime dtNow = DateTime.Now;
                                        UserControlCommand.SaveFileIO(dtNow.ToString("yyyy-MM-dd HH:mm:ss") + " " + CommonClassGrp.CommonClass.SendConsoleCom);
                                        UserControlCommand.SaveFileIO("101 There are no/wrong parameters to write");
                                    }
                                    Console.WriteLine("101 There are no/wrong parameters to write");
                                    CommonClassGrp.GlobalClass.RtnMainValue = 101;
                                }
                            }
                            // -help prints the usage text and, with -o, writes the same lines to
                            // the log; the two quoted sample paths are inserted into the examples.
                            if((CommonClassGrp.CommonClass.IsRunUIflag & 8) == 8)
                            {//返回命令解释
                                IsCmdkind = 1;
                                string ss1 = string.Format("\"{0}\"", "C:\\Default.ini");
                                string ss2 = string.Format("\"{0}\"", "C:\\result.txt");
                                Console.WriteLine("The command interpreter as follows");
                                Console.WriteLine("-f \"file\"            Config File Selection");
                                Console.WriteLine("-help                Help Display");
                                Console.WriteLine("-OTOTEN \"ComPort\"         0-10v Serial Port Selection");
                                Console.WriteLine("-DALICOM \"ComPort\"        DALI Serial Port Selection");
                                Console.WriteLine("-DMXCOM \"ComPort\"         DMXCOM Serial Port Selection");
                                Console.WriteLine("-n \"NFC Device ID\"   NFC Interface Selection");
                                Console.WriteLine("-o \"file\"            Output Log File Selection");
                                Console.WriteLine("-start               Program Start");
                                Console.WriteLine("-ver                 Programmer and LED Driver version Display");
                                Console.WriteLine("-sn                  Driver Date Code Display");
                                Console.WriteLine("-drv                 The driver name Display");
                                Console.WriteLine("-scan                Serieal Port and NFC Interface Display");
                                Console.WriteLine("");
                                Console.WriteLine("Example:");
                                Console.WriteLine("\"IntelligentProgrammer.exe\" -OTOTEN COM3 -f " + ss1 + " -start -o " + ss2);
                                Console.WriteLine("\"IntelligentProgrammer.exe\" -DALICOM COM3 -f " + ss1 + " -start -o " + ss2);
                                Console.WriteLine("\"IntelligentProgrammer.exe\" -DMXCOM COM3 -f " + ss1 + " -start -o " + ss2);
                                Console.WriteLine("\"IntelligentProgrammer.exe\" -n 26161929 -f " + ss1 + " -start -o " + ss2);
                                if (CommonClassGrp.CommonClass.IsSaveFileIO != "")
                                {
                                    DateTime dtNow = DateTime.Now;
                                    UserControlCommand.SaveFileIO(dtNow.ToString("yyyy-MM-dd HH:mm:ss") +" "+ CommonClassGrp.CommonClass.SendConsoleCom);
                                    UserControlCommand.SaveFileIO("The command interpreter as follows");
                                    UserControlCommand.SaveFileIO("-f \"file\"            Config File Selection");
                                    UserControlCommand.SaveFileIO("-help                Help Display");
                                    UserControlCommand.SaveFileIO("-OTOTEN \"ComPort\"         0-10v Serial Port Selection");
                                    UserControlCommand.SaveFileIO("-DALICOM \"ComPort\"        DALI Serial Port Selection");
                                    UserControlCommand.SaveFileIO("-DMXCOM \"ComPort\"         DMXCOM Serial Port Selection");
                                    UserControlCommand.SaveFileIO("-n \"NFC Device ID\"   NFC Interface Selection");
                                    UserControlCommand.SaveFileIO("-o \"file\"            Output Log File Selection");
                                    UserControlCommand.SaveFileIO("-start               Program Start");
                                    UserControlCommand.SaveFileIO("-ver                 Programmer and LED Driver version Display");
                                    UserControlCommand.SaveFileIO("-sn                  Driver Date Code Display");
                                    UserControlCommand.SaveFileIO("-drv                 The driver name Display");
                                    UserControlCommand.SaveFileIO("-scan                Serieal Port and NFC Interface Display");
                                    UserControlCommand.SaveFileIO("");
                                    UserControlCommand.SaveFileIO("Example:");
                                    UserControlCommand.SaveFileIO("\"IntelligentProgrammer.exe\" -OTOTEN COM3 -f " + ss1 + " -start -o " + ss2);
                                    UserControlCommand.SaveFileIO("\"IntelligentProgrammer.exe\" -DALICOM COM3 -f " + ss1 + " -start -o " + ss2);
                                    UserControlCommand.SaveFileIO("\"IntelligentProgrammer.exe\" -DMXCOM COM3 -f " + ss1 + " -start -o " + ss2);
                                    UserControlCommand.SaveFileIO("\"IntelligentProgrammer.exe\" -n 26161929 -f " + ss1 + " -start -o " + ss2);
                                }
                            }
                            // When none of the jobs above ran, for instance -ver with a protocol
                            // other than PRG_Programmer, the run reports 101.
                            if (IsCmdkind == 0)
                            {
                                if (CommonClassGrp.CommonClass.IsSaveFileIO != "")
                                {
                                    UserControlCommand.SaveFileIO(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+ " " + CommonClassGrp.CommonClass.SendConsoleCom);
                                    UserControlCommand.SaveFileIO("101 There are no/wrong parameters to write");
                                }
                                Console.WriteLine("101 There are no/wrong parameters to write");
                                CommonClassGrp.GlobalClass.RtnMainValue = 101;
                            }
                        }                            
                    }
                }
                else
                {
                    // With no arguments at all, the forms are shown without the registration
                    // check.
                    RunMainForm();
                }
            }
            catch
            {
                // An exception no job answered ends with the general failure code 1.
                CommonClassGrp.GlobalClass.RtnMainValue = 1;
            }
            // The exit code is whatever the run left in RtnMainValue; the early returns above
            // bypass this line.
            return CommonClassGrp.GlobalClass.RtnMainValue;
        }

        /// <summary>
        /// Shows the registration dialog in the given mode. Only an OK result whose RegisterInfo is
        /// "1" continues to the main forms; any other outcome ends without UI, leaving Main's exit
        /// code as it was.
        /// </summary>
        static void RestartRegister(int flag)
        {

            CydeTec.frmRegister newRegister = new CydeTec.frmRegister(flag);
            newRegister.StartPosition = FormStartPosition.CenterScreen;
            if (newRegister.ShowDialog() == DialogResult.OK)
            {
                if (newRegister.RegisterInfo == "1")
                {
                    RunMainForm();
                }
            } 
        }

        /// <summary>
        /// Two dialogs come before the main window. If FormConnect returns OK, FormConectSet must
        /// also return OK or the application ends; any other FormConnect result opens FrmDALRIVIK
        /// directly. Exceptions here show a message box and do not reach Main's catch, so the exit
        /// code is unchanged.
        /// </summary>
        static void RunMainForm()
        {
            try
            {
                FormConnect frmConn = new FormConnect();
                frmConn.StartPosition = FormStartPosition.CenterScreen;
                if (frmConn.ShowDialog() == DialogResult.OK)
                {
                    FormConectSet FMainSearch = new FormConectSet();
                    FMainSearch.StartPosition = FormStartPosition.CenterScreen;
                    if (FMainSearch.ShowDialog() == DialogResult.OK)
                    {
                        Application.Run(new FrmDALRIVIK());
                    }
                }
                else
                {
                    Application.Run(new FrmDALRIVIK());
                }
            }
            catch
            {
                MessageBox.Show("Software running error!");
            }            
        }

        /// <summary>
        /// Sets the private static default-culture fields of CultureInfo through reflection, so the
        /// given culture applies where no culture was set explicitly. Two field-name schemes, with
        /// s_ and m_ prefixes, are tried because the names are not the same on every .NET runtime;
        /// a missing name throws and is ignored.
        /// </summary>
        static void SetDefaultCulture(CultureInfo culture)
        {
            Type t = typeof(CultureInfo);
            try
            {
                // For static fields the target argument is ignored; the new value comes from the
                // args array.
                t.InvokeMember("s_userDefaultCulture",
                    System.Reflection.BindingFlags.SetField |
                    System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.Static,
                    null, culture, new object[] { culture });

                t.InvokeMember("s_userDefaultUICulture",
                    System.Reflection.BindingFlags.SetField |
                    System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.Static,
                    null, culture, new object[] { culture });
            }
            catch
            {
            }

            // Each scheme has its own try block, so a failure with the s_ names does not stop the
            // m_ attempt.
            try
            {
                t.InvokeMember("m_userDefaultCulture",
                    System.Reflection.BindingFlags.SetField |
                    System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.Static,
                    null, culture, new object[] { culture });

                t.InvokeMember("m_userDefaultUICulture",
                    System.Reflection.BindingFlags.SetField |
                    System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.Static,
                    null, culture, new object[] { culture });
            }
            catch
            {
            }
        }
    }
}
