/*
 * Turns one API ValidationResult into a Com ValiErr by copying ErrorCode into Code and Message
 * into Message. A null input returns null.
 */
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{    
    [ComVisible(false)]
    public class ValiErrTrns
    {
        public static Com.Model.ValiErr ConvertToCom(Api.Model.Validation.ValidationResult value)
        {
            if (value == null)
                return null;

            return new Com.Model.ValiErr()
            {
                Code = value.ErrorCode,
                Message = value.Message
            };
        }
    }
}
