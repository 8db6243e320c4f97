/*
 * Shows a fixed-size window that lists component versions from Common in one label filling the
 * form. A missing appSettings value shows up as empty text after its label.
 */
using System.Drawing;
using System.Windows.Forms;
using Elmetro.Di.Agent.Control;

namespace Elmetro.Di.Agent.Forms
{
    /// <summary>
    /// ELMETRO e-Form Agent 정보
    /// </summary>
    public class AgentInfoForm : CommonForm
    {
        public AgentInfoForm(Common sys) : base(sys)
        {
            this.Name = "AgentInfoForm";
            this.Text = "ELMETRO e-Form Agent 정보";
            this.ClientSize = new Size(320, 200);
            Label lblInfo = new Label();
            lblInfo.Dock = DockStyle.Fill;
            // Only five of Common's version properties are shown, and they are read once when the
            // form is built.
            lblInfo.Text = "ELMETRO e-Form Agent\r\n\r\n"
                         + "Agent : " + sys.AgentVersion + "\r\n"
                         + "Api : " + sys.ApiVersion + "\r\n"
                         + "Token : " + sys.TokenVersion + "\r\n"
                         + "Chuna : " + sys.ChunaComVersion + "\r\n"
                         + "Update : " + sys.AgentUpdateVersion;
            this.Controls.Add(lblInfo);
        }
    }
}
