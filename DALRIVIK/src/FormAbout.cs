/*
 * An About dialog that shows the running version next to the latest version named in a server-side
 * Gupdate.xml, and can download the files that XML lists. On load it finds the server URL, fetches
 * the XML synchronously, fills DownFileInfo and Tmptolfilesize, and makes the form taller when
 * IsNeedUpdate reports a newer server version. The Update button starts a background thread that
 * downloads each listed file to the desktop and checks its CRC-16. Meanwhile a one-second timer
 * measures the files already on disk against the expected total. Update depends on Load having
 * filled ServerSoftwareURL and DownFileInfo first.
 */
namespace DALRIVIK
{
    using CommonLanguage;
    using GeneralUpdate;
    using CRC_CCITT;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;
    using System.Xml;

    public class FormAbout : Form
    {
        /// <summary>
        /// No SynchronizingObject is set, so Elapsed runs on a thread-pool thread rather than the
        /// UI thread.
        /// </summary>
        private System.Timers.Timer timerspeed = new System.Timers.Timer();
        /// <summary>
        /// Reset to true when a download run starts and set to false by any skipped, failed or
        /// CRC-rejected file, so it reports whether every file in the run succeeded.
        /// </summary>
        public bool Downfileflagfore = true;
        private bool DownForeflag;
        /// <summary>
        /// Sum of the FileSize attributes from the XML. ForeFileDown compares it with file lengths
        /// rounded to KB, so progress only lines up if FileSize is given in kilobytes.
        /// </summary>
        public long Tmptolfilesize;
        /// <summary>
        /// Percentage from 0 to 100, written by ForeFileDown through its ref parameter on each
        /// timer tick.
        /// </summary>
        private int ForeginProgress;
        private UpdateClass clsUpdateAbout;
        private string ServerSoftwareURL = "";
        private string sVerSoftware = "";
        private string newServerVersion = "";
        /// <summary>
        /// One entry per listed file, formatted "name;suffix;crc;extFile;fileSize". The downloader
        /// and the progress check read fields 0, 1 and 2 by position.
        /// </summary>
        public List<string> DownFileInfo = new List<string>();
        private CRC16_Calc cRC16_Calc = new CRC16_Calc();
        /// <summary>
        /// Desktop folder with a trailing backslash. Downloads are written here and ForeFileDown
        /// looks for them here.
        /// </summary>
        private string DownFilepath = (Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\");
        /// <summary>
        /// Form width: 0x13f (319) for language 0, or 300 for the other language.
        /// </summary>
        private int uWidthForm = 0x13f;
        private IContainer components;
        private Label labVerSoft;
        private Label labelNewVersion;
        private Label labelHomePage;
        private LinkLabel linkLabel1;
        private Label labelNowVersion;
        private Label labelLatestVer;
        private Button buttonOK;
        private Button buttonDdUpdate;
        private static ThreadStart bg;

        public FormAbout(UpdateClass clsUpdate, string sVersion)
        {
            this.InitializeComponent();
            this.sVerSoftware = sVersion;
            this.clsUpdateAbout = clsUpdate;
        }

        private void CommIsDoing()
        {
        }

        /// <summary>
        /// Moves the version labels and link by language, then loads the server version over the
        /// network on the UI thread before sizing the form.
        /// </summary>
        private void FormAbout_Load(object sender, EventArgs e)
        {
            base.Text = TransCtr.ReturnString("About", "关于软件") + " " + this.sVerSoftware;
            this.labVerSoft.Text = TransCtr.ReturnString("Software Version:", "软件版本:");
            if (TransCtr.Languageflag == 0)
            {
                this.uWidthForm = 0x13f;
                this.labelLatestVer.Location = new Point(0x6f, 0x2e);
                this.labelNowVersion.Location = new Point(0x6c, 13);
                this.linkLabel1.Location = new Point(80, 0x4f);
            }
            else
            {
                this.uWidthForm = 300;
                this.labelLatestVer.Location = new Point(0x45, 0x2e);
                this.labelNowVersion.Location = new Point(0x42, 13);
                this.linkLabel1.Location = new Point(0x45, 0x4f);
            }
            this.labelNowVersion.Text = this.sVerSoftware;
            this.GetServiceVersion();
            // If the fetch failed, showing the local version makes IsNeedUpdate compare equal
            // versions and return false.
            if (this.newServerVersion == "")
            {
                this.newServerVersion = this.sVerSoftware;
            }
            this.labelNewVersion.Text = TransCtr.ReturnString("Latest Version:", "最新版本:");
            this.labelLatestVer.Text = this.newServerVersion;
            this.labelHomePage.Text = TransCtr.ReturnString("Home Page: ", "公司网站: ");
            this.linkLabel1.Text = "http://www.lighting-vendor.example/";
            // Height 0xa7 (167) when the server is newer and 0x8e (142) otherwise. The buttons sit
            // at y 118 in the client area.
            if (this.IsNeedUpdate())
            {
                base.Size = new Size(this.uWidthForm, 0xa7);
            }
            else
            {
                base.Size = new Size(this.uWidthForm, 0x8e);
            }
        }

        /// <summary>
        /// Every exception is swallowed, so a failure part-way through leaves DownFileInfo and
        /// Tmptolfilesize holding only the entries read before it. newServerVersion stays "" if the
        /// fetch itself failed.
        /// </summary>
        private void GetServiceVersion()
        {
            try
            {
                this.DownFileInfo.Clear();
                this.ServerSoftwareURL = this.GetLocalPath();
                XmlDocument document = new XmlDocument();
                // ServicePointManager is process-wide, so this protocol setting also applies to
                // every later web request in the application.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                document.LoadXml(new WebClient().DownloadString(this.ServerSoftwareURL + "Gupdate.xml"));
                this.newServerVersion = document.SelectSingleNode("//file//Version").InnerText;
                XmlNode listNode = document.SelectSingleNode("//file//fileDownlist");
                string countText = listNode.Attributes["count"].Value;
                // The loop is driven by the count attribute rather than the child nodes. A count
                // above the number of children gives a null node, and a count beyond Int16 makes
                // the conversion throw; both end in the catch.
                int count = Convert.ToInt16(countText);
                for (int i = 0; i < count; i++)
                {
                    XmlNode fileNode = listNode.ChildNodes[i];
                    string name = fileNode.Attributes["name"].Value;
                    string suffix = fileNode.Attributes["Suffix"].Value;
                    string crc = fileNode.Attributes["CRC-16"].Value;
                    string extFile = "";
                    string fileSize = "0";
                    if (fileNode.Attributes["ExtFile"] != null)
                    {
                        extFile = fileNode.Attributes["ExtFile"].Value;
                    }
                    // FileSize is optional. Without it the record stores "0" and nothing is added,
                    // e.g. sizes 100 and 250 add 350 to the total.
                    if (fileNode.Attributes["FileSize"] != null)
                    {
                        fileSize = fileNode.Attributes["FileSize"].Value;
                        long size = Convert.ToInt64(fileSize);
                        this.Tmptolfilesize += size;
                    }
                    this.DownFileInfo.Add(((name + ";") + suffix + ";") + crc + ";" + extFile + ";" + fileSize);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// UpdateSet.xml beside the executable overrides the built-in URL. Callers append
        /// "Gupdate.xml" and file names directly, so the URL must end with a slash.
        /// </summary>
        private string GetLocalPath()
        {
            string path = "";
            if (File.Exists(Application.StartupPath + @"\\UpdateSet.xml"))
            {
                XmlDocument document = new XmlDocument();
                document.Load(Application.StartupPath + @"\\UpdateSet.xml");
                path = document.SelectSingleNode("//file//UpdateURL").InnerText;
            }
            else
            {
                path = "http://www.lighting-vendor.example/software/MULDimUpdate/";
            }
            return path;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.lighting-vendor.example/");
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private bool IsNeedUpdate()
        {
            bool needUpdate = true;
            if ((this.newServerVersion != "") && (this.sVerSoftware != ""))
            {
                int localMajor = int.Parse(this.sVerSoftware.Split(new char[] { '.' })[0]);
                int localMinor = int.Parse(this.sVerSoftware.Split(new char[] { '.' })[1]);
                int localBuild = int.Parse(this.sVerSoftware.Split(new char[] { '.' })[2]);
                int localRevision = int.Parse(this.sVerSoftware.Split(new char[] { '.' })[3]);
                int serverMajor = int.Parse(this.newServerVersion.Split(new char[] { '.' })[0]);
                int serverMinor = int.Parse(this.newServerVersion.Split(new char[] { '.' })[1]);
                int serverBuild = int.Parse(this.newServerVersion.Split(new char[] { '.' })[2]);
                int serverRevision = int.Parse(this.newServerVersion.Split(new char[] { '.' })[3]);
                if (serverMajor == localMajor)
                {
                    if (serverMinor == localMinor)
                    {
                        if (serverBuild == localBuild)
                        {
                            if (serverRevision <= localRevision)
                            {
                                needUpdate = false;
                            }
                        }
                        else if (serverBuild < localBuild)
                        {
                            needUpdate = false;
                        }
                    }
                    else if (serverMinor < localMinor)
                    {
                        needUpdate = false;
                    }
                }
                else if (serverMajor < localMajor)
                {
                    needUpdate = false;
                }
            }
            return needUpdate;
        }

        /// <summary>
        /// Enlarges the form to 0xef (239) before starting the download.
        /// </summary>
        private void buttonDdUpdate_Click(object sender, EventArgs e)
        {
            base.Size = new Size(this.uWidthForm, 0xef);
            this.ThreadDown();
        }

        /// <summary>
        /// Starts the download thread first and then the poll timer. Each call subscribes
        /// OnSpeedTimedEvent to Elapsed again.
        /// </summary>
        public void ThreadDown()
        {
            this.ThreadForeUpdate();
            this.timerspeed.Interval = 1000.0;
            this.timerspeed.Elapsed += new ElapsedEventHandler(this.OnSpeedTimedEvent);
            this.timerspeed.AutoReset = true;
            this.timerspeed.Enabled = true;
        }

        public void ThreadForeUpdate()
        {
            // A background thread does not keep the process alive once the application exits.
            new Thread(new ThreadStart(this.DownloadFileForeign)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Each file gets its own WebClient and try block, so one failed file clears
        /// Downfileflagfore and the loop moves on to the next entry.
        /// </summary>
        public void DownloadFileForeign()
        {
            this.Downfileflagfore = true;
            for (int i = 0; i < this.DownFileInfo.Count; i++)
            {
                using (WebClient client = new WebClient())
                {
                    try
                    {
                        string sFileName = this.DownFileInfo[i].Split(new char[] { ';' })[0];
                        string suffix = this.DownFileInfo[i].Split(new char[] { ';' })[1];
                        // The file name and suffix are joined as they stand: "a" with ".bin" gives
                        // "a.bin". The same string is used as the server-relative URL and as the
                        // local name.
                        string path = sFileName + suffix;
                        string target = this.GetDownloadTarget(path);
                        if (target == null)
                        {
                            this.Downfileflagfore = false;
                            continue;
                        }
                        // An existing copy is removed first so an old file cannot remain if the
                        // new download fails.
                        if (File.Exists(target))
                        {
                            File.Delete(target);
                        }
                        client.DownloadFile(this.ServerSoftwareURL + path, target);
                        // A file whose CRC-16 differs from the list's is not kept.
                        byte[] inBuffer = File.ReadAllBytes(target);
                        // The CRC covers the whole file and is written as upper-case hex padded to
                        // four digits, so 0x3A becomes "003A". Both sides are upper-cased, which
                        // makes the comparison case-insensitive.
                        string crc = Convert.ToString(this.cRC16_Calc.CRC16NX(inBuffer, inBuffer.Length), 16).PadLeft(4, '0').ToUpper();
                        if (crc != this.DownFileInfo[i].Split(new char[] { ';' })[2].ToUpper())
                        {
                            File.Delete(target);
                            this.Downfileflagfore = false;
                        }
                    }
                    catch (Exception)
                    {
                        this.Downfileflagfore = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the full local path for a file name, or null when the name resolves outside
        /// DownFilepath or to the folder itself.
        /// </summary>
        private string GetDownloadTarget(string fileName)
        {
            string baseDir = Path.GetFullPath(this.DownFilepath);
            // The trailing separator keeps the prefix test from accepting a sibling folder such as
            // "Desktop2".
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }
            string target = Path.GetFullPath(Path.Combine(baseDir, fileName));
            // For example, "..\x.exe" resolves to the parent folder, fails StartsWith and returns
            // null. An empty name resolves to the folder itself and is caught by the length test.
            if (!target.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) || (target.Length == baseDir.Length))
            {
                return null;
            }
            return target;
        }

        /// <summary>
        /// Returns true while the download is unfinished and false once it is complete. It only
        /// looks at listed files already present in DownFilepath. The result reflects the last
        /// listed file found on disk, and stays false if none is found.
        /// </summary>
        public bool ForeFileDown(string DirectPath, ref int DownFileProces)
        {
            bool result = true;
            bool notFinished = false;
            long downloadedSize = 0L;
            try
            {
                DirectoryInfo directory = new DirectoryInfo(DirectPath);
                for (int i = 0; i < this.DownFileInfo.Count; i++)
                {
                    string sFileName = this.DownFileInfo[i].Split(new char[] { ';' })[0];
                    string suffix = this.DownFileInfo[i].Split(new char[] { ';' })[1];
                    string path = sFileName + suffix;
                    string crc = this.DownFileInfo[i].Split(new char[] { ';' })[2];
                    if (File.Exists(this.DownFilepath + path))
                    {
                        FileInfo fileInfo = new FileInfo(this.DownFilepath + path);
                        string fullName = fileInfo.FullName;
                        // Each size is rounded to the nearest KB, so 1536 bytes gives 1.5 + 0.5,
                        // which is 2.
                        int fileSizeKb = (int) ((((double) fileInfo.Length) / 1024.0) + 0.5);
                        downloadedSize += fileSizeKb;
                        // With a total of 350 and 100 KB on disk, the progress is 100 / 350 × 100
                        // = 28.57, which truncates to 28.
                        DownFileProces = (int) ((((float) downloadedSize) / ((float) this.Tmptolfilesize)) * 100f);
                        if (downloadedSize >= this.Tmptolfilesize)
                        {
                            notFinished = false;
                            DownFileProces = 100;
                        }
                        else
                        {
                            notFinished = true;
                        }
                    }
                }
            }
            catch
            {
                notFinished = true;
            }
            result = notFinished;
            return result;
        }

        /// <summary>
        /// The timer is switched off during the check so AutoReset cannot start an overlapping
        /// tick, then switched back on only while ForeFileDown reports unfinished.
        /// </summary>
        public void OnSpeedTimedEvent(object sender, ElapsedEventArgs e)
        {
            try
            {
                this.timerspeed.Enabled = false;
                this.DownForeflag = this.ForeFileDown(this.DownFilepath, ref this.ForeginProgress);
                if (this.DownForeflag)
                {
                    this.timerspeed.Enabled = true;
                }
                else
                {
                    this.timerspeed.Enabled = false;
                }
                // The empty Invoke waits for the UI thread. If the form's handle no longer exists
                // it throws, and the catch stops the timer.
                this.Invoke(new ThreadStart(() => { }));
            }
            catch
            {
                this.timerspeed.Enabled = false;
            }
        }

        /// <summary>
        /// Only the poll timer is stopped here. The download thread is not cancelled and runs on
        /// until it finishes.
        /// </summary>
        private void FormAbout_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.timerspeed.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the layout for language 0. FormAbout_Load then moves controls and resizes the form,
        /// so sizes set here are replaced at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.labVerSoft = new System.Windows.Forms.Label();
            this.labelNewVersion = new System.Windows.Forms.Label();
            this.labelHomePage = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.labelNowVersion = new System.Windows.Forms.Label();
            this.labelLatestVer = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button() { Location = new System.Drawing.Point(60, 118), Name = "buttonOK", Size = new System.Drawing.Size(75, 23), TabIndex = 17, Text = "OK" };
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonDdUpdate = new System.Windows.Forms.Button() { Location = new System.Drawing.Point(170, 118), Name = "buttonDdUpdate", Size = new System.Drawing.Size(75, 23), TabIndex = 18, Text = "Update" };
            this.buttonDdUpdate.Click += new System.EventHandler(this.buttonDdUpdate_Click);
            this.SuspendLayout();
            // 
            // labVerSoft
            // 
            this.labVerSoft.AutoSize = true;
            this.labVerSoft.Location = new System.Drawing.Point(2, 13);
            this.labVerSoft.Name = "labVerSoft";
            this.labVerSoft.Size = new System.Drawing.Size(102, 15);
            this.labVerSoft.TabIndex = 11;
            this.labVerSoft.Text = "Software Version:";
            // 
            // labelNewVersion
            // 
            this.labelNewVersion.AutoSize = true;
            this.labelNewVersion.Location = new System.Drawing.Point(2, 46);
            this.labelNewVersion.Name = "labelNewVersion";
            this.labelNewVersion.Size = new System.Drawing.Size(88, 15);
            this.labelNewVersion.TabIndex = 12;
            this.labelNewVersion.Text = "Latest Version:";
            // 
            // labelHomePage
            // 
            this.labelHomePage.AutoSize = true;
            this.labelHomePage.Location = new System.Drawing.Point(2, 79);
            this.labelHomePage.Name = "labelHomePage";
            this.labelHomePage.Size = new System.Drawing.Size(76, 15);
            this.labelHomePage.TabIndex = 13;
            this.labelHomePage.Text = "Home Page:";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(80, 79);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(178, 15);
            this.linkLabel1.TabIndex = 14;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "http://www.lighting-vendor.example/";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // labelNowVersion
            // 
            this.labelNowVersion.Location = new System.Drawing.Point(108, 13);
            this.labelNowVersion.Name = "labelNowVersion";
            this.labelNowVersion.Size = new System.Drawing.Size(119, 18);
            this.labelNowVersion.TabIndex = 15;
            this.labelNowVersion.Text = "label1";
            // 
            // labelLatestVer
            // 
            this.labelLatestVer.Location = new System.Drawing.Point(108, 46);
            this.labelLatestVer.Name = "labelLatestVer";
            this.labelLatestVer.Size = new System.Drawing.Size(119, 18);
            this.labelLatestVer.TabIndex = 16;
            this.labelLatestVer.Text = "label2";
            // 
            // FormAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(313, 118);
            this.Controls.Add(this.buttonDdUpdate);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelLatestVer);
            this.Controls.Add(this.labelNowVersion);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.labelHomePage);
            this.Controls.Add(this.labelNewVersion);
            this.Controls.Add(this.labVerSoft);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAbout_FormClosing);
            this.Load += new System.EventHandler(this.FormAbout_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
