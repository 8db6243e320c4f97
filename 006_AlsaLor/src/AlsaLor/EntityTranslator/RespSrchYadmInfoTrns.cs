/*
 * Turns the service's institution-info response into a local RespSdbkYadmInfo. The info object is
 * built from the response's SearchParams, while status, errors and validation results are copied
 * or translated. A null response gives null.
 */
namespace AlsaLor.EntityTranslator
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class RespSrchYadmInfoTrns
    {
        public static AlsaLor.Model.RespSdbkYadmInfo ConvertToCom(
            Elmetro.Di.Api.Model.Response.HRespSdbkYadmInfo value)
        {
            if (value == null) return null;
            return new AlsaLor.Model.RespSdbkYadmInfo()
            {
                Success = value.Success,
                ErrMsg = value.ErrorMessage,
                SdbkYadmInfo = SdbkYadmInfoTrns.ConvertToCom(value.SearchParams),
                ErrCd = value.ErrorCode,
                ValiErrs = ValiErrsTrns.ConvertToCom(value.ValidationResults)
            };
        }
    }
}
