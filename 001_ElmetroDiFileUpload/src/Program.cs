/*
 * Starts the uploader by loading the config, then checking the agent and the process. It stops
 * with a message box if LoadConfig returns text or AgentCheck returns true, and stops silently if
 * ProcCheck returns true. Otherwise it runs MainForm with the shared tray icon attached.
 */
using System;
using System.Windows.Forms;
using AlsaLor;
using Elmetro.Di.FileUpload.Forms;
using Elmetro.Di.FileUpload.Properties;
using Elmetro.Di.FileUpload;

namespace Elmetro.Di.FileUpload
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            string msg = Core.LoadConfig();

            if (!string.IsNullOrEmpty(msg))
            {
                MessageBox.Show(msg);
                return;
            }

            if (Core.AgentCheck() == true)
            {
                MessageBox.Show("Agent 프로그램을 실행시켜 주세요.");
                return;
            }

            if (Core.ProcCheck() == true)
            {
                return;
            }

            MainForm fom = new MainForm();

            // The using block disposes the tray icon's NotifyIcon only after Application.Run
            // returns, which is when the main form closes.
            using (var ti = TrayIcon.getInstance())
            {
                ti.SetMainForm(fom); 
                ti.Initialize();

                Application.EnableVisualStyles();
                Application.Run(fom);
            }
        }
    }
}
