/*
 * Shows a topmost link notification: title and registration-date labels above a read-only message
 * box. The title, regdt and content properties write straight to the controls, so they can be set
 * before or after the form is shown. The static popup flag is set on load and cleared on close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elmetro.Di.Agent.Control;

namespace Elmetro.Di.Agent.Forms
{
    /// <summary>
    /// 연계과제 서류요청 (미연계 건) 알림
    /// </summary>
    public class AgentNtfcForm : CommonForm
    {
        /// <summary>
        /// One flag is shared by all instances; closing any one of them clears it.
        /// </summary>
        public static bool popup = false;

        private Label lblTitle = new Label();
        private Label lblRegdt = new Label();
        private TextBox txtContent = new TextBox();

        public AgentNtfcForm(Common sys) : base(sys)
        {
            this.Name = "AgentNtfcForm";
            this.Text = "ELMETRO e-Form Agent 연계 알림";
            this.ClientSize = new Size(400, 240);
            this.TopMost = true;
            lblTitle.Dock = DockStyle.Top;
            lblRegdt.Dock = DockStyle.Top;
            txtContent.Dock = DockStyle.Fill;
            txtContent.Multiline = true;
            txtContent.ReadOnly = true;
            // Controls are added in the reverse of their visual order. The last one added docks
            // first, which puts the title above the date and lets the box fill the rest.
            this.Controls.Add(txtContent);
            this.Controls.Add(lblRegdt);
            this.Controls.Add(lblTitle);
        }

        public string title { get { return lblTitle.Text; } set { lblTitle.Text = value; } }
        public string regdt { get { return lblRegdt.Text; } set { lblRegdt.Text = value; } }
        public string content { get { return txtContent.Text; } set { txtContent.Text = value; } }

        protected override void OnLoad(EventArgs e)
        {
            popup = true;
            base.OnLoad(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            popup = false;
            base.OnClosed(e);
        }
    }
}
