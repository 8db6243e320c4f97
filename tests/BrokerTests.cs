using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Elmetro.Di.Api.Util;
using Elmetro.Dynamic;
using Elmetro.Ef.Broker.Contract;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// 005: ElmetroBroker.exe (DynamicService) and DocService hosted over WCF on 127.0.0.1, each started as a
    /// program from a temporary folder (they read their settings and data/*.db there), against stubs/RestServer.
    /// </summary>
    public class BrokerTests : IDisposable
    {
        /// <summary>
        /// Passed as the first argument of most service calls, and used as the file name of
        /// data/{Ykiho}.db, which the first test seeds.
        /// </summary>
        const string Ykiho = "12345678";
        static readonly string Bin = Path.GetDirectoryName(new Uri(typeof(BrokerTests).Assembly.CodeBase).LocalPath);
        /// <summary>
        /// A unique folder for each test instance, so runs do not share config files, databases or
        /// the files RestServer writes under store.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "brokertests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Every process launched for this instance; Dispose kills the ones still running, whether
        /// or not the test passed.
        /// </summary>
        readonly List<Process> started = new List<Process>();
        int restPort;

        public BrokerTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "data"));
            // Only these files are copied. The config is a copy, so BrokerConfig can rewrite it in
            // place without touching the build folder.
            foreach (string f in new[] { "ElmetroBroker.exe", "ElmetroBroker.exe.config", "Elmetro.Di.Api.dll", "Elmetro.Token.dll", "Elmetro.Token.dll.config", "Newtonsoft.Json.dll", "System.Data.SQLite.dll", "System.Data.SQLite.dll.config", "libelmetronative.so" })
                File.Copy(Path.Combine(Bin, f), Path.Combine(dir, f));
            foreach (string f in Directory.GetFiles(Path.Combine(Bin, "data"), "*.db"))
                File.Copy(f, Path.Combine(dir, "data", Path.GetFileName(f)));
            // RestServer gets its own free port, which BrokerConfig later writes into the broker
            // config.
            restPort = AgentFixture.FreePort();
            // RestServer takes its port and the folder name store as arguments and runs from dir,
            // so the tests can read dir/store to see what reached it.
            Start(Path.Combine(Bin, "RestServer.exe"), restPort + " store", restPort);
        }

        public void Dispose()
        {
            // The HasExited check keeps Kill from being called on a process that has already
            // stopped, which would throw.
            foreach (Process p in started)
                if (!p.HasExited) p.Kill();
            // The recursive delete removes the copied files, the databases, the generated host and
            // RestServer's store.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Launches exe under mono from the test folder and returns once a TCP connection to port
        /// succeeds. It polls every 100 ms up to 150 times, about 15 seconds, and then throws.
        /// </summary>
        void Start(string exe, string args, int port)
        {
            // Standard input is redirected and never written or closed, so a program waiting on
            // Console.ReadLine, such as the generated DocHost, keeps running until it is killed.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            // MONO_IOMAP=all makes Mono map Windows-style paths and file-name case, for programs
            // that use them.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process p = Process.Start(psi);
            started.Add(p);
            // An empty handler drains standard output asynchronously, so a full pipe buffer cannot
            // block the child process.
            p.OutputDataReceived += (s, e) => { };
            p.BeginOutputReadLine();
            for (int i = 0; i < 150; i++)
            {
                // SocketException means nothing is listening yet. A successful connection is
                // disposed at once and ends the wait.
                try { using (new TcpClient("127.0.0.1", port)) return; } catch (SocketException) { System.Threading.Thread.Sleep(100); }
            }
            throw new Exception(exe + " did not start");
        }

        /// <summary>ElmetroBroker.exe.config as shipped, pointed at this test's REST stand-in and broker port.</summary>
        int BrokerConfig(string useToken)
        {
            // Each call picks a fresh broker port. The Replace patterns match only the shipped
            // text, so the config of an instance is rewritten once, by whichever Start method the
            // test calls.
            int port = AgentFixture.FreePort();
            string file = Path.Combine(dir, "ElmetroBroker.exe.config");
            // Four substitutions: the quoted 9001 becomes RestServer's port, :3334/ in endpoint
            // addresses becomes the new port, Server.UseToken takes useToken, and gzip.compress
            // goes from N to Y. A pattern that is missing leaves its setting unchanged, with no
            // error.
            File.WriteAllText(file, File.ReadAllText(file).Replace("\"9001\"", "\"" + restPort + "\"").Replace(":3334/", ":" + port + "/")
                .Replace("key=\"Server.UseToken\" value=\"Y\"", "key=\"Server.UseToken\" value=\"" + useToken + "\"").Replace("key=\"gzip.compress\" value=\"N\"", "key=\"gzip.compress\" value=\"Y\""));
            // Callers pass this port to Start, so it can wait on it, and use it in the client
            // address.
            return port;
        }

        /// <summary>Starts ElmetroBroker.exe; DynamicService reads the agent's belrinex.exe.config.</summary>
        DynamicServiceClient StartBroker()
        {
            int port = BrokerConfig("Y");
            // A minimal agent config whose doc and dynamic server entries both point at
            // RestServer's port, under the docrest and dynrest paths, with server type Dev and
            // token use Y.
            File.WriteAllText(Path.Combine(dir, "belrinex.exe.config"), "<configuration><appSettings>" +
                "<add key=\"Server.Type\" value=\"Dev\"/><add key=\"Server.Secure\" value=\"N\"/><add key=\"Server.UseToken\" value=\"Y\"/><add key=\"SsoNoUse.Yn\" value=\"N\"/>" +
                "<add key=\"Server.ApplicationId\" value=\"IE\"/><add key=\"DocServer.Dev.IPAddress\" value=\"127.0.0.1\"/><add key=\"DocServer.Dev.Port\" value=\"" + restPort + "\"/><add key=\"DocServer.Rest\" value=\"docrest\"/>" +
                "<add key=\"DynamicServer.Dev.IPAddress\" value=\"127.0.0.1\"/><add key=\"DynamicServer.Dev.Port\" value=\"" + restPort + "\"/><add key=\"DynamicServer.Rest\" value=\"dynrest\"/>" +
                "</appSettings></configuration>");
            // No arguments: the broker takes its port from the rewritten config, and Start waits
            // on that same port.
            Start(Path.Combine(dir, "ElmetroBroker.exe"), "", port);
            // The client must match the service's binding: WSHttpBinding without security, at
            // /dynmgr on the broker port.
            return new DynamicServiceClient(new WSHttpBinding(SecurityMode.None), new EndpointAddress("http://127.0.0.1:" + port + "/dynmgr"));
        }

        /// <summary>Hosts DocService as the agent does (ServiceHost, WSHttpBinding without security) in a program of the folder.</summary>
        IDocService StartDocService()
        {
            // The DocService host runs with Server.UseToken N.
            int port = BrokerConfig("N");
            // A .NET program reads the config named after its own exe, so the rewritten broker
            // config is copied as DocHost.exe.config.
            File.Copy(Path.Combine(dir, "ElmetroBroker.exe.config"), Path.Combine(dir, "DocHost.exe.config"));
            // Generated host source: it opens a ServiceHost for DocService at the URL given as its
            // first argument, then blocks on Console.ReadLine.
            File.WriteAllText(Path.Combine(dir, "host.cs"), "using System.ServiceModel; class H { static void Main(string[] a) { ServiceHost h = new ServiceHost(typeof(Elmetro.Ef.Broker.Contract.Impl.DocService));" +
                " h.AddServiceEndpoint(typeof(Elmetro.Ef.Broker.Contract.IDocService), new WSHttpBinding(SecurityMode.None), a[0]); h.Open(); System.Console.ReadLine(); } }");
            // mcs compiles the host against the copied broker exe, which contains DocService, and
            // System.ServiceModel. WaitForExit makes DocHost.exe exist before Start runs it.
            Process mcs = Process.Start(new ProcessStartInfo("mcs", "-r:ElmetroBroker.exe -r:System.ServiceModel.dll -out:DocHost.exe host.cs") { WorkingDirectory = dir, UseShellExecute = false });
            mcs.WaitForExit();
            string url = "http://127.0.0.1:" + port + "/emrmgr";
            // The same URL is the address the host listens on and the address the channel below
            // targets.
            Start(Path.Combine(dir, "DocHost.exe"), url, port);
            // A typed channel over the contract. Its methods return JSON strings, which the tests
            // parse with J.
            return ChannelFactory<IDocService>.CreateChannel(new WSHttpBinding(SecurityMode.None), new EndpointAddress(url));
        }

        /// <summary>
        /// A helper over a SQLite file in this test's data folder, so tests seed or read the same
        /// databases the services use.
        /// </summary>
        DBUtil Db(string file) { return new DBUtil { ConnectionString = "Data Source=" + Path.Combine(dir, "data", file) }; }

        static JObject J(string json) { return JObject.Parse(json); }

        /// <summary>
        /// Writes text to a file in the test folder and returns its full path, for use as a local
        /// attachment path.
        /// </summary>
        string File1(string name, string text)
        {
            string f = Path.Combine(dir, name);
            File.WriteAllText(f, text);
            return f;
        }

        /// <summary>
        /// JSON fragment for one attachment row: ROW_STAT C, the given local path, and empty
        /// FILE_NO and APND_DATA_NO. The tests expect the service to upload the file and fill these
        /// numbers, with FILE_NO becoming 1.
        /// </summary>
        static string Apnd(string file)
        {
            return "\"APND_DATA_NO\":[{\"TYPE\":\"apnd_data\",\"ROW_STAT\":\"C\",\"FORM_TYPE\":\"F1\",\"LOCAL_FILE_PTH\":\"" + file + "\",\"FILE_NO\":\"\",\"APND_DATA_NO\":\"\"}]";
        }

        [Fact]
        public void BrokerAnswersDynamicServiceClient()
        {
            // Seeded before the broker starts, so GetStdVldData below returns this row.
            Db(Ykiho + ".db").ExecuteNonQuery("CREATE TABLE TBL_VLD (TBL_FOM_CZITM_CD TEXT, FOM_CZITM_CD TEXT); INSERT INTO TBL_VLD VALUES ('PARAMETER', 'PAT_NM')");
            DynamicServiceClient client = StartBroker();

            // requestData takes Ykiho and saves a record. requestSimpleData takes no Ykiho, yet it
            // lists the record saved just before.
            JObject saved = J(client.requestData(Ykiho, "{\"elements\":{\"FNCT_NM\":\"saveRecord\",\"PAT_NM\":\"홍길동\"}}"));
            Assert.True((bool)saved["result"]);
            JObject listed = J(client.requestSimpleData("{\"elements\":{\"FNCT_NM\":\"selectRecordList\"}}"));
            Assert.Equal("홍길동", (string)listed["ListData"].Single()["elements"]["PAT_NM"]);

            // The token request of requestData stored the institution number; its data/{Ykiho}.db is the standard validation data.
            DataSet ds = null;
            string err = null;
            // ds receives the data set and err the message, which Assert shows if the call returns
            // false.
            Assert.True(client.GetStdVldData(ref ds, ref err), err);
            Assert.Equal("PAT_NM", ds.Tables["TBL_VLD"].Rows[0]["FOM_CZITM_CD"]);

            client.SaveErrorLog(new List<string> { "client failed" });
            // SaveErrorLog writes to the Log table of data/fhira.db with Logger Dynamic. Exactly
            // one row is expected because this test's folder is new.
            Assert.Equal(1, Db("fhira.db").ExecuteReader("SELECT * FROM Log WHERE Logger = 'Dynamic' AND Message = 'client failed'").Rows.Count);
        }

        [Fact]
        public void RequestDataRoutesByFunctionName()
        {
            DynamicServiceClient client = StartBroker();

            // ListData of selectLinkList is itself a JSON string, which is why it is parsed a
            // second time.
            JObject links = J(client.requestData(Ykiho, "{\"elements\":{\"FNCT_NM\":\"selectLinkList\",\"BIZ_TXT\":\"REQ\"}}"));
            Assert.Equal("M120", (string)JArray.Parse((string)links["ListData"]).Single()["menuId"]);

            // selectLink's own answer comes back: a blank menu URL, and the SSO check of a menu needing login.
            Assert.Equal("error.agent.emptyurl", (string)J(client.requestData(Ykiho, "{\"elements\":{\"FNCT_NM\":\"selectLink\",\"MENUID\":\"M100\"}}"))["ErrorCode"]);
            JObject sso = J(client.requestData(Ykiho, "{\"elements\":{\"FNCT_NM\":\"selectLink\",\"MENUID\":\"M120\"}}"));
            Assert.Equal("msg.common.select", (string)sso["ErrorCode"]);
            Assert.True((bool)sso["Result"]);

            // bizTpCd 03: DynamicMcService uploads the attachment, forwards the JSON and blanks the reply's url.
            JObject mc = J(client.requestData(Ykiho, "{\"elements\":{\"FNCT_NM\":\"sendImage\"," + Apnd(File1("img.txt", "image")) + "}}"));
            Assert.Equal("", (string)mc["ListData"][0]["url"]);
            // store/dyn/images.json holds what was forwarded. Its attachment row carries the
            // numbers issued on upload, and store/docfiles/{APND_DATA_NO}/{FILE_NO} holds the
            // uploaded bytes.
            JToken sent = JArray.Parse(File.ReadAllText(Path.Combine(dir, "store", "dyn", "images.json"))).Single()["elements"]["APND_DATA_NO"][0];
            Assert.Equal("1", (string)sent["FILE_NO"]);
            Assert.Equal("image", File.ReadAllText(Path.Combine(dir, "store", "docfiles", (string)sent["APND_DATA_NO"], "1")));

            // An unknown function name and a body that is not JSON each come back as an error code
            // in the reply, not as a fault.
            Assert.Equal("error.agent.notExistService", (string)J(client.requestData(Ykiho, "{\"elements\":{\"FNCT_NM\":\"nothing\"}}"))["ErrorCode"]);
            Assert.Equal("error.agent.saveError", (string)J(client.requestData(Ykiho, "not json"))["ErrorCode"]);
        }

        [Fact]
        public void DocServiceKeepsDocumentsAndFilesOnTheRestServer()
        {
            IDocService doc = StartDocService();

            // Creating a temporary document uploads a.txt through its attachment row. data.docNo
            // in the reply names the document for every call below.
            JObject created = J(doc.createTmpDoc(Ykiho, "{\"metadata\":{\"YKIHO\":\"" + Ykiho + "\"},\"elements\":{" + Apnd(File1("a.txt", "첨부")) + "}}"));
            string docNo = (string)created["data"]["docNo"];
            JToken apnd = J(doc.selectDoc(Ykiho, docNo))["data"]["doc"]["elements"]["APND_DATA_NO"][0];
            Assert.Equal("1", (string)apnd["FILE_NO"]);
            string down = Path.Combine(dir, "down.txt");
            // downloadFile writes attachment number 1 to the given local path and reports Result
            // true.
            Assert.True((bool)J(doc.downloadFile(Ykiho, (string)apnd["APND_DATA_NO"], "1", down))["Result"]);
            Assert.Equal("첨부", File.ReadAllText(down));

            Assert.True((bool)J(doc.updateTmpDoc(Ykiho, "{\"elements\":{\"DOC_NO\":\"" + docNo + "\",\"NOTE\":\"v2\"}}"))["result"]);
            Assert.Equal("v2", (string)J(doc.selectDoc(Ykiho, docNo))["data"]["doc"]["elements"]["NOTE"]);
            // A five-digit request number is refused with invalidReqDataNo. The full-length one is
            // stored, and selectRSDocList then finds the document by it.
            Assert.Equal("error.agent.invalidReqDataNo", (string)J(doc.updateTmpDocReqSdbkNo(Ykiho, docNo, "12345"))["ErrorCode"]);
            Assert.True((bool)J(doc.updateTmpDocReqSdbkNo(Ykiho, docNo, "2024000000000000009"))["result"]);
            Assert.Equal(docNo, (string)J(doc.selectRSDocList(Ykiho, "", "", "", "", "2024000000000000009", "", "", "", "", "", "", "", "", "", 1, 10))["data"].Single()["docNo"]);

            Assert.True((bool)J(doc.updateTmpDocStat(Ykiho, docNo))["result"]);
            // After updateTmpDocStat, deleteTmpDoc on the same document reports result false.
            Assert.False((bool)J(doc.deleteTmpDoc(Ykiho, docNo))["result"]);
            string sent = doc.createDoc(Ykiho, "{\"metadata\":{\"YKIHO\":\"" + Ykiho + "\"},\"elements\":{}}");
            // The list with the fifth argument Y and the sixth N holds two entries, the temporary
            // document and the one createDoc just sent. Cancelling the sent one with
            // updateSmitDocCncl leaves one.
            Assert.Equal(2, J(doc.selectDocList(Ykiho, "", "", "", "Y", "N", "", "", "", "", "", "", "", "", 1, 10))["data"].Count());
            Assert.True((bool)J(doc.updateSmitDocCncl(Ykiho, (string)J(sent)["data"]["docNo"]))["result"]);
            Assert.Single(J(doc.selectDocList(Ykiho, "", "", "", "Y", "N", "", "", "", "", "", "", "", "", 1, 10))["data"]);
        }

        [Fact]
        public void DocServiceAnswersListsBoardServerTypeAndSsoLinks()
        {
            IDocService doc = StartDocService();
            const string reqDataNo = "2024000000000000001";

            // The single request's readYn changes from N to Y once updateReqDocStat has run on its
            // number.
            Assert.Equal("N", (string)J(doc.selectRevReqDocList("1", "4", Ykiho, "", "", "", "", "", "", "", "1", "10"))["data"].Single()["readYn"]);
            Assert.True((bool)J(doc.updateReqDocStat(Ykiho, reqDataNo))["result"]);
            Assert.Equal("Y", (string)J(doc.selectRevReqDocList("1", "4", Ykiho, "", "", "", "", "", "", "", "1", "10"))["data"].Single()["readYn"]);
            Assert.Equal("보완 요청", (string)J(doc.efomNtfcList(reqDataNo, Ykiho, "A"))["data"].Single()["ntfcTxt"]);
            // A different institution number gets an empty list.
            Assert.Empty(J(doc.selectAsmReqDocList("1", "87654321", "", "", "", "", "", "", "", "1", "10"))["data"]);

            // The guide list, its file list and the download are chained through group G1 and file
            // F1, as RestServer returns them.
            Assert.Equal("G1", (string)J(doc.selectRvStdInqList("", "", "", "", "", "EF", "1", "10"))["data"].Single()["apndGrpDocNo"]);
            Assert.Equal("guide.txt", (string)J(doc.selectRvStdInqFileList("G1"))["data"].Single()["apndFileNm"]);
            string guide = Path.Combine(dir, "guide.txt");
            Assert.True((bool)J(doc.downRvStdInqFile("G1", "F1", guide))["Result"]);
            Assert.Equal("서식 안내", File.ReadAllText(guide));
            Assert.Equal("Dev", (string)J(doc.getServerType())["data"]["serverType"]);

            // The SSO session names the institution after "ElmetroOrganNo": the same one passes, another is refused.
            Assert.Equal("msg.common.select", (string)J(doc.selectDocLink(Ykiho, "{}"))["ErrorCode"]);
            Assert.Equal("msg.common.select", (string)J(doc.selectDocLink(Ykiho, "{}"))["ErrorCode"]);
            Assert.Equal("error.agent.certificate", (string)J(doc.selectDocLink("87654321", "{}"))["ErrorCode"]);

            DataSet ds = null;
            string err = null;
            // Through this host GetStdVldData returns false and fills err, whereas through the
            // broker in the first test it succeeds.
            Assert.False(doc.GetStdVldData(ref ds, ref err));
            Assert.NotEmpty(err);
        }
    }
}
