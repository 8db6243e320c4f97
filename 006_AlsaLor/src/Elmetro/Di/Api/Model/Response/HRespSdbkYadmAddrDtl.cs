/*
 * Town-level address lookup result for return institutions: an HSdbkYadmAddrDtl array serialized
 * as SdbkYadmAddrDtls, beside HResp's Success and ErrorMessage fields.
 */
using Elmetro.Di.Api.Model.Referral;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    /// 회송기관 읍면동 조회 결과
    /// </summary>
    [DataContract]
    [Guid("BE7816A8-855B-4E93-A813-8AAD0C8EF414")]
    public class HRespSdbkYadmAddrDtl : HResp
    {
        private HSdbkYadmAddrDtl[] sdbkYadmAddrDtls;

        [DataMember]
        public HSdbkYadmAddrDtl[] SdbkYadmAddrDtls
        {
            get { return this.sdbkYadmAddrDtls; }
            set { this.sdbkYadmAddrDtls = value; }
        }
    }
}
