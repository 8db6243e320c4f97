using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Elmetro.Di.Api.Model.File
{
    /// <summary>
    /// 업로드할 파일 정보
    /// </summary>
    [Guid("5E8B2D47-1C9A-4F03-B6E5-7A2C9D1F4E88")]
    public class HFileInfo
    {
        /// <summary>
        /// 서버에 전달할 파일명
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 업로드할 로컬 파일 경로
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 업로드에 필요한 파일명과 파일이 있는지 확인
        /// </summary>
        public bool ValidateForUpload()
        {
            return !string.IsNullOrEmpty(FileName) && System.IO.File.Exists(FilePath);
        }

        /// <summary>
        /// 업로드 멀티파트의 폼 필드 (필드명, 값)
        /// </summary>
        public virtual Dictionary<string, string> ConvertToDictionary()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            result["fileName"] = FileName;
            return result;
        }
    }
}
