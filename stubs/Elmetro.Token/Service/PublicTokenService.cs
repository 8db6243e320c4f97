// Stand-in for Elmetro.Token.Service.PublicTokenService of the outside sign-in library Elmetro.Token.dll:
// the token shared by the services of one process, and the SSO client calls (KAccessCSAPI.dll, mapped to
// stubs/native by Elmetro.Token.dll.config). SsoBrowser logs in at once in place of the SSO login page.
using Elmetro.Token.Model;
using System;
using System.Configuration;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

namespace Elmetro.Token.Service
{
    public static class PublicTokenService
    {
        public static AuthToken _publicToken;
        public static bool _TokenLoginStatus;

        [DllImport("KAccessCSAPI.dll", EntryPoint = "fnGetToken", CallingConvention = CallingConvention.Cdecl)]
        private static extern int NativeGetToken(StringBuilder getToken);

        [DllImport("KAccessCSAPI.dll", EntryPoint = "fnLogOut", CallingConvention = CallingConvention.Cdecl)]
        private static extern int NativeLogOut();

        [DllImport("KAccessCSAPI.dll", EntryPoint = "fnSsoLogin", CallingConvention = CallingConvention.Cdecl)]
        private static extern int NativeSsoLogin(string ykiho, string signedData);

        public static int fnGetToken(StringBuilder getToken)
        {
            return NativeGetToken(getToken);
        }

        public static int fnLogOut()
        {
            return NativeLogOut();
        }

        public static void SsoBrowser(string signedData, string ykiho)
        {
            NativeSsoLogin(ykiho, signedData);
        }

        /// <summary>
        /// 실행 중인 프로그램의 config 파일에 값을 저장한다 (그 밖의 내용, dllmap 등은 그대로 둔다).
        /// </summary>
        public static void SetValueBySectionNameAndKey(string section, string key, string value)
        {
            string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlNode parent = doc.SelectSingleNode("//" + section);
            XmlElement add = parent.SelectSingleNode(string.Format("add[@key='{0}']", key)) as XmlElement;
            if (add == null)
            {
                add = doc.CreateElement("add");
                add.SetAttribute("key", key);
                parent.AppendChild(add);
            }
            add.SetAttribute("value", value);
            doc.Save(file);
            ConfigurationManager.RefreshSection(section);
        }
    }
}
