/*
 * Converts department arrays in either direction by running each element through DeptTrns. The
 * result has the same length and order as the input. A null array gives null, and an empty array
 * gives a new empty array.
 */
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public class DeptsTrns
    {
        public static Api.Model.Referral.HDept[] ConvertToApi(Com.Model.Dept[] value)
        {
            if (value == null)
                return null;

            var result = new Api.Model.Referral.HDept[value.Length];
            // A null element passes through as null, because DeptTrns returns null for it.
            for (var i = 0; value.Length > i; i++)
            {
                result[i] = DeptTrns.ConvertToApi(value[i]);
            }

            return result;
        }

        public static Com.Model.Dept[] ConvertToCom(Api.Model.Referral.HDept[] value)
        {
            if (value == null)
                return null;

            var result = new Com.Model.Dept[value.Length];
            for (var i = 0; value.Length > i; i++)
            {
                result[i] = DeptTrns.ConvertToCom(value[i]);
            }

            return result;
        }
    }
}
