// Stand-in for Elmetro.Token.Model.Sign of the outside sign-in library Elmetro.Token.dll.
using System.Runtime.InteropServices;

namespace Elmetro.Token.Model
{
    /// <summary>
    /// 인증서 서명 결과
    /// </summary>
    [Guid("0F8A1D63-5B2E-4C94-A7D0-3E6B92C15F78")]
    public class Sign
    {
        public bool Success { get; set; }
        public string SigData { get; set; }
        public string ErrorCd { get; set; }
        public string ErrorMessage { get; set; }
    }
}
