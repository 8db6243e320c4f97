/*
 * Converts Yadm arrays in both directions by passing each element through YadmTrns, so the result
 * keeps the input's length and order. A null array returns null, and a null element comes out
 * null.
 */
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public class YadmsTrns
    {
        public static Api.Model.Referral.HYadm[] ConvertToApi(Com.Model.Yadm[] value)
        {
            if (value == null)
                return null;

            var result = new Api.Model.Referral.HYadm[value.Length];
            // Each element loses the fields that YadmTrns.ConvertToApi does not send, such as
            // JongNm and TotCnt.
            for (var i = 0; value.Length > i; i++)
            {
                result[i] = YadmTrns.ConvertToApi(value[i]);
            }

            return result;
        }

        public static Com.Model.Yadm[] ConvertToCom(Api.Model.Referral.HYadm[] value)
        {
            if (value == null)
                return null;

            var result = new Com.Model.Yadm[value.Length];
            for (var i = 0; value.Length > i; i++)
            {
                result[i] = YadmTrns.ConvertToCom(value[i]);
            }

            return result;
        }
    }
}
