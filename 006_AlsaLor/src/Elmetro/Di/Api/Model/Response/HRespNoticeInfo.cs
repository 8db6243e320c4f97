/*
 * Notice-message list result: HResp's Success and ErrorMessage plus HNoticeInfo records whose
 * snake_case property names become the serialized keys as written.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    /// 알림메시지(efomNtfcList) 조회 결과
    /// </summary>
    [DataContract]
    [Guid("5B0E7C2D-1A4F-4E3B-8D6C-9F2A1B3C4D5E")]
    public class HRespNoticeInfo : HResp
    {
        [DataMember]
        public HNoticeInfo[] NoticeInfos { get; set; }
    }

    /// <summary>
    /// 알림메시지 한 건
    /// </summary>
    [DataContract]
    [Guid("7C1D2E3F-4A5B-4C6D-8E9F-0A1B2C3D4E5F")]
    public class HNoticeInfo
    {
        /// <summary>
        /// Every field is a string, count and crd_dt included. DataMember without a Name uses the
        /// property name itself as the key.
        /// </summary>
        [DataMember] public string req_data_no { get; set; }
        [DataMember] public string fom_ref_biz_tp_cd { get; set; }
        [DataMember] public string insup_tp_cd { get; set; }
        [DataMember] public string count { get; set; }
        [DataMember] public string ntfc_ty_sym { get; set; }
        [DataMember] public string ess_para_dtl_txt { get; set; }
        [DataMember] public string shw_para_dtl_txt { get; set; }
        [DataMember] public string crd_dt { get; set; }
        [DataMember] public string ykiho { get; set; }
    }
}
