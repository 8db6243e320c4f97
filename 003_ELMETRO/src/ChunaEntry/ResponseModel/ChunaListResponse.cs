using ELMETRO.ChunaEntry.Model;
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace ELMETRO.ChunaEntry.ResponseModel
{
    /// <summary>
    /// ChunaList 응답 JSON Entity Class
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("3F07B73D-E301-4F47-B223-905E84C93E0D")]
    public class ChunaListResponse : ListResponse
    {
        /// <summary>
        /// 객체를 json 문자열로 변환
        /// </summary>
        /// <returns></returns>
        public string ToJson()
        {
            // Datas carries JsonIgnore, so the output holds Data and the Result, ErrorCode and
            // ErrorMessage fields only.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
