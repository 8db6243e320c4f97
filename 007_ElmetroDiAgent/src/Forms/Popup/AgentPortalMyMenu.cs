/*
 * Creates a bare popup form with no controls that opens centered on the screen under its title.
 */
using System.Windows.Forms;

namespace Agent.Forms.Popup
{
    /// <summary>
    /// 포탈 마이메뉴 팝업.
    /// </summary>
    public class AgentPortalMyMenu : Form
    {
        public AgentPortalMyMenu()
        {
            this.Name = "AgentPortalMyMenu";
            this.Text = "마이메뉴";
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
