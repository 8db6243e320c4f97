/*
 * Carries an array of ReferralStatistics results as a serialized data member on top of the HResp
 * response base. The property reads and writes the backing field directly.
 */
using Elmetro.Di.Api.Model.Referral;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    /// 요양기관 통계 조회 결과
    /// </summary>
    [DataContract]
    [Guid("03B514F5-653F-4E9C-8FBA-708822201D08")]
    public class HRespYadmStc : HResp
    {
        private ReferralStatistics[] hYadmStc;

        [DataMember]
        public ReferralStatistics[] HYadmStc
        {
            get { return this.hYadmStc; }
            set { this.hYadmStc = value; }
        }
    }
}
