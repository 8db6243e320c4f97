/*
 * List form of the received-document result: an HReqSdbkRcv array under the Referrals data member,
 * alongside HResp's Success and ErrorMessage.
 */
using Elmetro.Di.Api.Model.Referral;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    /// 의뢰/회송 받은 문서 목록 조회 결과
    /// </summary>
    [DataContract]
    [Guid("87C14F82-DBF1-4CF5-B529-EED479AAE43B")]
    public class HRespReqSdbkRcvs : HResp
    {
        private HReqSdbkRcv[] referrals;

        [DataMember]
        public HReqSdbkRcv[] Referrals
        {
            get { return this.referrals; }
            set { this.referrals = value; }
        }
    }
}
