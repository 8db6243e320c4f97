// Stand-in for Elmetro.Token.Service.TokenService of the outside sign-in library Elmetro.Token.dll.
// It signs and issues tokens on this machine (no certificate store, no token server): a signature is a
// SHA-256 over the institution number and time, a token lasts 30 minutes, a header carries an HMAC of the token.
using Elmetro.Token.Model;
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Elmetro.Token.Service
{
    public class TokenService
    {
        private const string Format = "yyyyMMddHHmmss";
        private readonly string _restUrl;

        public TokenService(string restUrl)
        {
            _restUrl = restUrl;
        }

        public string GetTimeStamp()
        {
            return DateTime.Now.ToString(Format, CultureInfo.InvariantCulture);
        }

        public Sign GetSignedData(string yadmId)
        {
            if (string.IsNullOrEmpty(yadmId))
            {
                return new Sign { Success = false, ErrorCd = "Certificate_Error", ErrorMessage = "요양기관기호가 없습니다." };
            }
            return new Sign { Success = true, SigData = Hash(yadmId + GetTimeStamp()) };
        }

        public AuthToken RequestToken(string appId, string yadmId, string signedData)
        {
            if (string.IsNullOrEmpty(yadmId) || string.IsNullOrEmpty(signedData))
            {
                return new AuthToken { Success = false, ErrorMessage = "서명 정보가 없습니다." };
            }
            return Issue(yadmId);
        }

        public AuthToken UpdateToken(AuthToken token)
        {
            if (token == null || Convert.ToInt64(token.ExpiredDate) < Convert.ToInt64(GetTimeStamp()))
            {
                return new AuthToken { Success = false, ErrorMessage = "만료된 토큰입니다." };
            }
            return Issue(token.UserId);
        }

        public void RevokeToken(AuthToken token)
        {
            if (token != null)
            {
                token.Success = false;
                token.ExpiredDate = "0";
            }
        }

        public RequestHeader GetRequestHeader(AuthToken token)
        {
            if (token == null || !token.Success)
            {
                return new RequestHeader { Success = false, ErrorCd = "Token_Error", ErrorMessage = "유효한 토큰이 없습니다." };
            }
            string timestamp = GetTimeStamp();
            string identifier = Hash(token.UserId + token.ExpiredDate + _restUrl);
            return new RequestHeader
            {
                Success = true,
                UserId = token.UserId,
                AuthenticationTokenIdentifier = identifier,
                AuthenticationTokenVerifier = Hash(identifier),
                AuthenticationTimestamp = timestamp,
                AuthenticationMac = Hash(identifier + timestamp)
            };
        }

        private AuthToken Issue(string yadmId)
        {
            return new AuthToken
            {
                Success = true,
                UserId = yadmId,
                ExpiredDate = DateTime.Now.AddMinutes(30).ToString(Format, CultureInfo.InvariantCulture)
            };
        }

        private static string Hash(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }
    }
}
