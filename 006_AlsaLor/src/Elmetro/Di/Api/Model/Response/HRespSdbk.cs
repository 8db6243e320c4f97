/*
 * Return document result: HResp's Success and ErrorMessage plus one HSdbk, serialized as the Sdbk
 * data member.
 */
using Elmetro.Di.Api.Model.Referral;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Model.Response
{
    /// <summary>
    /// 회송서 조회 결과
    /// </summary>
    [DataContract]
    [Guid("812F11CD-BBC0-43B4-9528-84A04034ED09")]
    public class HRespSdbk : HResp
    {
        private HSdbk sdbk;

        [DataMember]
        public HSdbk Sdbk
        {
            get { return this.sdbk; }
            set { this.sdbk = value; }
        }
    }
}
