/*
 * Converts an array of communication-model referral facility rows into COM-model SdbkYadm rows
 * through a private per-item converter that copies eight fields.
 */
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    /// <summary>
    /// 회송기관 리스트 변환 클래스
    /// </summary>
    [ComVisible(false)]
    public class SdbkYadmsTrns
    {
        /// <summary>
        /// 도메인 모델로 변환
        /// </summary>
        public static Com.Model.SdbkYadm[] ConvertToCom(Api.Model.Referral.HSdbkYadm[] value)
        {
            // A null array gives null rather than an empty array, and an empty array gives an
            // empty one.
            if (value == null)
                return null;

            // The output has the same length and order as the input, so index i matches.
            var result = new Com.Model.SdbkYadm[value.Length];
            for (var i = 0; value.Length > i; i++)
            {
                // A null element stays null at its index and is not skipped.
                result[i] = ConvertToCom(value[i]);
            }

            return result;
        }

        private static Com.Model.SdbkYadm ConvertToCom(Api.Model.Referral.HSdbkYadm value)
        {
            if (value == null)
                return null;

            return new Com.Model.SdbkYadm()
            {
                YadmId = value.YadmId,
                YadmNm = value.YadmNm,
                Addr = value.Addr,
                TelNo = value.TelNo,
                RowNo = value.RowNo,
                TotCnt = value.TotCnt,
                RowCntPerPage = value.RowCntPerPage,
                CurPage = value.CurPage
            };
        }
    }
}
