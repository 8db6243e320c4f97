/*
 * Turns the service's institution search response into a local RespSdbkYadm. HospitalList becomes
 * SdbkYadms through its translator, and status, errors and validation results are carried over. A
 * null response gives null.
 */
namespace AlsaLor.EntityTranslator
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class RespSrchYadmListTrns
    {
        public static AlsaLor.Model.RespSdbkYadm ConvertToCom(
            Elmetro.Di.Api.Model.Response.HRespSdbkYadm value)
        {
            if (value == null) return null;
            return new AlsaLor.Model.RespSdbkYadm()
            {
                Success = value.Success,
                ErrMsg = value.ErrorMessage,
                SdbkYadms = SdbkYadmsTrns.ConvertToCom(value.HospitalList),
                ErrCd = value.ErrorCode,
                ValiErrs = ValiErrsTrns.ConvertToCom(value.ValidationResults)
            };
        }
    }
}
