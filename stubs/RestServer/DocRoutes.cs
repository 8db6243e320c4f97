// Routes of the document relay server that 005's DocService, DynamicService and DynamicMcService reach through
// DocServer.Rest (= docrest), DocServer.File (= docfile) and the urlAddr of the form list (/dynrest).
// Documents are kept as {store}/docs/{docNo}.json and change with the update/delete calls; attached files are
// kept under {store}/docfiles/{apndDataNo}/; records sent to a form's urlAddr under {store}/dyn/{name}.json.
// Request lists, the Q&A board and its files, the server type, the form list (selectStdFomList) and the link
// menu (selectLinkUrl) answer from DocRoutes.json beside the program ("{base}" there = this server's address).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RestServer
{
    public static class DocRoutes
    {
        static readonly object sync = new object();
        static JObject data;

        static JObject Data(HttpListenerContext c)
        {
            if (data == null)
            {
                string text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DocRoutes.json"));
                data = JObject.Parse(text.Replace("{base}", "http://" + c.Request.Url.Authority));
            }
            return data;
        }

        static void Reply(HttpListenerContext c, bool ok, string errorCode, JToken value)
        {
            Server.Json(c, new JObject { ["result"] = ok, ["errorCode"] = errorCode, ["errorMessage"] = "", ["data"] = value });
        }

        static string Dir(string name)
        {
            string dir = Path.Combine(Server.Store, name);
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>A request body: JSON, or (gzip.compress=Y) base64 of gzipped JSON.</summary>
        static string Text(HttpListenerContext c)
        {
            string body = Encoding.UTF8.GetString(Server.Body(c)).Trim();
            if (body.Length == 0 || body.StartsWith("{")) return body;
            using (GZipStream gz = new GZipStream(new MemoryStream(Convert.FromBase64String(body)), CompressionMode.Decompress))
            using (StreamReader r = new StreamReader(gz, Encoding.UTF8))
                return r.ReadToEnd();
        }

        /// <summary>Rows whose fields equal every non-empty query value of the same name, one page of them.</summary>
        static JArray Select(IEnumerable<JObject> rows, HttpListenerContext c)
        {
            var q = c.Request.QueryString;
            var found = rows.Where(row => q.AllKeys.Where(k => k != null && k != "currentPage" && k != "recordCountPerPage" && !string.IsNullOrEmpty(q[k]))
                                          .All(k => row.GetValue(k, StringComparison.OrdinalIgnoreCase) == null || (string)row.GetValue(k, StringComparison.OrdinalIgnoreCase) == q[k]));
            int page, size;
            if (int.TryParse(q["currentPage"], out page) && int.TryParse(q["recordCountPerPage"], out size) && page > 0 && size > 0)
                found = found.Skip((page - 1) * size).Take(size);
            return new JArray(found);
        }

        static JObject Doc(string docNo)
        {
            string f = Path.Combine(Dir("docs"), Path.GetFileName(docNo ?? "") + ".json");
            return docNo != null && File.Exists(f) ? JObject.Parse(File.ReadAllText(f)) : null;
        }

        static void Save(JObject doc)
        {
            File.WriteAllText(Path.Combine(Dir("docs"), (string)doc["docNo"] + ".json"), doc.ToString());
        }

        [Route("POST", "/docrest")]
        static void Rest(HttpListenerContext c, string op)
        {
            var q = c.Request.QueryString;
            lock (sync)
            {
                JObject doc = Doc(q["docNo"]);
                switch (op)
                {
                    case "createDoc":
                    case "createTmpDoc":
                        JObject body = JObject.Parse(Text(c));
                        doc = new JObject
                        {
                            ["docNo"] = (Directory.GetFiles(Dir("docs")).Length + 1).ToString("D10"),
                            ["ykiho"] = (string)body.SelectToken("$..YKIHO") ?? "",
                            ["tmpYn"] = op == "createTmpDoc" ? "Y" : "N",
                            ["smitYn"] = op == "createDoc" ? "Y" : "N",
                            ["delYn"] = "N",
                            ["reqDataNo"] = "",
                            ["doc"] = body
                        };
                        Save(doc);
                        Reply(c, true, "", new JObject { ["docNo"] = doc["docNo"] });
                        return;
                    case "updateTmpDoc":
                        body = JObject.Parse(Text(c));
                        doc = Doc((string)body.SelectToken("$..DOC_NO"));
                        if (doc == null || (string)doc["tmpYn"] != "Y" || (string)doc["delYn"] != "N") break;
                        doc["doc"] = body;
                        Save(doc);
                        Reply(c, true, "", new JObject { ["docNo"] = doc["docNo"] });
                        return;
                    case "selectDoc":
                        if (doc == null) break;
                        Reply(c, true, "", doc);
                        return;
                    case "updateTmpDocStat":
                    case "deleteTmpDoc":
                        if (doc == null || (string)doc["tmpYn"] != "Y" || (string)doc["delYn"] != "N") break;
                        doc[op == "deleteTmpDoc" ? "delYn" : "smitYn"] = "Y";
                        if (op == "updateTmpDocStat") doc["tmpYn"] = "N";
                        Save(doc);
                        Reply(c, true, "", doc);
                        return;
                    case "updateSmitDocCncl":
                        if (doc == null || (string)doc["smitYn"] != "Y") break;
                        doc["smitYn"] = "N";
                        doc["cnclYn"] = "Y";
                        Save(doc);
                        Reply(c, true, "", doc);
                        return;
                    case "updateTmpDocReqSdbkNo":
                        if (doc == null) break;
                        doc["reqDataNo"] = q["reqDataNo"];
                        Save(doc);
                        Reply(c, true, "", doc);
                        return;
                    case "selectDocList":
                    case "selectRSDocList":
                        Reply(c, true, "", Select(Directory.GetFiles(Dir("docs"), "*.json").OrderBy(f => f).Select(f => JObject.Parse(File.ReadAllText(f))), c));
                        return;
                    case "updateReqDocStat":
                        var rows = ((JObject)Data(c)["lists"]).Properties().SelectMany(p => p.Value.Children<JObject>())
                                   .Where(r => (string)r["reqDataNo"] == q["reqDataNo"] && (string)r["ykiho"] == q["ykiho"]).ToList();
                        rows.ForEach(r => r["readYn"] = "Y");
                        Reply(c, rows.Count > 0, rows.Count > 0 ? "" : "error.doc.notFound", new JObject { ["count"] = rows.Count });
                        return;
                    case "getServerType":
                        Reply(c, true, "", new JObject { ["serverType"] = Data(c)["serverType"], ["ykiho"] = q["ykiho"] });
                        return;
                    case "selectStdFomList":
                    case "selectLinkUrl":
                        Reply(c, true, "", Data(c)[op]);
                        return;
                    default:
                        JArray list = Data(c)["lists"][op] as JArray;
                        if (list == null) { c.Response.StatusCode = 404; return; }
                        Reply(c, true, "", Select(list.Children<JObject>(), c));
                        return;
                }
                Reply(c, false, "error.doc.notFound", null);
            }
        }

        /// <summary>multipart upload (DocFileUpDownloader): apndDataNo "0" starts a new group; replies Data {FileNo, ApndDataNo}.</summary>
        [Route("POST", "/docfile/upload")]
        static void Upload(HttpListenerContext c, string rest)
        {
            List<Part> parts = Server.Multipart(c);
            Part file = parts.First(p => p.FileName != null);
            string apndDataNo = parts.Where(p => p.Name == "apndDataNo").Select(p => p.Text).FirstOrDefault();
            lock (sync)
            {
                if (string.IsNullOrEmpty(apndDataNo) || apndDataNo == "0")
                    apndDataNo = (Directory.GetDirectories(Dir("docfiles")).Length + 1).ToString("D10");
                string dir = Dir(Path.Combine("docfiles", Path.GetFileName(apndDataNo)));
                string fileNo = (Directory.GetFiles(dir).Length + 1).ToString();
                File.WriteAllBytes(Path.Combine(dir, fileNo), file.Data);
                Server.Json(c, new { Result = true, ErrorCode = "", ErrorMessage = "", Data = new { FileNo = fileNo, ApndDataNo = apndDataNo, ApndFileNm = file.FileName } });
            }
        }

        /// <summary>DocFileUpDownloader.Download: GET /docfile/download/id/{apndDataNo}/{fileNo} (no fileNo: the first file)</summary>
        [Route("GET", "/docfile/download/id")]
        static void Download(HttpListenerContext c, string rest)
        {
            string[] p = rest.Split('/');
            string dir = Path.Combine(Server.Store, "docfiles", Path.GetFileName(p[0]));
            string file = !Directory.Exists(dir) ? null : p.Length > 1 && p[1] != "" ? Path.Combine(dir, Path.GetFileName(p[1])) : Directory.GetFiles(dir).OrderBy(f => f).FirstOrDefault();
            if (file == null || !File.Exists(file)) { c.Response.StatusCode = 404; return; }
            Server.Bytes(c, File.ReadAllBytes(file));
        }

        /// <summary>DocFileUpDownloader.downRvStdInqFile: GET /docfile/downRvStdInqFile/id/{apndGrpDocNo}/{apndFileId}, a board file of DocRoutes.json</summary>
        [Route("GET", "/docfile/downRvStdInqFile/id")]
        static void BoardFile(HttpListenerContext c, string rest)
        {
            string[] p = rest.Split('/');
            JObject row = Data(c)["lists"]["selectRvStdInqFileList"].Children<JObject>()
                          .FirstOrDefault(r => (string)r["apndGrpDocNo"] == p[0] && p.Length > 1 && (string)r["apndFileId"] == p[1]);
            if (row == null) { c.Response.StatusCode = 404; return; }
            Server.Bytes(c, Encoding.UTF8.GetBytes((string)row["content"]));
        }

        /// <summary>A form's urlAddr: POST /dynrest/{name}/save keeps the JSON sent, /dynrest/{name}/list answers what is kept.</summary>
        [Route("POST", "/dynrest")]
        static void Dynamic(HttpListenerContext c, string rest)
        {
            string[] p = rest.Split('/');
            string file = Path.Combine(Dir("dyn"), Path.GetFileName(p[0]) + ".json");
            lock (sync)
            {
                JArray rows = File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
                JArray listData = rows;
                if (p.Length > 1 && p[1] == "save")
                {
                    rows.Add(JObject.Parse(Text(c)));
                    File.WriteAllText(file, rows.ToString());
                    listData = new JArray(new JObject { ["seq"] = rows.Count, ["url"] = string.Format("http://{0}/dynrest/{1}/list", c.Request.Url.Authority, p[0]) });
                }
                Server.Json(c, new JObject { ["result"] = true, ["errorCode"] = "", ["errorMessage"] = "", ["ListData"] = listData });
            }
        }
    }
}
