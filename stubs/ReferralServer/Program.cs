// Stand-in for the outside referral web service that AlsaLor's ServiceClient calls (WCF contract IService,
// namespace http://referral.example/rm). Hosts ReferralService with BasicHttpBinding on 127.0.0.1.
// Usage: mono ReferralServer.exe [address] [data file] [file folder]
using System;
using System.IO;
using System.ServiceModel;

namespace ReferralServer
{
    public class Program
    {
        /// <summary>
        /// Opens the service at the address; the caller closes the returned host.
        /// </summary>
        public static ServiceHost Start(string address, string dataFile, string fileDir)
        {
            var host = new ServiceHost(new ReferralService(dataFile, fileDir), new Uri(address));
            host.AddServiceEndpoint(typeof(IService), new BasicHttpBinding { MaxReceivedMessageSize = 16 * 1024 * 1024 }, "");
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "http://127.0.0.1:8765/rm";
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReferralServer.data.txt");
            string fileDir = args.Length > 2 ? args[2] : Path.Combine(Path.GetTempPath(), "ReferralServer");
            var host = Start(address, dataFile, fileDir);
            Console.WriteLine("ReferralServer listening on " + address + " (Enter or Ctrl+C stops)");
            if (Console.ReadLine() == null)
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            host.Close();
        }
    }
}
