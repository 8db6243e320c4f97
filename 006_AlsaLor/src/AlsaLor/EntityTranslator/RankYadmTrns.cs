/*
 * Copies Cnt, Code, Name and Rk from an API HRankYadm into a new Com RankYadm, in one direction
 * only. A null input returns null.
 */
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public class RankYadmTrns
    {
        public static Com.Model.RankYadm ConvertToCom(Api.Model.Referral.HRankYadm value)
        {
            if (value == null)
                return null;

            return new Com.Model.RankYadm()
            {
                Cnt = value.Cnt,
                Code = value.Code,
                Name = value.Name,
                Rk = value.Rk
            };
        }
    }
}
