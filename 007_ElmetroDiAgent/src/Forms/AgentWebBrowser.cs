/*
 * Opens a 1024 by 768 window titled with the menu name and navigates its browser to the URL during
 * construction. The menu id becomes the browser control's Name.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elmetro.Di.Agent.Forms
{
    /// <summary>
    /// 메뉴 URL을 여는 웹 브라우저 창
    /// </summary>
    public class AgentWebBrowser : Form
    {
        private WebBrowser webBrowser = new WebBrowser();

        public AgentWebBrowser(string url, string menuName, string menuId)
        {
            this.Name = "AgentWebBrowser";
            this.Text = menuName;
            this.ClientSize = new Size(1024, 768);
            webBrowser.Name = menuId;
            webBrowser.Dock = DockStyle.Fill;
            this.Controls.Add(webBrowser);
            webBrowser.Navigate(url);
        }
    }
}
