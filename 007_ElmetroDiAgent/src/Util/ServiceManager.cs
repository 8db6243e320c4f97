/*
 * Hosts two WCF services that share one WSHttpBinding built in the constructor. DocService
 * (IDocService) runs at DocServer.Url and ChunaService (IChunaService) at ChunaServer.Url, both
 * read from appSettings. The binding uses three-minute timeouts, no security, and size limits
 * raised to Int32.MaxValue. StartUpService opens the doc host first and then the other. If either
 * step throws, both hosts are aborted and cleared, and the exception is rethrown. IsOpened needs
 * both hosts Opened; ShutdownService closes each host, or aborts it if faulted, and clears it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text;
using System.Security.Principal;
using Elmetro.Ef.Broker.Contract;
using Elmetro.Ef.Broker.Contract.Impl;
using System.Runtime.InteropServices;

namespace Elmetro.Di.Agent.Util
{
    [Guid("1C7BB0EC-66A6-4CBE-87D1-438F10A06860")]
    public class ServiceManager
    {
        #region 클래스 생성자

        public ServiceManager()
        {
            Binding = new WSHttpBinding();

            #region 변경하지 말아야 할 값들
            // All four timeouts are three minutes.
            Binding.OpenTimeout = new TimeSpan(0, 3, 0);
            Binding.CloseTimeout = new TimeSpan(0, 3, 0);
            Binding.ReceiveTimeout = new TimeSpan(0, 3, 0);
            Binding.SendTimeout = new TimeSpan(0, 3, 0);
            // UseDefaultWebProxy is set again at the end of this block, and that later false is
            // the value that holds.
            Binding.BypassProxyOnLocal = false;
            Binding.UseDefaultWebProxy = true;
            Binding.AllowCookies = false;
            // Buffer, message and string size limits are raised to Int32.MaxValue so large
            // payloads are accepted. MaxDepth 32 and MaxBytesPerRead 4096 keep WCF's default
            // values.
            Binding.MaxBufferPoolSize = Int32.MaxValue;
            Binding.MaxReceivedMessageSize = Int32.MaxValue;
            Binding.MessageEncoding = WSMessageEncoding.Text;
            Binding.TextEncoding = Encoding.UTF8;
            Binding.ReaderQuotas.MaxDepth = 32;
            Binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;  // 패킷 사이즈 
            Binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;          // 패킷 사이즈
            Binding.ReaderQuotas.MaxBytesPerRead = 4096;
            Binding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
            Binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
            Binding.Security.Transport.Realm = "";
            // With SecurityMode.None, the transport credential settings around this line take no
            // part in the exchange.
            Binding.Security.Mode = SecurityMode.None;
            Binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;
            Binding.UseDefaultWebProxy = false;
            #endregion

            // Both addresses are read from the running executable's appSettings when the object is
            // created. A missing key leaves null, and new Uri(null) in StartUpService then throws.
            ServiceUrl = ConfigurationManager.AppSettings["ChunaServer.Url"];
            DocServiceUrl = ConfigurationManager.AppSettings["DocServer.Url"];
        }

        #endregion
        #region 프로퍼티
        //바인딩 객체
        public WSHttpBinding Binding { get; set; }

        private ServiceHost serviceHost = null;

        //서비스 호스트 객체
        public ServiceHost ServiceHost
        {
            get { return serviceHost; }
            set { serviceHost = value; }
        }

        private string serviceUrl = null;
        //서비스 URL
        public string ServiceUrl
        {
            get { return serviceUrl; }
            set { serviceUrl = value; }
        }

        private ServiceHost docServiceHost;
        //문서 서비스 호스트 객체
        public ServiceHost DocServiceHost
        {
            get { return docServiceHost; }
            set { docServiceHost = value; }
        }

        private string docServiceUrl = null;
        //문서 서비스 URL
        public string DocServiceUrl
        {
            get { return docServiceUrl; }
            set { docServiceUrl = value; }
        }

        #endregion

        #region 메서드

        /// <summary>
        /// True only when both hosts exist and are Opened; one open host alone reports false.
        /// </summary>
        public bool IsOpened()
        {
            bool rtnVal = false;

            if (ServiceHost != null
                && ServiceHost.State == CommunicationState.Opened
                && DocServiceHost != null
                && DocServiceHost.State == CommunicationState.Opened)
            {
                rtnVal = true;
            }

            return rtnVal;
        }

        public void StartUpService()
        {
            try
            {
                // The doc host is opened first, so if the second host fails, the catch aborts the
                // doc host that is already open.
                DocServiceHost = new ServiceHost(typeof(DocService), new Uri(DocServiceUrl));
                DocServiceHost.AddServiceEndpoint(typeof(IDocService), Binding, "");
                DocServiceHost.Description.Behaviors.Add(GetServiceMetadataBehavior());
                SetServiceDebugBehavior(DocServiceHost.Description.Behaviors);
                DocServiceHost.Open();

                ServiceHost = new ServiceHost(typeof(ChunaService), new Uri(ServiceUrl));
                ServiceHost.AddServiceEndpoint(typeof(IChunaService), Binding, "");
                ServiceHost.Description.Behaviors.Add(GetServiceMetadataBehavior());
                SetServiceDebugBehavior(ServiceHost.Description.Behaviors);
                ServiceHost.Open();

                // Mono's ServiceHost.Open leaves an ambient transaction on this thread; the agent's SQLite
                // writes that follow on it would enlist and never commit.
                System.Transactions.Transaction.Current = null;
            }
            catch (Exception ex)
            {
                // Abort is used rather than Close because a host that failed may be Faulted. Both
                // references are set to null so IsOpened reports false and a later StartUpService
                // starts fresh.
                if (ServiceHost != null)
                {
                    ServiceHost.Abort();
                    ServiceHost = null;
                }

                if (DocServiceHost != null)
                {
                    DocServiceHost.Abort();
                    DocServiceHost = null;
                }

                throw ex;
            }
            finally
            {
            }
        }
        /// <summary>
        /// ServiceDebugBehavior 설정 
        /// </summary>
        /// <param name="serviceBehavior"></param>
        private void SetServiceDebugBehavior(KeyedByTypeCollection<IServiceBehavior> serviceBehavior)
        {
            // Find returns the host's existing ServiceDebugBehavior; if the collection held none,
            // it would return null and the next line would throw.
            ServiceDebugBehavior newServiceDebugBehavior = serviceBehavior.Find<ServiceDebugBehavior>();
            newServiceDebugBehavior.IncludeExceptionDetailInFaults = true; // false : 모니터링시 " 리턴된 메시지가 너무 큽니다"라고 나온다.
            // Turns on the HTTP help page at the service's base address.
            newServiceDebugBehavior.HttpHelpPageEnabled = true;
        }

        /// <summary>
        /// ServiceMetadataBehavior 설정
        /// </summary>
        /// <returns></returns>
        private ServiceMetadataBehavior GetServiceMetadataBehavior()
        {
            // A new instance is created for each host, since each host's Behaviors collection gets
            // its own. HttpGetEnabled serves metadata over HTTP GET at the base address.
            return new ServiceMetadataBehavior()
            {
                HttpGetEnabled = true
            };
        }

        /// <summary>
        /// A faulted host cannot be closed: it is aborted.
        /// </summary>
        public void ShutdownService()
        {
            if (ServiceHost != null)
            {
                if (ServiceHost.State == CommunicationState.Faulted) ServiceHost.Abort(); else ServiceHost.Close();
                // Clearing the reference makes IsOpened report false and lets StartUpService
                // create a new host.
                ServiceHost = null;
            }

            if (DocServiceHost != null)
            {
                if (DocServiceHost.State == CommunicationState.Faulted) DocServiceHost.Abort(); else DocServiceHost.Close();
                DocServiceHost = null;
            }
        }

        #endregion
    }
}
