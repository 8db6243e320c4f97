/*
 * Referral-institution ranking result: HResp's Success and ErrorMessage plus an HRankYadm array,
 * serialized under the data member name HRankYadm.
 */
using Elmetro.Di.Api.Model.Referral;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    /// 의뢰기관 순위 조회 결과
    /// </summary>
    [DataContract]
    [Guid("63BC0B53-484C-4CEF-AF65-794ED7623CC9")]
    public class HRespRankYadm : HResp
    {
        private HRankYadm[] hRankYadm;

        [DataMember]
        public HRankYadm[] HRankYadm
        {
            get { return this.hRankYadm; }
            set { this.hRankYadm = value; }
        }
    }
}
