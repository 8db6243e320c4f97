/*
 * Starts a WCF host for DynamicService on one IDynamicService endpoint with WSHttpBinding and no
 * security, then blocks on a message loop.
 */
using Elmetro.Ef.Broker.Contract;
using Elmetro.Ef.Broker.Contract.Impl;
using System.Configuration;
using System.ServiceModel;
using System.Windows.Forms;

namespace Elmetro.Ef.Broker
{
    static class Program
    {
        /// <summary>
        /// DynamicService 를 config 의 DynamicService.Url 에 열고 종료될 때까지 실행한다.
        /// </summary>
        static void Main()
        {
            using (ServiceHost host = new ServiceHost(typeof(DynamicService)))
            {
                host.AddServiceEndpoint(typeof(IDynamicService), new WSHttpBinding(SecurityMode.None), ConfigurationManager.AppSettings["DynamicService.Url"]);
                host.Open();
                // Run with no form returns only when the loop is told to exit, so the host stays
                // open until then and is closed on leaving using.
                Application.Run();
            }
        }
    }
}
