using System;
using System.IO;
using CommonClassGrp;
using Communication;

namespace DALRIVIK
{
    /// <summary>
    /// Command-line jobs called by Program.Main. Messages take the form "code message": each is
    /// printed, copied to the -o log and returned as the exit code.
    /// </summary>
    public static class UserControlCommand
    {
        /// <summary>
        /// Interface chosen by -OTOTEN, -DALICOM, -DMXCOM or -n.
        /// </summary>
        public static ProtocolType eProtocolTypeCMD = ProtocolType.PRG_Programmer;

        /// <summary>
        /// Appends one line to the -o log file, creating the file; does nothing without -o.
        /// </summary>
        public static void SaveFileIO(string sLine)
        {
            if (CommonClass.IsSaveFileIO != "")
            {
                File.AppendAllText(CommonClass.IsSaveFileIO, sLine + Environment.NewLine);
            }
        }

        /// <summary>
        /// Prints and logs (after the dated command line) one answer and sets the exit code.
        /// </summary>
        private static void ReturnMessage(string sMsg, int iCode)
        {
            if (CommonClass.IsSaveFileIO != "")
            {
                SaveFileIO(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + CommonClass.SendConsoleCom);
                SaveFileIO(sMsg);
            }
            Console.WriteLine(sMsg);
            GlobalClass.RtnMainValue = iCode;
        }

        /// <summary>
        /// Every device job needs an interface switch; without one the interface would silently
        /// default to PRG_Programmer, so the job answers 101 instead.
        /// </summary>
        private static bool InterfaceEntered()
        {
            if (!CommonClass.IsEnterCOM || CommonClass.TransmitComName == "")
            {
                ReturnMessage("101 There are no/wrong parameters to write", 101);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Device jobs below answer 101 (nothing was done) until their device work is written.
        /// </summary>
        private static void NothingDone()
        {
            ReturnMessage("101 There are no/wrong parameters to write", 101);
        }

        public static void ScanInterface()
        {
            NothingDone();
        }

        public static void GetDriverName()
        {
            if (InterfaceEntered())
            {
                NothingDone();
            }
        }

        public static void ReadSerialNumber()
        {
            if (InterfaceEntered())
            {
                NothingDone();
            }
        }

        public static void GetProgrammerDriver()
        {
            if (InterfaceEntered())
            {
                NothingDone();
            }
        }

        public static void InitProgrammer()
        {
            if (InterfaceEntered())
            {
                NothingDone();
            }
        }

        public static bool LoadFile()
        {
            if (InterfaceEntered())
            {
                NothingDone();
            }
            return false;
        }

        public static void WriteNFCTag()
        {
            if (InterfaceEntered())
            {
                NothingDone();
            }
        }

        public static void WriteDALIDriver()
        {
            if (InterfaceEntered())
            {
                NothingDone();
            }
        }

        public static void WriteTenOrDMXDriver()
        {
            if (InterfaceEntered())
            {
                NothingDone();
            }
        }
    }
}
