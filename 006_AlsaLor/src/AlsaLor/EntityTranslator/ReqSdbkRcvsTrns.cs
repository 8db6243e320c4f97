/*
 * Converts an API HReqSdbkRcv array into Com ReqSdbkRcv records one element at a time through
 * ReqSdbkRcvTrns, keeping length and order. A null array gives null, and null elements stay null.
 */
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public class ReqSdbkRcvsTrns
    {
        public static AlsaLor.Model.ReqSdbkRcv[] ConvertToCom(Elmetro.Di.Api.Model.Referral.HReqSdbkRcv[] value)
        {
            if (value == null)
                return null;

            var result = new Com.Model.ReqSdbkRcv[value.Length];
            for (var i = 0; value.Length > i; i++)
            {
                result[i] = ReqSdbkRcvTrns.ConvertToCom(value[i]);
            }

            return result;
        }
    }
}
