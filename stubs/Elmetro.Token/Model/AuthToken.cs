// Stand-in for Elmetro.Token.Model.AuthToken of the outside sign-in library Elmetro.Token.dll.
using System.Runtime.InteropServices;

namespace Elmetro.Token.Model
{
    /// <summary>
    /// 발급된 토큰. ExpiredDate 는 TokenService.GetTimeStamp() 와 같은 숫자 형식(yyyyMMddHHmmss).
    /// </summary>
    [Guid("6E3B4F0A-2C71-4D9E-8A15-B0C7D93E1F42")]
    public class AuthToken
    {
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
        public string UserId { get; set; }
        public string ExpiredDate { get; set; }
    }
}
