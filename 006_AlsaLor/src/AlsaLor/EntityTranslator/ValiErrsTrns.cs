/*
 * Converts a ValidationResult array into a ValiErr array element by element through ValiErrTrns,
 * keeping length and order. A null array returns null, so the response translators leave ValiErrs
 * null whenever ValidationResults is null.
 */
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public static class ValiErrsTrns
    {
        public static Com.Model.ValiErr[] ConvertToCom(Api.Model.Validation.ValidationResult[] value)
        {
            if(value == null)
                return null;

            var result = new Com.Model.ValiErr[value.Length];
            for (var i = 0; value.Length > i ; i++)
            {
                result[i] = ValiErrTrns.ConvertToCom(value[i]);
            }

            return result;
        }

    }
}
