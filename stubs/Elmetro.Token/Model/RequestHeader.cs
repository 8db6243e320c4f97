// Stand-in for Elmetro.Token.Model.RequestHeader of the outside sign-in library Elmetro.Token.dll.
using System;
using System.Runtime.InteropServices;

namespace Elmetro.Token.Model
{
    /// <summary>
    /// Carries the user id and the token fields used for authentication, together with the outcome
    /// of the call in Success, ErrorCd and ErrorMessage. Dispose does nothing.
    /// </summary>
    [Guid("1B822068-0552-42DD-8516-71B5AD94ADAB")]
    public class RequestHeader : IDisposable
    {
        /// <summary>
        /// 로그인 ID
        /// </summary>
        private string userId;
        /// <summary>
        /// 인증 토큰
        /// </summary>
        private string authenticationTokenIdentifier;
        /// <summary>
        /// 서명
        /// </summary>
        private string authenticationTokenVerifier;
        /// <summary>
        /// 인증일시
        /// </summary>
        private string authenticationTimestamp;
        /// <summary>
        /// 인증문자열
        /// </summary>
        private string authenticationMac;

        private bool success;
        private string errorCd;
        private string errorMessage;

        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        public string AuthenticationTokenIdentifier
        {
            get { return authenticationTokenIdentifier; }
            set { authenticationTokenIdentifier = value; }
        }

        public string AuthenticationTokenVerifier
        {
            get { return authenticationTokenVerifier; }
            set { authenticationTokenVerifier = value; }
        }

        public string AuthenticationTimestamp
        {
            get { return authenticationTimestamp; }
            set { authenticationTimestamp = value; }
        }

        public string AuthenticationMac
        {
            get { return authenticationMac; }
            set { authenticationMac = value; }
        }

        public string ErrorCd
        {
            get { return errorCd; }
            set { errorCd = value; }
        }

        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }

        public bool Success
        {
            get { return success; }
            set { success = value; }
        }

        public void Dispose()
        {
        }

    }
}
