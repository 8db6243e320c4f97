/*
 * Gives the updater its install folder and the component versions recorded in belrinex.exe.config
 * in that folder. Each version property calls GetVersion, which opens the config file anew on
 * every read. Values therefore follow the file's current contents, and a missing key yields an
 * empty string.
 */
using System.Configuration;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Elmetro.Ef.Agent.Update.Control
{
    /// <summary>
    /// 업데이트 공통 정보: 설치 폴더와, Agent config(belrinex.exe.config)에 저장된 구성요소별 버전
    /// </summary>
    [Guid("6C1E2B0A-3F7D-4E5B-9A41-2D8C7E0F5B13")]
    public class Common
    {
        private const string _configFileName = "belrinex.exe.config";

        public static string GetCurrentPath()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// Each key is the component name as stored in the config's appSettings; for example,
        /// FuVersion reads the Elmetro.Di.FileUpload entry.
        /// </summary>
        public string AgentVersion { get { return GetVersion("Elmetro.Di.Agent"); } }
        public string EformVersion { get { return GetVersion("Elmetro.Ef.Eform"); } }
        public string TokenVersion { get { return GetVersion("Elmetro.Token"); } }
        public string ApiVersion { get { return GetVersion("Elmetro.Di.Api"); } }
        public string ComVersion { get { return GetVersion("AlsaLor"); } }
        public string ChunaVersion { get { return GetVersion("Elmetro.Ef.Chuna"); } }
        public string ViewVersion { get { return GetVersion("Elmetro.Ef.View"); } }
        public string WebSocketVersion { get { return GetVersion("Elmetro.Ef.WebSocket"); } }
        public string StdVldElmetroVersion { get { return GetVersion("Std_Vld_Elmetro"); } }
        public string EtcFileVersion { get { return GetVersion("Elmetro.Ef.Etc"); } }
        public string FuVersion { get { return GetVersion("Elmetro.Di.FileUpload"); } }
        public string MsVersion { get { return GetVersion("Elmetro.Ef.Msc"); } }
        public string DyVersion { get { return GetVersion("Elmetro.Dynamic"); } }

        /// <summary>
        /// Agent config 에서 버전을 읽음 (없으면 빈 문자열)
        /// </summary>
        private static string GetVersion(string key)
        {
            // Joins the startup folder and the config file name with a backslash; only the
            // appSettings entry for the key is read.
            var map = new ExeConfigurationFileMap() { ExeConfigFilename = GetCurrentPath() + "\\" + _configFileName };
            var setting = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings[key];
            return setting == null ? string.Empty : setting.Value;
        }
    }
}
