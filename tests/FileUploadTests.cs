/*
 * Runs RestServer.exe under chosen executable names to test Core's process and config checks, and
 * runs the upload program's MainForm in a throwaway program folder against one of these servers.
 * Each test instance gets its own temporary folder from the constructor. Dispose stops any server,
 * agent or copy process still running and then removes that folder. StartServer places
 * RestServer.exe in the folder, starts it under mono with a port and a store folder named
 * store-<port>, and returns once a TCP connection succeeds. Run compiles or runs helper programs
 * and fails the test on a nonzero exit code.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using AlsaLor;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>Alone, so that no other test's programs are running while Core looks for processes.</summary>
    [CollectionDefinition("FileUpload processes", DisableParallelization = true)]
    public class FileUploadProcesses { }

    /// <summary>Elmetro.Di.FileUpload: Core's start checks, and MainForm sending the upload queue to stubs/RestServer.</summary>
    [Collection("FileUpload processes")]
    public class FileUploadTests : IDisposable
    {
        /// <summary>
        /// The folder holding the test assembly, found from its CodeBase URI; the servers, the
        /// upload program and its database are copied from here.
        /// </summary>
        static readonly string Bin = Path.GetDirectoryName(new Uri(typeof(FileUploadTests).Assembly.CodeBase).LocalPath);
        /// <summary>
        /// A fresh GUID per instance keeps the folders of different tests apart.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "fileuptests-" + Guid.NewGuid().ToString("N"));
        Process server, agent, copy;

        public FileUploadTests() { Directory.CreateDirectory(dir); }

        /// <summary>
        /// Processes are stopped and awaited before the recursive delete, because the folder holds
        /// their executables and store folders.
        /// </summary>
        public void Dispose()
        {
            foreach (Process p in new[] { server, agent, copy })
                if (p != null && !p.HasExited) { p.Kill(); p.WaitForExit(); }
            Directory.Delete(dir, true);
        }

        /// <summary>Starts bin/RestServer.exe (copied under the given name) on a free port and waits until it listens.</summary>
        Process StartServer(string exeName, out int port)
        {
            string exe = Path.Combine(dir, exeName);
            // A renamed copy makes the process run under that name, which is what Core's process
            // checks look at; the executable is copied only once per name.
            if (!File.Exists(exe))
            {
                File.Copy(Path.Combine(Bin, "RestServer.exe"), exe);
                // Newtonsoft.Json.dll is placed once beside the renamed executables in the shared
                // folder.
                if (!File.Exists(Path.Combine(dir, "Newtonsoft.Json.dll"))) File.Copy(Path.Combine(Bin, "Newtonsoft.Json.dll"), Path.Combine(dir, "Newtonsoft.Json.dll"));
            }
            port = AgentFixture.FreePort();
            // Arguments are the executable, the port and the store folder, each path quoted;
            // store-<port> keeps the uploads of each server separate.
            Process p = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"", exe, port, Path.Combine(dir, "store-" + port))) { UseShellExecute = false, RedirectStandardOutput = true });
            // Polls up to 100 times at 100 ms intervals, so it waits about 10 seconds before
            // giving up.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return p; } catch (SocketException) { System.Threading.Thread.Sleep(100); }
            }
            throw new Exception(exeName + " did not start");
        }

        [Fact]
        public void CoreFindsAgentAndRunningCopyAndRejectsMissingConfig()
        {
            int port;
            // the test host's config has no DocServer.* keys
            Assert.Contains("DocServer", Core.LoadConfig());
            // The first two asserts run before any process is started: AgentCheck is expected true
            // with no belrinex.exe running, and ProcCheck false with no second copy of the upload
            // program.
            Assert.True(Core.AgentCheck());
            Assert.False(Core.ProcCheck());

            agent = StartServer("belrinex.exe", out port);
            // The port of the second server overwrites the first; neither value is used
            // afterwards.
            copy = StartServer("Elmetro.Di.FileUpload.exe", out port);
            Assert.False(Core.AgentCheck());
            Assert.True(Core.ProcCheck());

            agent.Kill();
            copy.Kill();
            // Waiting for exit makes sure both processes are gone before the checks run a third
            // time.
            agent.WaitForExit();
            copy.WaitForExit();
            Assert.True(Core.AgentCheck());
            Assert.False(Core.ProcCheck());
        }

        [Fact]
        public void MainFormSendsWaitingFilesAndRetriesMissingOnesUpToThreeTimes()
        {
            int port;
            server = StartServer("RestServer.exe", out port);
            string prog = Path.Combine(dir, "prog");
            Directory.CreateDirectory(Path.Combine(prog, "data"));
            foreach (string f in new[] { "Elmetro.Di.FileUpload.exe", "Elmetro.Di.Api.dll", "Elmetro.Token.dll", "Newtonsoft.Json.dll", "System.Data.SQLite.dll", "System.Data.SQLite.dll.config" })
                File.Copy(Path.Combine(Bin, f), Path.Combine(prog, f));
            File.Copy(Path.Combine(Bin, "data", "fileup_elmetro.db"), Path.Combine(prog, "data", "fileup_elmetro.db"));
            // The shipped config must contain the port as the literal "9001" in quotes; every such
            // occurrence is pointed at this test's server.
            string config = File.ReadAllText(Path.Combine(Bin, "Elmetro.Di.FileUpload.exe.config")).Replace("\"9001\"", "\"" + port + "\"");
            File.WriteAllText(Path.Combine(prog, "Elmetro.Di.FileUpload.exe.config"), config);
            // The running program is run.exe, so its settings are read from run.exe.config, not
            // from the upload program's config.
            File.WriteAllText(Path.Combine(prog, "run.exe.config"), config);

            string file = Path.Combine(dir, "scan 1.txt");
            File.WriteAllText(file, "의뢰서 사본");
            string db = "Data Source=" + Path.Combine(prog, "data", "fileup_elmetro.db");
            // Both keys share this second-resolution timestamp and end in 001 and 002, so ORDER BY
            // CRD_NO returns the existing file first and gone.txt second.
            string crdNo = DateTime.Now.ToString("yyyyMMddHHmmss");
            using (SQLiteConnection con = new SQLiteConnection(db))
            {
                con.Open();
                // Clearing the table leaves exactly these two READY rows in the queue.
                new SQLiteCommand("DELETE FROM TBIEU101", con).ExecuteNonQuery();
                // gone.txt is never created, so that row drives the retry path.
                foreach (var row in new[] { new[] { crdNo + "001", file }, new[] { crdNo + "002", Path.Combine(dir, "gone.txt") } })
                {
                    SQLiteCommand cmd = new SQLiteCommand("INSERT INTO TBIEU101 (CRD_NO, CRD_DT, STAT_CD, STAT_TY, FILE_NAME, FILE_PATH) VALUES (@no, @dt, 'READY', '대기중', @name, @path)", con);
                    cmd.Parameters.AddWithValue("@no", row[0]);
                    cmd.Parameters.AddWithValue("@dt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    cmd.Parameters.AddWithValue("@name", Path.GetFileName(row[1]));
                    cmd.Parameters.AddWithValue("@path", row[1]);
                    cmd.ExecuteNonQuery();
                }
            }

            // MainForm reads its queue and settings from the program's own folder, so it runs in a program started there.
            File.WriteAllText(Path.Combine(prog, "run.cs"),
                "class R { static void Main() { string m = AlsaLor.Core.LoadConfig(); if (m != \"\") throw new System.Exception(m); var f = new Elmetro.Di.FileUpload.Forms.MainForm(); for (int i = 0; i < 4; i++) f.SendFiles(); } }");
            // Any compiler warning or error output makes the returned text non-empty and fails
            // this assertion.
            Assert.Equal("", Run(prog, "mcs", "-r:Elmetro.Di.FileUpload.exe -r:System.Windows.Forms.dll -out:run.exe run.cs"));
            Run(prog, "mono", "run.exe");

            DataTable t = new DataTable();
            using (SQLiteConnection con = new SQLiteConnection(db))
                new SQLiteDataAdapter("SELECT * FROM TBIEU101 ORDER BY CRD_NO", con).Fill(t);
            DataRow ok = t.Rows[0], fail = t.Rows[1];
            // The sent row is expected to finish with status OK and a try count of 0.
            Assert.Equal("OK 성공 0", string.Join(" ", ok["STAT_CD"], ok["STAT_TY"], ok["TRY_CNT"]));
            // FILE_SVR names the file as the server stored it; its content must match what was
            // written.
            Assert.Equal("의뢰서 사본", File.ReadAllText(Path.Combine(dir, "store-" + port, "files", (string)ok["FILE_SVR"])));
            // Only one upload reached the server, so its files folder holds exactly one .json
            // file.
            Assert.Single(Directory.GetFiles(Path.Combine(dir, "store-" + port, "files"), "*.json"));
            Assert.True(File.Exists((string)ok["FILE_CASH"]));
            // SendFiles runs four times; the missing file is tried on passes one to three and must
            // stay at a try count of 3 after the fourth, not reach 4.
            Assert.Equal("FAIL 실패 3", string.Join(" ", fail["STAT_CD"], fail["STAT_TY"], fail["TRY_CNT"]));
        }

        internal static string Run(string dir, string exe, string args)
        {
            // Both streams are captured, so on failure the assertion message shows everything the
            // process printed.
            ProcessStartInfo psi = new ProcessStartInfo(exe, args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            // MONO_IOMAP=all makes Mono match file paths case-insensitively.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                // Standard output is read to the end before standard error; the returned text
                // joins the two and is trimmed.
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, output);
                return output.Trim();
            }
        }
    }
}
