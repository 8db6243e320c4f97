/*
 * Holds agent-wide state: a ServiceManager for each instance, the dynamic menu JSON forwarded to
 * DocService's static field, the startup path, and component versions read from appSettings.
 * GetGlobalMutex and ReleaseGlobalMutex share two static fields, a named mutex and a locked temp
 * file, which together allow one running instance per machine. Call GetGlobalMutex once at startup
 * and ReleaseGlobalMutex on exit.
 */
using System;
using System.Configuration;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Elmetro.Di.Agent.Util;
using Elmetro.Ef.Broker.Contract.Impl;

namespace Elmetro.Di.Agent.Control
{
    /// <summary>
    /// Agent 공통 정보 (서비스 관리자, 동적 메뉴, 구성요소 버전)
    /// </summary>
    [Guid("0C1E3F57-8B0E-4C55-9E4B-2B7A4C1D6E21")]
    public class Common
    {
        /// <summary>
        /// Set from a successful GetGlobalMutex until ReleaseGlobalMutex; it is null while no lock
        /// is held.
        /// </summary>
        private static Mutex globalMutex;
        /// <summary>
        /// An open handle whose first byte is locked; disposing it releases the lock.
        /// </summary>
        private static FileStream globalLock;

        public Common()
        {
            ServiceManager = new ServiceManager();
        }

        /// <summary>
        /// 동적 메뉴 (selectLinkUrl 응답 JSON): 에이전트가 호스트하는 DocService가 읽는 값 그대로
        /// </summary>
        public static string DynamicMenu { get { return DocService.DynamicMenu; } set { DocService.DynamicMenu = value; } }

        public ServiceManager ServiceManager { get; private set; }

        /// <summary>
        /// 실행 파일 경로 (마지막 구분자 제외)
        /// </summary>
        public static string GetCurrentPath()
        {
            // For example, "C:\App\" becomes "C:\App", so callers append the separator themselves.
            return Application.StartupPath.TrimEnd('\\', '/');
        }

        /// <summary>
        /// 이 PC에서 하나만 실행되도록 잠금을 얻는다. 이미 다른 프로그램이 가지고 있으면 false.
        /// </summary>
        public static bool GetGlobalMutex(string name)
        {
            bool createdNew;
            // With initiallyOwned true, the calling thread owns a newly created mutex at once.
            // createdNew is false when a mutex with this name already exists.
            globalMutex = new Mutex(true, "Global\\" + name, out createdNew);
            if (!createdNew)
            {
                // The mutex was not created here, so the reference is dropped without releasing
                // it.
                globalMutex = null;
                return false;
            }

            // Mono의 이름 있는 Mutex는 프로세스 안에서만 유효하므로, 잠긴 파일로 PC 전체를 막는다.
            try
            {
                // FileShare.ReadWrite lets a second instance open the file, so exclusion comes
                // only from the byte-range Lock below.
                globalLock = new FileStream(Path.Combine(Path.GetTempPath(), name + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                // Locking one byte at offset 0 throws IOException while another process holds that
                // range.
                globalLock.Lock(0, 1);
            }
            catch (IOException)
            {
                // Releases the mutex already taken, so a failed attempt leaves no lock behind.
                ReleaseGlobalMutex();
                return false;
            }
            return true;
        }

        public static void ReleaseGlobalMutex()
        {
            if (globalLock != null)
            {
                // The file lock is dropped first by closing the stream, and the mutex is released
                // after it.
                globalLock.Dispose();
                globalLock = null;
            }
            if (globalMutex != null)
            {
                // ReleaseMutex throws ApplicationException when the calling thread does not own
                // the mutex; this is ignored so that Dispose still runs.
                try { globalMutex.ReleaseMutex(); } catch (ApplicationException) { }
                globalMutex.Dispose();
                globalMutex = null;
            }
        }

        #region 구성요소 버전 (ElmetroAgentUpdate가 설정파일에 기록)
        /// <summary>
        /// Each version getter reads appSettings on every call and returns null when the key is
        /// absent.
        /// </summary>
        public string AgentUpdateVersion { get { return ConfigurationManager.AppSettings["Elmetro.Ef.Agent.Update"]; } }
        public string AgentVersion { get { return ConfigurationManager.AppSettings["Elmetro.Di.Agent"]; } }
        public string ApiVersion { get { return ConfigurationManager.AppSettings["Elmetro.Di.Api"]; } }
        public string EfComVersion { get { return ConfigurationManager.AppSettings["Elmetro.Ef.Eform"]; } }
        public string TokenVersion { get { return ConfigurationManager.AppSettings["Elmetro.Token"]; } }
        public string ComVersion { get { return ConfigurationManager.AppSettings["AlsaLor"]; } }
        public string ChunaComVersion { get { return ConfigurationManager.AppSettings["Elmetro.Ef.Chuna"]; } }
        public string ViewVersion { get { return ConfigurationManager.AppSettings["Elmetro.Ef.View"]; } }
        public string WebSocketVersion { get { return ConfigurationManager.AppSettings["Elmetro.Ef.WebSocket"]; } }
        public string StdVldElmetroVersion { get { return ConfigurationManager.AppSettings["Std_Vld_Elmetro"]; } }
        public string EtcVersion { get { return ConfigurationManager.AppSettings["Elmetro.Ef.Etc"]; } }
        public string FuVersion { get { return ConfigurationManager.AppSettings["Elmetro.Di.FileUpload"]; } }
        public string MsVersion { get { return ConfigurationManager.AppSettings["Elmetro.Ef.Msc"]; } }
        public string DyVersion { get { return ConfigurationManager.AppSettings["Elmetro.Dynamic"]; } }
        #endregion
    }
}
