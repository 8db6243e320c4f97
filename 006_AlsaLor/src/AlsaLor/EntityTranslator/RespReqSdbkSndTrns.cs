/*
 * Builds the Com RespReqSdbkSnd from the API response. Success, error message and error code are
 * copied, Referral is passed to ReqSdbkSndTrns.ConvertToCom, and ValidationResults goes to
 * ValiErrsTrns, where a null array stays null. A null response returns null.
 */
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public class RespReqSdbkSndTrns
    {
        public static AlsaLor.Model.RespReqSdbkSnd ConvertToCom(Elmetro.Di.Api.Model.Response.HRespReqSdbkSnd value)
        {
            if (value == null)
                return null;

            return new Com.Model.RespReqSdbkSnd()
            {
                Success = value.Success,
                ErrMsg = value.ErrorMessage,
                ReqSdbkSnd = ReqSdbkSndTrns.ConvertToCom(value.Referral),
                ErrCd = value.ErrorCode,
                ValiErrs = ValiErrsTrns.ConvertToCom(value.ValidationResults)
            };            
        }
    }
}
