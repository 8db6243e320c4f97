/*
 * Exercises the library's HTTP and file-transfer helpers against RestServer.exe, which mono starts
 * on a free port for each test that needs it, along with the SQLite-backed upload queue and log
 * helpers. Each ApiTests instance owns a unique temp folder; Dispose kills the server if it is
 * still running and then deletes the folder. The queue, log and HTTPS jobs run in a separate
 * program, because those helpers find their databases and config next to the running program.
 * RunInProgramFolder copies assemblies and databases into the temp folder and builds a small
 * launcher with mcs. The launcher calls the named ApiJobs method by reflection and writes its
 * returned string to result.txt, which the test compares line by line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Elmetro.Di.Api.Enum;
using Elmetro.Di.Api.Model.File;
using Elmetro.Di.Api.Model.Response;
using Elmetro.Di.Api.Util;
using Elmetro.Token.Model;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>Elmetro.Di.Api: HTTP requests and file transfer against stubs/RestServer, upload queue and log on real SQLite files.</summary>
    public class ApiTests : IDisposable
    {
        static readonly string Bin = Path.GetDirectoryName(new Uri(typeof(ApiTests).Assembly.CodeBase).LocalPath);
        /// <summary>
        /// xUnit creates one instance per test, so each test gets its own store, databases and
        /// result.txt.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "apitests-" + Guid.NewGuid().ToString("N"));
        Process server;
        /// <summary>
        /// home is set only by the HTTPS test; once set, Run passes it as HOME to every process it
        /// starts.
        /// </summary>
        string url, home;

        public ApiTests() { Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            if (server != null && !server.HasExited) server.Kill();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// RestServer gets the port and a store folder inside the temp folder; the loop then tries
        /// a TCP connect up to 100 times, 100 ms apart, about ten seconds in all, before failing.
        /// </summary>
        void StartServer()
        {
            int port = AgentFixture.FreePort();
            server = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(Bin, "RestServer.exe"), port, Path.Combine(dir, "store"))) { UseShellExecute = false, RedirectStandardOutput = true });
            url = "http://127.0.0.1:" + port;
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; } catch (SocketException) { System.Threading.Thread.Sleep(100); }
            }
            throw new Exception("RestServer did not start");
        }

        /// <summary>
        /// Writes the text to up.txt and uploads it; when userId is given, a token header is
        /// attached, and the list request later returns that user with the upload.
        /// </summary>
        HResp Upload(string text, string userId = null)
        {
            string file = Path.Combine(dir, "up.txt");
            File.WriteAllText(file, text);
            FileUpDownloader up = new FileUpDownloader { Url = url + "/file/upload" };
            if (userId != null) up.TokenHeader = new RequestHeader { UserId = userId, AuthenticationTokenIdentifier = "tok" };
            return up.Upload<HResp>(new HFileInfo { FileName = "up.txt", FilePath = file });
        }

        [Fact]
        public void HttpRequestSendsBodyAndTokenHeadersAndParsesReply()
        {
            StartServer();
            // The upload reply's StringValue starts with the stored file id, before the first '/',
            // which the list and the download by id use.
            string id = Upload("x", "user1").StringValue.Split('/')[0];

            HttpUtil http = new HttpUtil { Url = url + "/file/list" };
            // Posting the id as JSON should return just that upload, carrying the token's user and
            // the form field fileName.
            JArray one = JArray.Parse(http.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.ApplicationJson, "{\"Id\":\"" + id + "\"}"));
            Assert.Equal("user1", (string)one.Single()["UserId"]);
            Assert.Equal("up.txt", (string)one.Single()["Fields"]["fileName"]);
            // This test has made exactly one upload, so the generic list call must return a single
            // item.
            Assert.Single(http.Request<List<JObject>>(HContentTypeEnum.Json));

            // Assert.Throws matches the exact type: BASIC security with no certificate file must
            // raise a plain Exception, and an unknown path a WebException.
            Assert.Throws<Exception>(() => new HttpUtil { Url = url, SecurityType = HSecurityTypeEnum.BASIC }.Request(HHttpRequestMethodEnum.Post, HContentTypeEnum.PlainText));
            Assert.Throws<WebException>(() => new HttpUtil { Url = url + "/nothing" }.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.Json));
        }

        [Fact]
        public void FileTransferUploadsAndDownloadsByPathAndId()
        {
            StartServer();
            HResp up = Upload("파일 내용");
            Assert.True(up.Success);

            FileUpDownloader down = new FileUpDownloader { Url = url + "/file" };
            string byPath = Path.Combine(dir, "byPath.txt"), byId = Path.Combine(dir, "byId.txt");
            // Download takes the whole StringValue, DownloadbyId only its id part; both copies
            // must keep the Korean text intact.
            Assert.True(down.Download(up.StringValue, byPath).Success);
            Assert.True(down.DownloadbyId(up.StringValue.Split('/')[0], byId).Success);
            Assert.Equal("파일 내용", File.ReadAllText(byPath));
            Assert.Equal("파일 내용", File.ReadAllText(byId));

            // These failures come back as unsuccessful replies rather than exceptions, and a null
            // path reports Validate_Error; only uploading a local file that is absent throws.
            HResp missing = down.DownloadbyId("none", Path.Combine(dir, "none.txt"));
            Assert.False(missing.Success);
            Assert.False(down.Download("1.0", "2.0", Path.Combine(dir, "update.zip")).Success);   // a version the server does not hold
            Assert.Equal("Validate_Error", down.Download(null, byPath).ErrorCode);
            Assert.Throws<Exception>(() => new FileUpDownloader { Url = url + "/file/upload" }.Upload(new HFileInfo { FileName = "a", FilePath = Path.Combine(dir, "absent") }));
        }

        [Fact]
        public void HttpsRequestsReachATls12ServerWithTheClientCertificate()
        {
            StartServer();
            // TlsFront is given RestServer's port and listens on its own Port, which the child job
            // addresses over https with HOME set to TlsFront's folder; the test also checks that a
            // client certificate with CN=localhost reached the front.
            using (TlsFront front = new TlsFront(new Uri(url).Port))
            {
                home = TlsFront.Home(dir);
                Assert.Equal("uploaded True, downloaded True tls, listed 1", RunInProgramFolder("Https", "https://localhost:" + front.Port, TlsFront.PfxPath));
                Assert.Equal("CN=localhost", front.ClientCertificate);
            }
        }

        [Fact]
        public void UploadQueueListsPagesUpdatesAndDeletesRows()
        {
            // Dates go in as yyyyMMdd; 30 days back is older than the Rolling.Day of 7 written to
            // the config, so the old OK row is expected to be removed.
            string today = DateTime.Now.ToString("yyyyMMdd");
            string old = DateTime.Now.AddDays(-30).ToString("yyyyMMdd");
            string[] rows = RunInProgramFolder("Queue", today, old).Split('\n');
            Assert.Equal("page1 2 of 3 READY", rows[0]);
            Assert.Equal("fail 1", rows[1]);
            Assert.Equal("updated FAIL 실패 2 cache/a.txt srv/a.txt", rows[2]);
            Assert.Equal("rolled OK-old gone, FAIL-old kept", rows[3]);
            Assert.Equal("left 2", rows[4]);
            Assert.Equal("no Rolling.Day: OK-old gone, left 2", rows[5]);
        }

        [Fact]
        public void LogSavesRowsAboveLevelAndSelectsThem()
        {
            // With WriteLogLevel WARN the DEBUG message is not saved, and the two-item list
            // becomes two rows, so five messages give four rows.
            string[] rows = RunInProgramFolder("Log").Split('\n');
            Assert.Equal("all 4", rows[0]);
            Assert.Equal("agent 2 ERROR,WARN", rows[1]);
            Assert.Equal("errors 1", rows[2]);
            Assert.Equal("dto it's", rows[3]);
        }

        /// <summary>
        /// FileUpListUtil and LogUtil use the program's own folder (Application.StartupPath) for data/*.db and
        /// Elmetro.Di.FileUpload.exe.config, so these jobs run in a program started from a temporary folder.
        /// </summary>
        string RunInProgramFolder(string job, params string[] args)
        {
            // Copies the assemblies the job needs, including this test assembly, which holds
            // ApiJobs.
            foreach (string f in new[] { "Elmetro.Di.Api.dll", "Elmetro.Token.dll", "Newtonsoft.Json.dll", "System.Data.SQLite.dll", "System.Data.SQLite.dll.config", "BackEnd.Tests.dll" })
                File.Copy(Path.Combine(Bin, f), Path.Combine(dir, f));
            Directory.CreateDirectory(Path.Combine(dir, "data"));
            // Each run works on its own copies of the template databases.
            foreach (string f in Directory.GetFiles(Path.Combine(Bin, "data"), "*.db"))
                File.Copy(f, Path.Combine(dir, "data", Path.GetFileName(f)));
            // Rolling.Day sets the queue's removal age in days, and WriteLogLevel sets the lowest
            // level the log saves.
            File.WriteAllText(Path.Combine(dir, "Elmetro.Di.FileUpload.exe.config"),
                "<configuration><appSettings><add key=\"Rolling.Day\" value=\"7\"/><add key=\"WriteLogLevel\" value=\"WARN\"/></appSettings></configuration>");
            // The launcher passes the whole argument array to the job, so a[0] is the job name and
            // the job's own arguments start at a[1].
            File.WriteAllText(Path.Combine(dir, "run.cs"),
                "class R { static void Main(string[] a) { System.IO.File.WriteAllText(\"result.txt\", (string)System.Reflection.Assembly.LoadFrom(\"BackEnd.Tests.dll\").GetType(\"BackEnd.Tests.ApiJobs\").GetMethod(a[0]).Invoke(null, new object[] { a })); } }");
            // The output name matches the config file written above; any mcs output, warnings
            // included, fails the assertion.
            Assert.Equal("", Run("mcs", "-out:Elmetro.Di.FileUpload.exe run.cs"));
            Run("mono", "Elmetro.Di.FileUpload.exe " + job + " " + string.Join(" ", args));
            return File.ReadAllText(Path.Combine(dir, "result.txt"));
        }

        string Run(string exe, string args)
        {
            // MONO_IOMAP=all lets mono ignore differences in path case and separators; a non-zero
            // exit fails with both output streams as the message.
            ProcessStartInfo psi = new ProcessStartInfo(exe, args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            if (home != null) psi.EnvironmentVariables["HOME"] = home;
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, output + error);
                return output.Trim();
            }
        }
    }

    /// <summary>The jobs run inside the program started by ApiTests.RunInProgramFolder.</summary>
    public static class ApiJobs
    {
        /// <summary>
        /// Builds each connection string under Application.StartupPath, the launcher's folder,
        /// where the helpers also look.
        /// </summary>
        static string Db(string name)
        {
            return "Data Source=" + Path.Combine(System.Windows.Forms.Application.StartupPath, "data", name);
        }

        public static string Queue(string[] a)
        {
            string today = a[1], old = a[2];
            DBUtil db = new DBUtil { ConnectionString = Db("fileup_elmetro.db") };
            // Empties the copied table, so the counts below cover only the five rows inserted
            // next.
            db.ExecuteNonQuery("DELETE FROM TBIEU101");
            // Three rows are from today (READY, READY, FAIL) and two from 30 days back (OK, FAIL);
            // CRD_NO and CRD_DT hold the same yyyyMMddHHmmss value.
            foreach (var row in new[] { new[] { today + "090000", "READY" }, new[] { today + "100000", "READY" }, new[] { today + "110000", "FAIL" }, new[] { old + "090000", "OK" }, new[] { old + "100000", "FAIL" } })
                db.ExecuteReader("INSERT INTO TBIEU101 (CRD_NO, CRD_DT, STAT_CD) VALUES (@no, @no, @st)", new SQLiteParameter("@no", row[0]), new SQLiteParameter("@st", row[1]));

            FileUpListUtil fu = new FileUpListUtil(Db("fileup_elmetro.db"));
            DateTime day = DateTime.ParseExact(today, "yyyyMMdd", null);
            // Page 1 with page size 2 over today's three rows: two rows come back with totCnt 3;
            // an empty state does not filter, while FAIL matches the one failed row.
            DataTable page = fu.SelectFileUploadList(day, day, 1, 2, "");
            DataTable fail = fu.SelectFileUploadList(day, day, 1, 10, FileUpListUtil.FileUpState.FAIL.ToString());
            // Updates today's second READY row through each setter, then reads its columns back to
            // check state, state text, retry count, cache path and server path.
            string crdNo = today + "100000";
            fu.UpdateFileUploadState(crdNo, "FAIL", FileUpListUtil.FileUpStateStr(FileUpListUtil.FileUpState.FAIL));
            fu.UpdateFileUploadRetry(crdNo, "2");
            fu.UpdateFileUploadCash(crdNo, "cache/a.txt");
            fu.UpdateFileUploadSvr(crdNo, "srv/a.txt");
            DataRow r = db.ExecuteReader("SELECT * FROM TBIEU101 WHERE CRD_NO = @no", new SQLiteParameter("@no", crdNo)).Rows[0];
            // By this point the old OK row is expected to be gone under Rolling.Day 7, leaving
            // only the old FAIL row dated before today.
            DataTable oldRows = db.ExecuteReader("SELECT STAT_CD FROM TBIEU101 WHERE CRD_NO < @no", new SQLiteParameter("@no", today));
            // The delete takes a ready-made list of quoted CRD_NO values; removing two of today's
            // rows leaves the updated row and the old FAIL row, two in all.
            bool deleted = fu.DeleteFileUploadList("'" + today + "090000','" + today + "110000'");
            int left = fu.SelectAllRowsUseDataTable().Rows.Count;

            // without Rolling.Day in the settings, rows sent more than 7 days ago are removed
            File.WriteAllText(Path.Combine(System.Windows.Forms.Application.StartupPath, "Elmetro.Di.FileUpload.exe.config"), "<configuration><appSettings/></configuration>");
            db.ExecuteReader("INSERT INTO TBIEU101 (CRD_NO, CRD_DT, STAT_CD) VALUES (@no, @no, 'OK')", new SQLiteParameter("@no", old + "110000"));
            int leftByDefault = new FileUpListUtil(Db("fileup_elmetro.db")).SelectAllRowsUseDataTable().Rows.Count;

            return string.Join("\n",
                string.Format("page1 {0} of {1} {2}", page.Rows.Count, page.Rows[0]["totCnt"], page.Rows[1]["STAT_CD"]),
                "fail " + fail.Rows.Count,
                string.Format("updated {0} {1} {2} {3} {4}", r["STAT_CD"], r["STAT_TY"], r["TRY_CNT"], r["FILE_CASH"], r["FILE_SVR"]),
                oldRows.Rows.Count == 1 && (string)oldRows.Rows[0][0] == "FAIL" ? "rolled OK-old gone, FAIL-old kept" : "rolled wrong",
                deleted ? "left " + left : "delete failed",
                "no Rolling.Day: OK-old " + (leftByDefault == left ? "gone" : "kept") + ", left " + leftByDefault);
        }

        /// <summary>Upload, download by id and a request with the client certificate (SecurityType BASIC), over HTTPS.</summary>
        public static string Https(string[] a)
        {
            // Relative paths resolve in the launcher's working folder, the temp folder; the id
            // from the upload reply drives the download.
            File.WriteAllText("up.txt", "tls");
            HResp up = new FileUpDownloader { Url = a[1] + "/file/upload" }.Upload<HResp>(new HFileInfo { FileName = "up.txt", FilePath = Path.GetFullPath("up.txt") });
            bool down = new FileUpDownloader { Url = a[1] + "/file" }.DownloadbyId(up.StringValue.Split('/')[0], "down.txt").Success;
            // The list request uses the certificate path given as an argument and its password;
            // the JSON array it returns is counted.
            HttpUtil http = new HttpUtil { Url = a[1] + "/file/list", SecurityType = HSecurityTypeEnum.BASIC, CertFilePath = a[2], Password = "test" };
            return string.Format("uploaded {0}, downloaded {1} {2}, listed {3}", up.Success, down, File.ReadAllText("down.txt"),
                JArray.Parse(http.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.ApplicationJson, "{}")).Count);
        }

        public static string Log(string[] a)
        {
            // Deleting by tomorrow's date is expected to clear rows already in the copied
            // database, so the counts cover this run only.
            LogUtil log = new LogUtil(Db("fhira.db"));
            log.DeleteLogByDate(DateTime.Today.AddDays(1));
            log.SaveErrorLog("failed", "Agent", "ERROR");
            log.SaveErrorLog("debug only", "Agent", "DEBUG");
            log.SaveErrorLog(new List<string> { "careful", "it's" }, "Eform", "WARN");
            log.SaveErrorLog("late", "Agent", "WARN");
            // Page 1 of 10 for today, with last argument 2, is expected to hold the two Agent
            // rows; their levels are sorted, so row order does not matter.
            DataTable agent = log.SelectLogsUseDataTableOrderBYDate(DateTime.Today, DateTime.Today, 1, 10, 2);
            // The dto line checks that a message containing an apostrophe is stored and read back
            // unchanged.
            return string.Join("\n",
                "all " + log.SelectAllLogsUseDataTable().Rows.Count,
                "agent " + agent.Rows.Count + " " + string.Join(",", agent.Rows.Cast<DataRow>().Select(r => (string)r["Level"]).OrderBy(l => l)),
                "errors " + log.SelectDocLogUseDataTableOrderBYDateTime(DateTime.Today, "0").Rows[0]["cnt"],
                "dto " + log.SelectAllLogsUseDTO().Single(d => d.Message.StartsWith("it")).Message);
        }
    }
}
