/*
 * Serves as a WCF service that relays electronic-document requests from a local client to a
 * document relay REST server. It returns the server's JSON text unchanged, or a serialized error
 * object when anything throws. Each document endpoint follows the same steps: build a query
 * string, set the URL with GetRestUrl or GetFileUrl, call SetUserToken so the shared auth token is
 * obtained, renewed or refreshed and put on the request, then POST and log the request and
 * response. Token state is shared by every instance and every call: the static PublicTokenService
 * fields, and the static signed-data field that RequestToken fills and logout paths clear. Create
 * and update calls first upload attached files through FindAndUploadFiles, which writes the
 * server-assigned numbers back into the JSON before it is sent. The link methods compare the SSO
 * token's institution number with the caller's ykiho and may log out or open the SSO browser.
 */
using Elmetro.Di.Api.Enum;
using Elmetro.Di.Api.Model.Response;
using Elmetro.Di.Api.Util;
using Elmetro.Ef.Broker.Enum;
using Elmetro.Ef.Broker.Model.Common;
using Elmetro.Ef.Broker.Model.File;
using APIDataJson = Elmetro.Di.Api.Model.Response.MasterDataJson;
using Elmetro.Ef.Broker.Util;
using Elmetro.Token.Model;
using Elmetro.Token.Service;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Elmetro.Ef.Broker.Contract.Impl
{
    /// <summary>
    /// A single instance serves every call, and calls may run concurrently, so all instance fields
    /// here are shared by overlapping requests in the same way the static token fields are.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    [Guid("1BBB08FF-F51B-49CE-B30D-0EC2061B13FE")]
    public class DocService : IDocService
    {


        private Type _serviceType = null;
        /// <summary>
        /// GetSafeUninitializedObject creates the LogUtil without running any of its constructors
        /// or field initializers, and the one static instance is used by every log call in this
        /// class.
        /// </summary>
        private static LogUtil _logUtil = FormatterServices.GetSafeUninitializedObject(typeof(LogUtil)) as LogUtil;
        /// <summary>
        /// Passed as the category argument to most document-endpoint log entries, so those entries
        /// can be found by this value.
        /// </summary>
        private static readonly string logger = "NorvaTix";
        /// <summary>
        /// Holds the signed data that RequestToken gets from TokenService.GetSignedData. Null or
        /// empty means the next RequestToken signs again. The re-login and first-token paths clear
        /// it, HClearToken clears it, and the SSO browser calls receive it. Because it is static,
        /// every DocService instance sees the same value.
        /// </summary>
        public static string _yadmidSignedDatapath = null;

        /// <summary>
        /// Built in the constructor against the "auth" REST URL. It issues, renews, revokes and
        /// formats tokens, while the token itself lives in PublicTokenService.
        /// </summary>
        private TokenService _tokenService;
        /// <summary>
        /// Stays false unless the constructor finds Server.UseToken set to Y; while false,
        /// SetUserToken skips all token handling.
        /// </summary>
        private bool _useToken;

        /// <summary>
        /// Turns error codes into log text, and also caches the standard validation data that
        /// GetStdVldData returns.
        /// </summary>
        private MessageUtil messageUtil = new MessageUtil();
        /// <summary>
        /// Holds only the last value that isCompress read from configuration.
        /// </summary>
        private bool _compress = true;
        /// <summary>
        /// Replaced in the constructor by the Server.ApplicationId setting, and becomes null if
        /// that key is absent.
        /// </summary>
        private String _applicationId = "IE";
        private String currentPath = Application.StartupPath;

        /// <summary>
        /// JSON text of the menu list, set from outside this class. selectLink deserializes it into
        /// JsonResponse, and selectLinkList reads its "data" array.
        /// </summary>
        public static string DynamicMenu = null;

        /// <summary>
        /// Native call made just before fnLogOut in each re-login path of SetRequestHeader.
        /// </summary>
        [DllImport("AxELMETRO_C_Module.dll", EntryPoint = "C_InitPwd", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr C_InitPwd();

        /// <summary>
        /// Native logout used by SetRequestHeader when the user agrees to log in again.
        /// </summary>
        [DllImport("KAccessCSAPI.dll", EntryPoint = "fnLogOut", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int fnLogOut();

        /// <summary>
        /// Set only by userToken when token setup fails, and left unchanged by later successful
        /// calls, so it may still hold an older failure.
        /// </summary>
        private Response<DBNull> _tokenErrorResponse;
        /// <summary>
        /// selectDocLink reads this from the temporary instance it creates, to decide whether a
        /// failed userToken call ends the request.
        /// </summary>
        public Response<DBNull> TokenErrorResponse
        {
            get
            {
                return _tokenErrorResponse;
            }
        }

        /// <summary>
        /// Read again from configuration on every get, so a change to gzip.compress takes effect on
        /// the next request. The comparison is case-sensitive: only "Y" gives true, and "y", an
        /// empty value or a missing key give false. If reading the setting throws, the result
        /// defaults to true. Only the JSON-body endpoints (createDoc, createTmpDoc, updateTmpDoc)
        /// pass this flag to the request.
        /// </summary>
        public bool isCompress
        {
            get
            {
                try
                {
                    if ("Y".Equals(ConfigurationManager.AppSettings["gzip.compress"]))
                    {
                        _compress = true;
                    }
                    else
                    {
                        _compress = false;
                    }
                }
                catch
                {
                    _compress = true;
                }

                return _compress;
            }
        }


        /// <summary>
        /// DocService를 생성한다.
        /// </summary>
        public DocService()
        {
            // The default Type.GetType overload returns null rather than throwing when the type
            // cannot be found.
            _serviceType = Type.GetType("Elmetro.Di.Api.Contract.Impl.DocService");
            string _tokenRestUrl = GetRestUrl("auth");
            _tokenService = new TokenService(_tokenRestUrl);

            // Sent with each token request through SetUserToken.
            _applicationId = System.Configuration.ConfigurationManager.AppSettings["Server.ApplicationId"];

            string _useTokenConfigValue = System.Configuration.ConfigurationManager.AppSettings["Server.UseToken"];

            // The comparison ignores case, so "y" and "Y" both turn token handling on; any other
            // value leaves _useToken false.
            if (_useTokenConfigValue.ToUpper().Equals("Y"))
            {
                _useToken = true;
            }
        }

        /// <summary>
        /// 요청 HttpUtil에 TokenHeader를 적용
        /// </summary>
        /// <param name="httpUtil"></param>
        /// <param name="yadmId"></param>
        /// <param name="applicationId"></param>
        /// <returns></returns>
        private HResp SetRequestHeader(HttpUtil httpUtil, string yadmId, string applicationId)
        {

            // Makes sure a valid token exists and puts its header on the request, working in up to
            // three stages. First, a live token for another institution leads to a prompt. Second,
            // the token is created, recreated or renewed depending on its state. Third, the SSO
            // token is read and the header is built. Failures come back as an HResp rather than as
            // exceptions, except for exceptions raised before the final try block, which reach the
            // caller's catch.
            HResp hr = null;

            // Applies only while a token is held, its UserId differs from the requested yadmId,
            // and the login status flag is set. A token left over from a different institution
            // therefore never leads straight to issuing a header.
            if (PublicTokenService._publicToken != null && PublicTokenService._publicToken.UserId != yadmId && PublicTokenService._TokenLoginStatus == true)
            {
                // Blocks the service call on a modal Yes/No dialog saying another institution code
                // is currently logged in.
                if (System.Windows.Forms.MessageBox.Show("현재 타 기관기호로 로그인되어 있습니다.\n다시 로그인 하시겠습니까?", "ELMETRO e-Form Agent", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // 인증서 관련 해제
                    C_InitPwd();
                    // The native password reset and logout run before the flag is cleared, so the
                    // next stages treat the session as not logged in.
                    fnLogOut();
                    PublicTokenService._TokenLoginStatus = false;

                    _logUtil.SaveErrorLog("Token LogOut Ok!", "Token", "INFO");
                    // Clearing the signed data forces RequestToken to call GetSignedData again for
                    // the new yadmId, instead of reusing the previous institution's signature.
                    _yadmidSignedDatapath = "";

                    // A successful token request here does not return; control goes on to the
                    // expiry checks below, which may request again because the login flag is now
                    // false.
                    hr = RequestToken(yadmId, applicationId);
                    if (!hr.Success)
                    {
                        return hr;
                    }
                }
                else
                {
                    // Declining the prompt yields Certificate_Error and leaves the other
                    // institution's session and token untouched.
                    hr = new HResp();
                    hr.Success = false;
                    hr.ErrorCode = "Certificate_Error";
                    hr.ErrorMessage = "현재 타 기관기호로 로그인되어 있습니다.";
                    return hr;
                }
            }

            // A new token is requested when none exists or when ExpiredDate is already earlier
            // than the current GetTimeStamp value. Both sides go through Convert.ToInt64 outside
            // any try block, so a non-numeric value throws out of this method.
            if (PublicTokenService._publicToken == null || Convert.ToInt64((PublicTokenService._publicToken.ExpiredDate)) < Convert.ToInt64(_tokenService.GetTimeStamp()))
            {
                // 최초 토큰 생성
                _yadmidSignedDatapath = "";
                // The signed data was cleared just before this call, so it always gets a fresh
                // signature for this yadmId.
                hr = RequestToken(yadmId, applicationId);
                if (!hr.Success)
                {

                    // Only the Sso_Error code leads to a second prompt and retry; every other
                    // failure code is returned as is.
                    if (hr.ErrorCode == "Sso_Error")
                    {
                        // Same re-login dialog as above, but worded for an SSO session held by
                        // another institution.
                        if (System.Windows.Forms.MessageBox.Show("현재 타 기관기호로 로그인(SSO)되어 있습니다.\n다시 로그인 하시겠습니까?", "ELMETRO e-Form Agent", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // Sso 인증서 관련 해제
                            C_InitPwd();
                            fnLogOut();
                            PublicTokenService._TokenLoginStatus = false;

                            _logUtil.SaveErrorLog("Token LogOut Ok!", "Token", "INFO");
                            _yadmidSignedDatapath = "";

                            // Retries once after the native logout; a second failure is returned
                            // without another prompt.
                            hr = RequestToken(yadmId, applicationId);
                            if (!hr.Success)
                            {
                                return hr;
                            }
                        }
                        else
                        {
                            // Declining returns Certificate_Error without logging out of the SSO
                            // session.
                            hr = new HResp();
                            hr.Success = false;
                            hr.ErrorCode = "Certificate_Error";
                            hr.ErrorMessage = "현재 타 기관기호로 로그인(SSO)되어 있습니다.";
                            return hr;
                        }
                    }
                    else
                    {
                        return hr;
                    }

                }
            }
            else if (PublicTokenService._TokenLoginStatus == false)
            {
                // 최초 토큰 생성
                _yadmidSignedDatapath = "";
                // Reached when the token is still valid but the login flag is false, as after a
                // declined or reset session. The token is then requested again in full rather than
                // renewed, and failures are handled the same way as in the expired case.
                hr = RequestToken(yadmId, applicationId);
                if (!hr.Success)
                {

                    if (hr.ErrorCode == "Sso_Error")
                    {
                        if (System.Windows.Forms.MessageBox.Show("현재 타 기관기호로 로그인(SSO)되어 있습니다.\n다시 로그인 하시겠습니까?", "ELMETRO e-Form Agent", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // Sso 인증서 관련 해제
                            C_InitPwd();
                            fnLogOut();
                            PublicTokenService._TokenLoginStatus = false;

                            _logUtil.SaveErrorLog("Token LogOut Ok!", "Token", "INFO");
                            _yadmidSignedDatapath = "";

                            hr = RequestToken(yadmId, applicationId);
                            if (!hr.Success)
                            {
                                return hr;
                            }
                        }
                        else
                        {
                            hr = new HResp();
                            hr.Success = false;
                            hr.ErrorCode = "Certificate_Error";
                            hr.ErrorMessage = "현재 타 기관기호로 로그인(SSO)되어 있습니다.";
                            return hr;
                        }
                    }
                    else
                    {
                        return hr;
                    }

                }
            }
            else if (PublicTokenService._publicToken != null && Convert.ToInt64((PublicTokenService._publicToken.ExpiredDate)) - 100000 < Convert.ToInt64(_tokenService.GetTimeStamp()))
            {
                // Renews early once the expiry is within 100000 timestamp units. For example,
                // ExpiredDate 1000000 and now 950000 give 900000 < 950000, so UpdateToken runs; at
                // now 850000 nothing is renewed. A renewal failure stops the request before any
                // header is set.
                hr = UpdateToken();
                if (!hr.Success)
                {
                    return hr;
                }
            }
            // From here on, exceptions are caught and reported as Token_Error, unlike the token
            // checks above.
            hr = new HResp();
            try
            {
                // The native call fills a caller-supplied buffer, so capacity is reserved up
                // front.
                StringBuilder ssoToken = new StringBuilder(2000);
                PublicTokenService.fnGetToken(ssoToken);
                // An empty SSO token, or one exactly six characters long, leads to opening the SSO
                // browser with the current signed data and yadmId.
                if (ssoToken.Length == 0 || ssoToken.Length == 6)
                {
                    PublicTokenService.SsoBrowser(_yadmidSignedDatapath, yadmId);
                }

                // Setting the flag only after a token has been obtained makes the branch for
                // another institution, and the skip of the status-based re-request, apply on later
                // calls.
                if (PublicTokenService._TokenLoginStatus == false)
                {
                    PublicTokenService._TokenLoginStatus = true;
                    _logUtil.SaveErrorLog("Token Create Ok!", "Token", "INFO");
                }

                // The header is built from the shared static token, so concurrent calls may get
                // headers from whichever token was stored last.
                RequestHeader requestHeader = _tokenService.GetRequestHeader(PublicTokenService._publicToken);

                if (requestHeader.Success)
                {

                    // Success only assigns the header to the caller's HttpUtil; the request itself
                    // is sent by the caller.
                    httpUtil.TokenHeader = requestHeader;
                    hr.Success = true;
                    return hr;
                }
                else
                {
                    hr.Success = false;
                    hr.ErrorCode = requestHeader.ErrorCd;
                    hr.ErrorMessage = requestHeader.ErrorMessage;
                    return hr;
                }
            }
            catch (Exception e)
            {
                // Any exception from the SSO calls or header building ends up here, with the
                // exception message kept.
                hr.Success = false;
                hr.ErrorCode = "Token_Error";
                hr.ErrorMessage = e.Message;
                return hr;
            }
        }

        /// <summary>
        /// 현재 토큰, 없을 경우는 생성
        /// </summary>
        /// <param name="yadmId"></param>
        /// <param name="applicationId"></param>
        /// <returns></returns>
        private RequestHeader SetRequestHeader(string yadmId, string applicationId)
        {
            // A variant that throws instead of returning HResp and returns the header instead of
            // assigning it. It has no prompts, no login-flag handling and no SSO step, and uses
            // the same expired-or-missing and within-100000 rules as the method above.
            if (PublicTokenService._publicToken == null || Convert.ToInt64((PublicTokenService._publicToken.ExpiredDate)) < Convert.ToInt64(_tokenService.GetTimeStamp()))
            {
                // 최초 토큰 생성
                HResp hr = RequestToken(yadmId, applicationId);
                if (!hr.Success)
                {
                    throw new Exception(string.Format(hr.ErrorMessage));
                }
            }
            else if (PublicTokenService._publicToken != null && Convert.ToInt64((PublicTokenService._publicToken.ExpiredDate)) - 100000 < Convert.ToInt64(_tokenService.GetTimeStamp()))
            {
                HResp hr = UpdateToken();
                if (!hr.Success)
                {
                    // Renewal failures are wrapped with a token-server prefix, while creation
                    // failures above pass the server message through string.Format unchanged.
                    throw new Exception(string.Format("토큰 서버 오류 {0}", hr.ErrorMessage));
                }
            }
            // Returns the header for the static token whether it was just created, renewed or
            // reused.
            return _tokenService.GetRequestHeader(PublicTokenService._publicToken);
        }

        /// <summary>
        /// 새로운 토큰 요청
        /// </summary>
        /// <param name="yadmId"></param>
        /// <param name="applicationId"></param>
        /// <returns></returns>
        private HResp RequestToken(string yadmId, string applicationId)
        {
            // Gets a token in two steps: a signature over yadmId (reused when already cached),
            // then the token request itself. The outcome goes to PublicTokenService._publicToken,
            // which is set on success and cleared on any token failure.
            HResp hr = new HResp();

            // A cached signature skips GetSignedData, so callers that change institution must
            // clear the static field first, as SetRequestHeader and HClearToken do.
            if (string.IsNullOrEmpty(_yadmidSignedDatapath))
            {
                try
                {
                    // The signature error code (sign.ErrorCd) is passed back unchanged;
                    // SetRequestHeader checks it for Sso_Error to offer a re-login.
                    Sign sign = _tokenService.GetSignedData(yadmId);
                    if (sign.Success)
                    {
                        // Cached in the static field, so later token requests for the same session
                        // reuse this signature.
                        _yadmidSignedDatapath = sign.SigData;
                    }
                    else
                    {
                        // A failed signature leaves the cache empty, so the next call tries again.
                        _yadmidSignedDatapath = string.Empty;
                        hr.Success = false;
                        hr.ErrorCode = sign.ErrorCd;
                        hr.ErrorMessage = sign.ErrorMessage;
                        return hr;
                    }
                }
                catch (Exception e)
                {
                    // Exceptions from signing are turned into Unknown_Error instead of
                    // propagating.
                    _yadmidSignedDatapath = string.Empty;
                    hr.Success = false;
                    hr.ErrorCode = "Unknown_Error";
                    hr.ErrorMessage = e.Message;
                    return hr;
                }
            }

            // Also catches a signature call that reports success but returns empty data; the token
            // is dropped and Certificate_Error is returned.
            if (string.IsNullOrEmpty(_yadmidSignedDatapath))
            {
                // Dropping the token makes every later call start from token creation again.
                PublicTokenService._publicToken = null;
                hr.Success = false;
                hr.ErrorCode = "Certificate_Error";
                hr.ErrorMessage = "인증서 정보를 가져올 수 없습니다.";
                return hr;
            }

            try
            {
                // Sends the application id, institution id and cached signature to the token
                // server.
                AuthToken authToken = _tokenService.RequestToken(applicationId, yadmId, _yadmidSignedDatapath);
                if (authToken.Success)
                {
                    // The new token replaces the shared one for all instances and concurrent
                    // calls.
                    PublicTokenService._publicToken = authToken;
                    hr.Success = true;
                    return hr;
                }
                else
                {
                    // A refused token request clears the shared token, unlike UpdateToken, which
                    // leaves the old token in place on failure.
                    PublicTokenService._publicToken = null;
                    hr.Success = false;
                    hr.ErrorCode = "Token_Error";
                    hr.ErrorMessage = authToken.ErrorMessage;
                    return hr;
                }
            }
            catch (Exception e)
            {
                // Network or parsing exceptions also clear the token and report Unknown_Error.
                PublicTokenService._publicToken = null;
                hr.Success = false;
                hr.ErrorCode = "Unknown_Error";
                hr.ErrorMessage = e.Message;
                return hr;
            }
        }

        /// <summary>
        /// Renews the current shared token and stores the result on success. A null result or a
        /// refused renewal becomes Token_Error, and an exception becomes Unknown_Error; in every
        /// failure case the previous token stays stored, so the next call repeats the expiry checks
        /// with it.
        /// </summary>
        private HResp UpdateToken()
        {
            HResp hr = new HResp();
            try
            {
                AuthToken authToken = _tokenService.UpdateToken(PublicTokenService._publicToken);
                // A null reply is treated as a failed renewal with a fixed message.
                if (authToken != null)
                {
                    if (authToken.Success)
                    {
                        PublicTokenService._publicToken = authToken;
                        hr.Success = true;
                        return hr;
                    }
                    else
                    {
                        hr.Success = false;
                        hr.ErrorCode = "Token_Error";
                        hr.ErrorMessage = authToken.ErrorMessage;
                        return hr;
                    }
                }
                else
                {
                    hr.Success = false;
                    hr.ErrorCode = "Token_Error";
                    hr.ErrorMessage = "토큰 생성에러";
                    return hr;
                }
            }
            catch (Exception e)
            {
                hr.Success = false;
                hr.ErrorCode = "Unknown_Error";
                hr.ErrorMessage = e.Message;
                return hr;
            }
        }

        /// <summary>
        /// 토큰을 취소한다.
        /// </summary>
        private void RevokeToken()
        {
            // Exceptions from the revoke call are discarded, so HClearToken always goes on to
            // clear the local state.
            try
            {
                _tokenService.RevokeToken(PublicTokenService._publicToken);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 현재 토큰을 취소하고 초기화한다.
        /// </summary>
        public void HClearToken()
        {
            // Does nothing when no token is held. Otherwise it revokes the token on the server,
            // then clears the token and the signed data, so the next request re-signs and requests
            // from scratch; the login status flag is left as it was.
            if (PublicTokenService._publicToken != null)
            {
                RevokeToken();
                PublicTokenService._publicToken = null;
                _yadmidSignedDatapath = string.Empty;
            }
        }

        #region IDocService 멤버

        #region 전자문서 관련 함수

        /// <summary>
        /// 전자문서 목록을 조회한다.
        /// </summary>
        /// <param name="ykiho">기관기호 (필수)</param>
        /// <param name="rcvYr">접수년도 (필수)</param>
        /// <param name="patNm">환자명</param>
        /// <param name="patAge">환자연령</param>
        /// <param name="smitYn">송신여부 ('Y'/'N')</param>
        /// <param name="delYn">삭제여부 ('Y'/'N')</param>
        /// <param name="suplDataFomCd">전자문서양식코드</param>
        /// <param name="connYn">접수번호 ( %를 포함한 like 조건검색)</param>
        /// <param name="rcvNo">접수번호</param>
        /// <param name="spSnoFrom">일련번호FROM</param>
        /// <param name="spSnoTo">일련번호TO</param>
        /// <param name="hospRno">병원등록번호</param>
        /// <param name="smitDtFrom">송신일시FROM</param>
        /// <param name="smitDtTo">송신일시TO</param>
        /// <param name="currentPage">현재 페이지 번호 (필수)</param>
        /// <param name="recordCountPerPage">페이지 당 보여질 게시물의 수 (필수)</param>
        /// <returns>JSON</returns>
        public string selectDocList(string ykiho, string rcvYr, string patNm, string patAge, string smitYn, string delYn,
                                        string suplDataFomCd, string connYn, string rcvNo, string spSnoFrom, string spSnoTo, string hospRno, string smitDtFrom,
                                            string smitDtTo, int currentPage, int recordCountPerPage)
        {
            // Query-list endpoint. Each argument is appended as "&name=value" with its raw text
            // and no URL encoding, so a value containing & or = changes the query. With
            // currentPage 1 and recordCountPerPage 10 the string ends in
            // "&currentPage=1&recordCountPerPage=10".
            try
            {


                // A new HttpUtil per call keeps the token header and URL of concurrent requests
                // apart, even though the service instance is shared.
                HttpUtil httpUtil = new HttpUtil();

                // Every relay call in this class selects the NonTLS security type; GetRestUrl
                // still picks http or https from Server.Secure.
                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                StringBuilder inParams = new StringBuilder();

                // This first parameter also starts with "&", so the URL becomes "base?&ykiho=...".
                inParams.AppendFormat("&ykiho={0}", ykiho);
                inParams.AppendFormat("&rcvYr={0}", rcvYr);
                inParams.AppendFormat("&patNm={0}", patNm);
                inParams.AppendFormat("&patAge={0}", patAge);
                inParams.AppendFormat("&smitYn={0}", smitYn);
                inParams.AppendFormat("&delYn={0}", delYn);
                inParams.AppendFormat("&suplDataFomCd={0}", suplDataFomCd);
                inParams.AppendFormat("&connYn={0}", connYn);
                inParams.AppendFormat("&rcvNo={0}", rcvNo);
                inParams.AppendFormat("&spSnoFrom={0}", spSnoFrom);
                inParams.AppendFormat("&spSnoTo={0}", spSnoTo);
                inParams.AppendFormat("&hospRno={0}", hospRno);
                inParams.AppendFormat("&smitDtFrom={0}", smitDtFrom);
                inParams.AppendFormat("&smitDtTo={0}", smitDtTo);
                inParams.AppendFormat("&currentPage={0}", currentPage);
                inParams.AppendFormat("&recordCountPerPage={0}", recordCountPerPage);


                // The same parameter text goes both into the URL query and into the POST body
                // below.
                httpUtil.Url = string.Format("{0}?{1}", GetRestUrl("selectDocList"), inParams.ToString());

                // Logged at DEBUG level before the token step, so the request shows in the log
                // even when token setup fails.
                _logUtil.SaveErrorLog("selectDocList(request): " + inParams.ToString(), logger, "DEBUG");


                Response<DBNull> errResponse = null;
                // On token failure the serialized Response from SetUserToken is returned in place
                // of the server reply, and no request is sent.
                if (!SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }

                // The response text is returned as is, without parsing; any exception, including
                // network errors, goes to the catch below.
                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.PlainText, inParams.ToString(), false);

                _logUtil.SaveErrorLog("selectDocList(response): " + result, logger, "DEBUG");

                return result;

            }
            catch
            {
                // Errors from list endpoints use DocResponse, while single-document endpoints use
                // DocSingleResponse; both are serialized with Result false and an agent error
                // code.
                DocResponse<DBNull> response = new DocResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.selectError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }

        /// <summary>
        /// 전자문서 단건을 조회한다.
        /// </summary>
        /// <param name="ykiho">기관기호 (필수)</param>
        /// <param name="docNo">문서번호 (필수)</param>
        /// <returns>JSON</returns>
        public string selectDoc(string ykiho, string docNo)
        {
            // Fetches one document. Unlike selectDocList, the query starts with docNo and has no
            // leading "&".
            try
            {


                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                StringBuilder inParams = new StringBuilder();

                inParams.AppendFormat("docNo={0}", docNo);
                inParams.AppendFormat("&ykiho={0}", ykiho);

                httpUtil.Url = string.Format("{0}?{1}", GetRestUrl("selectDoc"), inParams.ToString());

                _logUtil.SaveErrorLog("selectDoc(request): " + inParams.ToString(), logger, "DEBUG");


                Response<DBNull> errResponse = null;
                if (!SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }
                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.PlainText, inParams.ToString(), false);

                _logUtil.SaveErrorLog("selectDoc(response): " + result, logger, "DEBUG");

                return result;
            }
            catch
            {
                // Any failure, including a token exception raised before the request, is reported
                // as selectError.
                DocSingleResponse<DBNull> response = new DocSingleResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.selectError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }

        /// <summary>
        /// '문서를 생성한 후 송신*' 기능을 수행한다.
        /// </summary>
        /// <param name="ykiho">기관기호 (필수)</param>
        /// <param name="json">JSON parameters (필수)</param>
        /// <returns>JSON</returns>
        public string createDoc(string ykiho, string json)
        {
            // Sends a new document to be created and transmitted.
            try
            {
                // Runs before the token step and the request, so attachments are uploaded with doc
                // type "1" and the JSON sent below already holds the assigned APND_DATA_NO and
                // FILE_NO values. Upload failures throw and are reported as saveError.
                FindAndUploadFiles(ykiho, "1", ref json);

                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                // The document goes in the body only; the URL has no query string.
                httpUtil.Url = GetRestUrl("createDoc");

                _logUtil.SaveErrorLog("createDoc(request): " + json, logger, "DEBUG");


                Response<DBNull> errResponse = null;
                if (!SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }
                // The JSON body may be compressed depending on gzip.compress; the query-string
                // endpoints always send uncompressed.
                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.ApplicationJson, json, isCompress);

                _logUtil.SaveErrorLog("createDoc(response): " + result, logger, "DEBUG");

                return result;
            }
            catch
            {
                DocSingleResponse<DBNull> response = new DocSingleResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.saveError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }

        /// <summary>
        /// '삭제되지 않은 임시저장 신규문서(문서생성일 최근)를 저장하고 송신하지 않음*' 기능을 수행한다.
        /// </summary>
        /// <param name="ykiho">기관기호 (필수)</param>
        /// <param name="json">JSON parameters (필수)</param>
        /// <returns>JSON</returns>
        public string createTmpDoc(string ykiho, string json)
        {
            // Saves a temporary document without transmitting it; same flow as createDoc but with
            // a different endpoint.
            try
            {
                // Doc type "2" marks uploads for temporary documents, and updateTmpDoc passes the
                // same value.
                FindAndUploadFiles(ykiho, "2", ref json);

                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                httpUtil.Url = GetRestUrl("createTmpDoc");

                _logUtil.SaveErrorLog("createTmpDoc(request): " + json, logger, "DEBUG");


                Response<DBNull> errResponse = null;
                if (!SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }
                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.ApplicationJson, json, isCompress);

                _logUtil.SaveErrorLog("createTmpDoc(response): " + result, logger, "DEBUG");

                return result;
            }
            catch
            {
                DocSingleResponse<DBNull> response = new DocSingleResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.saveError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }

        /// <summary>
        /// 지정한 임시저장 문서번호의 문서를 수정한다.
        /// </summary>
        /// <param name="ykiho">기관기호 (필수)</param>
        /// <param name="json">JSON parameters (필수)</param>
        /// <returns>JSON</returns>
        public string updateTmpDoc(string ykiho, string json)
        {
            // Edits an existing temporary document. Attachments marked for creation are uploaded
            // first, just as when a document is created.
            try
            {
                FindAndUploadFiles(ykiho, "2", ref json);

                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                httpUtil.Url = GetRestUrl("updateTmpDoc");

                _logUtil.SaveErrorLog("updateTmpDoc(request): " + json, logger, "DEBUG");


                Response<DBNull> errResponse = null;
                if (!SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }
                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.ApplicationJson, json, isCompress);

                _logUtil.SaveErrorLog("updateTmpDoc(response): " + result, logger, "DEBUG");

                return result;
            }
            catch
            {
                DocSingleResponse<DBNull> response = new DocSingleResponse<DBNull>();
                response.Result = false;
                // Failures here are reported as updateError rather than saveError.
                response.ErrorCode = "error.agent.updateError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }

        /// <summary>
        /// 삭제되지 않은 임시저장 문서의 '송신문서처리상태'를 '송신대기'로 변경하고 즉시 송신하거나,
        /// '작성중'(삭제되지 않은 임시저장문서의 가장 최근 문서생성일) 문서의 '송신문서처리상태'를 '송신대기'로 변경한다.
        /// </summary>
        /// <param name="ykiho">기관기호 (필수)</param>
        /// <param name="docNo">문서번호 (필수)</param>
        /// <returns>JSON</returns>
        public string updateTmpDocStat(string ykiho, string docNo)
        {
            // Changes a temporary document's transmission status, with docNo and ykiho sent as
            // both query and body.
            try
            {
                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                StringBuilder inParams = new StringBuilder();

                inParams.AppendFormat("docNo={0}", docNo);
                inParams.AppendFormat("&ykiho={0}", ykiho);

                httpUtil.Url = string.Format("{0}?{1}", GetRestUrl("updateTmpDocStat"), inParams.ToString());

                _logUtil.SaveErrorLog("updateTmpDocStat(request): " + inParams.ToString(), logger, "DEBUG");


                Response<DBNull> errResponse = null;
                if (!SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }
                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.PlainText, inParams.ToString(), false);

                _logUtil.SaveErrorLog("updateTmpDocStat(response): " + result, logger, "DEBUG");

                return result;

            }
            catch
            {
                DocSingleResponse<DBNull> response = new DocSingleResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.updateError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }

        /// <summary>
        /// 송신 완료된 문서를 송신 취소한다.
        /// </summary>
        /// <param name="ykiho">기관기호 (필수)</param>
        /// <param name="docNo">문서번호 (필수)</param>
        /// <returns>JSON</returns>
        public string updateSmitDocCncl(string ykiho, string docNo)
        {
            // Cancels transmission of a sent document; the request is built the same way as
            // updateTmpDocStat.
            try
            {
                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                StringBuilder inParams = new StringBuilder();

                inParams.AppendFormat("docNo={0}", docNo);
                inParams.AppendFormat("&ykiho={0}", ykiho);

                httpUtil.Url = string.Format("{0}?{1}", GetRestUrl("updateSmitDocCncl"), inParams.ToString());

                _logUtil.SaveErrorLog("updateSmitDocCncl(request): " + inParams.ToString(), logger, "DEBUG");


                Response<DBNull> errResponse = null;
                if (!SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }
                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.PlainText, inParams.ToString(), false);

                _logUtil.SaveErrorLog("updateSmitDocCncl(response): " + result, logger, "DEBUG");

                return result;
            }
            catch
            {
                DocSingleResponse<DBNull> response = new DocSingleResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.updateError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }

        /// <summary>
        /// 지정한 임시저장문서를 삭제한다.
        /// </summary>
        /// <param name="ykiho">기관기호 (필수)</param>
        /// <param name="docNo">문서번호 (필수)</param>
        /// <returns>JSON</returns>
        public string deleteTmpDoc(string ykiho, string docNo)
        {
            // Deletes a temporary document; failures are reported as deleteError.
            try
            {
                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                StringBuilder inParams = new StringBuilder();

                inParams.AppendFormat("docNo={0}", docNo);
                inParams.AppendFormat("&ykiho={0}", ykiho);

                httpUtil.Url = string.Format("{0}?{1}", GetRestUrl("deleteTmpDoc"), inParams.ToString());

                _logUtil.SaveErrorLog("deleteTmpDoc(request): " + inParams.ToString(), logger, "DEBUG");

                Response<DBNull> errResponse = null;
                if (!SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }
                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.PlainText, inParams.ToString(), false);

                _logUtil.SaveErrorLog("deleteTmpDoc(response): " + result, logger, "DEBUG");

                return result;
            }
            catch
            {
                DocSingleResponse<DBNull> response = new DocSingleResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.deleteError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }

        /// <summary>
        /// 파일을 다운로드한다.
        /// </summary>
        /// <param name="ykiho">기관기호 (필수)</param>
        /// <param name="apndDataNo">첨부자료번호 (필수)</param>
        /// <param name="fileNo">파일번호</param>
        /// <param name="downloadPath">다운로드경로 (필수)</param>
        /// <returns>JSON</returns>
        public string downloadFile(string ykiho, string apndDataNo, string fileNo, string downloadPath)
        {
            try
            {
                // DocFileUpDownloader is accepted where SetUserToken expects an HttpUtil, so the
                // same token header logic applies to file transfers.
                DocFileUpDownloader fileUpDownloader = new DocFileUpDownloader();
                // Download requests go to the file service path (DocServer.File or
                // DocServer.Brk.File), not the REST path.
                fileUpDownloader.Url = GetFileUrl("download");

                Response<DBNull> errResponse = null;
                if (!SetUserToken(fileUpDownloader, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }
                // The downloader reports its own outcome, which is serialized directly; only
                // exceptions reach the catch.
                DocSingleResponse<DBNull> response = fileUpDownloader.Download(apndDataNo, fileNo, downloadPath);
                return JsonConvert.SerializeObject(response);
            }
            catch
            {
                DocSingleResponse<DBNull> response = new DocSingleResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.downloadError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }

        /// <summary>
        /// 에이전트 개선) 파일을 다운로드한다.
        /// </summary>
        /// <param name="apndGrpDocNo">EF-RVINQ-1028 상세조회의 첨부파일그룹문서번호 (필수)</param>
        /// <param name="apndFileId">EF-RVINQ-1029 첨부파일에 대한 리턴값(APND_FILE_ID) (필수)</param>
        /// <param name="downloadPath">다운로드하고자 하는 파일이 저장될 경로 (필수)</param>
        /// <returns>JSON</returns>
        public string downRvStdInqFile(string apndGrpDocNo, string apndFileId, string downloadPath)
        {
            try
            {
                // No token step runs here, so this download works without a token even when
                // Server.UseToken is Y.
                DocFileUpDownloader fileUpDownloader = new DocFileUpDownloader();

                fileUpDownloader.Url = GetFileUrl("downRvStdInqFile");

                DocSingleResponse<DBNull> response = fileUpDownloader.downRvStdInqFile(apndGrpDocNo, apndFileId, downloadPath);

                return JsonConvert.SerializeObject(response);
            }
            catch
            {
                DocSingleResponse<DBNull> response = new DocSingleResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.downloadError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }

        /// <summary>
        /// 표준유효성 XML 파일을 DataSet로 반환한다.
        /// </summary>
        /// <param name="dsData">반환된 standard_valid_data.xml의 DataSet 입니다.</param>
        /// <param name="strErrMsg">실패시 에러 메시지입니다.</param>
        /// <returns>true/false</returns>
        public bool GetStdVldData(ref DataSet dsData, ref string strErrMsg)
        {
            // Loads the standard validation data only once per messageUtil; later calls reuse the
            // cached DataSet, error text and connection flag.
            if (!messageUtil.HasFreeData)
            {
                messageUtil.GetFreeData();
            }

            dsData = messageUtil.DsData;
            strErrMsg = messageUtil.StrErrMsg;

            // The return value is the connection flag from the load, not a check that dsData is
            // non-null.
            return messageUtil.IsConnected;
        }

        public void SaveErrorLog(List<string> lstErrMsg)
        {
            // Writes the caller's messages under the "Eform" category at ERROR level.
            _logUtil.SaveErrorLog(lstErrMsg, "Eform", "ERROR");
        }

        /// <summary>
        /// 문서관련 서비스 API를 호출하기 전, 토큰 인증이 성공적으로 수행될 수 있도록 사전호출하는 함수.
        /// </summary>
        /// <param name="ykiho">기관기호 (필수)</param>
        /// <returns>true/false</returns>
        public bool userToken(string ykiho)
        {
            // Runs only the token step, on a throwaway HttpUtil. The header it gets is discarded,
            // but the shared token and login flag stay set, so later calls find a valid token.
            try
            {
                HttpUtil httpUtil = new HttpUtil();
                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                Response<DBNull> errResponse = null;
                if (!SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    // Keeps the failure so callers such as selectDocLink can inspect the error
                    // code; an exception instead returns false without setting it.
                    _tokenErrorResponse = errResponse;
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region 의약품보험사용내역 조회요청 서비스

        /// <summary>
        /// 의약품보험사용내역 조회요청 목록 조회
        /// </summary>
        /// <param name="reqGb">요청구분 (필수)</param>
        /// <param name="insupTpCd">보험유형구분코드 (필수)</param>
        /// <param name="ykiho">기관기호 (필수)</param>
        /// <param name="rcvNo">접수번호</param>
        /// <param name="rcvYr">접수년도</param>
        /// <param name="ipatOpatTpCd">입원외래구분코드</param>
        /// <param name="spSnoFrom">조회시작일련번호</param>
        /// <param name="spSnoTo">조회끝일련번호</param>
        /// <param name="reRvRcvId">재심사청구접수ID</param>
        /// <param name="reRvMgmtId">재심사청구관리ID</param>
        /// <param name="currentPage">현재 페이지 번호 (필수)</param>
        /// <param name="recordCountPerPage">페이지 당 보여질 게시물의 수 (필수)</param>
        /// <returns>JSON</returns>
        public string selectRevReqDocList(string reqGb, string insupTpCd, string ykiho, string rcvNo, string rcvYr, string ipatOpatTpCd, string spSnoFrom, string spSnoTo,
                                            string reRvRcvId, string reRvMgmtId, string currentPage, string recordCountPerPage)
        {
            // Every argument arrives as a string, including the paging values, and is copied into
            // the query unchanged.
            try
            {
                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                StringBuilder inParams = new StringBuilder();

                inParams.AppendFormat("reqGb={0}", reqGb);
                inParams.AppendFormat("&insupTpCd={0}", insupTpCd);
                inParams.AppendFormat("&ykiho={0}", ykiho);
                inParams.AppendFormat("&rcvNo={0}", rcvNo);
                inParams.AppendFormat("&rcvYr={0}", rcvYr);
                inParams.AppendFormat("&ipatOpatTpCd={0}", ipatOpatTpCd);
                inParams.AppendFormat("&spSnoFrom={0}", spSnoFrom);
                inParams.AppendFormat("&spSnoTo={0}", spSnoTo);
                inParams.AppendFormat("&reRvRcvId={0}", reRvRcvId);
                inParams.AppendFormat("&reRvMgmtId={0}", reRvMgmtId);
                inParams.AppendFormat("&currentPage={0}", currentPage);
                inParams.AppendFormat("&recordCountPerPage={0}", recordCountPerPage);

                httpUtil.Url = string.Format("{0}?{1}", GetRestUrl("selectRevReqDocList"), inParams.ToString());

                _logUtil.SaveErrorLog("selectRevReqDocList(request): " + inParams.ToString(), logger, "DEBUG");

                Response<DBNull> errResponse = null;
                if (!SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }
                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.PlainText, inParams.ToString(), false);

                _logUtil.SaveErrorLog("selectRevReqDocList(response): " + result, logger, "DEBUG");

                return result;
            }
            catch
            {
                DocResponse<DBNull> response = new DocResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.selectError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }

        #endregion

        #region 검사내역 조회요청 서비스
        /// <summary>
        /// 검사건 조회조건 정보를 조회합니다.
        /// </summary>
        /// <param name="reqGb">요청구분</param>
        /// <param name="ykiho">기관기호</param>
        /// <param name="asmCzitmCd">검사건체계검사항목코드</param>
        /// <param name="asmTgtYr">검사대상년도</param>
        /// <param name="exttOno">추출차수</param>
        /// <param name="patNm">환자성명</param>
        /// <param name="patBth">환자생년월일</param>
        /// <param name="quesID">설문지ID</param>
        /// <param name="invtSno">조사표일련번호</param>
        /// <param name="currentPage">현재 페이지 번호</param>
        /// <param name="recordCountPerPage">페이지 당 보여질 게시물의 수</param>
        /// <returns></returns>
        public string selectAsmReqDocList(string reqGb, string ykiho, string asmCzitmCd, string asmTgtYr, string exttOno, string patNm, string patBth, string quesID, string invtSno,
                                            string currentPage, string recordCountPerPage)
        {

            // Builds a query from eleven parameters in this order, checks the token, then posts;
            // errors are reported as selectError.
            try
            {
                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                StringBuilder inParams = new StringBuilder();

                inParams.AppendFormat("reqGb={0}", reqGb);
                inParams.AppendFormat("&ykiho={0}", ykiho);
                inParams.AppendFormat("&asmCzitmCd={0}", asmCzitmCd);
                inParams.AppendFormat("&asmTgtYr={0}", asmTgtYr);
                inParams.AppendFormat("&exttOno={0}", exttOno);
                inParams.AppendFormat("&patNm={0}", patNm);
                inParams.AppendFormat("&patBth={0}", patBth);
                inParams.AppendFormat("&quesID={0}", quesID);
                inParams.AppendFormat("&invtSno={0}", invtSno);
                inParams.AppendFormat("&currentPage={0}", currentPage);
                inParams.AppendFormat("&recordCountPerPage={0}", recordCountPerPage);

                httpUtil.Url = string.Format("{0}?{1}", GetRestUrl("selectAsmReqDocList"), inParams.ToString());

                _logUtil.SaveErrorLog("selectAsmReqDocList(request): " + inParams.ToString(), logger, "DEBUG");

                Response<DBNull> errResponse = null;
                if (!SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }
                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.PlainText, inParams.ToString(), false);

                _logUtil.SaveErrorLog("selectAsmReqDocList(response): " + result, logger, "DEBUG");

                return result;
            }
            catch
            {
                DocResponse<DBNull> response = new DocResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.selectError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }
        #endregion

        #region 진단별입원환자 현황조회 서비스
        /// <summary>
        /// 진단별입원환자 현황 정보를 조회합니다.
        /// </summary>
        /// <param name="reqGb">요청구분</param>
        /// <param name="ykiho">기관기호</param>
        /// <param name="patNm">환자성명</param>
        /// <param name="patJno"> 주민/외국인등록번호 </param>
        /// <param name="patBth">생년월일</param>
        /// <param name="hospRno">병원등록번호</param>
        /// <param name="diagTpCd">진단유형구분코드</param>
        /// <param name="diagFrDd">진단시작일</param>
        /// <param name="diagEndDd">진단종료일</param>
        /// <param name="currentPage">현재 페이지 번호</param>
        /// <param name="recordCountPerPage">페이지 당 보여질 게시물의 수</param>
        /// <returns></returns>
        public string selectDmtReqDocList(string reqGb, string ykiho, string patNm, string patJno, string patBth, string hospRno, string diagTpCd, string diagFrDd, string diagEndDd, string currentPage, string recordCountPerPage)
        {
            // The personal identifiers patNm, patJno and patBth go into the URL query and are
            // written to the DEBUG log along with the rest of the query.
            try
            {
                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                StringBuilder inParams = new StringBuilder();

                inParams.AppendFormat("reqGb={0}", reqGb);
                inParams.AppendFormat("&ykiho={0}", ykiho);
                inParams.AppendFormat("&patNm={0}", patNm);
                inParams.AppendFormat("&patJno={0}", patJno);
                inParams.AppendFormat("&patBth={0}", patBth);
                inParams.AppendFormat("&hospRno={0}", hospRno);
                inParams.AppendFormat("&diagTpCd={0}", diagTpCd);
                inParams.AppendFormat("&diagFrDd={0}", diagFrDd);
                inParams.AppendFormat("&diagEndDd={0}", diagEndDd);
                inParams.AppendFormat("&currentPage={0}", currentPage);
                inParams.AppendFormat("&recordCountPerPage={0}", recordCountPerPage);

                httpUtil.Url = string.Format("{0}?{1}", GetRestUrl("selectDmtReqDocList"), inParams.ToString());

                _logUtil.SaveErrorLog("selectDmtReqDocList(request): " + inParams.ToString(), logger, "DEBUG");

                Response<DBNull> errResponse = null;
                if (!SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }
                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.PlainText, inParams.ToString(), false);

                _logUtil.SaveErrorLog("selectDmtReqDocList(response): " + result, logger, "DEBUG");

                return result;
            }
            catch
            {
                DocResponse<DBNull> response = new DocResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.selectError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }
        #endregion

        #region 요청문서 목록 조회
        /// <summary>
        /// 요청문서 목록을 조회합니다.
        /// </summary>
        /// <param name="reqGb">요청구분</param>
        /// <param name="ykiho">기관기호</param>
        /// <param name="ddType">조회일자구분</param>
        /// <param name="ddTypeFrom">조회시작일</param>
        /// <param name="ddTypeTo">조회종료일</param>
        /// <param name="rcvNo">접수번호</param>
        /// <param name="drgReqDataTpCd">요청자료구분코드</param>
        /// <param name="prsStat">처리상태</param>
        /// <param name="currentPage">현재 페이지 번호</param>
        /// <param name="recordCountPerPage">페이지 당 보여질 게시물의 수</param>
        /// <returns></returns>
        public string selectDrgReqDocList(string reqGb, string ykiho, string ddType, string ddTypeFrom, string ddTypeTo, string rcvNo,
                                            string drgReqDataTpCd, string prsStat, string currentPage, string recordCountPerPage)
        {
            // Same request pattern as the other list endpoints, using the selectDrgReqDocList REST
            // path.
            try
            {
                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                StringBuilder inParams = new StringBuilder();

                inParams.AppendFormat("reqGb={0}", reqGb);
                inParams.AppendFormat("&ykiho={0}", ykiho);
                inParams.AppendFormat("&ddType={0}", ddType);
                inParams.AppendFormat("&ddTypeFrom={0}", ddTypeFrom);
                inParams.AppendFormat("&ddTypeTo={0}", ddTypeTo);
                inParams.AppendFormat("&rcvNo={0}", rcvNo);
                inParams.AppendFormat("&drgReqDataTpCd={0}", drgReqDataTpCd);
                inParams.AppendFormat("&prsStat={0}", prsStat);
                inParams.AppendFormat("&currentPage={0}", currentPage);
                inParams.AppendFormat("&recordCountPerPage={0}", recordCountPerPage);

                httpUtil.Url = string.Format("{0}?{1}", GetRestUrl("selectDrgReqDocList"), inParams.ToString());

                _logUtil.SaveErrorLog("selectDrgReqDocList(request): " + inParams.ToString(), logger, "DEBUG");

                Response<DBNull> errResponse = null;
                if (!SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }
                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.PlainText, inParams.ToString(), false);

                _logUtil.SaveErrorLog("selectDrgReqDocList(response): " + result, logger, "DEBUG");

                return result;
            }
            catch
            {
                DocResponse<DBNull> response = new DocResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.selectError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }
        #endregion

        #region 건별급여비용 검사 목록 조회
        /// <summary>
        /// 건별급여비용 검사 목록 조회
        /// </summary>
        /// <param name="ykiho">기관기호</param>
        /// <param name="asmYm">검사년월</param>
        /// <param name="rcvNo">접수번호</param>
        /// <param name="dmdNo">청구번호</param>
        /// <param name="spSno">명세서일련번호</param>
        /// <param name="insupTpCd">보험유형구분코드</param>
        /// <param name="patNm">환자성명</param>
        /// <param name="hospRno">병원등록번호</param>
        /// <param name="smitYn">송신여부</param>
        /// <param name="currentPage">현재 페이지 번호</param>
        /// <param name="recordCountPerPage">페이지 당 보여질 게시물의 수</param>
        /// <returns></returns>
        public string selectNdrgAsmReqList(string ykiho, string asmYm, string rcvNo, string dmdNo, string spSno, string insupTpCd, string patNm,
                                              string hospRno, string smitYn, string currentPage, string recordCountPerPage)
        {
            // The endpoint path is selectNdrgAsmReqList, but the log lines below use the label
            // selectNdrgAsmReqDocList, which is the text to search for in logs.
            try
            {
                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                StringBuilder inParams = new StringBuilder();

                inParams.AppendFormat("ykiho={0}", ykiho);
                inParams.AppendFormat("&asmYm={0}", asmYm);
                inParams.AppendFormat("&rcvNo={0}", rcvNo);
                inParams.AppendFormat("&dmdNo={0}", dmdNo);
                inParams.AppendFormat("&spSno={0}", spSno);
                inParams.AppendFormat("&insupTpCd={0}", insupTpCd);
                inParams.AppendFormat("&patNm={0}", patNm);
                inParams.AppendFormat("&hospRno={0}", hospRno);
                inParams.AppendFormat("&smitYn={0}", smitYn);
                inParams.AppendFormat("&currentPage={0}", currentPage);
                inParams.AppendFormat("&recordCountPerPage={0}", recordCountPerPage);

                httpUtil.Url = string.Format("{0}?{1}", GetRestUrl("selectNdrgAsmReqList"), inParams.ToString());

                _logUtil.SaveErrorLog("selectNdrgAsmReqDocList(request): " + inParams.ToString(), logger, "DEBUG");

                Response<DBNull> errResponse = null;
                if (!SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }
                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.PlainText, inParams.ToString(), false);

                _logUtil.SaveErrorLog("selectNdrgAsmReqDocList(response): " + result, logger, "DEBUG");

                return result;
            }
            catch
            {
                DocResponse<DBNull> response = new DocResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.selectError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }
        #endregion

        #region 업무담당자 알림 목록 조회
        /// <summary>
        /// 문서별 업무담당자 알림 목록을 조회한다.
        /// </summary>
        /// <param name="reqDataNo">의뢰자료번호 (F16)</param>
        /// <param name="ykiho">기관기호 (필수)</param>
        /// <param name="ntfcTySym">알림유형기호</param>
        /// <returns>JSON</returns>
        public string efomNtfcList(string reqDataNo, string ykiho, string ntfcTySym)
        {
            try
            {
                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                // Here the token step runs before the query is built, and neither the request nor
                // the response is logged.
                Response<DBNull> errResponse = null;
                if (!SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }
                StringBuilder inParams = new StringBuilder();

                inParams.AppendFormat("reqDataNo={0}", reqDataNo);
                inParams.AppendFormat("&ykiho={0}", ykiho);
                inParams.AppendFormat("&ntfcTySym={0}", ntfcTySym);

                httpUtil.Url = string.Format("{0}?{1}", GetRestUrl("efomNtfcList"), inParams.ToString());

                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.PlainText, inParams.ToString(), false);

                return result;
            }
            catch
            {
                // Errors from this list are serialized as DocSingleResponse, unlike the other list
                // endpoints.
                DocSingleResponse<DBNull> response = new DocSingleResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.selectError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }
        #endregion

        #region 의뢰회송 문서 접수상태 변경
        /// <summary>
        /// 의뢰회송 문서의 접수상태를 '접수완료'로 변경한다.
        /// </summary>
        /// <param name="ykiho">기관기호 (필수)</param>
        /// <param name="reqDataNo">의뢰회송번호 (필수)</param>
        /// <returns></returns>
        public string updateReqDocStat(string ykiho, string reqDataNo)
        {
            // Marks a referral document as received; failures are reported as updateError.
            try
            {
                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                StringBuilder inParams = new StringBuilder();

                inParams.AppendFormat("reqDataNo={0}", reqDataNo);
                inParams.AppendFormat("&ykiho={0}", ykiho);

                httpUtil.Url = string.Format("{0}?{1}", GetRestUrl("updateReqDocStat"), inParams.ToString());

                _logUtil.SaveErrorLog("updateReqDocStat(request): " + inParams.ToString(), logger, "DEBUG");


                Response<DBNull> errResponse = null;
                if (!SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }
                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.PlainText, inParams.ToString(), false);

                _logUtil.SaveErrorLog("updateReqDocStat(response): " + result, logger, "DEBUG");

                return result;

            }
            catch
            {
                DocSingleResponse<DBNull> response = new DocSingleResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.updateError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }
        #endregion

        #region 외부차단보안대책
        /// <summary>
        /// e-Document 서버의 서버타입값을 반환합니다.
        /// </summary>
        /// <returns></returns>
        public string getServerType()
        {
            try
            {
                HttpUtil httpUtil = new HttpUtil();
                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                // The institution number comes from the Ykiho setting instead of an argument, and
                // no token step runs.
                var ykiho = System.Configuration.ConfigurationManager.AppSettings["Ykiho"];

                StringBuilder inParams = new StringBuilder();

                // The agent reports its own configured Server.Type to the relay server.
                inParams.AppendFormat("serverType={0}", this.GetServerType());
                inParams.AppendFormat("&ykiho={0}", ykiho);

                httpUtil.Url = string.Format("{0}?{1}", GetRestUrl("getServerType"), inParams.ToString());

                return httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.PlainText, inParams.ToString(), false);
            }
            catch
            {
                var response = new DocSingleResponse<DBNull>();
                response.Result = false;
                // Any failure here is reported as networkError.
                response.ErrorCode = "error.agent.networkError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }

        #endregion


        #region 외부차단보안대책
        /// <summary>
        /// URL주소를 받아 브라우저를 활성화 시키는 함수
        /// </summary>
        /// <param name="callpage">CallBack 호출 URL</param>
        /// <returns>없음</returns>
        public void WebViewer(string callpage)
        {
            // Builds an http or https URL ending in callpage plus ".html" under the fixed web page
            // path.
            string LinkUrl = GetWebUrl(callpage);

            // Starts the URL as a process with no error handling, so a failure to launch reaches
            // the WCF caller as an exception.
            Process process = new Process();
            process.StartInfo.FileName = LinkUrl;
            process.Start();

        }
        #endregion

        #region 재심평가 QA 게시판 조회

        /// <summary>
        /// 재심평가 질의응답 목록
        /// </summary>
        /// <returns></returns>
        public string selectRvStdInqList(string openStDt, string openEdDt, string subject, string gubun1, string gubun2, string sysTpCd, string currentPage, string recordCountPerPage)
        {
            // Inquiry-board list. No token step runs, so it does not depend on Server.UseToken.
            try
            {
                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                StringBuilder inParams = new StringBuilder();

                inParams.AppendFormat("openStDt={0}", openStDt);
                inParams.AppendFormat("&openEdDt={0}", openEdDt);
                inParams.AppendFormat("&subject={0}", subject);
                inParams.AppendFormat("&gubun1={0}", gubun1);
                inParams.AppendFormat("&gubun2={0}", gubun2);
                inParams.AppendFormat("&sysTpCd={0}", sysTpCd);
                inParams.AppendFormat("&currentPage={0}", currentPage);
                inParams.AppendFormat("&recordCountPerPage={0}", recordCountPerPage);

                httpUtil.Url = string.Format("{0}?{1}", GetRestUrl("selectRvStdInqList"), inParams.ToString());

                _logUtil.SaveErrorLog("selectRvStdInqList(request): " + inParams.ToString(), logger, "DEBUG");

                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.PlainText, inParams.ToString(), false);

                _logUtil.SaveErrorLog("selectRvStdInqList(response): " + result, logger, "DEBUG");

                return result;
            }
            catch
            {
                DocResponse<DBNull> response = new DocResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.selectError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }

        /// <summary>
        /// 재심평가 질의응답 상세조회
        /// </summary>
        /// <returns></returns>
        public string selectRvStdInqDetail(string openDt, string seqNo, string matrSeqNo)
        {
            // Fetches one board entry by openDt, seqNo and matrSeqNo, without a token step.
            try
            {
                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                StringBuilder inParams = new StringBuilder();

                inParams.AppendFormat("openDt={0}", openDt);
                inParams.AppendFormat("&seqNo={0}", seqNo);
                inParams.AppendFormat("&matrSeqNo={0}", matrSeqNo);

                httpUtil.Url = string.Format("{0}?{1}", GetRestUrl("selectRvStdInqDetail"), inParams.ToString());

                _logUtil.SaveErrorLog("selectRvStdInqDetail(request): " + inParams.ToString(), logger, "DEBUG");

                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.PlainText, inParams.ToString(), false);

                _logUtil.SaveErrorLog("selectRvStdInqDetail(response): " + result, logger, "DEBUG");

                return result;
            }
            catch
            {
                DocResponse<DBNull> response = new DocResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.selectError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }

        /// <summary>
        /// 재심평가 질의응답 첨부파일
        /// </summary>
        /// <returns></returns>
        public string selectRvStdInqFileList(string apndGrpDocNo)
        {
            // Lists the attachments of a board entry by group document number; the files are
            // fetched with downRvStdInqFile.
            try
            {
                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                StringBuilder inParams = new StringBuilder();

                inParams.AppendFormat("apndGrpDocNo={0}", apndGrpDocNo);

                httpUtil.Url = string.Format("{0}?{1}", GetRestUrl("selectRvStdInqFileList"), inParams.ToString());

                _logUtil.SaveErrorLog("selectRvStdInqFileList(request): " + inParams.ToString(), logger, "DEBUG");

                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.PlainText, inParams.ToString(), false);

                _logUtil.SaveErrorLog("selectRvStdInqFileList(response): " + result, logger, "DEBUG");

                return result;
            }
            catch
            {
                DocResponse<DBNull> response = new DocResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.selectError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }

        #endregion

        #region 문서교환 서비스

        /// <summary>
        /// 직접 입력값으로 문서를 조회하는 기능
        /// </summary>
        /// <param name="ykiho">기관기호 (필수)</param>
        /// <param name="sndRcvTp">송수신구분 (필수)</param>
        /// <param name="inqYkiho">요양기관기호</param>
        /// <param name="inqYadmNm">요양기관명칭</param>
        /// <param name="reqSdbkTp">의뢰회송유형</param>
        /// <param name="reqDataNo">의뢰회송자료번호</param>
        /// <param name="reqSdbkStat">의뢰회송문서상태</param>
        /// <param name="patNm">환자명</param>
        /// <param name="patBirth">환자생년월일</param>
        /// <param name="patSex">환자성별</param>
        /// <param name="smitYn">송신여부 ('Y'/'N')</param>
        /// <param name="delYn">삭제여부 ('Y'/'N')</param>
        /// <param name="suplDataFomCd">전자문서양식코드</param>
        /// <param name="creDtFrom">생성일시FROM</param>
        /// <param name="creDtTo">생성일시TO</param>
        /// <param name="currentPage">현재 페이지 번호 (필수)</param>
        /// <param name="recordCountPerPage">페이지 당 보여질 게시물의 수 (필수)</param>
        /// <returns>JSON</returns>
        public string selectRSDocList(string ykiho, string sndRcvTp, string inqYkiho, string inqYadmNm, string reqSdbkTp, string reqDataNo,
                                        string reqSdbkStat, string patNm, string patBirth, string patSex, string smitYn, string delYn,
                                                string suplDataFomCd, string creDtFrom, string creDtTo, int currentPage, int recordCountPerPage)
        {
            try
            {
                HttpUtil httpUtil = new HttpUtil();
                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                Response<DBNull> errResponse = null;
                // The token is checked before the query is built, so a token failure returns
                // before anything is logged.
                if (!SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }

                StringBuilder inParams = new StringBuilder();

                // Parameters go in a different order from the method signature; the server
                // receives them by name.
                inParams.AppendFormat("&ykiho={0}", ykiho);
                inParams.AppendFormat("&sndRcvTp={0}", sndRcvTp);
                inParams.AppendFormat("&reqSdbkTp={0}", reqSdbkTp);
                inParams.AppendFormat("&reqDataNo={0}", reqDataNo);
                inParams.AppendFormat("&reqSdbkStat={0}", reqSdbkStat);
                inParams.AppendFormat("&inqYkiho={0}", inqYkiho);
                inParams.AppendFormat("&inqYadmNm={0}", inqYadmNm);
                inParams.AppendFormat("&patNm={0}", patNm);
                inParams.AppendFormat("&patBirth={0}", patBirth);
                inParams.AppendFormat("&patSex={0}", patSex);
                inParams.AppendFormat("&smitYn={0}", smitYn);
                inParams.AppendFormat("&delYn={0}", delYn);
                inParams.AppendFormat("&suplDataFomCd={0}", suplDataFomCd);
                inParams.AppendFormat("&creDtFrom={0}", creDtFrom);
                inParams.AppendFormat("&creDtTo={0}", creDtTo);
                inParams.AppendFormat("&currentPage={0}", currentPage);
                inParams.AppendFormat("&recordCountPerPage={0}", recordCountPerPage);


                httpUtil.Url = string.Format("{0}?{1}", GetRestUrl("selectRSDocList"), inParams.ToString());

                _logUtil.SaveErrorLog("selectRSDocList(request): " + inParams.ToString(), logger, "DEBUG");

                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.PlainText, inParams.ToString(), false);

                _logUtil.SaveErrorLog("selectRSDocList(response): " + result, logger, "DEBUG");

                return result;

            }
            catch
            {
                DocResponse<DBNull> response = new DocResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.selectError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }


        /// <summary>
        /// 지정한 임시저장 문서번호의 문서의 의뢰회송번호를 갱신한다.
        /// </summary>
        /// <param name="ykiho">기관기호 (필수)</param>
        /// <param name="docNo">문서번호 (필수)</param>
        /// <param name="reqDataNo">의뢰회송번호 (필수)</param>
        /// <returns>JSON</returns>
        public string updateTmpDocReqSdbkNo(string ykiho, string docNo, string reqDataNo)
        {
            try
            {

                HttpUtil httpUtil = new HttpUtil();
                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                // Checks the token first, then validates reqDataNo, then posts the update.
                Response<DBNull> errResponse = null;

                if (!SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }


                if (!string.IsNullOrEmpty(reqDataNo))
                {
                    // Only the start of the value is anchored, so any value beginning with 19
                    // digits or with a hyphen passes. For example "-" passes, while "123" or a
                    // value with an 18-digit prefix is rejected with invalidReqDataNo.
                    Regex regex = new Regex("^([0-9]{19}|-)");
                    if (!regex.IsMatch(reqDataNo))
                    {
                        return JsonConvert.SerializeObject(new DocSingleResponse<DBNull>()
                        {
                            Result = false,
                            ErrorCode = "error.agent.invalidReqDataNo"
                        });
                    }

                }
                else
                {
                    // A null or empty number throws, and the catch below turns it into updateError
                    // rather than invalidReqDataNo.
                    throw new Exception("REQ_DATA_NO 항목에 의뢰회송번호 또는 -을 입력해 주세요.");
                }
                StringBuilder inParams = new StringBuilder();


                inParams.AppendFormat("ykiho={0}", ykiho);
                inParams.AppendFormat("&docNo={0}", docNo);
                inParams.AppendFormat("&reqDataNo={0}", reqDataNo);

                httpUtil.Url = string.Format("{0}?{1}", GetRestUrl("updateTmpDocReqSdbkNo"), inParams.ToString());

                _logUtil.SaveErrorLog("updateTmpDocReqSdbkNo(request): " + inParams.ToString(), logger, "DEBUG");

                string result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.PlainText, inParams.ToString(), false);

                _logUtil.SaveErrorLog("updateTmpDocReqSdbkNo(response): " + result, logger, "DEBUG");

                return result;
            }
            catch
            {
                DocSingleResponse<DBNull> response = new DocSingleResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.updateError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }

        #endregion



        #endregion

        /// <summary>
        /// Checks that a menu link can be opened for the given institution. The broker server type
        /// is refused. Menu entries are looked up by MENUID in DynamicMenu, and entries flagged for
        /// linking require a matching SSO session. The result carries only success or an error
        /// code.
        /// </summary>
        public string selectLink(string ykiho, string json)
        {
            string sParam = string.Empty;
            string menuID = string.Empty;
            string mnuLnkYN = "N";

            // Read outside the try block, so a missing Server.Type setting throws out of this
            // method instead of returning selectError.
            var Server = System.Configuration.ConfigurationManager.AppSettings["Server.Type"];
            try
            {
                // 외부차단보안대책 - 정적웹사이트 URL 설정
                if (Server.Equals("Brk"))
                {
                    // The broker server type has no web pages to link to, so emptyurl is returned
                    // before the JSON is parsed.
                    DocResponse<DBNull> lresponse = new DocResponse<DBNull>();
                    lresponse.Result = false;
                    lresponse.ErrorCode = "error.agent.emptyurl";

                    _logUtil.SaveErrorLog(messageUtil.SetMessage(lresponse.ErrorCode), logger, "ERROR");

                    return JsonConvert.SerializeObject(lresponse);
                }

                // Malformed JSON throws here and is reported as selectError.
                JObject options = JObject.Parse(json);

                if (options["elements"] != null && options.GetValue("elements").HasValues)
                {
                    // Properties of "elements" other than YKIHO and MENUID become "&key=value"
                    // pairs, and MENUID is captured. For example, {"MENUID":"M1","A":"x","B":"y"}
                    // gives menuID "M1" and sParam "&A=x&B=y".
                    foreach (var item in options.GetValue("elements") as JObject)
                    {
                        if (item.Key != "YKIHO" && item.Key != "MENUID")
                        {
                            sParam = sParam + "&" + item.Key + "=" + item.Value.ToString();
                        }
                        else if (item.Key == "MENUID")
                        {
                            menuID = item.Value.ToString();
                        }
                    }
                }
                // The menu list must have been set before this call; its entries are matched on
                // menuId.
                var objResult = JsonConvert.DeserializeObject<JsonResponse>(DynamicMenu);

                if (objResult.Data != null)
                {
                    var count = objResult.LenOfData();
                    for (int j = 0; j < count; j++)
                    {
                        APIDataJson eObj = objResult.Data[j];
                        // Every entry with a matching menuId is processed, so with duplicates the
                        // last match decides mnuLnkYN.
                        if (menuID == eObj.menuId)
                        {
                            // A matching menu whose URL is about:blank stops with emptyurl, even
                            // if a later entry would match.
                            if (eObj.menuUrlAddr == "about:blank")
                            {
                                DocResponse<DBNull> btnresponse = new DocResponse<DBNull>();
                                btnresponse.Result = false;
                                btnresponse.ErrorCode = "error.agent.emptyurl";

                                _logUtil.SaveErrorLog(messageUtil.SetMessage(btnresponse.ErrorCode), logger, "ERROR");

                                return JsonConvert.SerializeObject(btnresponse);
                            }
                            // The menu URL is put in front of the collected parameters, giving for
                            // example "menuUrl&A=x&B=y".
                            sParam = eObj.menuUrlAddr + sParam;

                            mnuLnkYN = eObj.mnuLnkyn;
                        }
                    }
                }

                // Only menus flagged "Y" go through the SSO checks; any other flag, or no matching
                // menu, goes straight to the success reply.
                if (mnuLnkYN == "Y")
                {
                    // With SSO turned off by the SsoNoUse.Yn setting, a linked menu cannot open
                    // and nossouse is returned.
                    if (System.Configuration.ConfigurationManager.AppSettings["SsoNoUse.Yn"] == "Y")
                    {
                        DocResponse<DBNull> Dresponse = new DocResponse<DBNull>();
                        Dresponse.Result = false;
                        Dresponse.ErrorCode = "error.agent.nossouse";

                        _logUtil.SaveErrorLog(messageUtil.SetMessage(Dresponse.ErrorCode), logger, "ERROR");

                        return JsonConvert.SerializeObject(Dresponse);
                    }

                    // Only the empty string counts as a missing institution number here; a null
                    // ykiho enters this branch.
                    if (ykiho != "")
                    {
                        // 인증서 연결 테스트

                        DocService certificateCheck = new DocService();

                        // A separate instance runs the constructor and the token step; because
                        // token state is static, its result is shared with this instance.
                        if (!certificateCheck.userToken(ykiho))
                        {
                            DocResponse<DBNull> Dresponse = new DocResponse<DBNull>();
                            Dresponse.Result = false;
                            Dresponse.ErrorCode = "error.agent.token";

                            _logUtil.SaveErrorLog(messageUtil.SetMessage(Dresponse.ErrorCode), logger, "ERROR");

                            return JsonConvert.SerializeObject(Dresponse);
                        }

                        StringBuilder ssoToken = new StringBuilder(2000);
                        PublicTokenService.fnGetToken(ssoToken);
                        string sOutString = string.Empty;
                        sOutString = ssoToken.ToString();

                        // The institution number is read as the 8 characters after the
                        // 14-character marker. For example, with the marker at index 5,
                        // Substring(5, 22) takes the marker plus 8 characters and Substring(14, 8)
                        // keeps those 8. If fewer than 22 characters remain from the marker,
                        // Substring throws and the call returns selectError.
                        int iiPos = sOutString.IndexOf("ElmetroOrganNo");
                        if (iiPos != -1)
                        {
                            sOutString = sOutString.Substring(iiPos, 22).Substring(14, 8);
                            if (ykiho != sOutString)
                            {
                                // An SSO session for a different institution is logged out before
                                // the certificate error is returned.
                                PublicTokenService.fnLogOut();
                                DocResponse<DBNull> Dresponse = new DocResponse<DBNull>();
                                Dresponse.Result = false;
                                Dresponse.ErrorCode = "error.agent.certificate";

                                _logUtil.SaveErrorLog(messageUtil.SetMessage(Dresponse.ErrorCode), logger, "ERROR");

                                return JsonConvert.SerializeObject(Dresponse);
                            }
                        }
                        else
                        {
                            // Without the marker the session is logged out and the token is read
                            // again, so the length check below sees the refreshed value.
                            PublicTokenService.fnLogOut();
                            ssoToken.Clear();
                            PublicTokenService.fnGetToken(ssoToken);
                        }

                        // An empty or six-character SSO token opens the SSO browser with the
                        // shared signed data for this ykiho.
                        if (ssoToken.Length == 0 || ssoToken.Length == 6)
                        {
                            PublicTokenService.SsoBrowser(_yadmidSignedDatapath, ykiho);
                        }
                    }
                    else
                    {
                        DocResponse<DBNull> Dresponse = new DocResponse<DBNull>();
                        Dresponse.Result = false;
                        Dresponse.ErrorCode = "error.agent.ykiho";

                        _logUtil.SaveErrorLog(messageUtil.SetMessage(Dresponse.ErrorCode), logger, "ERROR");

                        return JsonConvert.SerializeObject(Dresponse);
                    }
                }

                // Success is logged with the ERROR level label, and the reply carries only
                // msg.common.select and no URL.
                DocResponse<DBNull> response = new DocResponse<DBNull>();
                response.Result = true;
                response.ErrorCode = "msg.common.select";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
            catch
            {
                DocResponse<DBNull> response = new DocResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.selectError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }

        /// <summary>
        /// 로그인 화면
        /// Key :SelectLink 
        /// </summary>
        /// <param name="ykiho">요양기호(IE)</param>
        /// <param name="json">JSON</param>
        /// <returns></returns>
        public string selectDocLink(string ykiho, string json)
        {
            // Runs the SSO checks of selectLink for a login link, without a menu lookup, and
            // applies them on every call, not only to linked menus.
            string sParam = string.Empty;
            string menuID = string.Empty;

            var Server = System.Configuration.ConfigurationManager.AppSettings["Server.Type"];
            try
            {
                // 외부차단보안대책
                if (Server.Equals("Brk"))
                {
                    DocResponse<DBNull> lresponse = new DocResponse<DBNull>();
                    lresponse.Result = false;
                    lresponse.ErrorCode = "error.agent.emptyurl";

                    _logUtil.SaveErrorLog(messageUtil.SetMessage(lresponse.ErrorCode), logger, "ERROR");

                    return JsonConvert.SerializeObject(lresponse);
                }

                if (System.Configuration.ConfigurationManager.AppSettings["SsoNoUse.Yn"] == "Y")
                {
                    DocResponse<DBNull> Dresponse = new DocResponse<DBNull>();
                    Dresponse.Result = false;
                    Dresponse.ErrorCode = "error.agent.nossouse";

                    _logUtil.SaveErrorLog(messageUtil.SetMessage(Dresponse.ErrorCode), logger, "ERROR");

                    return JsonConvert.SerializeObject(Dresponse);
                }

                if (ykiho != "")
                {
                    // 인증서 연결 테스트

                    DocService certificateCheck = new DocService();

                    // Failure only ends the request when the temporary instance recorded an error
                    // code; otherwise the SSO checks below still run.
                    if (!certificateCheck.userToken(ykiho))
                    {
                        string sFailMessage = messageUtil.SetMessage("error.agent.token");
                        _logUtil.SaveErrorLog(sFailMessage, logger, "ERROR");

                        if (!string.IsNullOrEmpty(certificateCheck.TokenErrorResponse.ErrorCode))
                        {
                            DocResponse<DBNull> resp = new DocResponse<DBNull>();
                            resp.Result = false;
                            resp.ErrorCode = "error.agent.token";

                            _logUtil.SaveErrorLog(messageUtil.SetMessage(resp.ErrorCode), logger, "ERROR");

                            return JsonConvert.SerializeObject(resp);
                        }
                    }

                    // From here the steps match selectLink: read the SSO token, compare the 8
                    // characters after the marker with ykiho, log out on mismatch or missing
                    // marker, and open the SSO browser for an empty or six-character token.
                    StringBuilder ssoToken = new StringBuilder(2000);
                    PublicTokenService.fnGetToken(ssoToken);
                    string sOutString = string.Empty;
                    sOutString = ssoToken.ToString();

                    int iiPos = sOutString.IndexOf("ElmetroOrganNo");
                    if (iiPos != -1)
                    {
                        sOutString = sOutString.Substring(iiPos, 22).Substring(14, 8);
                        if (ykiho != sOutString)
                        {
                            PublicTokenService.fnLogOut();
                            DocResponse<DBNull> Dresponse = new DocResponse<DBNull>();
                            Dresponse.Result = false;
                            Dresponse.ErrorCode = "error.agent.certificate";

                            _logUtil.SaveErrorLog(messageUtil.SetMessage(Dresponse.ErrorCode), logger, "ERROR");

                            return JsonConvert.SerializeObject(Dresponse);

                        }
                    }
                    else
                    {
                        PublicTokenService.fnLogOut();
                        ssoToken.Clear();
                        PublicTokenService.fnGetToken(ssoToken);
                    }

                    // Checks the buffer after any re-read above, so a logout followed by an empty
                    // token leads to the browser.
                    if (ssoToken.Length == 0 || ssoToken.Length == 6)
                    {
                        PublicTokenService.SsoBrowser(_yadmidSignedDatapath, ykiho);
                    }

                }
                else
                {
                    DocResponse<DBNull> Dresponse = new DocResponse<DBNull>();
                    Dresponse.Result = false;
                    Dresponse.ErrorCode = "error.agent.ykiho";

                    _logUtil.SaveErrorLog(messageUtil.SetMessage(Dresponse.ErrorCode), logger, "ERROR");

                    return JsonConvert.SerializeObject(Dresponse);
                }

                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                // The JSON is parsed only after the SSO steps, so malformed JSON still turns the
                // call into selectError after any logout or browser launch has already happened.
                JObject options = JObject.Parse(json);

                if (options["elements"] != null && options.GetValue("elements").HasValues)
                {
                    foreach (var item in options.GetValue("elements") as JObject)
                    {
                        if (item.Key != "YKIHO" && item.Key != "MENUID")
                        {
                            sParam = sParam + "&" + item.Key + "=" + item.Value.ToString();
                        }
                        else if (item.Key == "MENUID")
                        {
                            menuID = item.Value.ToString();
                        }
                    }
                }

                DocResponse<DBNull> response = new DocResponse<DBNull>();
                response.Result = true;
                response.ErrorCode = "msg.common.select";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
            catch
            {
                DocResponse<DBNull> response = new DocResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.selectError";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }


        /// <summary>
        /// Dynamic 메뉴 USG 버튼 활성화 팝업 URL을 확인한다. (BIZ_TXT, MENU_NM, MENU_ID)
        /// Key;selectLinkMenuList
        /// </summary>
        /// <param name="biztxt">업무구분</param>
        /// <returns></returns>
        public string selectLinkList(string biztxt)
        {
            // Returns the menu entries that have a URL, optionally filtered by business text. The
            // result is a JSON envelope whose "data" field is itself a JSON string of rows with
            // menuId, biztxt and menunm.
            try
            {


                DataTable dataTable = null;

                // 문자열을 테이블로 파싱
                JObject menu = Newtonsoft.Json.Linq.JObject.Parse(DynamicMenu);
                // When "data" is missing or empty, dataTable stays null and "data" is serialized
                // as null.
                if (menu["data"] != null && menu.GetValue("data").HasValues && menu.ContainsKey("data") == true)
                {
                    // Json.NET builds the DataTable columns from the array's objects, so the
                    // column names follow the menu JSON keys.
                    DataTable menuTable = Newtonsoft.Json.JsonConvert
                    .DeserializeObject<DataTable>(((menu["data"]) as JArray).ToString());

                    DataRow[] drTemp = null;

                    // Only the empty string selects all entries with a URL; a null biztxt goes to
                    // the filter with an empty value.
                    if (biztxt == "")
                    {
                        drTemp = menuTable.Select("menuUrlAddr is not null");
                    }
                    else
                    {

                        string condition = string.Format("menuUrlAddr is not null and biztxt = {0}", "'" + (biztxt ?? string.Empty).Replace("'", "''") + "'");
                        // Single quotes are doubled for the DataTable expression syntax. For
                        // example, biztxt O'K gives "menuUrlAddr is not null and biztxt = 'O''K'".
                        // With no matching rows an empty clone keeps the schema, and the column
                        // projection then keeps only menuId, biztxt and menunm; a missing column
                        // throws and gives wrongurl.
                        drTemp = menuTable.Select(condition);
                    }

                    // 특정 컬럼만 선택하기
                    dataTable = (drTemp.Length > 0 ? drTemp.CopyToDataTable<DataRow>() : menuTable.Clone()).DefaultView.ToTable(false, "menuId", "biztxt", "menunm");

                }

                JObject jres = new JObject();
                // The result field is the string "true", not a JSON boolean.
                jres.Add("result", "true");
                jres.Add("errorCode", "");
                jres.Add("errorMessage", "");
                // The rows are serialized to text first and stored as a string, so callers must
                // parse "data" a second time.
                string sResult = Newtonsoft.Json.JsonConvert.SerializeObject(dataTable);
                jres.Add("data", sResult);

                return Newtonsoft.Json.JsonConvert.SerializeObject(jres);

            }
            catch
            {
                DocResponse<DBNull> response = new DocResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = "error.agent.wrongurl";

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }

        }

        #region Internal Member


        /// <summary>
        /// 서비스 메서드 실행 전에 Token 인증을 처리한다.
        /// </summary>
        /// <param name="httpUtil"></param>
        /// <param name="ykiho"></param>
        /// <param name="errResponse"></param>
        public bool SetUserToken(HttpUtil httpUtil, string ykiho, ref Response<DBNull> errResponse)
        {
            // With token handling off, the HttpUtil is left without a token header and the call
            // always succeeds.
            if (_useToken)
            {
                HResp hr = SetRequestHeader(httpUtil, ykiho, _applicationId);
                if (!hr.Success)
                {
                    // The HResp error code and message are copied so callers can return them
                    // serialized in place of a server reply.
                    errResponse = new Response<DBNull>();
                    errResponse.Result = Enum.HResultEnum.FAILURE;
                    errResponse.ErrorCode = hr.ErrorCode;
                    errResponse.ErrorMessage = hr.ErrorMessage;
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// 문서중계서버 이름을 config 파일에서 반환한다.
        /// </summary>
        /// <returns></returns>
        internal string GetRestUrl(string addUrl)
        {
            string protocol;

            String ipAddress = "";
            String port = "";

            var Server = System.Configuration.ConfigurationManager.AppSettings["Server.Type"];

            try
            {
                // Keys are looked up by Server.Type, for example DocServer.Dev.IPAddress and
                // DocServer.Dev.Port when the type is Dev.
                ipAddress = System.Configuration.ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", Server)];

                port = System.Configuration.ConfigurationManager.AppSettings[string.Format("DocServer.{0}.Port", Server)];
            }
            catch
            {
                throw new InvalidOperationException("config 파일에서 " + string.Format("DocServer.{0}.IPAddress", Server) + " 또는 " + string.Format("DocServer.{0}.Port", Server) + " 에 해당하는 값을 찾을 수 없습니다.");
            }

            string servicePart = string.Empty;

            // The broker type uses its own REST path setting; every other type shares
            // DocServer.Rest.
            if (Server.Equals("Brk"))
            {
                servicePart = System.Configuration.ConfigurationManager.AppSettings["DocServer.Brk.Rest"];
            }
            else
            {
                servicePart = System.Configuration.ConfigurationManager.AppSettings["DocServer.Rest"];
            }

            string secure = System.Configuration.ConfigurationManager.AppSettings["Server.Secure"];

            // Only Y or y selects https; any other value gives http.
            if ((secure.Equals("Y") || secure.Equals("y")))
            {
                protocol = "https";
            }
            else
            {
                protocol = "http";
            }

            return string.Format("{0}://{1}:{2}/{3}/{4}", protocol, ipAddress, port, servicePart, addUrl);
        }

        /// <summary>
        /// 문서중계서버 주소를 config 파일에서 반환한다.
        /// </summary>
        /// <returns></returns>
        private string GetWebUrl(string addUrl)
        {
            string protocol;

            String ipAddress = "";
            String port = "";

            var Server = System.Configuration.ConfigurationManager.AppSettings["Server.Type"];

            try
            {
                ipAddress = System.Configuration.ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", Server)];

                port = System.Configuration.ConfigurationManager.AppSettings[string.Format("DocServer.{0}.Port", Server)];
            }
            catch
            {
                throw new InvalidOperationException("config 파일에서 " + string.Format("DocServer.{0}.IPAddress", Server) + " 또는 " + string.Format("DocServer.{0}.Port", Server) + " 에 해당하는 값을 찾을 수 없습니다.");
            }

            string servicePart = string.Empty;

            servicePart = "efweb/page";

            addUrl = addUrl + ".html";


            string secure = System.Configuration.ConfigurationManager.AppSettings["Server.Secure"];

            if ((secure.Equals("Y") || secure.Equals("y")))
            {
                protocol = "https";
            }
            else
            {
                protocol = "http";
            }

            return string.Format("{0}://{1}:{2}/{3}/{4}", protocol, ipAddress, port, servicePart, addUrl);
        }

        /// <summary>
        /// 에이전트 서버 타입을 config 파일에서 반환한다.
        /// </summary>
        /// <returns></returns>
        private string GetServerType()
        {
            // The raw Server.Type setting, also used to choose keys in the URL builders.
            return System.Configuration.ConfigurationManager.AppSettings["Server.Type"];
        }

        /// <summary>
        /// 문서중계서버 파일주소를 config 파일에서 반환한다.
        /// </summary>
        /// <returns></returns>
        private string GetFileUrl(string addUrl = null)
        {
            string protocol;

            String ipAddress = "";
            String port = "";
            var Server = System.Configuration.ConfigurationManager.AppSettings["Server.Type"];

            try
            {
                ipAddress = System.Configuration.ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", Server)];

                port = System.Configuration.ConfigurationManager.AppSettings[string.Format("DocServer.{0}.Port", Server)];
            }
            catch
            {
                throw new InvalidOperationException("config 파일에서 " + string.Format("DocServer.{0}.IPAddress", Server) + " 또는 " + string.Format("DocServer.{0}.Port", Server) + " 에 해당하는 값을 찾을 수 없습니다.");
            }

            string servicePart = string.Empty;

            if (Server.Equals("Brk"))
            {
                servicePart = System.Configuration.ConfigurationManager.AppSettings["DocServer.Brk.File"];
            }
            else
            {
                servicePart = System.Configuration.ConfigurationManager.AppSettings["DocServer.File"];
            }

            string secure = System.Configuration.ConfigurationManager.AppSettings["Server.Secure"];

            if ((secure.Equals("Y") || secure.Equals("y")))
            {
                protocol = "https";
            }
            else
            {
                protocol = "http";
            }

            if (addUrl == null)
            {
                return string.Format("{0}://{1}:{2}/{3}", protocol, ipAddress, port, servicePart);
            }
            return string.Format("{0}://{1}:{2}/{3}/{4}", protocol, ipAddress, port, servicePart, addUrl);
        }

        /// <summary>
        /// 문서생성의 경우 첨부파일건을 검색하여 해당 건으로 문서포맷을 순회하면서
        /// 다건 업로드(이어올리기) 기능 for (3.7대응)
        /// </summary>
        /// <param name="ykiho"></param>
        /// <param name="doc_type"></param>
        /// <param name="json"></param>
        internal void FindAndUploadFiles(string ykiho, string doc_type, ref string json)
        {
            // Uploads files listed under elements.APND_DATA_NO and writes the server numbers back
            // into the JSON. The first entry is sent with no group number, so the server assigns
            // one; the following entries pass the first entry's APND_DATA_NO, which by then holds
            // the assigned value, so all files join the same group.
            JObject options = JObject.Parse(json);

            bool bChanged = false;
            // JSON without elements or APND_DATA_NO is left exactly as passed in.
            if (options["elements"] != null && options.GetValue("elements").HasValues)
            {
                JObject elements = options.GetValue("elements") as JObject;
                if (elements.ContainsKey("APND_DATA_NO"))
                {
                    JArray apndDataNoList = elements["APND_DATA_NO"] as JArray;
                    for (int i = 0; i < apndDataNoList.Count; i++)
                    {
                        string strBefApndDataNo = string.Empty;

                        JObject apndObj = apndDataNoList[i] as JObject;

                        // args refers to the same JObject held in the array, so changes
                        // UploadFiles makes through the ref parameter update options directly.
                        JObject args = apndObj;

                        if (i > 0)
                        {
                            // Read again on each pass so that later entries use the number written
                            // back by the first upload; if the first entry was not uploaded, its
                            // original value is used.
                            strBefApndDataNo = apndDataNoList[0]["APND_DATA_NO"].ToString();
                        }

                        // Only entries whose TYPE is apnd_data are uploaded; others keep their
                        // values.
                        if (apndObj.ContainsKey("TYPE") && apndObj["TYPE"].ToString().Equals("apnd_data"))
                        {
                            if (UploadFiles(ykiho, strBefApndDataNo, doc_type, ref args))
                            {
                                bChanged = true;
                            }
                        }
                    }
                }
            }
            // The JSON is serialized again only when something was uploaded, so untouched input
            // keeps its original formatting.
            if (bChanged)
            {
                json = JsonConvert.SerializeObject(options);
            }
        }

        /// <summary>
        /// 첨부파일 업로드 (3.7대응)
        /// </summary>
        /// <param name="ykiho"></param>
        /// <param name="strBefApndDataNo"></param>
        /// <param name="doc_type"></param>
        /// <param name="apndObj"></param>
        /// <returns></returns>
        private bool UploadFiles(string ykiho, string strBefApndDataNo, string doc_type, ref JObject apndObj)
        {
            // Uploads one entry when its ROW_STAT is C in any case and reports whether it did.
            // Failures throw, so FindAndUploadFiles stops and its caller reports an error.
            bool bChanged = false;

            // A new uploader per file keeps each upload's token header and URL separate.
            DocFileUpDownloader fileUpDownloader = new DocFileUpDownloader();
            fileUpDownloader.SecurityType = HSecurityTypeEnum.NonTLS;
            fileUpDownloader.Url = GetFileUrl("upload");

            string strApndDataNo = strBefApndDataNo; // APND_DATA_NO
            // A missing property gives an empty string through Convert.ToString, so optional
            // fields are sent as empty.
            string form_type = Convert.ToString(apndObj.GetValue("FORM_TYPE")); // Form Type
            string insup_tp_cd = Convert.ToString(apndObj.GetValue("INSUP_TP_CD")); // Insup_Tp_Cd
            string fom_ref_biz_tp_cd = Convert.ToString(apndObj.GetValue("FOM_REF_BIZ_TP_CD"));
            if (apndObj.GetValue("ROW_STAT").ToString().ToUpper().Equals("C"))
            {
                string strLocalFilePth = "";
                JProperty eLocalFilePth = apndObj.Property("LOCAL_FILE_PTH");

                if (eLocalFilePth != null)
                {
                    strLocalFilePth = eLocalFilePth.Value.ToString();
                }

                // A row marked for creation must name a local file; otherwise the upload is
                // refused with an exception.
                if (string.IsNullOrEmpty(strLocalFilePth))
                {
                    throw new InvalidOperationException("업로드할 파일이 지정되지 않아 파일 업로드를 실패하였습니다.");
                }

                // FileInfo supplies the absolute path and the bare file name sent with the upload.
                FileInfo fileInfo = new FileInfo(strLocalFilePth);

                DocFileInfo docFileInfo = new DocFileInfo();

                // 첨부자료번호가 없다면 '0'으로 업로드한다.(다건등록의 경우 무조건 첫건은 '0'으로 보냄)
                docFileInfo.ApndDataNo = string.IsNullOrEmpty(strApndDataNo) ? "0" : strApndDataNo;
                docFileInfo.LocalFilePth = fileInfo.FullName;
                docFileInfo.ApndFileNm = fileInfo.Name;
                docFileInfo.formtype = form_type;
                docFileInfo.DocType = doc_type;
                docFileInfo.InsupTpCd = insup_tp_cd;
                docFileInfo.FomRefBizTpCd = fom_ref_biz_tp_cd;

                // The token is checked for every file, so a token failure partway through stops
                // after the files already uploaded.
                Response<DBNull> errResponse = null;
                if (!SetUserToken(fileUpDownloader, ykiho, ref errResponse))
                {
                    throw new Exception(errResponse.ErrorMessage);
                }

                // The server replies with the stored file's FileNo and the group ApndDataNo.
                DocSingleResponse<DocFileInfo> uploadResponse = fileUpDownloader.Upload<DocSingleResponse<DocFileInfo>>(docFileInfo);

                // A refused upload throws the server's message, which the caller's catch turns
                // into saveError or updateError.
                if (!uploadResponse.Result)
                {
                    throw new Exception(uploadResponse.ErrorMessage);
                }

                // Both properties must already exist on the entry, because Property returns null
                // when they are absent.
                apndObj.Property("FILE_NO").Value = uploadResponse.Data.FileNo;
                apndObj.Property("APND_DATA_NO").Value = uploadResponse.Data.ApndDataNo;

                strApndDataNo = uploadResponse.Data.ApndDataNo;

                bChanged = true;
            }
            return bChanged;
        }

        /// <summary>
        /// 에이전트 개선) URL 주소 반환 기능
        /// </summary>
        /// <param name="addUrl"></param>
        /// <returns></returns>
        private string GetRestUrlUpdate(string addUrl)
        {
            // Same as GetRestUrl except that it always uses DocServer.Rest, even for the broker
            // server type.
            string protocol;

            String ipAddress = "";
            String port = "";

            var Server = System.Configuration.ConfigurationManager.AppSettings["Server.Type"];

            try
            {
                ipAddress = System.Configuration.ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", Server)];

                port = System.Configuration.ConfigurationManager.AppSettings[string.Format("DocServer.{0}.Port", Server)];
            }
            catch
            {
                throw new InvalidOperationException("config 파일에서 " + string.Format("DocServer.{0}.IPAddress", Server) + " 또는 " + string.Format("DocServer.{0}.Port", Server) + " 에 해당하는 값을 찾을 수 없습니다.");
            }

            string servicePart = string.Empty;

            servicePart = System.Configuration.ConfigurationManager.AppSettings["DocServer.Rest"];

            string secure = System.Configuration.ConfigurationManager.AppSettings["Server.Secure"];

            if ((secure.Equals("Y") || secure.Equals("y")))
            {
                protocol = "https";
            }
            else
            {
                protocol = "http";
            }

            return string.Format("{0}://{1}:{2}/{3}/{4}", protocol, ipAddress, port, servicePart, addUrl);
        }

        /// <summary>
        /// 에이전트 개선) 문서중계서버 주소 URL 설정, 전자문서접수조회 브라우저가 실행되도록함
        /// 외부차단보안대책 - 서버 타입별로 적용하도록 수정
        /// </summary>
        /// <returns></returns>
        private string GetDocLink()
        {
            // Builds the document inquiry page URL. For the broker type the host is the first key
            // group whose IP setting is not the empty string, tried in this order: DocServer,
            // Server, ChunaServer. A missing key returns null, which is not equal to "", so that
            // group is chosen; if all are empty, ipAddress and port stay empty. Other types use
            // the DocServer keys.
            string protocol;
            String ipAddress = "";
            String port = "";

            var Server = System.Configuration.ConfigurationManager.AppSettings["Server.Type"];

            try
            {
                if (Server == "Brk")
                {
                    if (System.Configuration.ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", Server)] != "")
                    {
                        ipAddress = System.Configuration.ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", Server)];

                        port = System.Configuration.ConfigurationManager.AppSettings[string.Format("DocServer.{0}.Port", Server)];
                    }
                    else if (System.Configuration.ConfigurationManager.AppSettings[string.Format("Server.{0}.IPAddress", Server)] != "")
                    {
                        ipAddress = System.Configuration.ConfigurationManager.AppSettings[string.Format("Server.{0}.IPAddress", Server)];

                        port = System.Configuration.ConfigurationManager.AppSettings[string.Format("Server.{0}.Port", Server)];
                    }
                    else if (System.Configuration.ConfigurationManager.AppSettings[string.Format("ChunaServer.{0}.IPAddress", Server)] != "")
                    {
                        ipAddress = System.Configuration.ConfigurationManager.AppSettings[string.Format("ChunaServer.{0}.IPAddress", Server)];

                        port = System.Configuration.ConfigurationManager.AppSettings[string.Format("ChunaServer.{0}.Port", Server)];
                    }

                }
                else
                {
                    ipAddress = System.Configuration.ConfigurationManager.AppSettings[string.Format("DocServer.{0}.IPAddress", Server)];

                    port = System.Configuration.ConfigurationManager.AppSettings[string.Format("DocServer.{0}.Port", Server)];
                }
            }
            catch
            {
                throw new InvalidOperationException("config 파일에서 " + string.Format("DocServer.{0}.IPAddress", Server) + " 또는 " + string.Format("DocServer.{0}.Port", Server) + " 에 해당하는 값을 찾을 수 없습니다.");
            }

            string servicePart = string.Empty;

            // A fixed page path with its query string, so the result has no extra segment after
            // it.
            servicePart = "efweb/index.do?SSOServiceType=C&MENU_ID=EF02010099&SHOW_YN=Y";

            string secure = System.Configuration.ConfigurationManager.AppSettings["Server.Secure"];


            if ((secure.Equals("Y") || secure.Equals("y")))
            {
                protocol = "https";
            }
            else
            {
                protocol = "http";
            }
            return string.Format("{0}://{1}:{2}/{3}", protocol, ipAddress, port, servicePart);
        }
        #endregion
    }
}
