/*
 * Pops up a topmost notice window whose label and text box are filled from public fields in
 * OnLoad, not in the constructor. Callers therefore set title, regdt and content after
 * construction and before Show.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elmetro.Di.Agent.Control;

namespace Elmetro.Di.Agent.Forms
{
    /// <summary>
    /// 알림메시지 팝업
    /// </summary>
    public class AgentNoticeForm : CommonForm
    {
        /// <summary>
        /// One flag is shared by all instances: it is set on load and cleared when any notice
        /// closes.
        /// </summary>
        public static bool popup = false;

        public string noticeYn;
        public string title;
        public string regdt;
        public string content;
        public string noticecnt;
        public string reqdatano;

        private Label lblTitle = new Label();
        private TextBox txtContent = new TextBox();

        public AgentNoticeForm(Common sys) : base(sys)
        {
            this.Name = "AgentNoticeForm";
            this.Text = "ELMETRO e-Form Agent 알림메시지";
            this.ClientSize = new Size(400, 240);
            this.TopMost = true;
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 40;
            txtContent.Dock = DockStyle.Fill;
            txtContent.Multiline = true;
            txtContent.ReadOnly = true;
            // The label is added last, so it docks to the top first and the text box fills the
            // area left below it.
            this.Controls.Add(txtContent);
            this.Controls.Add(lblTitle);
        }

        protected override void OnLoad(EventArgs e)
        {
            popup = true;
            lblTitle.Text = title + " (" + regdt + ")";
            txtContent.Text = content;
            base.OnLoad(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            popup = false;
            base.OnClosed(e);
        }
    }
}
