/*
 * Turns the service's department lookup response into a local RespDept. Success, error code and
 * message are copied directly, while validation results and the department list go through their
 * own translators. A null response gives null.
 */
namespace AlsaLor.EntityTranslator
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class RespDeptTrns
    {
        public static AlsaLor.Model.RespDept ConvertToCom(
            Elmetro.Di.Api.Model.Response.HRespDept value)
        {
            if (value == null)
            {
                return null;
            }

            return new AlsaLor.Model.RespDept()
            {
                Success = value.Success,
                ErrCd = value.ErrorCode,
                ErrMsg = value.ErrorMessage,
                ValiErrs = ValiErrsTrns.ConvertToCom(value.ValidationResults),
                Depts = DeptsTrns.ConvertToCom(value.HDepartments)
            };
        }
    }
}
