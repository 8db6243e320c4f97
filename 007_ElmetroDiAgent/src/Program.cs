/*
 * Runs the agent as a single instance guarded by a named global mutex, hosts a tray icon on a
 * formless message loop, and releases the mutex after the icon is disposed.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using Elmetro.Di.Api.Util;

namespace Elmetro.Di.Agent
{
    [GuidAttribute("1E8425FD-D5E9-451C-988C-010B0A91807A")]
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {

            bool bCreateNew = true;

            string mutexName = @"d1198438-7054-41d8-9299-2ee060c49528";

            LogUtil log = (LogUtil)System.Runtime.Serialization.FormatterServices.GetSafeUninitializedObject(typeof(LogUtil));

            Thread.Sleep(500);

            // When the mutex is not obtained, Main returns before any UI setup, so the release at
            // the end is skipped.
            if (Control.Common.GetGlobalMutex(mutexName) == false)
            {
                MessageBox.Show("이미 프로그램이 실행중 입니다.");
                return;
            }
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            using (TrayIcon icon = new TrayIcon(new Control.Common()))
            {
                // Initialize can clear bCreateNew through ref, which skips the message loop.
                icon.Initialize(ref bCreateNew);

                if (bCreateNew)
                {
                    Application.Run();
                }
            }            
            Control.Common.ReleaseGlobalMutex();
        }
    }
}
