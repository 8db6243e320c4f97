/*
 * Turns the service's ranked-institution response into a local RespRankYadm, copying status and
 * errors and translating validation results.
 */
namespace AlsaLor.EntityTranslator
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class RespRankYadmTrns
    {
        public static AlsaLor.Model.RespRankYadm ConvertToCom(
            Elmetro.Di.Api.Model.Response.HRespRankYadm value)
        {
            if (value == null) return null;
            AlsaLor.Model.RespRankYadm result
                = new AlsaLor.Model.RespRankYadm();
            result.Success = value.Success;
            result.ErrMsg = value.ErrorMessage;
            result.ErrCd = value.ErrorCode;
            result.ValiErrs = ValiErrsTrns.ConvertToCom(value.ValidationResults);
            // The list is translated only when it holds at least one entry. For a null or empty
            // list, RankYadms keeps whatever a new RespRankYadm holds.
            if (value.HRankYadm != null && value.HRankYadm.Length > 0)
                result.RankYadms = RankYadmsTrns.ConvertToCom(value.HRankYadm);
            return result;
        }
    }
}
