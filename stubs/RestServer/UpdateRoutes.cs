// Routes of the software version server that the updater (ElmetroAgentUpdate.exe) and the agent's update check
// call through DocServer.Rest (= docrest) and DocServer.File (= docfile). The components it holds are kept as
// {store}/sw/{SW_BIZ_TP_CD}/{COMPO_VER}/{file}, with an optional remark.txt beside the file (RMK_DTL_TXT);
// the newest version folder of each code is the one listed and served.
using System;
using System.IO;
using System.Linq;
using System.Net;

namespace RestServer
{
    public static class UpdateRoutes
    {
        /// <summary>The component file in a version folder (the one that is not remark.txt), or null.</summary>
        static string ComponentFile(string versionDir)
        {
            return Directory.Exists(versionDir) ? Directory.GetFiles(versionDir).FirstOrDefault(f => Path.GetFileName(f) != "remark.txt") : null;
        }

        static Version Ver(string dir)
        {
            Version v;
            return Version.TryParse(Path.GetFileName(dir), out v) ? v : new Version();
        }

        /// <summary>selectSwVersion: each code's newest version, with its file name, size and remark.</summary>
        [Route("POST", "/docrest/selectSwVersion")]
        static void SelectSwVersion(HttpListenerContext c, string rest)
        {
            string root = Directory.CreateDirectory(Path.Combine(Server.Store, "sw")).FullName;
            var rows = Directory.GetDirectories(root).OrderBy(d => d, StringComparer.Ordinal)
                .Select(code => Directory.GetDirectories(code).Where(v => ComponentFile(v) != null).OrderByDescending(Ver).FirstOrDefault())
                .Where(v => v != null)
                .Select(v =>
                {
                    string file = ComponentFile(v), remark = Path.Combine(v, "remark.txt");
                    return new
                    {
                        SW_BIZ_TP_CD = Path.GetFileName(Path.GetDirectoryName(v)),
                        COMPO_VER = Path.GetFileName(v),
                        APND_FILE_NM = Path.GetFileName(file),
                        RMK_DTL_TXT = File.Exists(remark) ? File.ReadAllText(remark) : "",
                        APND_FILE_SZ = new FileInfo(file).Length.ToString()
                    };
                }).ToList();
            Server.Json(c, new { Result = true, ErrorCode = "", ErrorMessage = "", Data = rows });
        }

        /// <summary>agentDownload?sw_biz_tp_cd&amp;compo_ver: the file of that component version.</summary>
        [Route("GET", "/docfile/agentDownload")]
        static void AgentDownload(HttpListenerContext c, string rest)
        {
            var q = c.Request.QueryString;
            string file = ComponentFile(Path.Combine(Server.Store, "sw", Path.GetFileName(q["sw_biz_tp_cd"] ?? ""), Path.GetFileName(q["compo_ver"] ?? "")));
            if (file == null)
                c.Response.StatusCode = 404;
            else
                Server.Bytes(c, File.ReadAllBytes(file));
        }
    }
}
