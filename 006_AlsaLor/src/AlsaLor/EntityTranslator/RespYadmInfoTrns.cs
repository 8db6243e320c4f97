/*
 * Builds the Com RespYadmInfo from the API response. It copies Success, error message and error
 * code, converts ValidationResults through ValiErrsTrns and converts YadmInfo through
 * YadmInfoTrns. A null response returns null, and null parts inside it stay null.
 */
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public class RespYadmInfoTrns
    {
        public static Com.Model.RespYadmInfo ConvertToCom(Api.Model.Response.HRespYadmInfo value)
        {
            if (value == null)
                return null;

            return new Com.Model.RespYadmInfo()
            {
                Success = value.Success,
                ErrMsg = value.ErrorMessage,
                ErrCd = value.ErrorCode,
                ValiErrs = ValiErrsTrns.ConvertToCom(value.ValidationResults),
                YadmInfo = YadmInfoTrns.ConvertToCom(value.YadmInfo)
            };
        }
    }
}
