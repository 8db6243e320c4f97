/*
 * Starts RestServer and a compiled relay host once for the whole test class, from a temporary copy
 * of the build folder, and drives the record request and response models against them or on parsed
 * JSON. ChunaFixture builds data/{ykiho}.db from a SQL script and writes a relay config pointing
 * at RestServer's port. It starts RestServer before the relay, so the first relayed call can reach
 * it, and writes the settings file the models read so that they address the relay. Because all
 * tests share one fixture, records stay in RestServer's store across tests, so each test uses its
 * own patient number and measures counts against a value taken before. Dispose deletes the
 * settings file, stops both processes and removes the folder.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Transactions;
using Elmetro.Di.Api.Util;
using ELMETRO.ChunaEntry.Model;
using ELMETRO.ChunaEntry.ResponseModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// The relay services as the agent hosts them (its ServiceManager, in a small program of a temporary copy of bin/
    /// whose config is the agent's) in front of stubs/RestServer, with the standard validation data of
    /// stubs/RestServer/StdVldData.sql as data/{ykiho}.db; and the settings file Elmetro.Ef.Chuna reads (its Windows
    /// name, in the working folder) pointing at the relay.
    /// </summary>
    public class ChunaFixture : IDisposable
    {
        // C:\Temp\ELMETRO\ElmetroIea.config as MONO_IOMAP=all maps it
        const string ConfigPath = "C:/Temp/ELMETRO/ElmetroIea.config";
        /// <summary>
        /// Public so tests can write attachment files under it and read what RestServer keeps in
        /// its store.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "chunatests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Both processes are killed and awaited in Dispose.
        /// </summary>
        readonly Process rest, relay;

        public ChunaFixture()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "data"));
            // Copies the whole build folder except .pdb files, so the host compiled below can
            // reference belrinex.exe and load its dependencies from the same folder.
            foreach (string f in Directory.GetFiles(AgentFixture.Bin).Where(f => !f.EndsWith(".pdb")))
                File.Copy(f, Path.Combine(Dir, Path.GetFileName(f)));
            // fhira.db holds the Log table that Log counts.
            File.Copy(Path.Combine(AgentFixture.Bin, "data", "fhira.db"), Path.Combine(Dir, "data", "fhira.db"));
            // Opening a connection to a file that does not exist creates it, so the script fills a
            // new data/{ykiho}.db.
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + Path.Combine(Dir, "data", AgentFixture.Ykiho + ".db")))
            {
                db.Open();
                // The script is found through the stubs/RestServer path one level above the build
                // folder.
                new SQLiteCommand(File.ReadAllText(Path.Combine(AgentFixture.Bin, "..", "stubs", "RestServer", "StdVldData.sql")), db).ExecuteNonQuery();
            }

            int restPort = AgentFixture.FreePort(), relayPort = AgentFixture.FreePort();
            // The relay config is the agent's belrinex.exe.config with three changes: RestServer's
            // port replaces the quoted 9001, the relay port replaces :3333/, and Ykiho gets the
            // value EncryptionUtil.EncryptStringToBytes gives for the test ykiho. The name
            // RelayHost.exe.config makes the compiled host read it.
            File.WriteAllText(Path.Combine(Dir, "RelayHost.exe.config"), File.ReadAllText(Path.Combine(Dir, "belrinex.exe.config"))
                .Replace("\"9001\"", "\"" + restPort + "\"").Replace(":3333/", ":" + relayPort + "/")
                .Replace("key=\"Ykiho\" value=\"\"", "key=\"Ykiho\" value=\"" + EncryptionUtil.EncryptStringToBytes(AgentFixture.Ykiho) + "\""));
            // The host calls StartUpService, prints a line when it returns, then sleeps forever to
            // keep the services open.
            File.WriteAllText(Path.Combine(Dir, "RelayHost.cs"), "class H { static void Main() { new Elmetro.Di.Agent.Util.ServiceManager().StartUpService(); " +
                "System.Console.WriteLine(\"up\"); System.Threading.Thread.Sleep(-1); } }");
            // WaitForExit makes RelayHost.exe exist before it is started.
            Process.Start(new ProcessStartInfo("mcs", "-r:belrinex.exe -r:System.ServiceModel -out:RelayHost.exe RelayHost.cs") { WorkingDirectory = Dir, UseShellExecute = false }).WaitForExit();

            // RestServer writes what it receives under store in Dir. Its output is not redirected.
            rest = Start("RestServer.exe " + restPort + " store", false);
            // the first test's call reaches the server through the relay at once: the server listens first
            for (int i = 0; i < 100; i++)
                try { using (new TcpClient("127.0.0.1", restPort)) break; } catch (SocketException) { System.Threading.Thread.Sleep(100); }
            relay = Start("RelayHost.exe", true);
            // Blocks until the host prints its line, which it does only after StartUpService has
            // returned.
            relay.StandardOutput.ReadLine();

            Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath));
            string url = "http://localhost:" + relayPort;
            // ChunaServer.Url targets the relay's /rtsmgr and DocServer.Url its /emrmgr. This
            // fixed path lies outside Dir, hence its separate delete in Dispose.
            File.WriteAllText(ConfigPath, "<configuration><appSettings><add key=\"ChunaServer.Url\" value=\"" + url + "/rtsmgr\" />" +
                "<add key=\"DocServer.Url\" value=\"" + url + "/emrmgr\" /></appSettings></configuration>");
        }

        Process Start(string args, bool output)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", args) { WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardOutput = output };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        /// <summary>
        /// Counts the rows of the Log table in data/fhira.db that match the WHERE condition the
        /// caller passes.
        /// </summary>
        public int Log(string where)
        {
            // outside the ambient transaction Mono's WCF client leaves on the calling thread (a read enlisted in it
            // keeps the database locked)
            using (new TransactionScope(TransactionScopeOption.Suppress))
            {
                DBUtil db = new DBUtil { ConnectionString = "Data Source=" + Path.Combine(Dir, "data", "fhira.db") };
                // COUNT(*) comes back as a single cell whose type depends on the provider, and
                // Convert.ToInt32 turns it into an int.
                return Convert.ToInt32(db.ExecuteReader("SELECT COUNT(*) FROM Log WHERE " + where).Rows[0][0]);
            }
        }

        public void Dispose()
        {
            File.Delete(ConfigPath);
            foreach (Process p in new[] { relay, rest })
                if (!p.HasExited) { p.Kill(); p.WaitForExit(); }
            Directory.Delete(Dir, true);
        }
    }

    /// <summary>
    /// xUnit creates one ChunaFixture for all tests in this class and passes it to the constructor
    /// of each test instance.
    /// </summary>
    public class ChunaTests : IClassFixture<ChunaFixture>
    {
        readonly ChunaFixture relay;

        public ChunaTests(ChunaFixture relay) { this.relay = relay; }

        /// <summary>
        /// Builds a create request for one record: the ykiho in metadata, the patient number, date
        /// and INSUP_TP_CD 4 as elements, one TBL_TRT row with the date and count 1, and one
        /// attachment row marked C with the local path. Arguments are passed through unchecked, so
        /// tests can break the form rules.
        /// </summary>
        static ChunaRequest Record(string patJno, string diagDd, string file)
        {
            ChunaRequest request = new ChunaRequest();
            request.Metadata["YKIHO"].Value = AgentFixture.Ykiho;
            request.Elements.Add("PAT_JNO", patJno);
            request.Elements.Add("DIAG_DD", diagDd);
            request.Elements.Add("INSUP_TP_CD", "4");

            Table treatment = new Table();
            treatment.Columns.AddColumns("TRT_DD", "TRT_CNT");
            treatment.AddRow();
            treatment.Rows[0]["TRT_DD"].Value = diagDd;
            treatment.Rows[0]["TRT_CNT"].Value = "1";
            request.Tables.AddTable("TBL_TRT", treatment);

            // Row 0 of ApndDatas is the only attachment.
            // ListOfRecordsWithAndWithoutAttachmentsIsRead clears it to send a record without one.
            request.ApndDatas.AddRow();
            request.ApndDatas.Rows[0]["TYPE"].Value = "apnd_data";
            request.ApndDatas.Rows[0]["FORM_TYPE"].Value = "PDF";
            request.ApndDatas.Rows[0]["LOCAL_FILE_PTH"].Value = file;
            request.ApndDatas.Rows[0]["ROW_STAT"].Value = "C";
            return request;
        }

        [Fact]
        public void RecordIsSentCountedListedAndDeleted()
        {
            string file = Path.Combine(relay.Dir, "scan.pdf");
            File.WriteAllText(file, "scan");

            // The relay uploads the file and forwards the record. CHUNA_ID in the reply names the
            // JSON file RestServer keeps in store/chuna.
            ChunaResponse sent = Record("C1", "20241105", file).createChunaData();
            Assert.True(sent.Result, sent.ErrorCode + " " + sent.ErrorMessage);
            JObject kept = JObject.Parse(File.ReadAllText(Path.Combine(relay.Dir, "store", "chuna", sent.GetDataResult("CHUNA_ID") + ".json")));
            Assert.Equal("scan.pdf", (string)kept["elements"]["APND_DATA_NO"][0]["APND_FILE_NM"]);
            // APND_FILE_SZ is the file's byte length: the four bytes of "scan" give 4.
            Assert.Equal("4", (string)kept["elements"]["APND_DATA_NO"][0]["APND_FILE_SZ"]);
            // the relay uploaded the file and sent the numbers the server gave it
            JToken attached = kept["elements"]["APND_DATA_NO"][0];
            Assert.Equal("1", (string)attached["FILE_NO"]);
            Assert.Equal("scan", File.ReadAllText(Path.Combine(relay.Dir, "store", "docfiles", (string)attached["APND_DATA_NO"], "1")));
            Assert.Equal("1", (string)kept["tables"]["TBL_TRT"][0]["TRT_CNT"]);
            // A second record for C1 on the next day, so the count for C1 and its year becomes 2.
            Assert.True(Record("C1", "20241106", file).createChunaData().Result);

            ChunaRequest request = new ChunaRequest();
            // The arguments are patient number, ykiho, year, INSUP_TP_CD and an empty acdtRcvNo.
            Assert.Equal("2", request.selectPatChunaCnt("C1", AgentFixture.Ykiho, "2024", "4", "").GetDataResult("CNT"));

            // byPeriod passes 1 and a range that starts on the second record's date, so only that
            // record is found. byPatient passes 2 with C1 and the year and asks for page 2 at 1
            // row per page, whose single row is the second record.
            ChunaListResponse byPeriod = request.selectYadmChunaList(AgentFixture.Ykiho, "", "", "", "", "1", "4", "", "20241106", "20241130", "1", "10");
            Assert.Equal(1, byPeriod.GetDataRowCnt());
            Assert.Equal("C1", byPeriod.GetDataResultByColName(0, "PAT_JNO"));
            ChunaListResponse byPatient = request.selectYadmChunaList(AgentFixture.Ykiho, "C1", "", "2024", "", "2", "4", "", "", "", "2", "1");
            Assert.Equal("20241106", byPatient.Datas.Rows[0]["DIAG_DD"].Value);

            // Deleting by patient, date and INSUP_TP_CD reports one removed record, and the count
            // drops from 2 to 1.
            Assert.Equal("1", request.deleteChunaData(AgentFixture.Ykiho, "C1", "20241105", "4", "").GetDataResult("CNT"));
            Assert.Equal("1", request.selectPatChunaCnt("C1", AgentFixture.Ykiho, "2024", "4", "").GetDataResult("CNT"));

            ChunaResponse serverType = request.getServerType();
            Assert.True(serverType.Result);
            Assert.Equal("Dev", serverType.GetDataResult("serverType"));
        }

        [Fact]
        public void WrongArgumentIsNamedAndLogged()
        {
            string logged = "Logger = 'Chuna' AND Message LIKE 'error.chuna.argument : %diagYr(진료년도)%'";
            // The log is shared with the other tests, so the check is a difference of one from the
            // count taken here.
            int before = relay.Log(logged);
            // An empty year is refused. The reply names the field, and one matching Chuna row is
            // added to the log.
            ChunaResponse response = new ChunaRequest().selectPatChunaCnt("C2", AgentFixture.Ykiho, "", "4", "");
            AssertArgumentError(response, "diagYr(진료년도)");
            Assert.Equal(before + 1, relay.Log(logged));
        }

        [Fact]
        public void RecordFailingTheFormRulesIsNotSent()
        {
            string kept = Path.Combine(relay.Dir, "store", "chuna");
            // store/chuna may not exist yet if no record has been sent before this test.
            int before = Directory.Exists(kept) ? Directory.GetFiles(kept).Length : 0;
            // An empty patient number, a date with dashes and a file that does not exist all fail.
            // The message lists each field, and no file is added to store/chuna.
            ChunaResponse response = Record("", "2024-11-05", Path.Combine(relay.Dir, "missing.pdf")).createChunaData();
            Assert.False(response.Result);
            Assert.Equal("error.chuna.validation", response.ErrorCode);
            Assert.Contains("PAT_JNO(수진자번호), DIAG_DD(진료일), LOCAL_FILE_PTH(", response.ErrorMessage);
            Assert.Equal(before, Directory.Exists(kept) ? Directory.GetFiles(kept).Length : 0);
        }

        [Fact]
        public void ListOfRecordsWithAndWithoutAttachmentsIsRead()
        {
            ChunaRequest first = Record("C3", "20231105", "");
            // With its attachment row cleared, this record is sent without any attachment.
            first.ApndDatas.Clear();
            Assert.True(first.createChunaData().Result);
            string file = Path.Combine(relay.Dir, "scan3.pdf");
            File.WriteAllText(file, "scan");
            Assert.True(Record("C3", "20231106", file).createChunaData().Result);

            // only the second row has APND_DATA_NO
            ChunaListResponse list = new ChunaRequest().selectYadmChunaList(AgentFixture.Ykiho, "C3", "", "2023", "", "2", "4", "", "", "", "1", "10");
            Assert.True(list.Result, list.ErrorCode + " " + list.ErrorMessage);
            Assert.Equal(2, list.Datas.Rows.Count);
            Assert.Equal("20231106", list.Datas.Rows[1]["DIAG_DD"].Value);
            Assert.Equal("", list.Datas.Rows[0]["APND_DATA_NO"].Value);
        }

        /// <summary>
        /// Checks the shape the argument errors below share: Result false, code
        /// error.chuna.argument, and the field name in the message.
        /// </summary>
        static void AssertArgumentError(Response response, string field)
        {
            Assert.False(response.Result);
            Assert.Equal("error.chuna.argument", response.ErrorCode);
            Assert.Contains(field, response.ErrorMessage);
        }

        [Fact]
        public void RepliesGiveTheirData()
        {
            // Parsed straight from JSON, without the relay: data given as an object fills Datas,
            // which is read by key.
            ChunaResponse one = JsonConvert.DeserializeObject<ChunaResponse>(
                "{\"result\":true,\"errorCode\":\"\",\"errorMessage\":\"\",\"data\":{\"CNT\":\"2\",\"PAT_JNO\":\"12345\"}}");
            Assert.True(one.Result);
            Assert.Equal("2", one.GetDataResult("CNT"));
            Assert.Equal("12345", one.Datas.GetValueByKey("PAT_JNO"));

            // data given as an array becomes rows. Two rows of two keys each give counts of 2 and
            // 2, and column index 0 of row 0 is PAT_JNO.
            ChunaListResponse list = JsonConvert.DeserializeObject<ChunaListResponse>(
                "{\"result\":true,\"data\":[{\"PAT_JNO\":\"1\",\"DIAG_DD\":\"20240105\"},{\"PAT_JNO\":\"2\",\"DIAG_DD\":\"20240106\"}]}");
            Assert.Equal(2, list.GetDataRowCnt());
            Assert.Equal(2, list.GetDataColCnt());
            Assert.Equal("20240106", list.GetDataResultByColName(1, "DIAG_DD"));
            Assert.Equal("1", list.GetDataResultByColIndex(0, 0));
            Assert.Equal("2", list.Datas.Rows[1]["PAT_JNO"].Value);
        }

        [Fact]
        public void StoredRecordBecomesARequest()
        {
            ChunaDataResponse stored = JsonConvert.DeserializeObject<ChunaDataResponse>(
                "{\"result\":true,\"data\":{\"metadata\":{\"YKIHO\":\"12345678\"}," +
                "\"elements\":{\"DIAG_YR\":\"2024\",\"APND_DATA_NO\":[{\"TYPE\":\"F\",\"FILE_NO\":\"1\",\"APND_FILE_NM\":\"x.pdf\"}]}," +
                "\"tables\":{\"TBL_TRT\":[{\"TRT_DD\":\"20240105\",\"TRT_CNT\":\"1\"},{\"TRT_DD\":\"20240106\",\"TRT_CNT\":\"2\"}]}}}");
            Assert.Equal("20240106", stored.GetTableResultByColName("TBL_TRT", 1, "TRT_DD"));
            Assert.Equal(2, stored.GetTableRowCnt("TBL_TRT"));

            // DataToChunaData moves APND_DATA_NO out of the elements into ApndDatas, with ROW_STAT
            // N on the copied row, and keeps tables under their names.
            ChunaRequest request = stored.DataToChunaData();
            Assert.Equal("12345678", request.Metadata.GetValueByKey("YKIHO"));
            Assert.Equal("2024", request.Elements.GetValueByKey("DIAG_YR"));
            Assert.False(request.Elements.ContainsKey("APND_DATA_NO"));
            Assert.Equal(1, request.Tables.Count);
            foreach (Table table in request.Tables)
            {
                Assert.Equal("TBL_TRT", table.Key);
                Assert.Equal("2", table.Rows[1]["TRT_CNT"].Value);
            }
            Assert.Equal("x.pdf", request.ApndDatas.Rows[0]["APND_FILE_NM"].Value);
            Assert.Equal("N", request.ApndDatas.Rows[0]["ROW_STAT"].Value);
        }

        [Fact]
        public void EmptyRepliesGiveNoRows()
        {
            // a reply without data
            ChunaDataResponse failed = JsonConvert.DeserializeObject<ChunaDataResponse>("{\"result\":false,\"errorCode\":\"error.chuna.selectError\"}");
            // With no data at all, table counts are 0, and element lookups give an empty string
            // instead of throwing.
            Assert.Equal(0, failed.GetTableRowCnt("TBL_TRT"));
            Assert.Equal("", failed.GetElementsResult("DIAG_YR"));

            // a stored record's empty tables
            ChunaDataResponse stored = JsonConvert.DeserializeObject<ChunaDataResponse>(
                "{\"result\":true,\"data\":{\"tables\":{\"TBL_TRT\":null,\"TBL_ETC\":\"\"}}}");
            // A table given as null or as an empty string counts as having no rows.
            Assert.Equal(0, stored.GetTableRowCnt("TBL_TRT"));
            Assert.Equal("", stored.GetTableResultByColName("TBL_ETC", 0, "TRT_DD"));

            // a list whose data is ""
            ChunaListResponse list = JsonConvert.DeserializeObject<ChunaListResponse>("{\"result\":true,\"data\":\"\"}");
            // A list whose data is an empty string reads as zero rows.
            Assert.Equal(0, list.GetDataRowCnt());
            Assert.Equal("", list.GetDataResultByColName(0, "PAT_JNO"));
        }

        [Fact]
        public void CopiedAttachmentsFollowTheRowsThere()
        {
            ApndDatas kept = new ApndDatas(), added = new ApndDatas();
            kept.AddRow();
            kept.Rows[0]["APND_FILE_NM"].Value = "a.pdf";
            added.AddRow();
            added.Rows[0]["APND_FILE_NM"].Value = "b.pdf";
            // Copy appends the other object's rows after the existing ones, keeping their order.
            kept.Copy(added);
            Assert.Equal(2, kept.Rows.Count);
            Assert.Equal("a.pdf", kept.Rows[0]["APND_FILE_NM"].Value);
            Assert.Equal("b.pdf", kept.Rows[1]["APND_FILE_NM"].Value);
        }

        [Fact]
        public void CountArgumentRules()
        {
            ChunaRequest request = new ChunaRequest();
            // Each call breaks one argument rule, and the field named in the message is the one
            // asserted, even where the year is filled in.
            AssertArgumentError(request.selectPatChunaCnt("12345", "12345678", "2024", "9", "123456789"), "diagYr");
            AssertArgumentError(request.selectPatChunaCnt("12345", "12345678", "", "9", "12345678"), "acdtRcvNo");
            AssertArgumentError(request.selectPatChunaCnt("12345", "12345678", "2024", "4", "123456789"), "acdtRcvNo");
        }

        [Fact]
        public void ListArgumentRules()
        {
            ChunaRequest request = new ChunaRequest();
            // Refused in turn: 301 rows per page, a non-numeric page, a year given with 1, a
            // patient name given with 2, and a start date without an end date given with 2.
            AssertArgumentError(request.selectYadmChunaList("12345678", "", "", "", "", "1", "4", "", "20240101", "20241231", "1", "301"), "recordCountPerPage");
            AssertArgumentError(request.selectYadmChunaList("12345678", "", "", "", "", "1", "4", "", "20240101", "20241231", "x", "10"), "currentPage");
            AssertArgumentError(request.selectYadmChunaList("12345678", "", "", "2024", "", "1", "4", "", "20240101", "20241231", "1", "10"), "diagYr");
            AssertArgumentError(request.selectYadmChunaList("12345678", "12345", "홍길동", "2024", "", "2", "4", "", "", "", "1", "10"), "patNm");
            AssertArgumentError(request.selectYadmChunaList("12345678", "12345", "", "2024", "", "2", "4", "", "20240101", "", "1", "10"), "diagDdFrom");
        }

        [Fact]
        public void DeleteArgumentRules()
        {
            ChunaRequest request = new ChunaRequest();
            // acdtRcvNo is refused both at four digits with INSUP_TP_CD 9 and at nine digits with
            // INSUP_TP_CD 5.
            AssertArgumentError(request.deleteChunaData("12345678", "12345", "20240105", "9", "1234"), "acdtRcvNo");
            AssertArgumentError(request.deleteChunaData("12345678", "12345", "20240105", "5", "123456789"), "acdtRcvNo");
        }
    }
}
