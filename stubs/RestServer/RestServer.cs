// Stand-in for the outside REST servers that the code reaches through its DocServer.*, ChunaServer.* and
// DynamicServer.* settings (documents, files, versions and downloads, notices, menus, Chuna records).
// It listens on http://127.0.0.1:{port}/ (also addressed as localhost) and keeps what it is sent in a folder (files) and answers from it.
//
//   mono RestServer.exe [port] [store folder]      (defaults: 9001, ./RestServerData)
//
// Layout: a route is a static method  void X(HttpListenerContext c, string rest)  marked
// [Route("POST", "/path/prefix")] in any class of this assembly; Main finds them by reflection and a request
// goes to the longest prefix matching its method and path (rest = what follows the prefix, without '/').
// Each part adds its routes in a file of its own (e.g. FileRoutes.cs); no shared list to edit.
// Helpers here: Json(c, obj), Bytes(c, data), Body(c), Multipart(c), Store (the folder of kept things).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace RestServer
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class Route : Attribute
    {
        public string Method, Prefix;
        public Route(string method, string prefix) { Method = method; Prefix = prefix; }
    }

    /// <summary>One part of a multipart/form-data body.</summary>
    public class Part
    {
        public string Name, FileName;
        public byte[] Data;
        public string Text { get { return Encoding.UTF8.GetString(Data); } }
    }

    public static class Server
    {
        /// <summary>The folder where the server keeps what it is sent.</summary>
        public static string Store;
        static readonly List<KeyValuePair<Route, MethodInfo>> routes = new List<KeyValuePair<Route, MethodInfo>>();

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 9001;
            Store = Path.GetFullPath(args.Length > 1 ? args[1] : "RestServerData");
            Directory.CreateDirectory(Store);
            foreach (MethodInfo m in Assembly.GetExecutingAssembly().GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)))
                foreach (Route r in m.GetCustomAttributes(typeof(Route), false))
                    routes.Add(new KeyValuePair<Route, MethodInfo>(r, m));

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Prefixes.Add(string.Format("http://localhost:{0}/", port));
            listener.Start();
            Console.WriteLine("RestServer listening on http://127.0.0.1:{0}/ store {1}", port, Store);
            while (true)
            {
                HttpListenerContext c = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(c));
            }
        }

        static void Handle(HttpListenerContext c)
        {
            string path = c.Request.Url.AbsolutePath;
            // every answer closes its connection: each request of a client opens one of its own
            c.Response.KeepAlive = false;
            try
            {
                var route = routes.Where(r => r.Key.Method == c.Request.HttpMethod && (path == r.Key.Prefix || path.StartsWith(r.Key.Prefix.TrimEnd('/') + "/")))
                                  .OrderByDescending(r => r.Key.Prefix.Length).FirstOrDefault();
                if (route.Value == null)
                {
                    c.Response.StatusCode = 404;
                }
                else
                {
                    string rest = Uri.UnescapeDataString(path.Substring(Math.Min(path.Length, route.Key.Prefix.Length)).TrimStart('/'));
                    route.Value.Invoke(null, new object[] { c, rest });
                }
                Console.WriteLine("{0} {1} -> {2}", c.Request.HttpMethod, path, c.Response.StatusCode);
            }
            catch (Exception e)
            {
                Console.WriteLine("{0} {1} failed: {2}", c.Request.HttpMethod, path, e.InnerException ?? e);
                try { c.Response.StatusCode = 500; } catch { }
            }
            finally
            {
                c.Response.Close();
            }
        }

        public static void Bytes(HttpListenerContext c, byte[] data, string contentType = "application/octet-stream")
        {
            c.Response.ContentType = contentType;
            c.Response.ContentLength64 = data.Length;
            c.Response.OutputStream.Write(data, 0, data.Length);
        }

        public static void Json(HttpListenerContext c, object value)
        {
            Bytes(c, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value)), "application/json; charset=utf-8");
        }

        public static byte[] Body(HttpListenerContext c)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                c.Request.InputStream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>The parts of a multipart/form-data request body.</summary>
        public static List<Part> Multipart(HttpListenerContext c)
        {
            string boundary = "--" + c.Request.ContentType.Split(';').Select(s => s.Trim()).First(s => s.StartsWith("boundary=")).Substring(9).Trim('"');
            byte[] body = Body(c);
            byte[] mark = Encoding.UTF8.GetBytes("\r\n" + boundary);
            List<Part> parts = new List<Part>();
            int pos = IndexOf(body, Encoding.UTF8.GetBytes(boundary), 0);
            while (pos >= 0)
            {
                int start = pos + boundary.Length;
                if (start + 2 > body.Length || (body[start] == '-' && body[start + 1] == '-')) break;
                int headEnd = IndexOf(body, Encoding.UTF8.GetBytes("\r\n\r\n"), start);
                int next = IndexOf(body, mark, headEnd);
                if (headEnd < 0 || next < 0) break;
                Part part = new Part { Data = body.Skip(headEnd + 4).Take(next - headEnd - 4).ToArray() };
                foreach (string line in Encoding.UTF8.GetString(body, start, headEnd - start).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (!line.StartsWith("Content-Disposition", StringComparison.OrdinalIgnoreCase)) continue;
                    part.Name = Field(line, "name");
                    part.FileName = Field(line, "filename");
                }
                parts.Add(part);
                pos = next + 2;
            }
            return parts;
        }

        static string Field(string line, string key)
        {
            foreach (string item in line.Split(';').Select(s => s.Trim()))
                if (item.StartsWith(key + "=")) return item.Substring(key.Length + 1).Trim('"');
            return null;
        }

        static int IndexOf(byte[] data, byte[] find, int from)
        {
            for (int i = Math.Max(from, 0); i <= data.Length - find.Length; i++)
            {
                int j = 0;
                while (j < find.Length && data[i + j] == find[j]) j++;
                if (j == find.Length) return i;
            }
            return -1;
        }
    }
}
