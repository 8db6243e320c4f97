/*
 * Wraps the API response for one ReqSdbkRcv into the Com response. Success, error message and
 * error code are copied, the Referral record goes through ReqSdbkRcvTrns, and the validation
 * results go through ValiErrsTrns. A null response gives null, and a null Referral gives a null
 * ReqSdbkRcv.
 */
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public class RespReqSdbkRcvTrns
    {
        public static AlsaLor.Model.RespReqSdbkRcv ConvertToCom(Elmetro.Di.Api.Model.Response.HRespReqSdbkRcv value)
        {
            if (value == null)
                return null;

            return new Com.Model.RespReqSdbkRcv()
            {
                Success = value.Success,
                ErrMsg = value.ErrorMessage,
                ReqSdbkRcv = ReqSdbkRcvTrns.ConvertToCom(value.Referral),
                ErrCd = value.ErrorCode,
                ValiErrs = ValiErrsTrns.ConvertToCom(value.ValidationResults)
            };
        }
    }
}
