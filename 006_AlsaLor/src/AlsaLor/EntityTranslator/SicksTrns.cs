/*
 * Converts Sick arrays in both directions by passing each element through SickTrns, so the result
 * has the same length and order as the input. A null array gives null, an empty array gives a new
 * empty array, and a null element gives a null element.
 */
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public static class SicksTrns
    {
        public static Elmetro.Di.Api.Model.Referral.HSick[] ConvertToApi(AlsaLor.Model.Sick[] value)
        {
            if (value == null)
                return null;

            var result = new Api.Model.Referral.HSick[value.Length];
            for (var i = 0; value.Length > i; i++)
            {
                result[i] = SickTrns.ConvertToApi(value[i]);
            }

            return result;
        }

        public static AlsaLor.Model.Sick[] ConvertToCom(Elmetro.Di.Api.Model.Referral.HSick[] value)
        {
            if (value == null)
                return null;

            var result = new Com.Model.Sick[value.Length];
            for (var i = 0; value.Length > i; i++)
            {
                result[i] = SickTrns.ConvertToCom(value[i]);
            }

            return result;
        }
    }
}
