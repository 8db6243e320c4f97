/*
 * Tests the agent updater window in a temporary install folder against RestServer.exe. RestServer
 * serves a store of components placed by Hold, and a compiled update.exe runs UpdaterJobs.Window
 * there as a scripted user. Each test places components with Hold, starts the server, then starts
 * the updater, in that order. The scripted user records button states and result text in
 * window.txt and closed.txt in the working folder. Tests then check replaced files, versions in
 * belrinex.exe.config, and the agent log for the started agent, whose PID AssertAgentCameUp reads
 * so that Dispose can stop it.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Elmetro.Ef.Agent.Update;
using Elmetro.Ef.Agent.Update.Control;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>The updater stops every process named belrinex*: it runs alone, not beside the agent's tests.</summary>
    [CollectionDefinition("Updater processes", DisableParallelization = true)]
    public class UpdaterProcesses { }

    /// <summary>
    /// ElmetroAgentUpdate.exe: the update window in a temporary install folder (a copy of bin/; it works in its own
    /// folder, Application.StartupPath, so it runs in a program started there) against stubs/RestServer, with
    /// stubs/cmd on the PATH for the COM registration. The agent it starts at the end is the real belrinex.exe.
    /// </summary>
    [Collection("Updater processes")]
    public class UpdaterTests : IDisposable
    {
        static readonly string Bin = Path.GetDirectoryName(new Uri(typeof(UpdaterTests).Assembly.CodeBase).LocalPath);
        readonly string dir = Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The server port; the installed belrinex.exe.config names it, which is why TlsFront.Serve
        /// can find it there and replace it.
        /// </summary>
        readonly int port = AgentFixture.FreePort();
        Process server, updater, agent;
        string home;

        public UpdaterTests()
        {
            AgentFixture.Install(dir, port, AgentFixture.FreePort(), null);
            // The program that runs is update.exe, so the updater's settings must be under
            // update.exe.config.
            File.Copy(Path.Combine(Bin, "ElmetroAgentUpdate.exe.config"), Path.Combine(dir, "update.exe.config"));
            // BackEnd.Tests.dll is loaded by reflection from the working folder, and Window is
            // invoked on an STA thread as Windows Forms requires.
            File.WriteAllText(Path.Combine(dir, "update.cs"), "class R { [System.STAThread] static void Main() { System.Reflection.Assembly.LoadFrom(\"BackEnd.Tests.dll\").GetType(\"BackEnd.Tests.UpdaterJobs\").GetMethod(\"Window\").Invoke(null, null); } }");
            Process.Start(new ProcessStartInfo("mcs", "-out:update.exe update.cs") { WorkingDirectory = dir, UseShellExecute = false }).WaitForExit();
        }

        public void Dispose()
        {
            foreach (Process p in new[] { server, updater, agent })
                if (p != null && !p.HasExited) { p.Kill(); p.WaitForExit(); }
            Directory.Delete(dir, true);
        }

        void Hold(string code, string version, string file, byte[] data, string remark = "")
        {
            string d = Directory.CreateDirectory(Path.Combine(dir, "store", "sw", code, version)).FullName;
            File.WriteAllBytes(Path.Combine(d, file), data);
            File.WriteAllText(Path.Combine(d, "remark.txt"), remark);
        }

        /// <summary>
        /// Reads the file again on each call, so it sees what the updater has written; returns null
        /// when no add element has the key.
        /// </summary>
        string Config(string key)
        {
            XElement add = XElement.Load(Path.Combine(dir, "belrinex.exe.config")).Descendants("add").FirstOrDefault(e => (string)e.Attribute("key") == key);
            return add == null ? null : (string)add.Attribute("value");
        }

        void StartServer()
        {
            // Unlike FileUploadTests, the server runs straight from Bin with dir/store as its
            // store.
            server = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(Bin, "RestServer.exe"), port, Path.Combine(dir, "store"))) { UseShellExecute = false, RedirectStandardOutput = true });
            // Up to 100 connection attempts 100 ms apart, about 10 seconds.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; } catch (SocketException) { Thread.Sleep(100); }
            }
            throw new Exception("RestServer did not start");
        }

        Process StartUpdater()
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "update.exe") { WorkingDirectory = dir, UseShellExecute = false };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            // stubs/cmd sits beside the bin folder and goes first on the PATH, so the registration
            // commands the updater runs resolve there; ':' is the Unix separator.
            psi.EnvironmentVariables["PATH"] = Path.Combine(Path.GetDirectoryName(Bin), "stubs", "cmd") + ":" + Environment.GetEnvironmentVariable("PATH");
            // the single-instance guard of the agent it starts, apart from other runs on this machine
            psi.EnvironmentVariables["TMPDIR"] = Directory.CreateDirectory(Path.Combine(dir, "tmp")).FullName;
            // Only the HTTPS test sets home, so that Mono trusts the test certificate.
            if (home != null) psi.EnvironmentVariables["HOME"] = home;
            // Kept in the updater field so that Dispose kills it if a test leaves it running.
            return updater = Process.Start(psi);
        }

        DataTable Started()
        {
            // Matches log messages that start with "PID:" and contain " msg.agent.start".
            return AgentFixture.Query(dir, "SELECT Message FROM Log WHERE Message LIKE @start", new SQLiteParameter("@start", "PID:% msg.agent.start%"));
        }

        /// <summary>The agent the updater started came up: it logged msg.agent.start with its PID (then it is stopped).</summary>
        void AssertAgentCameUp()
        {
            Assert.True(AgentFixture.WaitFor(() => Started().Rows.Count > 0, 60), "the agent did not come up");
            // For a message "PID:4321 msg.agent.start", the first space-separated token is
            // "PID:4321", and dropping the four characters of "PID:" gives 4321.
            agent = Process.GetProcessById(int.Parse(((string)Started().Rows[0][0]).Split(' ')[0].Substring("PID:".Length)));
        }

        /// <summary>
        /// Empty until the scripted user has recorded something, so tests can wait for a non-empty
        /// value.
        /// </summary>
        string Window { get { string f = Path.Combine(dir, "window.txt"); return File.Exists(f) ? File.ReadAllText(f) : ""; } }

        [Fact]
        public void NothingNewerClosesItselfAndStartsTheAgent()
        {
            // held under the version the agent's config names
            Hold("SD", "1.0.0.0", "std_vld_elmetro.db", File.ReadAllBytes(Path.Combine(Bin, "data", "std_vld_elmetro.db")));
            StartServer();
            DateTime written = File.GetLastWriteTime(Path.Combine(dir, "data", "std_vld_elmetro.db"));
            // 90000 ms is 90 seconds.
            Assert.True(StartUpdater().WaitForExit(90000), "the window did not close itself");

            // Empty means the timer never saw Close or Retry enabled: the window closed without
            // waiting for the user.
            Assert.Equal("", Window);
            // An unchanged write time shows the database was not replaced.
            Assert.Equal(written, File.GetLastWriteTime(Path.Combine(dir, "data", "std_vld_elmetro.db")));
            Assert.Equal(FileVersionInfo.GetVersionInfo(Path.Combine(dir, "belrinex.exe")).FileVersion, Config("Elmetro.Di.Agent"));
            AssertAgentCameUp();
        }

        [Fact]
        public void EmptyTypeLibraryIsRegisteredThenTheWindowClosesItself()
        {
            // an empty type library (the agent runs the updater for it); its registration writes it again
            File.WriteAllText(Path.Combine(dir, "Elmetro.Ef.Chuna.tlb"), "");
            StartServer();
            Assert.True(StartUpdater().WaitForExit(90000), "the window did not close itself");

            Assert.Equal("", Window);
            // Only the leading "MSFT" signature of a type library is checked, read as text.
            Assert.StartsWith("MSFT", File.ReadAllText(Path.Combine(dir, "Elmetro.Ef.Chuna.tlb")));
            AssertAgentCameUp();
        }

        [Fact]
        public void NewerComponentsAreDownloadedRegisteredAndListedThenCloseStartsTheAgent()
        {
            byte[] dynamic = File.ReadAllBytes(Path.Combine(Bin, "Elmetro.Dynamic.dll"));
            File.WriteAllText(Path.Combine(dir, "Elmetro.Dynamic.dll"), "an older Elmetro.Dynamic");
            // under its file's own version (not the config's), which the agent then finds current
            Hold("DY", FileVersionInfo.GetVersionInfo(Path.Combine(Bin, "Elmetro.Dynamic.dll")).FileVersion, "Elmetro.Dynamic.dll", dynamic, "동적 서비스 수정");
            Hold("SD", "1.0.0.1", "std_vld_elmetro.db", File.ReadAllBytes(Path.Combine(Bin, "data", "std_vld_elmetro.db")), "표준 데이터");
            // leaveOpen is true so the archive can be disposed, which finishes the zip, while the
            // MemoryStream stays readable for ToArray.
            using (MemoryStream zip = new MemoryStream())
            {
                using (ZipArchive a = new ZipArchive(zip, ZipArchiveMode.Create, true))
                using (StreamWriter w = new StreamWriter(a.CreateEntry("etc/readme.txt").Open()))
                    w.Write("기타 파일");
                Hold("ET", "1.0.0.3", "etc.zip", zip.ToArray(), "기타");
            }
            StartServer();

            Assert.True(StartUpdater().WaitForExit(90000), "the window was not closed");

            Assert.Equal(dynamic, File.ReadAllBytes(Path.Combine(dir, "Elmetro.Dynamic.dll")));
            Assert.StartsWith("MSFT", File.ReadAllText(Path.Combine(dir, "Elmetro.Dynamic.tlb")));
            Assert.Equal(File.ReadAllBytes(Path.Combine(Bin, "data", "std_vld_elmetro.db")), File.ReadAllBytes(Path.Combine(dir, "data", "std_vld_elmetro.db")));
            Assert.Equal("기타 파일", File.ReadAllText(Path.Combine(dir, "etc", "readme.txt")));
            // Each component's version is recorded under its own config key: SD under
            // Std_Vld_Elmetro, ET under Elmetro.Ef.Etc, DY under Elmetro.Dynamic.
            Assert.Equal("1.0.0.1", Config("Std_Vld_Elmetro"));
            Assert.Equal("1.0.0.3", Config("Elmetro.Ef.Etc"));
            Assert.Equal(FileVersionInfo.GetVersionInfo(Path.Combine(Bin, "Elmetro.Dynamic.dll")).FileVersion, Config("Elmetro.Dynamic"));

            string window = Window;
            // The first line is the button state the scripted user saw when Close became enabled;
            // the result text follows.
            Assert.StartsWith("Close=True Retry=False Detail=False\n", window);
            // Contains does not check the order of the listed components, only that each name is
            // followed by its remark.
            foreach (string listed in new[] { "[Elmetro.Dynamic.dll]\r\n동적 서비스 수정", "[etc.zip]\r\n기타", "[std_vld_elmetro.db]\r\n표준 데이터" })
                Assert.Contains(listed, window);
            AssertAgentCameUp();
        }

        [Fact]
        public void FailedDownloadShowsErrorWithRetryAndKeepsTheVersion()
        {
            Hold("SD", "1.0.0.1", "std_vld_elmetro.db", File.ReadAllBytes(Path.Combine(Bin, "data", "std_vld_elmetro.db")));
            // a file server that does not have it (404)
            string config = Path.Combine(dir, "belrinex.exe.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("key=\"DocServer.File\" value=\"docfile\"", "key=\"DocServer.File\" value=\"nofile\""));
            StartServer();
            StartUpdater();

            // The window stays open on failure, so the test waits for the first recorded state
            // instead of for exit.
            Assert.True(AgentFixture.WaitFor(() => Window != "", 60), "the window showed no result");
            Assert.StartsWith("Close=False Retry=True Detail=True\n", Window);
            Assert.Contains("error.agentupdate.update", Window);
            Assert.Equal("1.0.0.0", Config("Std_Vld_Elmetro"));
            Assert.Equal(0, AgentFixture.Query(dir, "SELECT Message FROM Log WHERE Message = 'msg.agentupdate.completed'").Rows.Count);
        }

        [Fact]
        public void NewerComponentIsDownloadedOverHttpsFromATls12Server()
        {
            Hold("SD", "1.0.0.1", "std_vld_elmetro.db", File.ReadAllBytes(Path.Combine(Bin, "data", "std_vld_elmetro.db")));
            StartServer();
            using (TlsFront front = new TlsFront(port))
            {
                front.Serve(Path.Combine(dir, "belrinex.exe.config"), port);
                // Set before StartUpdater, which reads home when it builds the environment.
                home = TlsFront.Home(dir);
                StartUpdater();

                Assert.True(AgentFixture.WaitFor(() => Window != "", 60), "the window showed no result");
                Assert.StartsWith("Close=True", Window);
                // the config is read once the window has closed: it writes the config as it closes
                Assert.True(updater.WaitForExit(90000), "the window was not closed");
                Assert.Equal("1.0.0.1", Config("Std_Vld_Elmetro"));
                AssertAgentCameUp();
            }
        }

        [Fact]
        public void FailedCheckShowsErrorWithRetryAndDetailAndRetryChecksAgain()
        {
            Process p = StartUpdater();
            // No server is running yet, so the check fails; this polls up to 600 times at 100 ms,
            // about 60 seconds, for Retry to be offered.
            for (int i = 0; i < 600 && !Window.Contains("Retry=True"); i++) Thread.Sleep(100);
            string window = Window;
            Assert.StartsWith("Close=False Retry=True Detail=True\n", window);
            Assert.Contains("error.agentupdate.update", window);
            Assert.Contains("[Result Info: Set_GAC_Setting]", window);
            // No agent is started while the check has failed.
            Assert.Equal(0, Started().Rows.Count);

            StartServer();
            // The scripted user presses Retry once this file exists, so the server must be up
            // before the file is written.
            File.WriteAllText(Path.Combine(dir, "retry"), "");
            Assert.True(p.WaitForExit(90000), "the window did not close itself after the retried check");
            // closed.txt holds the result text as the form closed, written by the FormClosed
            // handler.
            Assert.Contains("다시 업데이트 내역을 조회하고 있습니다.", File.ReadAllText(Path.Combine(dir, "closed.txt")));
            AssertAgentCameUp();
        }
    }

    /// <summary>Runs inside the program that UpdaterTests starts in the install folder.</summary>
    public static class UpdaterJobs
    {
        /// <summary>
        /// The updater window as Main runs it, with a user who notes the window (window.txt) each time its buttons
        /// change, looks at the detail when it is offered, presses Retry once the file "retry" is there, and Close.
        /// </summary>
        public static void Window()
        {
            // Controls are found by name; the window's result text is read from txtResult.
            AgentUpdate form = new AgentUpdate(new Common());
            Button close = (Button)form.Controls["btnClose"], retry = (Button)form.Controls["btnReStart"], detail = (Button)form.Controls["btnDetail"];
            string seen = "";
            // A Windows Forms timer ticks on the form's thread, so the clicks and reads happen
            // where the controls live.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                string state = string.Format("Close={0} Retry={1} Detail={2}", close.Enabled, retry.Enabled, detail.Enabled);
                // A state is recorded only when it differs from the last tick and Close or Retry
                // is enabled, so busy states with both disabled are never written.
                if (state != seen && (close.Enabled || retry.Enabled))
                {
                    // Detail is clicked before recording, so the recorded result text includes the
                    // detail.
                    if (detail.Enabled) detail.PerformClick();
                    File.AppendAllText("window.txt", state + "\n" + form.Controls["txtResult"].Text + "\n");
                }
                // Updated on every tick, recorded or not, so a state is written only on the tick
                // it first appears.
                seen = state;
                // Close takes precedence: Retry is pressed only while Close is disabled.
                if (close.Enabled) close.PerformClick();
                else if (retry.Enabled && File.Exists("retry")) retry.PerformClick();
            };
            form.FormClosed += delegate { File.WriteAllText("closed.txt", form.Controls["txtResult"].Text); };
            timer.Start();
            // Blocks until the form closes, after which Main returns and update.exe exits.
            Application.Run(form);
        }
    }
}
