/*
 * Forwards JSON requests from a client to a REST endpoint, first attaching an authentication token
 * and uploading any local attachment files the request names. requestData drives the path:
 * SetUserToken, when token use is on, calls SetRequestHeader, which obtains, renews or replaces
 * the token through RequestToken and UpdateToken; FindAndUploadFiles then uploads marked
 * attachment entries through UploadFiles and writes their new numbers into the JSON before the
 * POST. The token lives in static PublicTokenService members and the signature in
 * _yadmidSignedDatapath. The service runs as one instance with concurrent calls allowed, so every
 * caller shares both, and HClearToken revokes the token and clears both.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Configuration;
using System.Data;
using System.Net;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Windows.Forms;
using Elmetro.Di.Api.Enum;
using Elmetro.Di.Api.Util;
using Elmetro.Ef.Broker.Enum;
using Elmetro.Ef.Broker.Util;
using Elmetro.Token.Model;
using Elmetro.Token.Service;
using System.Security.Policy;
using System.Runtime.InteropServices;
using Elmetro.Ef.Broker.Model.Common;
using Elmetro.Ef.Broker.Constant;
using System.Dynamic;
using Elmetro.Di.Api.Model.Response;
using Elmetro.Ef.Broker.Model;

namespace Elmetro.Ef.Broker.Contract.Impl.McService
{
    /// <summary>
    /// ELMETRO e-Form Agent 의 휴먼 클라이언트와 관련한 기능을 제공하는 DynamicService 입니다.
    /// </summary>
    [GuidAttribute("C39AF4DA-D989-435A-AE13-145D68C7495C")]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DynamicMcService
    {
        /// <summary>
        /// Holds the last restUrl passed to requestData.
        /// </summary>
        private string strRestUrl = string.Empty;
        /// <summary>
        /// Built with FormatterServices.GetSafeUninitializedObject, so no LogUtil constructor or
        /// field initializer runs for this instance.
        /// </summary>
        private LogUtil _logUtil = FormatterServices.GetSafeUninitializedObject(typeof(LogUtil)) as LogUtil;
        /// <summary>
        /// Category name passed to the request and response debug logs in requestData.
        /// </summary>
        private readonly string logger = "McDynamic";
        /// <summary>
        /// Application id sent with each token request made through SetUserToken.
        /// </summary>
        private string _applicationId = "IE";

        private Type _serviceType;

        private MessageUtil messageUtil = new MessageUtil();

        // 토크 발급 원본 데이타
        private AuthToken _publicToken = null;
        /// <summary>
        /// Signed data for the institution code, produced by GetSignedData and reused by
        /// RequestToken until a branch sets it empty; emptying it forces a new signature on the
        /// next token request, and it is also handed to the SSO browser.
        /// </summary>
        public string _yadmidSignedDatapath;

        #region TokenService
        /// <summary>
        /// Supplies signing, token issue, renewal and revocation, the current timestamp and request
        /// headers for the token methods below.
        /// </summary>
        private TokenService _tokenService;

        /// <summary>
        /// 전자서명을 위해 Token을 체크하는 경우 true
        /// </summary>
        private bool _useToken;

        /// <summary>
        /// Paired with fnLogOut in the institution-switch branch of SetRequestHeader; the returned
        /// pointer is not read.
        /// </summary>
        [DllImport("AxELMETRO_C_Module.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr C_InitPwd();    //초기화

        /// <summary>
        /// SSO 로그아웃
        /// </summary>
        [DllImport("KAccessCSAPI.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int fnLogOut();      //토큰 재생성을 위해서

        /// <summary>
        /// 요청헤더를 Set 한다.
        /// </summary>
        /// <param name="httpUtil"></param>
        /// <param name="yadmId"></param>
        /// <param name="applicationId"></param>
        /// <returns></returns>
        private HResp SetRequestHeader(HttpUtil httpUtil, string yadmId, string applicationId)
        {
            // Returns Success only after a token header is set on httpUtil; failures come back as
            // an HResp with an error code and message, except errors raised before the try block,
            // such as a non-numeric ExpiredDate in Convert.ToInt64 or a failing encryption, which
            // propagate to the caller.
            HResp resp = null;          
            // A token already held for another institution code needs the user's consent: Yes
            // calls C_InitPwd and fnLogOut, resets the login status, empties the cached signature
            // so RequestToken signs yadmId afresh, and requests a new token, returning its error
            // if that fails; No fails with Certificate_Error and leaves the existing token
            // untouched.
            if (PublicTokenService._publicToken != null && PublicTokenService._publicToken.UserId != yadmId)
            {
                DialogResult result = MessageBox.Show("현재 타 기관기호로 로그인되어 있습니다.\n다시 로그인 하시겠습니까?", "ELMETRO e-Form Agent", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    C_InitPwd();
                    fnLogOut();

                    PublicTokenService._TokenLoginStatus = false;

                    // 토큰 로그인 로그
                    _logUtil.SaveErrorLog("Token LogOut Ok!", "Token", "INFO");

                    _yadmidSignedDatapath = "";
                    
                    resp = RequestToken(yadmId, applicationId);
                    if (!resp.Success)
                        return resp;
                }
                else
                {
                    resp = new HResp();
                    resp.Success = false;
                    resp.ErrorCode = "Certificate_Error";
                    resp.ErrorMessage = "현재 타 기관기호로 로그인되어 있습니다.";
                    return resp;
                }
            }

            // Check Token Create & Save Setting
            if (PublicTokenService._publicToken == null || Convert.ToInt64(PublicTokenService._publicToken.ExpiredDate) < Convert.ToInt64(_tokenService.GetTimeStamp()))
            {
                resp = RequestToken(yadmId, applicationId);
                if (!resp.Success)
                    return resp;
            }
            // Check Token Create & Save Settings TokenService 최대 로그인 시간에 도달시 SSO창 다시 띄워서 토큰 발급요청
            else if (!PublicTokenService._TokenLoginStatus)
            {
                _yadmidSignedDatapath = "";

                resp = RequestToken(yadmId, applicationId);
                if (!resp.Success)
                    return resp;
            }
            else if (PublicTokenService._publicToken != null && Convert.ToInt64(PublicTokenService._publicToken.ExpiredDate) - 100000 < Convert.ToInt64(_tokenService.GetTimeStamp()))
            {
                // Token Update
                resp = UpdateToken();
                if (!resp.Success)
                    return resp;
            }

            //토큰에 사용할 요양기관기호 암호화
            var encryptData = EncryptionUtil.EncryptStringToBytes(yadmId);
            // Stores the encrypted institution code under appSettings key Ykiho through
            // PublicTokenService on every call that gets this far, whichever branch ran above.
            PublicTokenService.SetValueBySectionNameAndKey("appSettings", "Ykiho", encryptData);

            resp = new HResp();

            try
            {
                RequestHeader requestHeader;
                // The SSO token is read only when SsoNoUse.Yn is exactly "N"; a buffer that comes
                // back with length 0 or 6 is what opens the SSO browser with the current signature
                // and institution code.
                if (ConfigurationManager.AppSettings["SsoNoUse.Yn"] == "N")
                {
                    StringBuilder pValue = new StringBuilder(2000);
                    PublicTokenService.fnGetToken(pValue);

                    if (pValue.Length == 0 || pValue.Length == 6)
                    {
                        PublicTokenService.SsoBrowser(_yadmidSignedDatapath, yadmId);  
                    }
                }

                // Marks the session logged in once a token is in hand, so the next call skips the
                // re-request branch above; the log line is written only on this transition.
                if (!PublicTokenService._TokenLoginStatus)
                {
                    PublicTokenService._TokenLoginStatus = true;
                    // 토큰 로그인 로그
                    _logUtil.SaveErrorLog("Token Create Ok!", "Token", "INFO");
                }

                // Check TokenService.publicToken.cs

                requestHeader = _tokenService.GetRequestHeader(PublicTokenService._publicToken);

                // Success attaches the header to httpUtil, which is how the token reaches the
                // outgoing request; failure copies the header's error code and message.
                if (requestHeader.Success)
                {
                    httpUtil.TokenHeader = requestHeader;
                    resp.Success = true;
                    return resp;
                }

                resp.Success = false;
                resp.ErrorCode = requestHeader.ErrorCd;

                resp.ErrorMessage = requestHeader.ErrorMessage;
                return resp;
            }
            catch (Exception ex)
            {
                // Any exception from the SSO calls or header creation is reported as Token_Error
                // with the exception text.
                resp.Success = false;
                resp.ErrorCode = "Token_Error";
                resp.ErrorMessage = ex.Message;
                return resp;
            }
        }

        /// <summary>
        /// Returns the header instead of setting it on an HttpUtil: it applies the same expiry and
        /// renewal checks, without the institution-switch prompt or login-status check, and throws
        /// an Exception when the request or renewal fails.
        /// </summary>
        private RequestHeader SetRequestHeader(string yadmId, string applicationId)
        {
            // Check Token Create & Save Setting
            if (PublicTokenService._publicToken == null || Convert.ToInt64(PublicTokenService._publicToken.ExpiredDate) < Convert.ToInt64(_tokenService.GetTimeStamp()))
            {
                // Token Request
                var resp = RequestToken(yadmId, applicationId);
                if (!resp.Success)
                    throw new Exception(string.Format(resp.ErrorMessage));
            }
            // Check Token Create & Save Settings
            else if (PublicTokenService._publicToken != null && Convert.ToInt64(PublicTokenService._publicToken.ExpiredDate) - 100000 < Convert.ToInt64(_tokenService.GetTimeStamp()))
            {
                // Token Update
                var resp = UpdateToken();
                if (!resp.Success)
                    throw new Exception(string.Format("토큰 서버 오류 {0}", resp.ErrorMessage));
            }

            // Check TokenService.publicToken.cs
            return _tokenService.GetRequestHeader(PublicTokenService._publicToken);
        }

        /// <summary>
        /// 토큰을 요청한다.
        /// </summary>
        /// <param name="yadmId"></param>
        /// <param name="applicationId"></param>
        /// <returns></returns>
        private HResp RequestToken(string yadmId, string applicationId)
        {
            // Issues a new token in two steps and stores it in PublicTokenService._publicToken; an
            // empty signature or any failure in the second step sets that shared token to null,
            // while a signing failure returns before the shared token is touched.
            HResp resp = new HResp();

            //1. 서명

            if (string.IsNullOrEmpty(_yadmidSignedDatapath))
            {
                // Signs yadmId only when no signature is cached; a cached one is reused without
                // checking which institution code it was made for, so callers that switch
                // institution empty it first.
                try
                {
                    Sign signResponse = _tokenService.GetSignedData(yadmId);
                    if (signResponse.Success)
                    {
                        _yadmidSignedDatapath = signResponse.SigData;
                    }
                    else
                    {
                        // A failed or throwing signature leaves the cache empty so the next call
                        // retries signing.
                        _yadmidSignedDatapath = string.Empty;

                        resp.ErrorCode = signResponse.ErrorCd;
                        resp.Success = false;
                        resp.ErrorMessage = signResponse.ErrorMessage;
                        return resp;
                    }
                }
                catch (Exception ex)
                {
                    _yadmidSignedDatapath = string.Empty;

                    resp.Success = false;
                    resp.ErrorCode = "Unknown_Error";
                    resp.ErrorMessage = ex.Message;
                    return resp;
                }
            }

            // Catches a signing call that reported success with empty SigData.
            if (string.IsNullOrEmpty(_yadmidSignedDatapath))
            {
                PublicTokenService._publicToken = null;
                resp.Success = false;
                resp.ErrorCode = "Certificate_Error";
                resp.ErrorMessage = "인증서 정보를 가져올 수 없습니다.";
                return resp;
            }

            //2. 토큰 발행 요청
            try
            {
                AuthToken authTokenResponse = _tokenService.RequestToken(applicationId, yadmId, _yadmidSignedDatapath);
                if (authTokenResponse.Success)
                {
                    PublicTokenService._publicToken = authTokenResponse;
                    resp.Success = true;                   

                    return resp;
                }

                PublicTokenService._publicToken = null;
                resp.Success = false;
                resp.ErrorCode = "Token_Error";
                resp.ErrorMessage = authTokenResponse.ErrorMessage;
                return resp;
            }
            catch (Exception ex)
            {
                PublicTokenService._publicToken = null;
                resp.Success = false;
                resp.ErrorCode = "Unknown_Error";
                resp.ErrorMessage = ex.Message;
                return resp;
            }
        }

        /// <summary>
        /// 토큰 갱신 한다.
        /// </summary>
        /// <returns></returns>
        private HResp UpdateToken()
        {
            // Renews the shared token in place; on a null response, an unsuccessful response or an
            // exception it returns an error and, unlike RequestToken, leaves
            // PublicTokenService._publicToken as it was.
            HResp resp = new HResp();
            try
            {
                AuthToken authTokenResponse = _tokenService.UpdateToken(PublicTokenService._publicToken);
                if (authTokenResponse != null)
                {
                    if (authTokenResponse.Success)
                    {
                        PublicTokenService._publicToken = authTokenResponse;
                        resp.Success = true;

                        return resp;
                    }

                    resp.Success = false;
                    resp.ErrorCode = "Token_Error";
                    resp.ErrorMessage = authTokenResponse.ErrorMessage;
                    return resp;
                }

                resp.Success = false;
                resp.ErrorCode = "Token_Error";
                resp.ErrorMessage = "토큰 생성에러";
                return resp;
            }
            catch (Exception ex)
            {
                resp.Success = false;
                resp.ErrorCode = "Unknown_Error";
                resp.ErrorMessage = ex.Message;
                return resp;
            }
        }

        /// <summary>
        /// 토큰 폐기 한다.
        /// </summary>
        private void RevokeToken()
        {
            // Exceptions are swallowed so HClearToken always goes on to clear the local state.
            try
            {
                _tokenService.RevokeToken(PublicTokenService._publicToken);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 토큰정보 삭제
        /// </summary>
        public void HClearToken()
        {
            // Does nothing when no token is held; otherwise revokes it, drops it and empties the
            // cached signature so the next request signs again.
            if (PublicTokenService._publicToken != null)
            {
                RevokeToken();

                PublicTokenService._publicToken = null;
                _yadmidSignedDatapath = string.Empty;
            }
        }

        /// <summary>
        /// 요청헤더에 사용자 토큰을 set 한다.
        /// </summary>
        /// <param name="httpUtil"></param>
        /// <param name="ykiho"></param>
        /// <param name="errResponse"></param>
        /// <returns></returns>
        private bool SetUserToken(HttpUtil httpUtil, string ykiho, ref Response<DBNull> errResponse)
        {
            // get token if requested
            if (_useToken)
            {
                // Returns true without touching httpUtil when _useToken is false; a false return
                // means errResponse now holds a FAILURE response with the token error, and
                // errResponse is left unassigned on success, so callers read it only after a false
                // return.
                HResp tokenResp = SetRequestHeader(httpUtil, ykiho, _applicationId);
                if (!tokenResp.Success)
                {
                    errResponse = new Response<DBNull>();
                    errResponse.Result = HResultEnum.FAILURE;
                    errResponse.ErrorCode = tokenResp.ErrorCode;
                    errResponse.ErrorMessage = tokenResp.ErrorMessage;
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region 요청 header + token
        /// <summary>
        /// 데이터 요청(SPP_R_02,SPP_R_14)
        /// </summary>
        /// <param name="ykiho">요양기관기호</param>
        /// <param name="json">Request Json</param>
        /// <returns></returns>
        public string requestData(string ykiho, string json, string restUrl, string WebView)
        {
            string env = ConfigurationManager.AppSettings["Server.Type"];
            
            string strApiMode = string.Empty;
            switch (env)
            {
                case "Ope":
                case "Dev":
                case "Tst":
                    break;
                case "Brk":
                    break;
            }

            this.strRestUrl = restUrl;

            string result = string.Empty;

            // The POST goes through this HttpUtil with NonTLS security, and SetUserToken puts the
            // token header on this same object before the request.
            HttpUtil httpUtil = new HttpUtil();
            httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

            Response<DBNull> errResponse = null;

            // get token if requested
            if (!SetUserToken(httpUtil, ykiho, ref errResponse))
            { 
                // Token failures reach the caller as a serialized Response<DBNull> rather than as
                // an exception.
                return JsonConvert.SerializeObject(errResponse);
            }

            // 이미지 파일 정보 분석 : FILE_NO가 없으면 진료영상 파일을 Upload해야 한다.
            FindAndUploadFiles(ykiho, "1", ref json);

            // By now json may have been rewritten by FindAndUploadFiles with server-assigned
            // FILE_NO and APND_DATA_NO values; exceptions from uploads are not caught here and
            // leave requestData before any POST.
            httpUtil.Url = restUrl;

            _logUtil.SaveErrorLog($"requestData(request): {json}", logger, "DEBUG");

            result = httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.ApplicationJson, json, false);

            _logUtil.SaveErrorLog($"requestData(response): {result}", logger, "DEBUG");

            // Turns escaped \/ sequences into plain slashes before parsing, so every returned text
            // has its slashes unescaped.
            result = result.Replace("\\/", "/");

            JObject jo = JObject.Parse(result);

            // A JSON boolean false prints as "False" through ToString, so a failed server result
            // is returned as received apart from the slash change.
            if (jo["result"].ToString() == "False")
            {
                return result;
            }

            // Expects at least one ListData entry; only the first entry's url is blanked, and the
            // whole response object is reserialized with that change.
            JArray arrayResultList = jo.GetValue("ListData") as JArray;
            JObject first = arrayResultList[0] as JObject;
            var url_imgValue = first["url"].ToString(); // 기존 정보 img aws 개발서버 URL

            first["url"] = ""; //aws 정보 삭제

            result = JsonConvert.SerializeObject(jo);
                        
            return result;           
        }
                
        /// <summary>
        /// JSON 문자열에서 APND_OBJ_LIST를 찾아서 항목에 파일정보가 존재하면 첨부파일 업로드 
        /// </summary>
        /// <param name="ykiho"></param>
        /// <param name="doc_type"></param>
        /// <param name="json"></param>
        public void FindAndUploadFiles(string ykiho, string doc_type, ref string json)
        {
            // Looks in elements.APND_DATA_NO for entries whose TYPE is apnd_data and uploads each
            // through UploadFiles, which edits the entry inside jo itself; json is replaced only
            // if at least one upload happened, otherwise the caller's string stays exactly as
            // passed in.
            JObject jo = JObject.Parse(json);

            // 첨부파일 업로드 여부
            bool _uploadApndYn = false;

            // A missing or empty elements value skips the search.
            if (jo["elements"] != null && jo.GetValue("elements").HasValues)
            {
                    JObject _elements = jo.GetValue("elements") as JObject;

                    if (_elements.ContainsKey("APND_DATA_NO"))
                    {
                        JArray _apndObjList = _elements["APND_DATA_NO"] as JArray;

                        for (int i = 0; i < _apndObjList.Count; i++)
                        {
                            // 최초 SPP_CREATE 응답 파일 APND_DATA_NO
                            string _ApndDataNo_First = string.Empty;
                            JObject _apndObj_value = _apndObjList[i] as JObject;
                            JObject _apndObj_value_return = _apndObj_value;

                            // Entries after the first take the first entry's APND_DATA_NO as the
                            // previous number; because an upload of entry 0 writes the server's
                            // number back into it, later entries see that new value: if entry 0
                            // returns 123, entry 1 is uploaded with 123 instead of 0.
                            if (i > 0)
                            {
                                // 최초 SPP_CREATE 응답 파일 APND_DATA_NO
                                _ApndDataNo_First = _apndObjList[0]["APND_DATA_NO"].ToString();
                            }

                            if (_apndObj_value.ContainsKey("TYPE") && _apndObj_value["TYPE"].ToString().Equals("apnd_data"))
                            {
                                if (UploadFiles(ykiho, _ApndDataNo_First, doc_type, ref _apndObj_value_return))
                                {
                                    _uploadApndYn = true;
                                }
                            }
                        }
                    }
            }

            if (_uploadApndYn)
            {
                json = JsonConvert.SerializeObject(jo);
            }
        }

        /// <summary>
        /// Apnd 객체의 LOCAL_FILE_PTH에 지정된 파일을 Upload하고 생성된 정보를 Apnd객체의 FILE_NO, APND_DATA_NO에 update한다.
        /// </summary>
        /// <param name="apndObj"></param>
        /// <returns></returns>
        private bool UploadFiles(string ykiho, string strBefApndDataNo, string doc_type, ref JObject apndObj)
        {
            // Uploads only entries whose ROW_STAT is C in any case and returns true for them;
            // other entries return false untouched. An upload needs LOCAL_FILE_PTH, a token when
            // token use is on, and a successful server reply; a missing path, token failure or
            // failed reply throws instead of returning false.
            bool _uploadApndYn = false;

            DocFileUpDownloader docFileUpDownloader = new DocFileUpDownloader();

            docFileUpDownloader.SecurityType = HSecurityTypeEnum.NonTLS;
            // The upload URL comes from GetFileUrl with the upload suffix, so it follows
            // Server.Type and Server.Secure.
            docFileUpDownloader.Url = this.GetFileUrl("upload");

            string _strApndDataNo = strBefApndDataNo;

            string _strformtype = Convert.ToString(apndObj.GetValue("FORM_TYPE"));
            string _strInsupTpCd = Convert.ToString(apndObj.GetValue("INSUP_TP_CD"));
            string _strFomRefBizTpCd = Convert.ToString(apndObj.GetValue("FOM_REF_BIZ_TP_CD"));

            if (apndObj.GetValue("ROW_STAT").ToString().ToUpper().Equals("C"))
            {
                string localFilePth = "";
                JProperty jLocalFilePath = apndObj.Property("LOCAL_FILE_PTH");
                if (jLocalFilePath != null)
                {
                    localFilePth = jLocalFilePath.Value.ToString();
                }
                if (string.IsNullOrEmpty(localFilePth))
                {
                    throw new InvalidOperationException("업로드할 파일이 지정되지 않아 파일 업로드를 실패하였습니다.");
                }

                FileInfo fileInfo = new FileInfo(localFilePth);
                
                Elmetro.Ef.Broker.Model.File.DocFileInfo replyInfo = new Elmetro.Ef.Broker.Model.File.DocFileInfo();
                
                // An empty previous number is sent as "0", which is the case for the first
                // attachment entry.
                replyInfo.ApndDataNo = string.IsNullOrEmpty(_strApndDataNo) ? "0" : _strApndDataNo;
                replyInfo.LocalFilePth = fileInfo.FullName;
                replyInfo.ApndFileNm = fileInfo.Name;

                replyInfo.formtype = _strformtype;
                replyInfo.DocType = doc_type;

                replyInfo.InsupTpCd = _strInsupTpCd;
                replyInfo.FomRefBizTpCd = _strFomRefBizTpCd;

                // get token if requested
                Response<DBNull> errResponse = null;
                // docFileUpDownloader is passed where an HttpUtil is expected, so the token header
                // is set on the uploader itself.
                if (!SetUserToken(docFileUpDownloader, ykiho, ref errResponse))
                {
                    throw new Exception(errResponse.ErrorMessage);
                }

                DocSingleResponse<Elmetro.Ef.Broker.Model.File.DocFileInfo> response = docFileUpDownloader.Upload<DocSingleResponse<Elmetro.Ef.Broker.Model.File.DocFileInfo>>(replyInfo);

                if (!response.Result)
                {
                    throw new Exception(response.ErrorMessage);
                }

                // Writes the server's numbers back into the entry; because apndObj is the same
                // object held in the parsed request, the change reaches the JSON that
                // FindAndUploadFiles reserializes.
                apndObj.Property("FILE_NO").Value = response.Data.FileNo;
                apndObj.Property("APND_DATA_NO").Value = response.Data.ApndDataNo;
                _strApndDataNo = response.Data.ApndDataNo;
                _uploadApndYn = true;


            }
            return _uploadApndYn;
        }

        private bool UploadFiles_Brk(string ykiho, string strBefApndDataNo, string doc_type, ref JObject apndObj)
        {
            // Repeats UploadFiles step for step, with the same URL, field mapping, token handling
            // and exceptions.
            bool _uploadApndYn = false;

            DocFileUpDownloader docFileUpDownloader = new DocFileUpDownloader();

            docFileUpDownloader.SecurityType = HSecurityTypeEnum.NonTLS;
            docFileUpDownloader.Url = this.GetFileUrl("upload");

            string _strApndDataNo = strBefApndDataNo;

            string _strformtype = Convert.ToString(apndObj.GetValue("FORM_TYPE"));
            string _strInsupTpCd = Convert.ToString(apndObj.GetValue("INSUP_TP_CD"));
            string _strFomRefBizTpCd = Convert.ToString(apndObj.GetValue("FOM_REF_BIZ_TP_CD"));

            if (apndObj.GetValue("ROW_STAT").ToString().ToUpper().Equals("C"))
            {
                string localFilePth = "";
                JProperty jLocalFilePath = apndObj.Property("LOCAL_FILE_PTH");
                if (jLocalFilePath != null)
                {
                    localFilePth = jLocalFilePath.Value.ToString();
                }
                if (string.IsNullOrEmpty(localFilePth))
                {
                    throw new InvalidOperationException("업로드할 파일이 지정되지 않아 파일 업로드를 실패하였습니다.");
                }

                FileInfo fileInfo = new FileInfo(localFilePth);

                Elmetro.Ef.Broker.Model.File.DocFileInfo replyInfo = new Elmetro.Ef.Broker.Model.File.DocFileInfo();

                replyInfo.ApndDataNo = string.IsNullOrEmpty(_strApndDataNo) ? "0" : _strApndDataNo;
                replyInfo.LocalFilePth = fileInfo.FullName;
                replyInfo.ApndFileNm = fileInfo.Name;

                replyInfo.formtype = _strformtype;
                replyInfo.DocType = doc_type;

                replyInfo.InsupTpCd = _strInsupTpCd;
                replyInfo.FomRefBizTpCd = _strFomRefBizTpCd;

                // get token if requested
                Response<DBNull> errResponse = null;
                if (!SetUserToken(docFileUpDownloader, ykiho, ref errResponse))
                {
                    throw new Exception(errResponse.ErrorMessage);
                }

                DocSingleResponse<Elmetro.Ef.Broker.Model.File.DocFileInfo> response = docFileUpDownloader.Upload<DocSingleResponse<Elmetro.Ef.Broker.Model.File.DocFileInfo>>(replyInfo);

                if (!response.Result)
                {
                    throw new Exception(response.ErrorMessage);
                }

                apndObj.Property("FILE_NO").Value = response.Data.FileNo;
                apndObj.Property("APND_DATA_NO").Value = response.Data.ApndDataNo;
                _strApndDataNo = response.Data.ApndDataNo;
                _uploadApndYn = true;


            }
            return _uploadApndYn;
        }
        #endregion

        #region 보조 메서드
        /// <summary>
        /// 파일 서버 URL을 조회한다.
        /// </summary>
        /// <returns></returns>
        private string GetFileUrl(string addUrl = null)
        {
            string protocol;
            string host = "";
            string port = "";

            string server_type = ConfigurationManager.AppSettings["Server.Type"];

            try
            {
                // Host and port keys are built from the server type, for example
                // DocServer.Dev.IPAddress when Server.Type is Dev.
                host = ConfigurationManager.AppSettings["DocServer." + server_type + ".IPAddress"];
                port = ConfigurationManager.AppSettings["DocServer." + server_type + ".Port"];
            }
            catch
            {
                throw new InvalidOperationException("config 파일에서 " + "DocServer." + server_type + ".IPAddress" + " 또는 " + "DocServer." + server_type + ".Port" + " 에 해당하는 값을 찾을 수 없습니다.");
            }

            string file = string.Empty;
            // Brk takes its file path from DocServer.Brk.File; every other server type shares
            // DocServer.File.
            if (server_type.Equals("Brk"))
            {
                file = ConfigurationManager.AppSettings["DocServer.Brk.File"];
            }
            else
            {
                file = ConfigurationManager.AppSettings["DocServer.File"];
            }

            string serversecure = ConfigurationManager.AppSettings["Server.Secure"];
            // Only Y or y selects https; any other value gives http.
            if (serversecure.Equals("Y") || serversecure.Equals("y"))
            {
                protocol = "https";
            }
            else
            {
                protocol = "http";
            }



            // Without addUrl the URL ends at the file path with no trailing slash.
            if (addUrl == null)
                return string.Format("{0}://{1}:{2}/{3}", protocol, host, port, file);
            else
                return string.Format("{0}://{1}:{2}/{3}/{4}", protocol, host, port, file, addUrl);
        }
        #endregion
    }
}
