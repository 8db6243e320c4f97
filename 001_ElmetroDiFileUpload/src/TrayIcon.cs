/*
 * Keeps one NotifyIcon that puts the uploader in the system tray and shows its state through icon
 * and tooltip. getInstance hands out one shared instance. Call SetMainForm before the menu is
 * used, because Open and Exit act on the stored form. Initialize shows the icon, attaches the
 * context menu and sets the waiting icon. UpdateIcon and UpdateText then switch icon and tooltip
 * by the same TrayIconEnum value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elmetro.Di.FileUpload.Forms;
using Elmetro.Di.FileUpload.Properties;
using AlsaLor;

namespace Elmetro.Di.FileUpload
{
    internal class TrayIcon: IDisposable
    {
        private NotifyIcon ni;
        private MainForm fom;
        /// <summary>
        /// Created on the first getInstance call and returned by every later one; nothing here
        /// clears it.
        /// </summary>
        static TrayIcon _self = null;

        public static TrayIcon getInstance()
        {
            if (_self == null)
            {
                _self = new TrayIcon();
            }

            return _self;
        }

        /// <summary>
        /// Base tooltip text; UpdateText reuses it and appends a state suffix.
        /// </summary>
        private string _strProgName = "파일전송 업로더";

        public TrayIcon()
        {
            ni = new NotifyIcon();
        }

        public void SetMainForm(MainForm fom)
        {
            this.fom = fom;
        }
        public void Dispose()
        {
            try
            {
                // Any error from disposing is swallowed, so Dispose itself does not throw.
                ni.Dispose();
            }
            catch
            {
            }
        }

        public void Initialize()
        {
            ni.Visible = true;
            ni.ContextMenuStrip = CreateMenu();
            ni.Text = _strProgName;

            // Starts with the waiting-state icon; the tooltip was set directly above rather than
            // through UpdateText.
            UpdateIcon(Core.TrayIconEnum.Icon);
        }

        /// <summary>
        /// Maps each state to an embedded resource icon. A value outside the four cases leaves the
        /// current icon unchanged, and exceptions go to the console instead of the caller.
        /// </summary>
        public void UpdateIcon(Core.TrayIconEnum tie)
        {
            try
            {
                switch (tie)
                {
                    case Core.TrayIconEnum.Icon:       //대기
                        ni.Icon = Resources.TrayIcon;
                        break;
                    case Core.TrayIconEnum.IconUP:     //전송중
                        ni.Icon = Resources.TrayIconUP;
                        break;
                    case Core.TrayIconEnum.IconOK:     //완료
                        ni.Icon = Resources.TrayIconOK;
                        break;
                    case Core.TrayIconEnum.IconERR:    //에러
                        ni.Icon = Resources.TrayIconERR;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Same mapping as UpdateIcon, but for the tooltip: the program name alone while waiting,
        /// or the name with a suffix for sending, done or error.
        /// </summary>
        public void UpdateText(Core.TrayIconEnum tie)
        {
            try
            {
                switch (tie)
                {
                    case Core.TrayIconEnum.Icon:       //대기
                        ni.Text = string.Format("{0}", _strProgName);
                        break;
                    case Core.TrayIconEnum.IconUP:     //전송중
                        ni.Text = string.Format("{0} - 전송중", _strProgName);
                        break;
                    case Core.TrayIconEnum.IconOK:     //완료
                        ni.Text = string.Format("{0} - 완료", _strProgName);
                        break;
                    case Core.TrayIconEnum.IconERR:    //에러
                        ni.Text = string.Format("{0} - 오류있음", _strProgName);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }


        /// <summary>
        /// Builds the menu in display order: version entry, separator, Open, Exit. mnuItem is
        /// reassigned to a new item before each entry, so the entries stay separate objects.
        /// </summary>
        private ContextMenuStrip CreateMenu()
        {

            ContextMenuStrip m = new ContextMenuStrip();
            var mnuItem = new ToolStripMenuItem();
            // Menu 1
            mnuItem.Name = "mnuAbout";
            mnuItem.Text = "버전: 1.0.0";
            mnuItem.Click += new EventHandler(About_Click);
            m.Items.Add(mnuItem);
            ToolStripSeparator mnuSepara = new ToolStripSeparator();
            m.Items.Add(mnuSepara);

            // Menu 2
            mnuItem = new ToolStripMenuItem();
            mnuItem.Name = "mnuOpen";
            mnuItem.Text = @"열기";
            mnuItem.Click += new EventHandler(Open_Click);
            m.Items.Add(mnuItem);

            // Menu 3
            mnuItem = new ToolStripMenuItem();
            mnuItem.Name = "mnuExit";
            mnuItem.Text = @"종료";
            mnuItem.Click += new EventHandler(Exit_Click);
            m.Items.Add(mnuItem);

            return m;
        }

        private void About_Click(object sender, EventArgs e)
        {
        }

        private void Open_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the hidden form again. If SetMainForm was never called, fom is null and
                // the catch ends the application.
                fom.Visible = true;
            }
            catch (Exception e1)
            {
                Console.WriteLine(e1.StackTrace);
                Application.Exit();
            }
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            try
            {
                // Shutdown is left to the form's DoExit; Application.Exit is called here only if
                // DoExit throws.
                fom.DoExit();
            }
            catch (Exception e1)
            {
                Console.WriteLine(e1.StackTrace);
                Application.Exit();
            }
        }
    }
}
