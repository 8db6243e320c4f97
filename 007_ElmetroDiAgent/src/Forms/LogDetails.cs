/*
 * Builds a topmost fixed tool window with a navy panel docked on top that holds a bold title
 * label, and two read-only white rich text boxes set to fill. The controls are locals, not fields,
 * so they can be reached only through Controls by their Name.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elmetro.Di.Agent.Forms
{
    /// <summary>
    /// 로그/알림 상세 보기. 호출하는 쪽이 richDetail, pnlTitle, lblTitle, richMessage를 이름으로 찾아 채운다.
    /// </summary>
    public class LogDetails : Form
    {
        public LogDetails()
        {
            RichTextBox richDetail = new RichTextBox { Name = "richDetail", Dock = DockStyle.Fill, ReadOnly = true, BackColor = Color.White };
            RichTextBox richMessage = new RichTextBox { Name = "richMessage", Dock = DockStyle.Fill, ReadOnly = true, BackColor = Color.White };
            Panel pnlTitle = new Panel { Name = "pnlTitle", Dock = DockStyle.Top, Height = 36, BackColor = Color.FromArgb(16, 67, 122) };
            Label lblTitle = new Label { Name = "lblTitle", Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft, Font = new Font("맑은 고딕", 9.75F, FontStyle.Bold) };

            pnlTitle.Controls.Add(lblTitle);
            this.Controls.Add(richMessage);
            this.Controls.Add(richDetail);
            // pnlTitle is added last, so it docks first and takes the top 36 pixels before the
            // fill controls are laid out.
            this.Controls.Add(pnlTitle);
            this.ClientSize = new Size(500, 360);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "LogDetails";
            this.Text = "LogDetails";
            this.TopMost = true;
        }
    }
}
