/*
 * Referral document result: HResp's outcome fields plus one HReq, serialized as the Req data
 * member. Req stays null unless assigned.
 */
using Elmetro.Di.Api.Model.Referral;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    /// 의뢰서 조회 결과
    /// </summary>
    [DataContract]
    [Guid("E7B83A21-1A9C-4B25-A79E-213DAFDDCE5C")]
    public class HRespReq : HResp
    {
        private HReq req;

        [DataMember]
        public HReq Req
        {
            get { return this.req; }
            set { this.req = value; }
        }
    }
}
