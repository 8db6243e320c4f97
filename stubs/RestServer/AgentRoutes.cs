// Routes of the document server that the agent (belrinex.exe) and its Chuna relay call: the notices it holds
// (efomNtfcList from {store}/notices.json, else the document routes' list, selectConnNtfc from {store}/connNtfc.json), the standard-data
// database per Ykiho ({store}/db/{ykiho}.db), and Chuna records kept under {store}/chuna/ (created, counted,
// listed, deleted).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using Newtonsoft.Json.Linq;

namespace RestServer
{
    public static class AgentRoutes
    {
        static List<JObject> Rows(string file)
        {
            string path = Path.Combine(Server.Store, file);
            return File.Exists(path) ? JArray.Parse(File.ReadAllText(path)).Children<JObject>().ToList() : new List<JObject>();
        }

        static string S(JObject row, string key) { return (string)row[key] ?? ""; }

        /// <summary>efomNtfcList?reqDataNo&amp;ykiho&amp;ntfcTySym: the notices of that type numbered above reqDataNo.</summary>
        [Route("POST", "/docrest/efomNtfcList")]
        static void EfomNtfcList(HttpListenerContext c, string rest)
        {
            if (!File.Exists(Path.Combine(Server.Store, "notices.json")))
            {
                // no notices kept: the document routes answer from their list data
                typeof(DocRoutes).GetMethod("Rest", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { c, "efomNtfcList" });
                return;
            }
            var q = c.Request.QueryString;
            long after;
            long.TryParse(q["reqDataNo"], out after);
            var rows = Rows("notices.json").Where(r => S(r, "ntfc_ty_sym") == q["ntfcTySym"] && long.Parse(S(r, "req_data_no")) > after
                                                       && (S(r, "ykiho") == "" || S(r, "ykiho") == q["ykiho"])).ToList();
            Server.Json(c, new { Success = true, NoticeInfos = rows });
        }

        /// <summary>selectConnNtfc?ykiho&amp;fomRefBizTpCd=01,02&amp;insupTpCd=4,5: the Ykiho's document requests of those types, or Data null.</summary>
        [Route("POST", "/docrest/selectConnNtfc")]
        static void SelectConnNtfc(HttpListenerContext c, string rest)
        {
            var q = c.Request.QueryString;
            string[] types = (q["fomRefBizTpCd"] ?? "").Split(','), insups = (q["insupTpCd"] ?? "").Split(',');
            var rows = Rows("connNtfc.json").Where(r => S(r, "ykiho") == q["ykiho"] && types.Contains(S(r, "fom_ref_biz_tp_cd")) && insups.Contains(S(r, "insup_tp_cd"))).ToList();
            Server.Json(c, new { Result = true, Data = rows.Count == 0 ? null : rows });
        }

        /// <summary>downloadDbFile?ykiho: the Ykiho's standard-data database.</summary>
        [Route("GET", "/docfile/downloadDbFile")]
        static void DownloadDbFile(HttpListenerContext c, string rest)
        {
            string path = Path.Combine(Server.Store, "db", Path.GetFileName(c.Request.QueryString["ykiho"] ?? "") + ".db");
            if (File.Exists(path))
                Server.Bytes(c, File.ReadAllBytes(path));
            else
                c.Response.StatusCode = 404;
        }

        static string ChunaDir { get { return Directory.CreateDirectory(Path.Combine(Server.Store, "chuna")).FullName; } }

        /// <summary>A kept record's metadata and elements as one row of UPPER_CASE keys.</summary>
        static Dictionary<string, string> Flat(string file)
        {
            JObject record = JObject.Parse(File.ReadAllText(file));
            var row = new Dictionary<string, string> { { "CHUNA_ID", Path.GetFileNameWithoutExtension(file) } };
            foreach (string part in new[] { "metadata", "elements" })
                foreach (JProperty p in (record[part] as JObject ?? new JObject()).Properties())
                    row[p.Name.ToUpperInvariant()] = p.Value.ToString();
            return row;
        }

        /// <summary>patJno → PAT_JNO</summary>
        static string Key(string name) { return string.Concat(name.Select(ch => char.IsUpper(ch) ? "_" + ch : char.ToUpperInvariant(ch).ToString())); }

        static string Get(Dictionary<string, string> row, string key) { string v; return row.TryGetValue(key, out v) ? v : ""; }

        /// <summary>The kept records matching every non-empty query value (diagYr/diagDdFrom/diagDdTo on DIAG_DD).</summary>
        static List<KeyValuePair<string, Dictionary<string, string>>> Find(Query q)
        {
            return Directory.GetFiles(ChunaDir, "*.json").Select(f => new KeyValuePair<string, Dictionary<string, string>>(f, Flat(f)))
                .Where(r => q.Values.All(p =>
                    p.Key == "diagYr" ? Get(r.Value, "DIAG_DD").StartsWith(p.Value) :
                    p.Key == "diagDdFrom" ? string.CompareOrdinal(Get(r.Value, "DIAG_DD"), p.Value) >= 0 :
                    p.Key == "diagDdTo" ? string.CompareOrdinal(Get(r.Value, "DIAG_DD"), p.Value) <= 0 :
                    Get(r.Value, Key(p.Key)) == p.Value))
                .OrderBy(r => Get(r.Value, "DIAG_DD")).ToList();
        }

        class Query
        {
            public List<KeyValuePair<string, string>> Values = new List<KeyValuePair<string, string>>();
            public Query(HttpListenerContext c, params string[] skip)
            {
                foreach (string k in c.Request.QueryString.AllKeys)
                    if (k != null && !skip.Contains(k) && !string.IsNullOrEmpty(c.Request.QueryString[k]))
                        Values.Add(new KeyValuePair<string, string>(k, c.Request.QueryString[k]));
            }
        }

        static void Reply(HttpListenerContext c, object data)
        {
            Server.Json(c, new { result = true, errorCode = "", errorMessage = "", data = data });
        }

        /// <summary>createChunaData (JSON body {metadata, elements, tables}): keeps the record.</summary>
        [Route("POST", "/docrest/createChunaData")]
        static void CreateChunaData(HttpListenerContext c, string rest)
        {
            JObject record = JObject.Parse(Encoding.UTF8.GetString(Server.Body(c)));
            string id = DateTime.Now.ToString("yyyyMMddHHmmssfff") + Guid.NewGuid().ToString("N").Substring(0, 6);
            File.WriteAllText(Path.Combine(ChunaDir, id + ".json"), record.ToString());
            Reply(c, new Dictionary<string, string> { { "CHUNA_ID", id } });
        }

        /// <summary>selectPatChunaCnt?patJno&amp;ykiho&amp;diagYr&amp;insupTpCd&amp;acdtRcvNo: how many kept records match.</summary>
        [Route("POST", "/docrest/selectPatChunaCnt")]
        static void SelectPatChunaCnt(HttpListenerContext c, string rest)
        {
            Reply(c, new Dictionary<string, string> { { "CNT", Find(new Query(c)).Count.ToString() } });
        }

        /// <summary>selectYadmChunaList: one page of the matching records (searchGubun 1 = by period, else by patient).</summary>
        [Route("POST", "/docrest/selectYadmChunaList")]
        static void SelectYadmChunaList(HttpListenerContext c, string rest)
        {
            int page, size;
            int.TryParse(c.Request.QueryString["currentPage"], out page);
            int.TryParse(c.Request.QueryString["recordCountPerPage"], out size);
            var rows = Find(new Query(c, "searchGubun", "currentPage", "recordCountPerPage"));
            Reply(c, rows.Skip((Math.Max(page, 1) - 1) * size).Take(size).Select(r => r.Value).ToList());
        }

        /// <summary>deleteChunaData?ykiho&amp;patJno&amp;diagDd&amp;insupTpCd&amp;acdtRcvNo: removes the matching records.</summary>
        [Route("POST", "/docrest/deleteChunaData")]
        static void DeleteChunaData(HttpListenerContext c, string rest)
        {
            var rows = Find(new Query(c));
            rows.ForEach(r => File.Delete(r.Key));
            Reply(c, new Dictionary<string, string> { { "CNT", rows.Count.ToString() } });
        }
    }
}
