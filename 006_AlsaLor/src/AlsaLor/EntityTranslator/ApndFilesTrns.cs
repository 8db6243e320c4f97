/*
 * Converts append-file arrays between the model type ApndFile and the API type HApndFile in both
 * directions. Each element is handed to ApndFileTrns, and the output keeps the input's length and
 * order.
 */
namespace AlsaLor.EntityTranslator
{
    using Elmetro.Di.Api.Model.Referral;
    using AlsaLor.Model;

    /// <summary> Remoting外部公開用 NUnitテスト対応 </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ApndFilesTrns
    {
        #region ConvertToApi(value:ApndFile[]) : HApndFile[]
        /// <summary>
        /// ApndFile配列 →HApndFile配列に変換する
        /// </summary>
        public static HApndFile[] ConvertToApi(ApndFile[] value)
        {
            // A null array comes back as null instead of throwing, and an empty array yields a new
            // empty array.
            if (value == null)
            {
                return null;
            }
            HApndFile[] htToRet = new HApndFile[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                htToRet[i] = ApndFileTrns.ConvertToApi(value[i]);
            }
            return htToRet;
        }
        #endregion

        #region ConvertToCom(value:HApndFile[]) : ApndFile[]
        /// <summary>
        /// HApndFile配列 →ApndFile配列に変換する
        /// </summary>
        public static ApndFile[] ConvertToCom(HApndFile[] value)
        {
            if (value == null)
            {
                return null;
            }
            ApndFile[] apToRet = new ApndFile[value.Length];
            // Index i of the output always holds the conversion of index i of the input, so
            // positions stay aligned.
            for (int i = 0; i < value.Length; i++)
            {
                apToRet[i] = ApndFileTrns.ConvertToCom(value[i]);
            }
            return apToRet;
        }
        #endregion
    }
}
