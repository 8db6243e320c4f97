using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AlsaLor
{
    /// <summary>
    /// 시작 점검(설정, Agent 실행, 중복 실행)과 트레이 아이콘 상태
    /// </summary>
    public static class Core
    {
        /// <summary>
        /// 트레이 아이콘 상태
        /// </summary>
        public enum TrayIconEnum
        {
            Icon,       //대기
            IconUP,     //전송중
            IconOK,     //완료
            IconERR     //에러
        }

        /// <summary>
        /// 파일 업로드 서버 주소 (LoadConfig 에서 설정)
        /// </summary>
        public static string FileUrl { get; set; }

        /// <summary>
        /// config 파일의 파일서버 주소와 업로드 목록 DB 를 확인합니다. 문제가 없으면 빈 문자열을 반환합니다.
        /// </summary>
        public static string LoadConfig()
        {
            string server = ConfigurationManager.AppSettings["Server.Type"];
            string ipAddress = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", server)];
            string port = ConfigurationManager.AppSettings[string.Format("DocServer.{0}.Port", server)];
            string file = ConfigurationManager.AppSettings["Brk".Equals(server) ? "DocServer.Brk.File" : "DocServer.File"];
            if (string.IsNullOrEmpty(ipAddress) || string.IsNullOrEmpty(port) || string.IsNullOrEmpty(file))
            {
                return "config 파일에서 " + string.Format("DocServer.{0}.IPAddress", server) + " 또는 " + string.Format("DocServer.{0}.Port", server) + " 에 해당하는 값을 찾을 수 없습니다.";
            }
            string secure = ConfigurationManager.AppSettings["Server.Secure"];
            string protocol = ("Y".Equals(secure) || "y".Equals(secure)) ? "https" : "http";
            FileUrl = string.Format("{0}://{1}:{2}/{3}/upload", protocol, ipAddress, port, file);

            string dbPath = Path.Combine(Application.StartupPath, "data", "fileup_elmetro.db");
            if (!File.Exists(dbPath))
            {
                return dbPath + " 파일을 찾을 수 없습니다.";
            }
            return string.Empty;
        }

        /// <summary>
        /// Agent(belrinex) 가 실행중이 아니면 true
        /// </summary>
        public static bool AgentCheck()
        {
            return !IsRunning("belrinex");
        }

        /// <summary>
        /// 이 프로그램이 이미 실행중이면 true
        /// </summary>
        public static bool ProcCheck()
        {
            return IsRunning("Elmetro.Di.FileUpload");
        }

        /// <summary>
        /// 이 프로세스 밖에서 name 프로그램이 실행중인지: 프로세스 이름으로, 또는 mono 로 실행된 경우
        /// (프로세스 이름이 mono) 올라온 모듈 name.exe 로 찾습니다.
        /// </summary>
        private static bool IsRunning(string name)
        {
            int id = Process.GetCurrentProcess().Id;
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    if (p.Id != id && (p.ProcessName == name || (p.ProcessName.StartsWith("mono") && p.Modules.Cast<ProcessModule>().Any(m => m.ModuleName == name + ".exe"))))
                    {
                        return true;
                    }
                }
                catch
                {
                    // 그 사이 끝났거나 읽을 수 없는 프로세스
                }
            }
            return false;
        }
    }
}
