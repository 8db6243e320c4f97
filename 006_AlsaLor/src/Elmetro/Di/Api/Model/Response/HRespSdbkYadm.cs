/*
 * Return-institution list result: an HSdbkYadm array under the HospitalList data member, with
 * HResp's Success and ErrorMessage reporting the outcome.
 */
using Elmetro.Di.Api.Model.Referral;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    /// 회송기관 목록 조회 결과
    /// </summary>
    [DataContract]
    [Guid("9C8C115A-0888-4DE4-8A03-796F549857AD")]
    public class HRespSdbkYadm : HResp
    {
        private HSdbkYadm[] hospitalList;

        [DataMember]
        public HSdbkYadm[] HospitalList
        {
            get { return this.hospitalList; }
            set { this.hospitalList = value; }
        }
    }
}
