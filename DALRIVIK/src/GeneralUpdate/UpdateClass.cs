/*
 * Checks a remote update location and starts a separate updater program, then replaces the main
 * executable pair with newer staged copies. FormCheckFlag sets the command flag and starts a
 * background thread that runs myUpdateThreadMethod. That method derives the local software name
 * and temp folder, builds a version string from the assembly and database, and fetches an XML
 * manifest. It then downloads or reuses the updater executable, checks it against the manifest
 * checksum, and launches it with a single quoted argument. It ends with ReplaceMainFile, which
 * copies DALRIVIKMain files over DALRIVIK files when the running assembly is newer and DALRIVIK is
 * not running.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Xml;
using System.Data.OleDb;
using System.Data;
using System.Diagnostics;
using CommonClassGrp;
using System.Reflection;
using System.Data.Common;
using System.Data.SqlClient;
using System.Timers;
using Communication;
using CydeTec;
using CRC_CCITT;

namespace GeneralUpdate
{
    public class UpdateClass
    {
        public delegate void UpdateEventHandler();
        public string ServerSoftwareURL;
        private CRC16_Calc cRC16_Calc = new CRC16_Calc();

        string ServerUpdateURL = "" ;//Update Server URL

        /// <summary>
        /// Sent as the first field of the updater's command line; FormCheckFlag sets it to "01" or
        /// "03" before starting the thread.
        /// </summary>
        public string Commandflag = "00"; //Used for distinguishing Command flags
        //Local storage path
        private string UpdatePath = Path.GetTempPath() + "Gupdate\\";

        #region DALRIVIK Register
        List<string> Lstfileinfo = new List<string>();
        public long Tmptolfilesize = 0;
        private string softwarename = "";  //Current working software name
        #endregion
        private System.Timers.Timer timerUP = new System.Timers.Timer();
        public string Ctitle = "";  //Provided by the main software, passed to the update thread as the main software title

        //Update progress event
        public UpdateEventHandler FrameUpValueAdd;
        public UpdateClass() { }
        /// <summary>
        /// Runs on the background thread from ThreadUpdate. Any exception from any step, including
        /// the manifest download, ends the pass, and ReplaceMainFile is then skipped.
        /// </summary>
        public void myUpdateThreadMethod()
        {
            try
            {
                
                const string executableName = "Gupdate.exe";
                const string downloadfile = "Gupdate";
                // Must run first, because it sets softwarename and UpdatePath, which every later
                // path and the command line use.
                GetFileInfo();
                //The software gets the current version number
                string ServerVer = GetVersion();
                // Falls back to UpdateSet.xml or a built-in address when the caller gave none;
                // file names are appended directly, so the URL has to end with a separator.
                if (ServerSoftwareURL == "" || ServerSoftwareURL == null)
                {
                    ServerSoftwareURL = GetLocalPath();
                }
                ServerUpdateURL = ServerSoftwareURL;
                XmlDocument XmlDoc = new XmlDocument();
                // ServicePointManager is process-wide, so this protocol choice also applies to
                // other web requests the process makes later.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;//Compatible with Tls12 Protocols
                XmlDoc.LoadXml(new WebClient().DownloadString(ServerSoftwareURL + "Gupdate.xml"));
                // SelectSingleNode returns null when a node is missing, so reading InnerText
                // throws and the outer catch ends the pass.
                string UpgradeVersion = XmlDoc.SelectSingleNode("//file//Version").InnerText;
                string strCRC = XmlDoc.SelectSingleNode("//file//UpdateSoftwareCRC").InnerText;

                bool jmpFlag = true;
                bool jmpDown = true;
                bool bCreate = true;

                //Create a temporary folder if it doesn't exist
                if (!Directory.Exists(UpdatePath))
                {
                    Directory.CreateDirectory(UpdatePath);
                }
                //Determine whether there is already an update thread in the temporary directory
                if (File.Exists(UpdatePath + executableName))
                {
                    // An updater already in the folder is reused without downloading, but it still
                    // has to pass the checksum test below.
                    bCreate = false;
                }

                //Need to download
                if (bCreate)
                {
                    using (WebClient myWebClient = new WebClient())
                    {
                        try
                        {
                            myWebClient.DownloadFile(ServerUpdateURL + executableName, UpdatePath + executableName);
                        }
                        catch (System.Exception)
                        {
                            // A failed download only blocks the launch; ReplaceMainFile still
                            // runs.
                            jmpDown = false;
                        }

                    }
                }
                // Continues when the file already existed or the download succeeded.
                if (!bCreate || (bCreate && jmpDown != false))
                {
                    //Determining whether the update thread has completed CRC Check
                    if (File.Exists(UpdatePath + executableName))
                    {
                        byte[] inBuffer = File.ReadAllBytes(UpdatePath + executableName);
                        // The checksum becomes uppercase hex padded to four digits, e.g. 0x3A
                        // gives "003A", so it can be compared with the manifest value in
                        // uppercase.
                        string GupdatestrCRC = Convert.ToString(cRC16_Calc.CRC16NX(inBuffer, inBuffer.Length), 16).PadLeft(4, '0').ToUpper();
                        if (GupdatestrCRC != strCRC.ToUpper())
                        {
                            // Deleting a mismatched file means the next pass finds nothing and
                            // downloads it again.
                            File.Delete(UpdatePath + executableName);
                        }
                        else
                        {
                            //Determine if the software has the same name as the Gupdate.exe running process, and if not, run
                            Process[] nProcess = Process.GetProcesses();
                            foreach (Process nProc in nProcess)
                            {
                                // ProcessName has no ".exe" extension, so it is compared with
                                // "Gupdate" ignoring case; any match blocks a second launch.
                                if (nProc.ProcessName.ToUpper() == downloadfile.ToUpper())
                                {
                                    jmpFlag = false;
                                }
                            }
                            if (jmpFlag)
                            {
                                string commStr = String.Format("\"{0}\"", Commandflag + ";" + ServerVer + ";" + softwarename + ";" + ServerSoftwareURL + ";" + Application.StartupPath + ";" + Ctitle); //Build startup commands
                                Process.Start(UpdatePath + executableName, commStr); //Run the update thread with run-time parameters

                            }
                        }
                    }
                }

                ReplaceMainFile();



            }
            catch (System.Exception)
            {


            }

        }

        /// <summary>
        /// Builds the version string passed to the updater from the executing assembly's version
        /// and the database version.
        /// </summary>
        public string GetVersion()
        {
            string CDCver = "";

            string FormVer = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            CDCver = " " + FormVer.Split('.')[0] + "." + FormVer.Split('.')[1] + "."+ FormVer.Split('.')[2]+".";
            string dbver = QueryDBversion();
            if (dbver == "")
            {
                // With no database version the plain four-part assembly version is returned,
                // without the leading space.
                CDCver = FormVer;
                
            }
            else
            {
                CDCver = CDCver + dbver;
            }
            return CDCver;
        }
        /// <summary>
        /// Returns the DatabaseVer value from the first row of the descending sort, or "" when
        /// there are no rows, no such column, or the query throws.
        /// </summary>
        public string QueryDBversion()
        {
            string dbver = "";
            try
            {
                CommonDB.CommonDBDao db = new CommonDB.CommonDBDao();
                string strsql = "select *from DatabaseRecord ORDER BY DatabaseVer DESC";
                System.Data.DataTable dt = db.GetDataTable(strsql);
                if (dt.Rows.Count > 0)
                {
                    if (dt.Columns.Contains("DatabaseVer"))
                    {
                        dbver = dt.Rows[0]["DatabaseVer"].ToString();
                    }
                    else
                    {
                        dbver = "";
                    }
                    
                }
            }
            catch
            {
                dbver = "";
            }
            return dbver;
        }
        /// <summary>
        /// Compares the executing assembly's version with DALRIVIK.exe's file version and copies
        /// each DALRIVIKMain file over its DALRIVIK counterpart only when the assembly is newer.
        /// </summary>
        private void ReplaceMainFile()
        {
            string ver = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string executableName = Application.StartupPath + "\\DALRIVIK.exe";
            if (File.Exists(executableName))
            {

                FileVersionInfo info = FileVersionInfo.GetVersionInfo(executableName);
                string CDCver = info.FileVersion;
                // If FileVersion is null or not four numeric parts, CompareVer returns false and
                // nothing is replaced.
                bool issewRegister = CompareVer(ver, CDCver);

                string[] CDCfile = { "DALRIVIK.exe", "DALRIVIK.exe.config" };
                string[] DALRIVIKMainfile = { "DALRIVIKMain.exe", "DALRIVIKMain.exe.config" };


                if (issewRegister)
                {
                    // A running DALRIVIK process holds its executable, so replacement happens only
                    // when none is found.
                    bool boolcdc = JudgeExist("DALRIVIK");
                    if (!boolcdc)
                    {
                        // The two arrays pair by index: the .exe and the .exe.config are each
                        // replaced on their own, and only when both the old and the staged file
                        // exist.
                        for (int i = 0; i < CDCfile.Length; i++)
                        {
                            string FilePath = Application.StartupPath + "\\";

                            //Determine whether there is an invalid master and an updated host, and if so, replace the main program with the update package program
                            if (File.Exists(FilePath + CDCfile[i]) && File.Exists(FilePath + DALRIVIKMainfile[i]))
                            {

                                if (File.Exists(FilePath + CDCfile[i]))
                                {
                                    File.Delete(FilePath + CDCfile[i]);
                                }
                                // Delete comes first because File.Copy without overwrite throws if
                                // the target exists.
                                File.Copy(FilePath + DALRIVIKMainfile[i], FilePath + CDCfile[i]);
                            }
                        }
                    }
                    
                }
                
            }
        }
        //Determine if the software of the program in progress contains the same name as the input parameter
        private bool JudgeExist(string softname)
        {
            bool isexist = false;
            try
            {
                Process[] nProcess = Process.GetProcesses();
                foreach (Process nProc in nProcess)
                {
                    if (nProc.ProcessName.ToUpper() == softname.ToUpper())
                    {
                        isexist = true;
                    }
                }
            }
            catch
            {
                isexist = false;

            }
            return isexist;
        }
        /// <summary>
        /// Compare software versions Returns true if the DALRIVIKMain.exe version number is higher than the previous version of DALRIVIK.exe
        /// </summary>
        /// <param name="DALRIVIKMainVer">DALRIVIKMain.exe version</param>
        /// <param name="CDCver">DALRIVIK version</param>
        /// <returns></returns>
        private bool CompareVer(string DALRIVIKMainVer, string CDCver)
        {
            bool isnew = true;
            try
            {
                int DALRIVIKMainVer0 = int.Parse(DALRIVIKMainVer.Split('.')[0]);//DALRIVIKMainVer版本
                int DALRIVIKMainVer1 = int.Parse(DALRIVIKMainVer.Split('.')[1]);
                int DALRIVIKMainVer2 = int.Parse(DALRIVIKMainVer.Split('.')[2]);
                int DALRIVIKMainVer3 = int.Parse(DALRIVIKMainVer.Split('.')[3]);
                int CDCver0 = int.Parse(CDCver.Split('.')[0]);//DALRIVIK.exe版本
                int CDCver1 = int.Parse(CDCver.Split('.')[1]);
                int CDCver2 = int.Parse(CDCver.Split('.')[2]);
                int CDCver3 = int.Parse(CDCver.Split('.')[3]);
              
                if (DALRIVIKMainVer0 == CDCver0)
                {
                    if (DALRIVIKMainVer1 == CDCver1)
                    {
                        if (DALRIVIKMainVer2 == CDCver2)
                        {
                            if (DALRIVIKMainVer3 <= CDCver3)
                            {
                                isnew = false;
                            }
                        }
                        else
                        {
                            if (DALRIVIKMainVer2 < CDCver2)
                            {
                                isnew = false;
                            }
                        }

                    }
                    else
                    {
                        if (DALRIVIKMainVer1 < CDCver1)
                        {
                            isnew = false;
                        }
                    }
                }
                else
                {
                    if (DALRIVIKMainVer0 < CDCver0)
                    {
                        isnew = false;
                    }
                }
            }
            catch
            {
                isnew = false;

            }
            return isnew;
        }

        /// <summary>
        /// Get the local index path
        /// </summary>
        private string GetLocalPath()
        {
            // Kept when the settings file exists but cannot be read or lacks the UpdateURL node.
            string url = "http://updates.example/software/DALRIVIK-CxNzUpdate/";//Default Path
            try
            {
                string filepath = Application.StartupPath + "\\\\UpdateSet.xml";
                if (File.Exists(filepath))
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(filepath);
                    url = xmldoc.SelectSingleNode("//file//UpdateURL").InnerText;
                }
                else
                {
                    // A different built-in address is used when UpdateSet.xml is absent from the
                    // startup folder.
                    url = "http://updates.example/software/MULDimUpdate/";
                }
               
            }
            catch
            {
               

            }
            return url ;
        }

        //Clear Directory
        private void DelectDir(string srcPath)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(srcPath);
                FileSystemInfo[] fileinfo = dir.GetFileSystemInfos();
                foreach (FileSystemInfo i in fileinfo)
                {
                    if (i is DirectoryInfo)
                    {
                        DirectoryInfo subdir = new DirectoryInfo(i.FullName);
                        subdir.Delete(true);
                    }
                    else
                    {
                        File.Delete(i.FullName);
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Takes the executable's file name up to its first dot, e.g. "DALRIVIK.exe" gives
        /// "DALRIVIK" and a per-program temp folder "%TEMP%\DALRIVIK\".
        /// </summary>
        private void GetFileInfo()
        {
            try
            {
                string filefullpath = Application.ExecutablePath; ;
                string filename = Path.GetFileName(filefullpath);
                if (filename != "")
                {
                    softwarename = filename.Split('.')[0];
                }
                // If reading the path throws, UpdatePath keeps its default "Gupdate" folder.
                UpdatePath = Path.GetTempPath() + softwarename + "\\";
            }
            catch
            {

            }
        }

        /// <summary>
        /// System update with window processing
        /// </summary>
        public bool FormCheckFlag(bool DisForm)
        {
            IsDisForm = DisForm;
            bool mbool = false;
            if (!DisForm)
            {
                Commandflag = "01";
                mbool = true;
                //Launching threads
                ThreadUpdate();
            }
            else
            {
                Commandflag = "03";
                mbool = true;
                //Launching threads
                ThreadUpdate();

            }
            return mbool;
        }

        public void ThreadUpdate()
        {
            // A background thread does not keep the process alive when the application exits, so
            // an update pass can be cut short.
            Thread thread = new Thread(myUpdateThreadMethod) { IsBackground = true };
            thread.Start();

        }
        //Whether to filter the main form
        private bool IsDisForm = false;
    }

}
