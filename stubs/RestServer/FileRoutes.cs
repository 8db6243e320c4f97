// Routes of the file server (Elmetro.Di.Api FileUpDownloader / HttpUtil): files posted to /file/upload are kept
// under {store}/files/{id}/ with their form fields and the sender's userId header, and served back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace RestServer
{
    public static class FileRoutes
    {
        class FileInfoRow
        {
            public string Id, FileName, Path, UserId;
            public long Size;
            public Dictionary<string, string> Fields;
        }

        static string Dir(string id) { return Path.Combine(Server.Store, "files", Path.GetFileName(id)); }

        /// <summary>multipart upload (FileUpDownloader.Upload): replies an HResp whose StringValue is the server path {id}/{file name}.</summary>
        [Route("POST", "/file/upload")]
        static void Upload(HttpListenerContext c, string rest)
        {
            List<Part> parts = Server.Multipart(c);
            Part file = parts.FirstOrDefault(p => p.FileName != null);
            if (file == null)
            {
                Server.Json(c, new { Success = false, ErrorCode = "NoFile", ErrorMessage = "file part is missing" });
                return;
            }
            string id = Guid.NewGuid().ToString("N");
            FileInfoRow row = new FileInfoRow
            {
                Id = id,
                FileName = Path.GetFileName(file.FileName),
                UserId = c.Request.Headers["userId"],
                Size = file.Data.Length,
                Fields = parts.Where(p => p.FileName == null).ToDictionary(p => p.Name, p => p.Text)
            };
            row.Path = id + "/" + row.FileName;
            Directory.CreateDirectory(Dir(id));
            File.WriteAllBytes(Path.Combine(Dir(id), row.FileName), file.Data);
            File.WriteAllText(Path.Combine(Server.Store, "files", id + ".json"), JsonConvert.SerializeObject(row));
            Server.Json(c, new { Success = true, StringValue = row.Path });
        }

        /// <summary>FileUpDownloader.DownloadbyId: GET /file/id/{id}</summary>
        [Route("GET", "/file/id")]
        static void DownloadById(HttpListenerContext c, string rest)
        {
            FileInfoRow row = Read(rest);
            Send(c, row == null ? null : Path.Combine(Dir(row.Id), row.FileName));
        }

        /// <summary>FileUpDownloader.Download(serverFilePath): GET /file/{id}/{file name}</summary>
        [Route("GET", "/file")]
        static void Download(HttpListenerContext c, string rest)
        {
            string[] p = rest.Split('/');
            Send(c, p.Length == 2 ? Path.Combine(Dir(p[0]), Path.GetFileName(p[1])) : null);
        }

        /// <summary>JSON POST: the files it holds, or only the one whose Id the body names ({"Id":"..."}).</summary>
        [Route("POST", "/file/list")]
        static void List(HttpListenerContext c, string rest)
        {
            string body = Encoding.UTF8.GetString(Server.Body(c));
            string id = string.IsNullOrWhiteSpace(body) ? null : JsonConvert.DeserializeObject<FileInfoRow>(body).Id;
            string dir = Path.Combine(Server.Store, "files");
            var rows = Directory.Exists(dir) ? Directory.GetFiles(dir, "*.json").Select(f => Read(Path.GetFileNameWithoutExtension(f))) : Enumerable.Empty<FileInfoRow>();
            Server.Json(c, rows.Where(r => id == null || r.Id == id).ToList());
        }

        static FileInfoRow Read(string id)
        {
            string f = Path.Combine(Server.Store, "files", Path.GetFileName(id) + ".json");
            return File.Exists(f) ? JsonConvert.DeserializeObject<FileInfoRow>(File.ReadAllText(f)) : null;
        }

        static void Send(HttpListenerContext c, string path)
        {
            if (path == null || !File.Exists(path))
            {
                c.Response.StatusCode = 404;
                return;
            }
            Server.Bytes(c, File.ReadAllBytes(path));
        }
    }
}
