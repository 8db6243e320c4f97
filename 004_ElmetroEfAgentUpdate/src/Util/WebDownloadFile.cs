using System.Net;

namespace Elmetro.Ef.Agent.Update.Util
{
    /// <summary>
    /// WebClient that applies its Timeout property to each request it creates, in milliseconds and
    /// 60000 by default, and sends a fixed legacy browser user-agent header.
    /// </summary>
    internal class WebDownloadFile : WebClient
    {
        public int Timeout { get; set; }

        public WebDownloadFile() : this(60000)
        {
        }

        public WebDownloadFile(int timeout)
        {
            this.Timeout = timeout;
            this.Headers.Add("user-agent", "Mozilla/4.0 (compatible; Windows NT 5.1; MDIR 6.0) (compatible; MSIE 6.0; Windows NT5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)");
        }

        protected override WebRequest GetWebRequest(System.Uri address)
        {
            WebRequest request = base.GetWebRequest(address);

            if (request != null)
            {
                // Timeout is read for each request, so a change takes effect on the next download.
                request.Timeout = this.Timeout;
            }

            return request;
        }
    }
}
