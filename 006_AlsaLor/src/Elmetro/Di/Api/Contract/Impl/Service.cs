using Elmetro.Di.Api.Model.Response;
using Elmetro.Token.Service;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Elmetro.Di.Api.Contract.Impl
{
    /// <summary>
    /// Agent 화면에서 쓰는 서비스 기능 (토큰 초기화, 파일업로드 실행)
    /// </summary>
    [Guid("9D3C5B7A-2E1F-4A6B-8C9D-3E4F5A6B7C8D")]
    public class Service
    {
        /// <summary>
        /// 현재 토큰을 초기화한다.
        /// </summary>
        public void HClearToken()
        {
            PublicTokenService._publicToken = null;
        }

        /// <summary>
        /// 파일업로드 프로그램(Elmetro.Di.FileUpload.exe)을 실행한다.
        /// </summary>
        public HResp HOpenFileUpload()
        {
            HResp hr = new HResp();
            try
            {
                Process.Start(Path.Combine(Application.StartupPath, "Elmetro.Di.FileUpload.exe"));
                hr.Success = true;
            }
            catch (Exception e)
            {
                hr.Success = false;
                hr.ErrorMessage = e.Message;
            }
            return hr;
        }
    }
}
