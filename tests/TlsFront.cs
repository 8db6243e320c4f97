using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace BackEnd.Tests
{
    /// <summary>
    /// An HTTPS front that speaks TLS 1.2 only, as servers that refuse TLS 1.0 do, with the test certificate of
    /// data/tls (localhost), and passes each connection on to a plain HTTP server on this machine. It asks for a
    /// client certificate and keeps the last one given. A program trusts the certificate when started with
    /// HOME=Home(dir) (Mono's user store of trusted certificates).
    /// </summary>
    public sealed class TlsFront : IDisposable
    {
        static readonly string Data = Path.Combine(AgentFixture.Bin, "tls");
        readonly X509Certificate2 certificate = new X509Certificate2(Path.Combine(Data, "localhost.pfx"), "test");
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly int backend;
        public readonly int Port;
        public string ClientCertificate;

        public TlsFront(int backendPort)
        {
            backend = backendPort;
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public static string PfxPath { get { return Path.Combine(Data, "localhost.pfx"); } }

        /// <summary>Points an installed belrinex.exe.config from the server on restPort to this front: https://localhost (Server.Secure=Y).</summary>
        public void Serve(string config, int restPort)
        {
            File.WriteAllText(config, File.ReadAllText(config).Replace("\"" + restPort + "\"", "\"" + Port + "\"").Replace("\"127.0.0.1\"", "\"localhost\"")
                .Replace("key=\"Server.Secure\" value=\"N\"", "key=\"Server.Secure\" value=\"Y\""));
        }

        /// <summary>A home folder under dir whose Mono user store trusts the test certificate.</summary>
        public static string Home(string dir)
        {
            string home = Path.Combine(dir, "home"), trust = Path.Combine(home, ".config", ".mono", "new-certs", "Trust");
            Directory.CreateDirectory(trust);
            File.Copy(Path.Combine(Data, "ce275665.0"), Path.Combine(trust, "ce275665.0"), true);
            return home;
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (SslStream ssl = new SslStream(client.GetStream(), false, (s, c, ch, e) => true))
                using (TcpClient back = new TcpClient("127.0.0.1", backend))
                {
                    ssl.AuthenticateAsServer(certificate, true, SslProtocols.Tls12, false);
                    if (ssl.RemoteCertificate != null) ClientCertificate = ssl.RemoteCertificate.Subject;
                    NetworkStream plain = back.GetStream();
                    new Thread(() => { try { ssl.CopyTo(plain); back.Client.Shutdown(SocketShutdown.Send); } catch (Exception) { } }) { IsBackground = true }.Start();
                    plain.CopyTo(ssl);
                }
            }
            catch (Exception) { }
        }

        public void Dispose() { listener.Stop(); }
    }
}
