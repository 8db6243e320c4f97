/*
 * Search-condition result for return institutions: one HSdbkYadmInfo, exposed and serialized as
 * SearchParams, plus HResp's Success and ErrorMessage outcome fields.
 */
using Elmetro.Di.Api.Model.Referral;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    /// 회송기관 검색조건 조회 결과
    /// </summary>
    [DataContract]
    [Guid("58FB9163-C333-4B97-BB30-58BE294C65D8")]
    public class HRespSdbkYadmInfo : HResp
    {
        private HSdbkYadmInfo searchParams;

        [DataMember]
        public HSdbkYadmInfo SearchParams
        {
            get { return this.searchParams; }
            set { this.searchParams = value; }
        }
    }
}
