/*
 * Converts an API HRankYadm array into a Com RankYadm array element by element through
 * RankYadmTrns, keeping length and order. A null array gives null, and null elements stay null.
 */
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public class RankYadmsTrns
    {
        public static Com.Model.RankYadm[] ConvertToCom(Api.Model.Referral.HRankYadm[] value)
        {
            if (value == null)
                return null;

            var result = new Com.Model.RankYadm[value.Length];
            for (var i = 0; value.Length > i; i++)
            {
                result[i] = RankYadmTrns.ConvertToCom(value[i]);
            }

            return result;
        }
    }
}
