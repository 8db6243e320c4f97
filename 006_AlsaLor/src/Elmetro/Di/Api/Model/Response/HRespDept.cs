/*
 * Department list result: extends HResp, whose Success and ErrorMessage report the outcome, with
 * an HDept array serialized as the HDepartments data member.
 */
using Elmetro.Di.Api.Model.Referral;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    /// 부서 목록 조회 결과
    /// </summary>
    [DataContract]
    [Guid("3E310D98-7CDC-4B2E-ACD9-5DE72D324D95")]
    public class HRespDept : HResp
    {
        private HDept[] hDepartments;

        [DataMember]
        public HDept[] HDepartments
        {
            get { return this.hDepartments; }
            set { this.hDepartments = value; }
        }
    }
}
