/*
 * List of sent referral or return documents: an HReqSdbkSnd array serialized as Referrals, next to
 * HResp's Success and ErrorMessage fields.
 */
using Elmetro.Di.Api.Model.Referral;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    /// 의뢰/회송 보낸 문서 목록 조회 결과
    /// </summary>
    [DataContract]
    [Guid("EB3B0946-1EAD-405D-916C-4B635D49827E")]
    public class HRespReqSdbkSnds : HResp
    {
        private HReqSdbkSnd[] referrals;

        [DataMember]
        public HReqSdbkSnd[] Referrals
        {
            get { return this.referrals; }
            set { this.referrals = value; }
        }
    }
}
