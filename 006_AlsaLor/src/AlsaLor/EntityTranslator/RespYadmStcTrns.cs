/*
 * Turns the service's institution-statistics response into a local RespYadmStc, copying status and
 * errors and translating validation results.
 */
namespace AlsaLor.EntityTranslator
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class RespYadmStcTrns
    {
        public static AlsaLor.Model.RespYadmStc ConvertToCom(
            Elmetro.Di.Api.Model.Response.HRespYadmStc value)
        {
            if (value == null) return null;
            AlsaLor.Model.RespYadmStc result
                = new AlsaLor.Model.RespYadmStc();
            result.Success = value.Success;
            result.ErrMsg = value.ErrorMessage;
            result.ErrCd = value.ErrorCode;
            result.ValiErrs = ValiErrsTrns.ConvertToCom(value.ValidationResults);
            // For a non-empty list, YadmStc holds the first entry and YadmStcs holds all of them.
            // With three entries, YadmStc comes from index 0 and YadmStcs has three, each
            // converted in its own call.
            if (value.HYadmStc != null && value.HYadmStc.Length > 0)
            {
                result.YadmStc = YadmStcTrns.ConvertToCom(value.HYadmStc[0]);
                result.YadmStcs = new AlsaLor.Model.YadmStc[value.HYadmStc.Length];
                for (int i = 0; i < value.HYadmStc.Length; i++)
                    result.YadmStcs[i] = YadmStcTrns.ConvertToCom(value.HYadmStc[i]);
            }
            return result;
        }
    }
}
