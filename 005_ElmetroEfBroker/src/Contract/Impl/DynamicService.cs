/*
 * Acts as a single-instance service (`InstanceContextMode.Single`) that receives dynamic JSON
 * requests and routes each one by its function name. The constructor reads settings from the
 * startup-folder config file and builds the token client. It then calls the document server twice:
 * once for the function table held in `dtSelectMenu`, and once for the menu JSON kept in
 * `DynamicMenu`. `requestData` reads `elements`, attaches a token header when tokens are enabled,
 * and then hands the request to `DocService`, to the local `selectLinkList`, or to
 * `DynamicMcService` for business type "03". Any other function is posted to the URL found in the
 * table. Token state is shared through the static fields of `PublicTokenService` and the static
 * `_yadmidSignedDatapath`, so every request sees the same login.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Elmetro.Ef.Broker.Model.Common;
using Elmetro.Di.Api.Model.Response;
using Elmetro.Di.Api.Util;
using Elmetro.Di.Api.Enum;
using Elmetro.Ef.Broker.Enum;
using Elmetro.Token.Model;
using Elmetro.Token.Service;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Newtonsoft.Json.Converters;
using Elmetro.Ef.Broker.Contract.Impl.McService;
using System.Data.SqlClient;


namespace Elmetro.Ef.Broker.Contract.Impl
{
    /// <summary>
    /// 동적서비스 컨트렉
    /// </summary>
    [Guid("9157D4E1-0375-4728-BA39-BC6F1DCFA51B")]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class DynamicService : IDynamicService
    {
        private Type _serviceType;
        /// <summary>
        /// Replaced in the constructor by the "Server.ApplicationId" setting. `GetAppConfig`
        /// returns an empty string for a missing key, so this default is then overwritten with "".
        /// </summary>
        private string _applicationId = "IE";

        private static AuthToken _publicToken;                      //공용토큰	
        /// <summary>
        /// Caches the signed data from `GetSignedData`. While it is non-empty, `RequestToken`
        /// reuses it instead of signing again. Callers clear it to force a fresh signature: on
        /// re-login, on expiry, on logged-out status and in `HClearToken`.
        /// </summary>
        public static string _yadmidSignedDatapath;                 //공인인증정보
        private TokenService _tokenService;                         //토큰서비스
        /// <summary>
        /// True only when "Server.UseToken" is "Y" in any letter case. When false, `SetUserToken`
        /// returns true without touching the request headers.
        /// </summary>
        private bool _useToken = false;                             //토큰 사용 여부
        /// <summary>
        /// Holds the raw `selectStdFomList` response with escaped slashes undone. It is static, so
        /// each newly built instance overwrites it.
        /// </summary>
        public static string stdFomList;
        /// <summary>
        /// Rows of the `data` array from `selectStdFomList`; lookups read the `funcNm`, `bizTpCd`
        /// and `urlAddr` columns. It stays null when that array is missing or empty. A later
        /// `Select` then throws, and the request methods report this as `error.agent.saveError`.
        /// </summary>
        DataTable dtSelectMenu = null;
		/// <summary>
		/// Menu JSON from `selectLinkUrl`. `selectLinkList` parses it on every call, and the
		/// constructor also copies it into `DocService.DynamicMenu`.
		/// </summary>
		public static String DynamicMenu;
        /// <summary>
        /// Native cdecl export, called together with `fnLogOut` when the user agrees to log in
        /// again under a different institution code.
        /// </summary>
        [DllImport("AxELMETRO_C_Module.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr C_InitPwd();
        [DllImport("KAccessCSAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int fnLogOut();
        /// <summary>
        /// Loaded with standard validation data in the constructor. It also supplies error message
        /// text and the data returned by `GetStdVldData`.
        /// </summary>
        MessageUtil messageUtil = new MessageUtil();
        /// <summary>
        /// `GetSafeUninitializedObject` creates the logger without running any `LogUtil`
        /// constructor or field initializers.
        /// </summary>
        private static LogUtil _logUtil = System.Runtime.Serialization.FormatterServices.GetSafeUninitializedObject(typeof(LogUtil)) as LogUtil;
        /// <summary>
        /// Folder combined with `_configFileName` whenever `GetAppConfig(key)` builds the config
        /// path.
        /// </summary>
        private string currentPath = System.Windows.Forms.Application.StartupPath;
        private string _configFileName = "belrinex.exe.config";
        private static readonly string logger = "Dynamic";

        /// <summary>
        /// Work is done in order: token client, application id, token switch, validation data, then
        /// two bodiless POSTs to the document server. A network or JSON parse failure here is
        /// thrown out of the constructor, and the service instance is not created.
        /// </summary>
        public DynamicService()
        {
            _serviceType = Type.GetType("Elmetro.Di.Api.Contract.Impl.DynamicService");

            String tokenRestUrl = GetRestUrl("auth");
            _tokenService = new TokenService(tokenRestUrl);

            _applicationId = GetAppConfig("Server.ApplicationId");

            // A missing key gives "" here, so tokens stay disabled unless the setting is present.
            if (GetAppConfig("Server.UseToken").ToUpper().Equals("Y"))
            {
                _useToken = true;
            }

            messageUtil.GetStdVldData();

            HttpUtil httpUtil = new HttpUtil();
            httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;
            String responseMsg = string.Empty;
            // The function list comes from the DocServer settings, not the DynamicServer settings
            // used for the token URL.
            httpUtil.Url = GetDocRestUrl("selectStdFomList");
            httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;
            responseMsg = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.ApplicationJson);

            // The logged copy drops every backslash, while the stored value below only turns "\/"
            // into "/".
            _logUtil.SaveErrorLog("selectStdFomList(request): ", logger, "DEBUG");
            _logUtil.SaveErrorLog("selectStdFomList(response): " + responseMsg.Replace("\\", ""), logger, "DEBUG");
           
             // Escaped slashes (\/) are unescaped before the response is parsed; other escapes stay.
             stdFomList = responseMsg.Replace("\\/", "/");


            JsonResponse jsonResponse = JsonConvert.DeserializeObject<JsonResponse>(stdFomList);

            JObject jsonObject = JObject.Parse(stdFomList);

            // The null check runs first and short-circuits. An empty array fails `HasValues` and
            // leaves `dtSelectMenu` null.
            if (jsonObject["data"] != null && jsonObject.GetValue("data").HasValues && jsonObject.ContainsKey("data"))
            {
                JArray stdList = jsonObject["data"] as JArray;
                // Newtonsoft builds the DataTable columns from the JSON objects. The later lookups
                // need `funcNm`, `bizTpCd` and `urlAddr` to be present.
                dtSelectMenu = JsonConvert.DeserializeObject<DataTable>(stdList.ToString());
            }
         

            httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;
            // Second call, for the link menu later served by `selectLinkList` and `DocService`.
            httpUtil.Url = GetDocRestUrl("selectLinkUrl");
            httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;
            responseMsg = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.ApplicationJson);

            _logUtil.SaveErrorLog("selectLink(request): ", logger, "DEBUG");
            _logUtil.SaveErrorLog("selectLink(response): " + responseMsg.Replace("\\", ""), logger, "DEBUG");
            responseMsg = responseMsg.Replace("\\/", "/");

            // Both statics get the same string, so this class and `DocService` filter the same
            // menu.
            DynamicMenu = DocService.DynamicMenu = responseMsg;
            return;

        }

        #region SetRequestHeader
        /// <summary>
        /// Makes sure a valid shared token exists for `yadmId` and then sets `httpUtil.TokenHeader`
        /// from it. It returns an `HResp` instead of throwing, except for the expiry conversions
        /// outside the try block. Order matters: the institution mismatch check runs first, then
        /// new-token, re-login or refresh, then storing the encrypted code, an optional SSO step,
        /// and finally setting the login flag.
        /// </summary>
        private HResp SetRequestHeader(HttpUtil httpUtil, string yadmId, string applicationId)
        {
            HResp hResp = null;
            // The mismatch case: a token exists and is logged in, but was issued for a different
            // institution code than this request.
            if (PublicTokenService._publicToken != null && PublicTokenService._publicToken.UserId != yadmId && PublicTokenService._TokenLoginStatus)
            {
                // "Yes" runs the native logout, clears the cached signature and requests a new
                // token. "No" fails with `Certificate_Error` and leaves the current token in
                // place.
                if (MessageBox.Show("현재 타 기관기호로 로그인되어 있습니다.\n다시 로그인 하시겠습니까?", "ELMETRO e-Form Agent", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    C_InitPwd();                              
                    fnLogOut();
                    PublicTokenService._TokenLoginStatus = false;
                    _logUtil.SaveErrorLog("Token LogOut Ok!", "Token", "INFO");
                    _yadmidSignedDatapath = "";
              
                    hResp = RequestToken(yadmId, applicationId);
                    if (!hResp.Success)
                    {
                        return hResp;
                    }
                }
                else
                {
                    hResp = new HResp();
                    hResp.Success = false;
                    hResp.ErrorCode = "Certificate_Error";
                    hResp.ErrorMessage = "현재 타 기관기호로 로그인되어 있습니다.";
                    return hResp;
                }
            }

            // `ExpiredDate` and `GetTimeStamp()` are compared as 64-bit integers. A non-numeric
            // value throws `FormatException` here, outside the try block.
            if (PublicTokenService._publicToken == null || Convert.ToInt64(PublicTokenService._publicToken.ExpiredDate) < Convert.ToInt64(_tokenService.GetTimeStamp()))
            {
                _yadmidSignedDatapath = "";
                hResp = RequestToken(yadmId, applicationId);
                if (!hResp.Success)
                {
                    return hResp;
                }
            }
            else if (!PublicTokenService._TokenLoginStatus)
            {
                _yadmidSignedDatapath = "";
                hResp = RequestToken(yadmId, applicationId);
                if (!hResp.Success)
                {
                    return hResp;
                }
            }
            else if (PublicTokenService._publicToken != null && Convert.ToInt64(PublicTokenService._publicToken.ExpiredDate) - 100000 < Convert.ToInt64(_tokenService.GetTimeStamp()))
            {
                hResp = UpdateToken();
                if (!hResp.Success)
                {
                    return hResp;
                }
            }

            // The encrypted institution code is written to the "Ykiho" appSettings entry on every
            // successful check, not only when a token is issued.
            string yadmidEncrypt = EncryptionUtil.EncryptStringToBytes(yadmId);
            PublicTokenService.SetValueBySectionNameAndKey("appSettings", "Ykiho", yadmidEncrypt);


            hResp = new HResp();
            try
            {
                // The SSO step runs only when "SsoNoUse.Yn" is exactly "N". A missing key gives ""
                // and skips it.
                if (GetAppConfig("SsoNoUse.Yn") == "N")
                {
                    StringBuilder strToken = new StringBuilder(2000);

                    PublicTokenService.fnGetToken(strToken);

                    // The native call fills a buffer of capacity 2000. When the result has length
                    // 0 or 6, the SSO browser is opened with the cached signed data.
                    if (strToken.Length == 0 || strToken.Length == 6)
                    {
                        PublicTokenService.SsoBrowser(_yadmidSignedDatapath, yadmId);
                    }
                }
                // Set after the first successful pass, so later calls with a valid token skip the
                // logged-out re-request branch.
                if (!PublicTokenService._TokenLoginStatus)
                {
                    PublicTokenService._TokenLoginStatus = true;
                    _logUtil.SaveErrorLog("Token Create Ok!", "Token", "INFO");

                }
          

                // The header is built from whatever shared token the steps above left in place.
                RequestHeader tokenHeader = _tokenService.GetRequestHeader(PublicTokenService._publicToken);

                if (tokenHeader.Success)
                {
                        httpUtil.TokenHeader = tokenHeader;
                        hResp.Success = true;
                        return hResp;
                }
                else
                {
                    hResp.Success = false;
                    hResp.ErrorCode = tokenHeader.ErrorCd;
                    hResp.ErrorMessage = tokenHeader.ErrorMessage;
                }

                    return hResp;
               
            }
            catch (System.Exception ex)
            {
                hResp.Success = false;
                hResp.ErrorCode = "Token_Error";
                hResp.ErrorMessage = ex.Message;
            
                return hResp;
            }
        }
        #endregion

        #region SetRequestHeader
        /// <summary>
        /// A throwing variant of the header setup. It only handles a missing or expired token and
        /// near-expiry refresh. It does not check the institution or the login status, and it
        /// returns the header instead of attaching it.
        /// </summary>
        private RequestHeader SetRequestHeader(string yadmId, string applicationId)
        {
            if (PublicTokenService._publicToken == null || Convert.ToInt64(PublicTokenService._publicToken.ExpiredDate) < Convert.ToInt64(_tokenService.GetTimeStamp()))
            {
                HResp hResp = RequestToken(yadmId, applicationId);
                if (!hResp.Success)
                {
                    throw new System.Exception(string.Format(hResp.ErrorMessage));
                }
            }
            else if (PublicTokenService._publicToken != null && Convert.ToInt64(PublicTokenService._publicToken.ExpiredDate) - 100000 < Convert.ToInt64(_tokenService.GetTimeStamp()))
            {
                HResp hResp = UpdateToken();
                if (!hResp.Success)
                {
                    throw new System.Exception(string.Format("토큰 서버 오류 {0}", hResp.ErrorMessage));
                }
            }

            return _tokenService.GetRequestHeader(PublicTokenService._publicToken);
        }
        #endregion

        #region RequestToken
        /// <summary>
        /// 토큰 요청
        /// </summary>
        /// <param name="yadmId">요양기관번호</param>
        /// <param name="applicationId">사용자앱아이디</param>
        /// <returns></returns>
        private HResp RequestToken(string yadmId, string applicationId)
        {
            // Works in two stages. First it gets signed data, only if none is cached. Then it
            // exchanges the signed data for a token. On success the shared token is replaced; on
            // any failure after signing it is set to null, so the next check requests again.
            HResp hResp = new HResp();

            // A cached signature is reused as is. Callers empty `_yadmidSignedDatapath` when a new
            // signature is needed.
            if (string.IsNullOrEmpty(_yadmidSignedDatapath))
            {
                try
                {
                    Sign sign = _tokenService.GetSignedData(yadmId);
                    if (sign.Success)
                    {
                        _yadmidSignedDatapath = sign.SigData;
                    }
                    else
                    {
                        _yadmidSignedDatapath = string.Empty;
                        hResp.ErrorCode = sign.ErrorCd;
                        hResp.Success = false;
                        hResp.ErrorMessage = sign.ErrorMessage;
                        return hResp;
                    }
                }
                catch (System.Exception ex)
                {
                    _yadmidSignedDatapath = string.Empty;
                    hResp.Success = false;
                    hResp.ErrorCode = "Unknown_Error";
                    hResp.ErrorMessage = ex.Message;
                    return hResp;
                }
            }

            // Also catches a signing call that reports success but returns empty signed data.
            if (string.IsNullOrEmpty(_yadmidSignedDatapath))
            {
                PublicTokenService._publicToken = null;
                hResp.Success = false;
                hResp.ErrorCode = "Certificate_Error";
                hResp.ErrorMessage = "인증서 정보를 가져올 수 없습니다.";
                return hResp;
            }

            try
            {
                AuthToken authToken = _tokenService.RequestToken(applicationId, yadmId, _yadmidSignedDatapath);

                if (authToken.Success)
                {
                    PublicTokenService._publicToken = authToken;
                    hResp.Success = true;
                    return hResp;
                }
                else
                {
                    PublicTokenService._publicToken = null;
                    hResp.Success = false;
                    hResp.ErrorCode = "Token_Error";
                    hResp.ErrorMessage = authToken.ErrorMessage;
                    return hResp;
                }
            }
            catch (System.Exception ex)
            {
                PublicTokenService._publicToken = null;
                hResp.Success = false;
                hResp.ErrorCode = "Unknown_Error";
                hResp.ErrorMessage = ex.Message;
                return hResp;
            }
        }
        #endregion

        #region UpdateToken
        /// <summary>
        /// 토큰 갱신
        /// </summary>
        private HResp UpdateToken()
        {
            // Refreshes the current shared token. Unlike `RequestToken`, a failed or null refresh
            // leaves `PublicTokenService._publicToken` unchanged.
            HResp hResp = new HResp();

            try
            {
                AuthToken authToken = _tokenService.UpdateToken(PublicTokenService._publicToken);
                if (authToken != null)
                {
                    if (authToken.Success)
                    {
                        PublicTokenService._publicToken = authToken;
                        hResp.Success = true;
                        return hResp;
                    }
                    else
                    {
                        hResp.Success = false;
                        hResp.ErrorCode = "Token_Error";
                        hResp.ErrorMessage = authToken.ErrorMessage;
                        return hResp;
                    }
                }
                else
                {
                    hResp.Success = false;
                    hResp.ErrorCode = "Token_Error";
                    hResp.ErrorMessage = "토큰 생성에러";
                    return hResp;
                }

            }
            catch (System.Exception ex)
            {
                hResp.Success = false;
                hResp.ErrorCode = "Unknown_Error";
                hResp.ErrorMessage = ex.Message;
                return hResp;
            }

        }
        #endregion

        #region RevokeToken
        /// <summary>
        /// Revocation errors are swallowed, so `HClearToken` always goes on to clear local state.
        /// </summary>
        private void RevokeToken()
        {
            try
            {
                _tokenService.RevokeToken(PublicTokenService._publicToken);
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region HClearToken
        /// <summary>
        /// 공용토큰 클리어
        /// </summary>
        public void HClearToken()
        {
            // When no token exists, nothing is revoked and the cached signature is left untouched.
            if (PublicTokenService._publicToken != null)
            {
                RevokeToken();
                PublicTokenService._publicToken = null;
                _yadmidSignedDatapath = string.Empty;
            }
        }
        #endregion

        #region SetUserToken
        /// <summary>
        /// 사용자 토큰 요청 및 생성
        /// </summary>
        /// <param name="httpUtil"></param>
        /// <param name="ykiho"></param>
        /// <param name="errResponse"></param>
        /// <returns></returns>
        private bool SetUserToken(HttpUtil httpUtil, string ykiho, ref Response<DBNull> errResponse)
        {
            // Returns true when tokens are disabled or the header was set. Only on failure is
            // `errResponse` filled, with `FAILURE` and the token error code and message.
            if (_useToken)
            {
                HResp hResp = SetRequestHeader(httpUtil, ykiho, _applicationId);
                if (!hResp.Success)
                {
                    errResponse = new Response<DBNull>();
                    errResponse.Result = HResultEnum.FAILURE;
                    errResponse.ErrorCode = hResp.ErrorCode;
                    errResponse.ErrorMessage = hResp.ErrorMessage;
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region GetRestUrl
        /// <summary>
        /// Rest Uri 조합
        /// </summary>
        /// <param name="addUrl"></param>
        /// <returns></returns>
        private string GetRestUrl(string addUrl)
        {
            string protocol;
            string ipAddress = "";
            string port = "";

            // The server type chooses which "DynamicServer.{type}.*" keys are read.
            string serverType = GetAppConfig("Server.Type");

            // Missing keys come back as "", not as exceptions. The catch therefore handles
            // failures while opening or reading the config file.
            try
            {
                ipAddress = GetAppConfig(string.Format("DynamicServer.{0}.IPAddress", serverType));
                port = GetAppConfig(string.Format("DynamicServer.{0}.Port", serverType));
            }
            catch
            {
                throw new InvalidOperationException("config 파일에서 " + string.Format("DynamicServer.{0}.IPAddress", serverType) + " 또는 " + string.Format("DynamicServer.{0}.Port", serverType) + " 에 해당하는 값을 찾을 수 없습니다.");
            }

            string rest = string.Empty;
            // Only type "Brk" has its own Rest key; every other type shares "DynamicServer.Rest".
            if (serverType.Equals("Brk"))
            {
                rest = GetAppConfig("DynamicServer.Brk.Rest");
            }
            else
            {
                rest = GetAppConfig("DynamicServer.Rest");
            }

            // Only "Y" or "y" selects https; a missing or other value gives http.
            string isSecure = GetAppConfig("Server.Secure");
            if (isSecure.Equals("Y") || isSecure.Equals("y"))
            {
                protocol = "https";
            }
            else
            {
                protocol = "http";
            }

            // host
            return string.Format("{0}://{1}:{2}/{3}/{4}", protocol, ipAddress, port, rest, addUrl);
        }
        #endregion
        /// <summary>
        /// Same URL assembly as `GetRestUrl`, using the "DocServer.*" keys instead.
        /// </summary>
        private string GetDocRestUrl(string addUrl)
        {
            string protocol;
            string ipAddress = "";
            string port = "";

            string serverType = GetAppConfig("Server.Type");

            try
            {
                ipAddress = GetAppConfig(string.Format("DocServer.{0}.IPAddress", serverType));
                port = GetAppConfig(string.Format("DocServer.{0}.Port", serverType));
            }
            catch
            {
                throw new InvalidOperationException("config 파일에서 " + string.Format("DocServer.{0}.IPAddress", serverType) + " 또는 " + string.Format("DocServer.{0}.Port", serverType) + " 에 해당하는 값을 찾을 수 없습니다.");
            }

            string rest = string.Empty;
            if (serverType.Equals("Brk"))
            {
                rest = GetAppConfig("DocServer.Brk.Rest");
            }
            else
            {
                rest = GetAppConfig("DocServer.Rest");
            }

            string isSecure = GetAppConfig("Server.Secure");
            if (isSecure.Equals("Y") || isSecure.Equals("y"))
            {
                protocol = "https";
            }
            else
            {
                protocol = "http";
            }

            // host
            return string.Format("{0}://{1}:{2}/{3}/{4}", protocol, ipAddress, port, rest, addUrl);
        }

        /// <summary>
        /// 동적서비스 제공 메소드
        /// </summary>
        /// <param name="ykiho">인증 요양기관 기호</param>
        /// <param name="json">동적 json</param>
        /// <returns></returns>
        public string requestData(string ykiho, string json)
        {
            // Flow: read fields from `elements`, set the token header, route doc-link, link and
            // link-list functions, look up the function in `dtSelectMenu`, route type "03" to
            // `DynamicMcService`, and otherwise POST the original json to the table URL. Every
            // exception becomes an `error.agent.saveError` response.
            try
            {
                string FNCT_NM = string.Empty;
                string GNL_DATA_FOM_CD = string.Empty;
                string urlAddr = string.Empty;
                string bizTpCd = string.Empty;
                string WEB_VIWER_STATUS = String.Empty;
                string BIZ_TXT = string.Empty;
                // Invalid JSON throws here and ends in the saveError response.
                JObject jsonObject = JObject.Parse(json);

                // Only the top-level keys of `elements` are read. Each value is turned into text
                // with `ToString`, and absent keys stay "".
                if (jsonObject["elements"] != null && jsonObject.GetValue("elements").HasValues)
                {
                    JObject elements = (JObject)jsonObject.GetValue("elements");

                    foreach (KeyValuePair<string, JToken> token in elements)
                    {
                        if (token.Key == "FNCT_NM")
                        {
                            FNCT_NM = token.Value.ToString();
                        }
                        else if (token.Key == "GNL_DATA_FOM_CD")
                        {
                            GNL_DATA_FOM_CD = token.Value.ToString();
                        }
                        else if (token.Key =="WEB_VIWER_STATUS")
                        {
                            WEB_VIWER_STATUS = token.Value.ToString();
                        }
                        else if (token.Key == "BIZ_TXT")
                        {
                            BIZ_TXT = token.Value.ToString();
                        }
                    }
                }

                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                Response<DBNull> errResponse = null;


                // The token check runs before routing, so the local and `DocService` branches also
                // need a valid token when tokens are enabled.
                if (!SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }

                // `DocService` receives the raw request json and returns its own response string
                // unchanged.
                if(FNCT_NM == "selectDocLink")
                {
                    DocService docService = new DocService();

                    return docService.selectDocLink(ykiho, json);

                }

                if (FNCT_NM == "selectLink")
                {
                    DocService docService = new DocService();

                    return docService.selectLink(ykiho, json);

                }

                // Served locally from `DynamicMenu`, filtered by `BIZ_TXT`; an empty value returns
                // every menu entry.
                if (FNCT_NM == "selectLinkList")
                {
                    return selectLinkList(BIZ_TXT);
                }

                DataTable selectMenu = null;
                // Single quotes are doubled so the value stays one string literal in the filter.
                // For example, "a'b" gives "funcNm ='a''b' ". A missing function name filters on
                // ''.
                DataRow[] drrow = dtSelectMenu.Select(string.Format("funcNm ='{0}' " , FNCT_NM.Replace("'", "''")));
                // An unknown function name returns a JSON response with Result false and the code
                // `error.agent.notExistService`.
                if (drrow.Count() == 0)
                {
                    DocSingleResponse<DBNull> resultRes = new DocSingleResponse<DBNull>();
                    resultRes.Result = false;
                    resultRes.ErrorCode = "error.agent.notExistService";
                    _logUtil.SaveErrorLog(messageUtil.SetMessage(resultRes.ErrorCode), logger, "ERROR");

                    return JsonConvert.SerializeObject(resultRes);
                }
                else
                    selectMenu = drrow.CopyToDataTable();

                // When several rows share the function name, the loop keeps the values of the last
                // row.
                if (selectMenu.Rows.Count >= 1)
                {
                    foreach (DataRow dr in selectMenu.Rows)
                    {
                        bizTpCd = dr["bizTpCd"].ToString();
                        urlAddr = dr["urlAddr"].ToString();
                    }
                }
                // Business type "03" goes to `DynamicMcService` with the table URL and the viewer
                // status taken from the request.
                if(bizTpCd =="03")
                {
                    DynamicMcService mcService = new DynamicMcService();
                    return mcService.requestData(ykiho,json, urlAddr, WEB_VIWER_STATUS);
                }

                // The request json is posted unchanged as the body; the table URL is used as it
                // is.
                httpUtil.Url = urlAddr;
                _logUtil.SaveErrorLog("requestData(request): " + json, logger, "DEBUG");
                string responseMsg = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.ApplicationJson, json);
                _logUtil.SaveErrorLog("requestData(response): " + responseMsg, logger, "DEBUG");

                // Escaped slashes (\/) are unescaped in forwarded responses, but not in the local
                // branches above.
                responseMsg = responseMsg.Replace("\\/", "/");

                return responseMsg;
            }
            catch (System.Exception ex)
            {
                // The response carries only the error code; the exception text is not added to it.
                DocSingleResponse<DBNull> resultRes = new DocSingleResponse<DBNull>();
                resultRes.Result = false;
                resultRes.ErrorCode = "error.agent.saveError";
                _logUtil.SaveErrorLog(messageUtil.SetMessage(resultRes.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(resultRes);
            }          
        }

        public string requestSimpleData(string json)
        {
            // Performs the same function lookup as `requestData`, but with no token step, no
            // doc-link, link-list or type "03" routing, and no "\/" unescaping of the response.
            string FNCT_NM = string.Empty;
            string urlAddr = string.Empty;
            try
            {
               
                JObject jsonObject = JObject.Parse(json);

                if (jsonObject["elements"] != null && jsonObject.GetValue("elements").HasValues)
                {
                    JObject elements = (JObject)jsonObject.GetValue("elements");

                    foreach (KeyValuePair<string, JToken> token in elements)
                    {
                        if (token.Key == "FNCT_NM")
                        {
                            FNCT_NM = token.Value.ToString();
                        }
                    }
                }


                DataTable selectMenu = null;
                // The same quote doubling is applied. An absent FNCT_NM filters on '' and normally
                // gets the notExistService response.
                DataRow[] drrow = dtSelectMenu.Select(string.Format("funcNm ='{0}' ", FNCT_NM.Replace("'", "''")));
                if (drrow.Count() == 0)
                {
                    DocSingleResponse<DBNull> resultRes = new DocSingleResponse<DBNull>();
                    resultRes.Result = false;
                    resultRes.ErrorCode = "error.agent.notExistService";
                    _logUtil.SaveErrorLog(messageUtil.SetMessage(resultRes.ErrorCode), logger, "ERROR");

                    return JsonConvert.SerializeObject(resultRes);
                }
                else
                    selectMenu = drrow.CopyToDataTable();

                // With several matching rows, the last row's URL is used.
                if (selectMenu.Rows.Count >= 1)
                {
                    foreach (DataRow dr in selectMenu.Rows)
                    {
                        urlAddr = dr["urlAddr"].ToString();
                    }
                }
                               

                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                httpUtil.Url = urlAddr;
                _logUtil.SaveErrorLog("requestSimpleData(request): " + json, logger, "DEBUG");
                string responseMsg = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.ApplicationJson, json);
                _logUtil.SaveErrorLog("requestSimpleData(response): " + responseMsg, logger, "DEBUG");

                return responseMsg;
            }
            catch (System.Exception ex)
            {
                DocSingleResponse<DBNull> resultRes = new DocSingleResponse<DBNull>();
                resultRes.Result = false;
                resultRes.ErrorCode = "error.agent.saveError";
                _logUtil.SaveErrorLog(messageUtil.SetMessage(resultRes.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(resultRes);
            }
        }


        /// <summary>
        /// 서식LinkList
        /// </summary>       
        /// <returns></returns>
        public string selectLinkList(string biztxt)
        {
            // Re-parses `DynamicMenu` on every call, so the result follows whatever the last
            // constructor stored. A parse or filter failure returns `error.agent.wrongurl`.
            try
            {
                DataTable selectMenu = null;
                JObject jsonObject = JObject.Parse(DynamicMenu);

                if (jsonObject["data"] != null && jsonObject.GetValue("data").HasValues && jsonObject.ContainsKey("data"))
                {
                    JArray menuList = jsonObject["data"] as JArray;
                    DataTable selDataTable = JsonConvert.DeserializeObject<DataTable>(menuList.ToString());


                    DataRow[] drrow = null;
                    // An empty `biztxt` keeps every row that has a menu URL. A null value would
                    // throw in `Replace` and reach the catch.
                    if (biztxt == "")
                    {
                        drrow = selDataTable.Select("menuUrlAddr is not null");
                    }
                    else
                    {
                        // Quotes are doubled for the filter. For example, "A'B" gives "menuUrlAddr
                        // is not null and biztxt = 'A''B'".
                        string strCondition = string.Format("menuUrlAddr is not null and biztxt = {0}", "'" + biztxt.Replace("'", "''") + "'");
                        drrow = selDataTable.Select(strCondition);
                    }

                    // With no match, `Clone` gives an empty table with the same columns, so the
                    // three-column projection still works and an empty list is returned.
                    selectMenu = (drrow.Length > 0 ? drrow.CopyToDataTable() : selDataTable.Clone()).DefaultView.ToTable(false, "menuId", "biztxt", "menunm");

                }
                // Every field is a string. `ListData` holds the table already serialized, so it
                // arrives as JSON text inside JSON. When `data` is absent, `selectMenu` stays null
                // and `ListData` becomes "null".
                JObject responseObject = new JObject();
                responseObject.Add("result", "true");
                responseObject.Add("errorCode", "");
                responseObject.Add("errorMessage", "");
                responseObject.Add("_rtnDic", "");
                responseObject.Add("Data", "");
                responseObject.Add("RtnDic", "");
                string strJson = JsonConvert.SerializeObject(selectMenu);
                responseObject.Add("ListData", strJson);

                return JsonConvert.SerializeObject(responseObject);

            }
            catch
            {
                DocResponse<DBNull> resultRes = new DocResponse<DBNull>();
                resultRes.Result = false;
                resultRes.ErrorCode = "error.agent.wrongurl";
                _logUtil.SaveErrorLog(messageUtil.SetMessage(resultRes.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(resultRes);
            }

        }

        /// <summary>
        /// 표준 검증 데이터 제공 메소드
        /// </summary>
        /// <param name="dsData">검증 데이터</param>
        /// <param name="strErrMsg">오류 메시지</param>
        /// <returns></returns>
        public bool GetStdVldData(ref DataSet dsData, ref string strErrMsg)
        {
            // The free data is loaded on the first call that finds none; later calls reuse it.
            if (!messageUtil.HasFreeData)
            {
                messageUtil.GetFreeData();
            }
            dsData = messageUtil.DsData;
            strErrMsg = messageUtil.StrErrMsg;

            // The out parameters are refreshed from `messageUtil` on every call, and the return
            // value is its connection state.
            return messageUtil.IsConnected;
        }

        /// <summary>
        /// Dynamic 예외 로그 저장
        /// </summary>
        /// <param name="lstErrMsg"></param>
        public void SaveErrorLog(List<string> lstErrMsg)
        {
            _logUtil.SaveErrorLog(lstErrMsg, "Dynamic", "ERROR");
        }

        /// <summary>
        /// Config 파일을 읽기위하여 Configuration 객체 생성
        /// </summary>
        /// <param name="configFile"></param>
        /// <returns></returns>
        private System.Configuration.Configuration OpenConfiguration(string configFile)
        {
            // A blank path opens the running executable's own config. Any other path is mapped as
            // an exe config file with no user level.
            System.Configuration.Configuration config = null;
            if (String.IsNullOrWhiteSpace(configFile))
            {
                config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            }
            else
            {
                config = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(
                    new System.Configuration.ExeConfigurationFileMap { ExeConfigFilename = configFile }, System.Configuration.ConfigurationUserLevel.None);
            }

            return config;
        }

        /// <summary>
        /// Config 파일에서 Key 값에 해당하는 Value 반환
        /// </summary>
        /// <param name="key"></param>
        /// <param name="configfile"></param>
        /// <returns></returns>
        public string GetAppConfig(string key, string configfile)
        {
            // The file is opened again for every key, so edits to it are seen without a restart.
            System.Configuration.Configuration config = OpenConfiguration(configfile);
            string value = string.Empty;
            // A missing key returns "", never null, which is why callers can call `ToUpper` or
            // `Equals` on the result directly.
            if (config.AppSettings.Settings.AllKeys.Contains(key))
            {
                value = config.AppSettings.Settings[key].Value;
            }

            return value;
        }

        /// <summary>
        /// Config 파일에서 Key 값에 해당하는 Value 반환
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetAppConfig(string key)
        {
            // Always reads belrinex.exe.config from the application startup folder, not the host's
            // default config.
            return GetAppConfig(key, String.Format("{0}\\{1}", currentPath, _configFileName));
        }
    }
}
