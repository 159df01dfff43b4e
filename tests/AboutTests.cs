/*
 * Exercises the About form's update check against a throwaway local HTTP server. Each test writes
 * an UpdateSet.xml whose URL names a loopback port, may start python3 http.server on that port,
 * then opens FormAbout and checks its labels, its height and what the download left behind. The
 * constructor saves the existing UpdateSet.xml and XDG_DESKTOP_DIR and points the desktop at a
 * fresh temp folder. Dispose stops the server and puts both back. UsePort has to run before the
 * form is built, and StartServer has to run before any test that expects a reply.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DALRIVIK;
using GeneralUpdate;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Opens FormAbout (non-modally) with UpdateSet.xml pointing at a free 127.0.0.1 port, where
    /// python3 http.server serves stubs/update or nothing listens. The code reads UpdateSet.xml from
    /// Application.StartupPath, which under xunit.console is the runner's folder (not this dll's, where
    /// the shipped UpdateSet.xml lies); whatever was there is put back afterwards.
    /// </summary>
    public class AboutTests : IDisposable
    {
        /// <summary>
        /// This is the folder served by default, and its UpdateNote.txt supplies the expected bytes
        /// for the download test.
        /// </summary>
        private static readonly string UpdateDir = Path.Combine(TestBench.Root, "stubs", "update");
        private readonly string sSetFile = Path.Combine(Application.StartupPath, "UpdateSet.xml");
        private readonly byte[] oldSet;
        /// <summary>
        /// The folder name carries a GUID, so no two test instances share a download target. The
        /// constructor creates it and Dispose deletes it recursively.
        /// </summary>
        private readonly string sDesktop = Path.Combine(Path.GetTempPath(), "dalrivik-desk-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The field initializer reads this before the constructor overrides the variable, so
        /// Dispose can restore it. A null value clears the variable again.
        /// </summary>
        private readonly string oldDesktop = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
        private Process server;

        public AboutTests()
        {
            // Without it the code misses StartupPath + "\\UpdateSet.xml" and asks its placeholder host.
            Assert.True(Environment.GetEnvironmentVariable("MONO_IOMAP") == "all", "run the tests with MONO_IOMAP=all");
            // A null here means no file existed, and Dispose then deletes the file instead of
            // rewriting it.
            oldSet = File.Exists(sSetFile) ? File.ReadAllBytes(sSetFile) : null;
            Directory.CreateDirectory(sDesktop);
            // The update test expects the downloaded file in sDesktop, and this redirect makes
            // that folder the desktop.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", sDesktop);
        }

        public void Dispose()
        {
            // Only tests that called StartServer have a process to stop. WaitForExit caps the wait
            // at five seconds, so a stuck python cannot hang teardown.
            if (server != null && !server.HasExited)
            {
                server.Kill();
                server.WaitForExit(5000);
            }
            if (oldSet != null) File.WriteAllBytes(sSetFile, oldSet); else File.Delete(sSetFile);
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", oldDesktop);
            Directory.Delete(sDesktop, true);
        }

        private int UsePort()
        {
            // Binding to port 0 lets the OS pick a free loopback port. The listener stops at once
            // so the server, or nobody, can take that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            File.WriteAllText(sSetFile, "<file><UpdateURL>http://127.0.0.1:" + port + "/</UpdateURL></file>");
            return port;
        }

        private void StartServer(int port, string sDir = null)
        {
            ProcessStartInfo psi = new ProcessStartInfo("python3", "-m http.server --bind 127.0.0.1 " + port + " --directory \"" + (sDir ?? UpdateDir) + "\"");
            psi.UseShellExecute = false;
            // Both streams are redirected and then drained by the empty handlers below, so
            // python's log output cannot fill a pipe and stall the server.
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            server = Process.Start(psi);
            server.OutputDataReceived += (s, e) => { };
            server.ErrorDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            // This polls with a TCP connect every 100 ms, about 10 s in all. The first accepted
            // connection means http.server is listening, and running out of attempts ends in
            // TimeoutException.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (TcpClient c = new TcpClient("127.0.0.1", port)) return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("http.server did not start");
        }

        [Fact]
        public void About_ShowsHigherServerVersion_AndUpdateDownloadsListedFile()
        {
            StartServer(UsePort());
            UpdateClass upd = new UpdateClass();
            using (FormAbout frm = new FormAbout(upd, upd.GetVersion()))
            {
                // The asserts straight after Show rely on the version check having finished while
                // the form was shown.
                frm.Show();
                Assert.Equal(" 1.0.0.17", frm.Controls["labelNowVersion"].Text);
                Assert.Equal("1.0.1.0", frm.Controls["labelLatestVer"].Text);
                // The form height depends on the outcome: 0xa7 with a newer version on offer, 0xef
                // after the download, and 0x8e when the server is down.
                Assert.Equal(0xa7, frm.Height);

                ((Button)frm.Controls["buttonDdUpdate"]).PerformClick();
                string target = Path.Combine(sDesktop, "UpdateNote.txt");
                byte[] expected = File.ReadAllBytes(Path.Combine(UpdateDir, "UpdateNote.txt"));
                Stopwatch sw = Stopwatch.StartNew();
                // The download completes through the message loop, so this loop pumps DoEvents
                // until the file reaches the expected length or 10 s pass. A matching length is
                // not taken as proof; the bytes are compared afterwards.
                while (!(File.Exists(target) && new FileInfo(target).Length == expected.Length) && sw.ElapsedMilliseconds < 10000)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Assert.Equal(0xef, frm.Height);
                Assert.Equal(expected, File.ReadAllBytes(target));
                ((Button)frm.Controls["buttonOK"]).PerformClick();
            }
        }

        [Fact]
        public void About_UpdateKeepsNoFileWhoseCrcDiffersFromTheList()
        {
            // The served copy keeps the real file list but swaps in different UpdateNote.txt
            // content, so its CRC no longer matches the list's entry.
            string sServed = Path.Combine(sDesktop, "served");
            Directory.CreateDirectory(sServed);
            File.Copy(Path.Combine(UpdateDir, "Gupdate.xml"), Path.Combine(sServed, "Gupdate.xml"));
            File.WriteAllText(Path.Combine(sServed, "UpdateNote.txt"), "changed on the way");
            StartServer(UsePort(), sServed);
            UpdateClass upd = new UpdateClass();
            using (FormAbout frm = new FormAbout(upd, upd.GetVersion()))
            {
                frm.Show();
                ((Button)frm.Controls["buttonDdUpdate"]).PerformClick();
                Stopwatch sw = Stopwatch.StartNew();
                // Downfileflagfore stays true while the download runs, and the loop waits up to 10
                // s for it to drop.
                while (frm.Downfileflagfore && sw.ElapsedMilliseconds < 10000)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Assert.False(frm.Downfileflagfore);
                Assert.False(File.Exists(Path.Combine(sDesktop, "UpdateNote.txt")));
                frm.Close();
            }
        }

        [Fact]
        public void About_ServerDown_ShowsCurrentVersionAsLatest()
        {
            // This writes the URL but starts no server, so connections to the free port are
            // refused.
            UsePort();
            UpdateClass upd = new UpdateClass();
            Stopwatch sw = Stopwatch.StartNew();
            using (FormAbout frm = new FormAbout(upd, upd.GetVersion()))
            {
                frm.Show();
                // This caps how long an unreachable server may delay opening the form.
                Assert.True(sw.ElapsedMilliseconds < 10000, "About took " + sw.ElapsedMilliseconds + " ms");
                // With no answer from the server, the latest-version label repeats the current
                // version string, leading space included.
                Assert.Equal(" 1.0.0.17", frm.Controls["labelLatestVer"].Text);
                Assert.Equal(0x8e, frm.Height);
                frm.Close();
            }
        }
    }
}
