/*
 * Shows a small topmost popup in the lower right of the primary screen. Its centred label text is
 * set through Value.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elmetro.Di.Agent.Forms
{
    /// <summary>
    /// 로그 알림 팝업
    /// </summary>
    public class AgentPopUp : Form
    {
        private Label lblValue = new Label();

        public AgentPopUp(string title)
        {
            this.Name = "AgentPopUp";
            this.Text = "ELMETRO e-Form Agent - " + title;
            this.ClientSize = new Size(320, 120);
            this.StartPosition = FormStartPosition.Manual;
            // The working area excludes the taskbar. The offsets 330 and 150 are counted against
            // the 320 by 120 client size, so the window frame takes part of that margin.
            this.Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - 330, Screen.PrimaryScreen.WorkingArea.Bottom - 150);
            this.TopMost = true;
            lblValue.Dock = DockStyle.Fill;
            lblValue.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(lblValue);
        }

        public string Value
        {
            get { return lblValue.Text; }
            set { lblValue.Text = value; }
        }
    }
}
