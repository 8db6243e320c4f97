/*
 * Diagnosis list result: an HSick array under the HDiagnosis data member, with HResp's Success and
 * ErrorMessage describing the outcome.
 */
using Elmetro.Di.Api.Model.Referral;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    /// 상병 목록 조회 결과
    /// </summary>
    [DataContract]
    [Guid("ABA80396-0A7B-4FA4-A30D-E8E21A53870B")]
    public class HRespSick : HResp
    {
        private HSick[] hDiagnosis;

        [DataMember]
        public HSick[] HDiagnosis
        {
            get { return this.hDiagnosis; }
            set { this.hDiagnosis = value; }
        }
    }
}
