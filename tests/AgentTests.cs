using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using System.Transactions;
using System.Xml;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Elmetro.Di.Agent.Forms;
using Elmetro.Di.Agent.Control;
using Elmetro.Di.Agent.Util;
using Elmetro.Di.Api.Util;
using Elmetro.Ef.Broker.Contract;
using Elmetro.Token.Service;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// The agent belrinex.exe as the user starts it (mono belrinex.exe), from a copy of bin/ in a temporary folder,
    /// against stubs/RestServer on a free port; its relay services on another free port.
    /// </summary>
    public class AgentFixture : IDisposable
    {
        public static readonly string Bin = Path.GetDirectoryName(new Uri(typeof(AgentFixture).Assembly.CodeBase).LocalPath);
        public const string Ykiho = "12345678";
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "agenttests-" + Guid.NewGuid().ToString("N"));
        public readonly int RestPort = FreePort(), RelayPort = FreePort();
        public readonly Process Rest, Agent;
        readonly TlsFront front;

        public AgentFixture() : this(null) { }

        /// <summary>
        /// prepare: what else the store and the folder hold before the agent starts (given the store folder);
        /// https: the agent reaches the server as https://localhost through a TlsFront (Server.Secure=Y).
        /// </summary>
        internal AgentFixture(Action<string> prepare, bool https = false)
        {
            Install(Dir, RestPort, RelayPort, add =>
            {
                if (add.GetAttribute("key") == "Ykiho") add.SetAttribute("value", EncryptionUtil.EncryptStringToBytes(Ykiho));
                if (add.GetAttribute("key") == "Doc.TypeSq1Rvd") add.SetAttribute("value", "Y");
            });
            if (https) (front = new TlsFront(RestPort)).Serve(Path.Combine(Dir, "belrinex.exe.config"), RestPort);

            string store = Path.Combine(Dir, "store");
            Directory.CreateDirectory(Path.Combine(store, "db"));
            File.WriteAllText(Path.Combine(store, "notices.json"), new JArray(
                new JObject { ["req_data_no"] = "7", ["ntfc_ty_sym"] = "04", ["ess_para_dtl_txt"] = "점검 안내", ["shw_para_dtl_txt"] = "오늘 밤 점검이 있습니다.", ["crd_dt"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }).ToString());
            File.WriteAllText(Path.Combine(store, "db", Ykiho + ".db"), "standard data");

            File.WriteAllText(Path.Combine(Dir, "Mymenu.json"), EncryptionUtil.EncryptStringToBytes(
                "{\"data\":[{\"menuId\":\"MY1\",\"menuNm\":\"내 포털\",\"menuUrlAddr\":\"http://127.0.0.1/my\",\"bizTxt\":\"포털\"}]}"));
            File.Copy(Path.Combine(Dir, "belrinex.exe.config"), Path.Combine(Dir, "AgentJobs.exe.config"));
            File.WriteAllText(Path.Combine(Dir, "run.cs"),
                "class R { static void Main(string[] a) { System.IO.File.WriteAllText(\"result.txt\", (string)System.Reflection.Assembly.LoadFrom(\"BackEnd.Tests.dll\").GetType(\"BackEnd.Tests.AgentJobs\").GetMethod(a[0]).Invoke(null, null)); } }");
            Process.Start(new ProcessStartInfo("mcs", "-out:AgentJobs.exe run.cs") { WorkingDirectory = Dir, UseShellExecute = false }).WaitForExit();

            Rest = Start(Path.Combine(Bin, "RestServer.exe") + " " + RestPort + " \"" + store + "\"");
            if (prepare != null) prepare(store);
            Agent = Start("belrinex.exe");
            for (int i = 0; i < 600 && !Agent.HasExited && Log("Message LIKE '%msg.agent.start%' OR Message LIKE '%시작%'") == 0; i++)
                Thread.Sleep(100);
        }

        /// <summary>
        /// A copy of bin/ in dir as installed and updated (the type libraries of the client libraries current), the
        /// agent's servers the RestServer on restPort and its relay services on relayPort; change edits each setting.
        /// </summary>
        internal static void Install(string dir, int restPort, int relayPort, Action<XmlElement> change)
        {
            Directory.CreateDirectory(Path.Combine(dir, "data"));
            foreach (string f in Directory.GetFiles(Bin).Where(f => !f.EndsWith(".pdb")))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            foreach (string f in Directory.GetFiles(Path.Combine(Bin, "data"), "*.db"))
                File.Copy(f, Path.Combine(dir, "data", Path.GetFileName(f)));
            // the COM registration of the client libraries (written by the updater) is current
            foreach (string lib in new[] { "AlsaLor", "Elmetro.Ef.Eform", "Elmetro.Ef.Chuna", "Elmetro.Dynamic" })
                File.WriteAllText(Path.Combine(dir, lib + ".tlb"), "tlb");

            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(dir, "belrinex.exe.config"));
            foreach (XmlElement add in config.SelectNodes("//appSettings/add"))
            {
                string key = add.GetAttribute("key");
                if (add.GetAttribute("value") == "9001") add.SetAttribute("value", restPort.ToString());
                if (key == "DocServer.Url" || key == "ChunaServer.Url") add.SetAttribute("value", add.GetAttribute("value").Replace("3333", relayPort.ToString()));
                if (change != null) change(add);
            }
            config.Save(Path.Combine(dir, "belrinex.exe.config"));
        }

        /// <summary>Runs AgentJobs.{job} in a program of this folder (its own config is the agent's) and returns what it answers.</summary>
        public string RunJob(string job)
        {
            File.Delete(Path.Combine(Dir, "result.txt"));
            using (Process p = Start("AgentJobs.exe " + job))
                if (!p.WaitForExit(60000)) p.Kill();
            return File.Exists(Path.Combine(Dir, "result.txt")) ? File.ReadAllText(Path.Combine(Dir, "result.txt")) : "no answer";
        }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        Process Start(string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", args) { WorkingDirectory = Dir, UseShellExecute = false };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            // the single-instance guard of this folder's programs, apart from other runs on this machine
            psi.EnvironmentVariables["TMPDIR"] = Directory.CreateDirectory(Path.Combine(Dir, "tmp")).FullName;
            if (front != null) psi.EnvironmentVariables["HOME"] = TlsFront.Home(Dir);
            return Process.Start(psi);
        }

        public DataTable Query(string sql, params SQLiteParameter[] values)
        {
            return Query(Dir, sql, values);
        }

        /// <summary>A query of dir/data/fhira.db, values as parameters.</summary>
        public static DataTable Query(string dir, string sql, params SQLiteParameter[] values)
        {
            DBUtil db = new DBUtil { ConnectionString = "Data Source=" + Path.Combine(dir, "data", "fhira.db") };
            // a WCF host opened by an earlier test can leave an ambient transaction on this thread (Mono)
            using (new TransactionScope(TransactionScopeOption.Suppress))
                return db.ExecuteReader(sql, values);
        }

        public int Log(string where, params SQLiteParameter[] values)
        {
            return Convert.ToInt32(Query("SELECT COUNT(*) FROM Log WHERE " + where, values).Rows[0][0]);
        }

        /// <summary>Titles of the windows on the display (xwininfo).</summary>
        public static string Windows()
        {
            ProcessStartInfo psi = new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
                return p.StandardOutput.ReadToEnd();
        }

        public static bool WaitFor(Func<bool> done, int seconds = 30)
        {
            for (int i = 0; i < seconds * 10 && !done(); i++)
                Thread.Sleep(100);
            return done();
        }

        public void Dispose()
        {
            foreach (Process p in new[] { Agent, Rest })
                if (p != null && !p.HasExited) { p.Kill(); p.WaitForExit(); }
            if (front != null) front.Dispose();
            Directory.Delete(Dir, true);
        }
    }

    /// <summary>The agent runs alone, after the other tests: some of them look for a running belrinex.</summary>
    [CollectionDefinition("Agent", DisableParallelization = true)]
    public class AgentCollection { }

    [Collection("Agent")]
    public class AgentTests : IClassFixture<AgentFixture>
    {
        readonly AgentFixture agent;

        public AgentTests(AgentFixture agent) { this.agent = agent; }

        [Fact]
        public void StartUpStoresNoticesDownloadsStandardDataAndRefusesASecondCopy()
        {
            Assert.False(agent.Agent.HasExited);
            Assert.Equal(1, agent.Log("Message LIKE @pid", new SQLiteParameter("@pid", "PID:" + agent.Agent.Id + " %")));
            Assert.Equal("점검 안내", agent.Query("SELECT ESS_PARA_DTL_TXT FROM TBIEF101 WHERE REQ_DATA_NO = '7'").Rows[0][0]);
            Assert.Equal("standard data", File.ReadAllText(Path.Combine(agent.Dir, "data", AgentFixture.Ykiho + ".db")));
            // AgentNoticeForm with the notice
            Assert.True(AgentFixture.WaitFor(() => AgentFixture.Windows().Contains("점검 안내")));

            // a second copy does not get the single-instance guard the agent holds
            Assert.Equal("refused", agent.RunJob("Guard"));

            // AgentNtfcForm with the document request, on an agent of its own: under Mono two start-up popups shown at
            // once from the thread pool (as the agent shows them) can crash the X11 driver
            using (AgentFixture requested = new AgentFixture(store =>
            {
                File.WriteAllText(Path.Combine(store, "notices.json"), "[]");
                File.WriteAllText(Path.Combine(store, "connNtfc.json"), new JArray(
                    new JObject { ["ykiho"] = AgentFixture.Ykiho, ["fom_ref_biz_tp_cd"] = "01", ["insup_tp_cd"] = "4", ["ess_para_dtl_txt"] = "미연계 1건", ["shw_para_dtl_txt"] = "심사 자료요청", ["reg_dt"] = "2026-12-13" }).ToString());
            }))
                Assert.True(AgentFixture.WaitFor(() => AgentFixture.Windows().Contains("미연계 1건")));
        }

        [Fact]
        public void NewerUpdaterIsDownloadedOverHttpsFromATls12ServerAndStarted()
        {
            using (AgentFixture updating = new AgentFixture(store =>
            {
                // the newer updater on the server is a program that says it was started
                string dir = Path.GetDirectoryName(store), sw = Directory.CreateDirectory(Path.Combine(store, "sw", "AU", "9.9.9.9")).FullName;
                File.WriteAllText(Path.Combine(dir, "u.cs"), "class U { static void Main() { System.IO.File.WriteAllText(\"updater.txt\", \"started\"); } }");
                Process.Start(new ProcessStartInfo("mcs", "-out:\"" + Path.Combine(sw, "ElmetroAgentUpdate.exe") + "\" u.cs") { WorkingDirectory = dir, UseShellExecute = false }).WaitForExit();
            }, https: true))
            {
                Assert.True(updating.Agent.WaitForExit(30000));
                Assert.True(AgentFixture.WaitFor(() => File.Exists(Path.Combine(updating.Dir, "updater.txt"))));
            }
        }

        [Fact]
        public void NewerComponentOnTheServerStartsTheUpdaterAndTheAgentEnds()
        {
            using (AgentFixture updating = new AgentFixture(store =>
            {
                string sw = Directory.CreateDirectory(Path.Combine(store, "sw", "AG", "9.9.9.9")).FullName;
                File.Copy(Path.Combine(AgentFixture.Bin, "belrinex.exe"), Path.Combine(sw, "belrinex.exe"));
                // the updater is stood in for by a program that says it was started
                string dir = Path.GetDirectoryName(store);
                File.WriteAllText(Path.Combine(dir, "u.cs"), "class U { static void Main() { System.IO.File.WriteAllText(\"updater.txt\", \"started\"); } }");
                File.Delete(Path.Combine(dir, "ElmetroAgentUpdate.exe"));
                Process.Start(new ProcessStartInfo("mcs", "-out:ElmetroAgentUpdate.exe u.cs") { WorkingDirectory = dir, UseShellExecute = false }).WaitForExit();
            }))
            {
                Assert.True(updating.Agent.WaitForExit(30000));
                Assert.True(AgentFixture.WaitFor(() => File.Exists(Path.Combine(updating.Dir, "updater.txt"))));
                Assert.Equal(0, updating.Log("Message LIKE '%msg.agent.start%'"));
            }
        }

        [Fact]
        public void RelayServicesForwardDocAndChunaCallsToTheServer()
        {
            WSHttpBinding binding = new ServiceManager().Binding;
            string relay = "http://localhost:" + agent.RelayPort;

            IDocService doc = new ChannelFactory<IDocService>(binding, relay + "/emrmgr").CreateChannel();
            Assert.True((bool)JObject.Parse(doc.getServerType())["result"]);
            // the link menu the agent fetched at start (selectLinkUrl), filtered by biztxt
            JArray links = JArray.Parse((string)JObject.Parse(doc.selectLinkList("DOC"))["data"]);
            Assert.Equal("M110 문서 조회", string.Join("|", links.Select(l => l["menuId"] + " " + l["menunm"])));

            IChunaService chuna = new ChannelFactory<IChunaService>(binding, relay + "/rtsmgr").CreateChannel();
            string json = "{\"metadata\":{\"YKIHO\":\"12345678\"},\"elements\":{\"PAT_JNO\":\"P1\",\"DIAG_DD\":\"20241105\",\"INSUP_TP_CD\":\"4\"},\"tables\":{}}";
            Assert.True((bool)JObject.Parse(chuna.createChunaData("12345678", json))["result"]);
            Assert.Equal("1", (string)JObject.Parse(chuna.selectPatChunaCnt("P1", "12345678", "2024", "4", ""))["data"]["CNT"]);
            JArray rows = (JArray)JObject.Parse(chuna.selectYadmChunaList("12345678", "", "", "", "", "1", "4", "", "20240101", "20241231", "1", "10"))["data"];
            Assert.Equal("P1", (string)rows.Single()["PAT_JNO"]);
            Assert.Equal("1", (string)JObject.Parse(chuna.deleteChunaData("12345678", "P1", "20241105", "4", ""))["data"]["CNT"]);
            Assert.Equal("0", (string)JObject.Parse(chuna.selectPatChunaCnt("P1", "12345678", "2024", "4", ""))["data"]["CNT"]);

            chuna.SaveErrorLog(new System.Collections.Generic.List<string> { "error.chuna.argument : diagYr" });
            Assert.Equal(1, agent.Log("Logger = 'Chuna' AND Message = 'error.chuna.argument : diagYr'"));
        }

        [Fact]
        public void AnErrorLoggedByAnyPartBringsTheErrorPopup()
        {
            // an agent of its own: an open popup holds the watcher until it is closed, and other tests log errors
            using (AgentFixture watched = new AgentFixture(null))
            {
                Func<int> popups = () => AgentFixture.Windows().Split('\n').Count(l => l.Contains("1건의 로그가 발생하였습니다!"));
                int before = popups();
                watched.Query("INSERT INTO Log (Date, Level, Logger, Exception, Message) VALUES (datetime('now'), 'ERROR', 'Eform', '', 'failed')");
                Assert.True(AgentFixture.WaitFor(() => popups() > before));
            }
        }

        [Fact]
        public void TokenLoginAndLogoutRowsSwitchTheExitItem()
        {
            Assert.Equal("종료 (LogOut)|종료", agent.RunJob("Token"));
        }

        [Fact]
        public void TrayMenuHoldsTheServerMenuMyMenuAndTheAgentItems()
        {
            string[] menu = agent.RunJob("Menu").Split('\n');
            Assert.Equal(new[] { "전자문서", " 문서 조회", " 요청 목록", "마이메뉴", " 내 포털" }, menu.Take(5));
            Assert.Contains("ELMETRO e-Form Broker 실행", menu);
            Assert.Equal("종료", menu.Last());
        }

        [Fact]
        public void HourlyTimerFetchesAndStoresNewNotices()
        {
            string notices = Path.Combine(agent.Dir, "store", "notices.json");
            JArray rows = JArray.Parse(File.ReadAllText(notices));
            rows.Add(new JObject { ["req_data_no"] = "8", ["ntfc_ty_sym"] = "04", ["ess_para_dtl_txt"] = "새 공지", ["shw_para_dtl_txt"] = "내용", ["crd_dt"] = "2026-12-13 10:00:00" });
            File.WriteAllText(notices, rows.ToString());

            Assert.Equal("ok", agent.RunJob("Timer"));
            Assert.Equal("새 공지", agent.Query("SELECT ESS_PARA_DTL_TXT FROM TBIEF101 WHERE REQ_DATA_NO = '8'").Rows[0][0]);
        }
    }

    /// <summary>The tray's jobs run inside a program started by AgentFixture.RunJob in the agent's folder.</summary>
    public static class AgentJobs
    {
        static object Tray()
        {
            Type tray = Assembly.LoadFrom("belrinex.exe").GetType("Elmetro.Di.Agent.TrayIcon");
            return Activator.CreateInstance(tray, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { new Common() }, null);
        }

        static object Call(object tray, string method, params object[] args)
        {
            return tray.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tray, args);
        }

        static IEnumerable<string> Items(ToolStripItemCollection items, string indent)
        {
            foreach (ToolStripItem item in items.OfType<ToolStripMenuItem>())
            {
                yield return indent + item.Text;
                foreach (string child in Items(((ToolStripMenuItem)item).DropDownItems, indent + " "))
                    yield return child;
            }
        }

        public static string Guard()
        {
            return Common.GetGlobalMutex("d1198438-7054-41d8-9299-2ee060c49528") ? "acquired" : "refused";
        }

        /// <summary>The token watcher's handler after a token login row, then after a logout row (as DocService writes them).</summary>
        public static string Token()
        {
            object tray = Tray();
            ContextMenuStrip menu = (ContextMenuStrip)Call(tray, "CreateMenu");
            ((NotifyIcon)tray.GetType().GetField("ni").GetValue(tray)).ContextMenuStrip = menu;
            LogUtil log = new LogUtil("");
            PublicTokenService._TokenLoginStatus = true;
            log.SaveErrorLog("Token Create Ok!", "Token", "INFO");
            Call(tray, "Log_TokenAlram", null, null);
            string login = menu.Items.Find("mnuExit", false)[0].Text;
            PublicTokenService._TokenLoginStatus = false;
            log.SaveErrorLog("Token LogOut Ok!", "Token", "INFO");
            Call(tray, "Log_TokenAlram", null, null);
            return login + "|" + menu.Items.Find("mnuExit", false)[0].Text;
        }

        public static string Menu()
        {
            return string.Join("\n", Items(((ContextMenuStrip)Call(Tray(), "CreateMenu")).Items, ""));
        }

        /// <summary>The 60-minute timer's handler; the notice windows count as open so none waits for a click.</summary>
        public static string Timer()
        {
            AgentNoticeForm.popup = true;
            AgentNtfcForm.popup = true;
            Call(Tray(), "timer_Elapsed", null, null);
            return "ok";
        }
    }
}
