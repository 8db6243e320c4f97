/*
 * Turns the service's diagnosis response into a local RespSick. Status, error code and message are
 * copied, while the HDiagnosis entries and validation results go through their own translators. A
 * null response gives null.
 */
namespace AlsaLor.EntityTranslator
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class RespSickTrns
    {
        public static AlsaLor.Model.RespSick ConvertToCom(
            Elmetro.Di.Api.Model.Response.HRespSick value)
        {
            if (value == null)
                return null;

            return new AlsaLor.Model.RespSick()
            {
                Success = value.Success,
                ErrMsg = value.ErrorMessage,
                Sicks = SicksTrns.ConvertToCom(value.HDiagnosis),
                ErrCd = value.ErrorCode,
                ValiErrs = ValiErrsTrns.ConvertToCom(value.ValidationResults)
            };
        }
    }
}
