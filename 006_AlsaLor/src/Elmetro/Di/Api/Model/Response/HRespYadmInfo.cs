/*
 * Care-institution detail result: one HYadmInfo serialized as the YadmInfo data member, plus
 * HResp's inherited Success and ErrorMessage fields.
 */
using Elmetro.Di.Api.Model.Referral;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    /// 요양기관 상세정보 조회 결과
    /// </summary>
    [DataContract]
    [Guid("ACF8167D-2D50-4375-99A6-AF10B94D808C")]
    public class HRespYadmInfo : HResp
    {
        private HYadmInfo yadmInfo;

        [DataMember]
        public HYadmInfo YadmInfo
        {
            get { return this.yadmInfo; }
            set { this.yadmInfo = value; }
        }
    }
}
