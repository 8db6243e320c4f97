/*
 * Single received referral or return document: HResp's Success and ErrorMessage plus one
 * HReqSdbkRcv, exposed and serialized as Referral.
 */
using Elmetro.Di.Api.Model.Referral;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    /// 의뢰/회송 받은 문서 조회 결과
    /// </summary>
    [DataContract]
    [Guid("E1264616-1655-41B3-8CC8-A1C11BACB727")]
    public class HRespReqSdbkRcv : HResp
    {
        private HReqSdbkRcv referral;

        [DataMember]
        public HReqSdbkRcv Referral
        {
            get { return this.referral; }
            set { this.referral = value; }
        }
    }
}
