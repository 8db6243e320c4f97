/*
 * City/district lookup result for return institutions: HResp's outcome fields plus
 * HSdbkYadmAddrCity records, which declare no data members and keep incoming fields only in
 * ExtensionData.
 */
using Elmetro.Di.Api.Model.Referral;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    /// 회송기관 시군구 조회 결과
    /// </summary>
    [DataContract]
    [Guid("DB9A1C6C-88EC-4787-8EEB-661C7ED0A78D")]
    public class HRespSdbkYadmAddrCity : HResp
    {
        private HSdbkYadmAddrCity[] sdbkYadmAddrCitys;

        [DataMember]
        public HSdbkYadmAddrCity[] SdbkYadmAddrCitys
        {
            get { return this.sdbkYadmAddrCitys; }
            set { this.sdbkYadmAddrCitys = value; }
        }
    }
}
