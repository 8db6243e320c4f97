/*
 * Single sent referral or return document: one HReqSdbkSnd in the Referral data member, with the
 * outcome carried by HResp's Success and ErrorMessage.
 */
using Elmetro.Di.Api.Model.Referral;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    /// 의뢰/회송 보낸 문서 조회 결과
    /// </summary>
    [DataContract]
    [Guid("555C597B-4B82-4FD2-98F8-8B583B124A47")]
    public class HRespReqSdbkSnd : HResp
    {
        private HReqSdbkSnd referral;

        [DataMember]
        public HReqSdbkSnd Referral
        {
            get { return this.referral; }
            set { this.referral = value; }
        }
    }
}
