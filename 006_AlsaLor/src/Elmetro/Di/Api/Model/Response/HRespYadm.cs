/*
 * Care-institution list result: HYadm records serialized as the HHospital data member, alongside
 * HResp's inherited Success and ErrorMessage.
 */
using Elmetro.Di.Api.Model.Referral;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    /// 요양기관 목록 조회 결과
    /// </summary>
    [DataContract]
    [Guid("332DC964-DD74-4E7C-8CBF-600ED479FB11")]
    public class HRespYadm : HResp
    {
        private HYadm[] hHospital;

        [DataMember]
        public HYadm[] HHospital
        {
            get { return this.hHospital; }
            set { this.hHospital = value; }
        }
    }
}
