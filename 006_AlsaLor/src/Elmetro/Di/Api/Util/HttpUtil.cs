/*
 * Wraps one HTTP exchange over HttpWebRequest: the typed Request overloads serialize the payload
 * to JSON, call the string Request, and deserialize the reply. The string Request runs the full
 * sequence: Validate, create a new HttpWebRequest, attach a client certificate, set standard and
 * token headers, write the body for POST or PUT, then read the response as text. Setup methods and
 * the request share the HttpRequest field, which exists only during a call and is cleared in
 * finally, so SetCertificate, SetTokenHeader and SetBody work only inside that sequence. Progress
 * is written as DEBUG rows through a shared static LogUtil.
 */
using Elmetro.Di.Api.Enum;
using Elmetro.Di.Api.Extension;
using Elmetro.Di.Api.Model.Validation;
using Elmetro.Di.Api.Util.Interface;
using Elmetro.Token.Model;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics.Contracts;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

namespace Elmetro.Di.Api.Util
{
    /// <summary>
    /// Holds connection settings (Url, security type, certificate, timeout, token header) between
    /// calls; only HttpRequest changes during a call. Calls on one instance must not overlap,
    /// because they share that field.
    /// </summary>
    [Guid("A2AAC1DE-BC7A-4596-A3D3-01429FBDBB8C")]
    public class HttpUtil : IValidation, IDisposable
    {
        #region Logger 초기화

        /// <summary>
        /// Created without running any constructor, which skips the parameterless LogUtil
        /// constructor that throws; ConnectionString stays null, and the SaveErrorLog overloads
        /// used here build their own connection string.
        /// </summary>
        private static LogUtil _logUtil = FormatterServices.GetSafeUninitializedObject(typeof(LogUtil)) as LogUtil;
        /// <summary>
        /// Value written to the Logger column of every DEBUG row this class saves.
        /// </summary>
        private static readonly string logger = "ReferralManager";

        #endregion

        #region Global Variable

        /// <summary>
        /// Http Request 를 실행하기 위한 객체
        /// </summary>
        private HttpWebRequest httpRequest;
        /// <summary>
        /// 메세지를 전달할 Server URL
        /// ex) http://localhost:9001/meta/getServerTime
        /// </summary>
        private string url;
        /// <summary>
        /// 인증 정보
        /// </summary>
        private string authentication;
        /// <summary>
        /// 보안 인증서 종류에 대한 enum global 변수
        /// </summary>
        private HSecurityTypeEnum securityType;
        /// <summary>
        /// 보안 인증서 파일명
        /// </summary>
        private string certFilePath;
        /// <summary>
        /// 보안 인증처의 비밀번호
        /// </summary>
        private string password;
        /// <summary>
        /// Timeout 한계값 설정
        /// </summary>
        /// <returns></returns>
        private int timeout;
        /// <summary>
        /// 토큰 헤더 설정
        /// </summary>
        /// <returns></returns>
        private RequestHeader tokenHeader;

        #endregion

        #region public Property

        /// <summary>
        /// 보안 인증서 종류에 대한 enum property
        /// </summary>
        public HSecurityTypeEnum SecurityType
        {
            get { return this.securityType; }
            set { this.securityType = value; }
        }

        /// <summary>
        /// 보안 인증서 파일명
        /// </summary>
        public string CertFilePath
        {
            get { return this.certFilePath; }
            set { this.certFilePath = value; }
        }
        /// <summary>
        /// 보안 인증처의 비밀번호
        /// </summary>
        public string Password
        {
            get { return this.password; }
            set { this.password = value; }
        }

        /// <summary>
        /// 인증 정보 설정
        /// </summary>
        public string Authentication
        {
            get { return this.authentication; }
            set { this.authentication = value; }
        }

        /// <summary>
        /// 메세지를 전달할 Server URL
        /// ex) http://localhost:9001/meta/getServerTime
        /// </summary>
        public string Url
        {
            get { return this.url; }
            set { this.url = value; }
        }

        /// <summary>
        /// Outside Request this is normally null; Request assigns a fresh request per call and sets
        /// it back to null in finally.
        /// </summary>
        public HttpWebRequest HttpRequest
        {
            get { return this.httpRequest; }
            set { this.httpRequest = value; }
        }

        /// <summary>
        /// 토큰 헤더 설정
        /// </summary>
        /// <returns></returns>
        public RequestHeader TokenHeader
        {
            // Source of the optional authentication headers; any field that is null or empty is
            // simply not sent.
            get { return this.tokenHeader; }
            set { this.tokenHeader = value; }
        }


        /// <summary>
        /// Timeout 한계값 설정
        /// </summary>
        /// <returns></returns>
        public int Timeout
        {
            // Milliseconds passed to HttpWebRequest.Timeout; 0 means leave the request's own
            // default in place.
            get { return this.timeout; }
            set { this.timeout = value; }
        }
        #endregion


        #region public Method(Constructor)
        /// <summary>
        /// Default Constructor
        /// </summary>
        public HttpUtil()
        {
            // ServicePointManager is process-wide, so each new HttpUtil resets protocol choice and
            // certificate validation for every HttpWebRequest in the process, not only its own.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.SystemDefault;
            System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback((sender, certificate, chain, sslPolicyErrors) =>
            {
                // Accepts the server certificate only when the standard checks report no SSL
                // policy errors, so a name mismatch or an untrusted chain fails the request.
                return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
            });
        }

        #endregion

        #region Header Setting

        /// <summary>
        /// 보안유형이 BASIC 이면 인증서를 요청에 담는다
        /// </summary>
        public void SetCertificate()
        {
            // Only BASIC loads a client certificate; Validate has already checked that
            // CertFilePath and Password are non-empty for this case.
            if (HSecurityTypeEnum.BASIC == SecurityType)
            {
                // Loads the certificate file with its password and attaches it; HttpRequest must
                // already exist, so this runs only after WebRequest.Create in Request.
                HttpRequest.ClientCertificates.Add(new X509Certificate2(CertFilePath, Password));
            }
        }

        /// <summary>
        /// 사용자 식별 정보 설정
        /// </summary>
        public void SetTokenHeader()
        {

            // Does nothing before a request exists or when no token header is set; each header
            // below is added independently, so a partial token sends only its non-empty parts.
            if (this.TokenHeader != null && HttpRequest != null)
            {
                if (!string.IsNullOrEmpty(this.TokenHeader.UserId))
                {
                    HttpRequest.Headers["userId"] = this.TokenHeader.UserId;
                }

                if (!string.IsNullOrEmpty(this.TokenHeader.AuthenticationTokenIdentifier))
                {
                    HttpRequest.Headers["authentication-token-identifier"] = TokenHeader.AuthenticationTokenIdentifier;
                }

                if (!string.IsNullOrEmpty(this.TokenHeader.AuthenticationTokenVerifier))
                {
                    HttpRequest.Headers["authentication-token-verifier"] = this.TokenHeader.AuthenticationTokenVerifier;
                }

                if (!string.IsNullOrEmpty(this.TokenHeader.AuthenticationTimestamp))
                {
                    HttpRequest.Headers["authentication-timestamp"] = this.TokenHeader.AuthenticationTimestamp;
                }

                if (!string.IsNullOrEmpty(this.TokenHeader.AuthenticationMac))
                {
                    HttpRequest.Headers["authentication-mac"] = this.TokenHeader.AuthenticationMac;
                }


            }

        }
        #endregion  

        #region Body Setting

        /// <summary>
        /// HttpRequest Message Body 설정
        /// </summary>
        /// <param name="message">SetBody 할 메세지</param>
        public void SetBody(string message,bool compress=false)
        {
            // A null or empty message writes nothing, leaving ContentLength at the 0 that Request
            // set.
            if (!string.IsNullOrEmpty(message))
            {

                _logUtil.SaveErrorLog(TimeLogUtil.SetLog("[Setbody start]"), logger, "DEBUG");
                byte[] body;
                if (compress)
                {
                    // With compress, the body is the Base64 text of the gzip output, so the bytes
                    // sent are that ASCII text encoded as UTF-8, not raw gzip bytes.
                    body = Encoding.UTF8.GetBytes(Compression(message));
                }
                else
                {
                    body = Encoding.UTF8.GetBytes(message);

                }

                _logUtil.SaveErrorLog(TimeLogUtil.SetLog("[after UTF8Encoding.UTF8.GetBytes(message)] Length: " + body.Length), logger, "DEBUG");
                // ContentLength has to be set before GetRequestStream; HttpWebRequest does not
                // allow changing it once the stream has been obtained.
                HttpRequest.ContentLength = body.Length;

                _logUtil.SaveErrorLog(TimeLogUtil.SetLog("[before HttpRequest.GetRequestStream()]"), logger, "DEBUG");

                using (Stream requestStream = HttpRequest.GetRequestStream())
                {
                    _logUtil.SaveErrorLog(TimeLogUtil.SetLog("[after HttpRequest.GetRequestStream()]"), logger, "DEBUG");
                    requestStream.Write(body, 0, body.Length);

                    _logUtil.SaveErrorLog(TimeLogUtil.SetLog("[after Write Stream Body]"), logger, "DEBUG");
                    // Closing the stream finishes the body upload; the using block would also
                    // close it.
                    requestStream.Close();
                }
                _logUtil.SaveErrorLog(TimeLogUtil.SetLog("[Setbody End]"), logger, "DEBUG");

            }
        }

        #endregion

        #region public Method
        /// <summary>
        /// Http Post 형식으로 데이터 교환
        /// </summary>
        /// <typeparam name="T">Request 값</typeparam>
        /// <param name="contentType">HttpRequestContentType</param>
        /// <returns></returns>
        public T Request<T>(HContentTypeEnum contentType)
        {
            /* post 정보가 없으므로 null */
            try
            {
                // Sends a POST with no body, so SetBody writes nothing and the request goes out
                // with ContentLength 0; the reply text is deserialized to T.
                return Util.JsonUtil.DeserializeJS<T>(Request(HHttpRequestMethodEnum.POST, contentType, null));

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Http 형식으로 데이터 교환
        /// </summary>
        /// <typeparam name="T">Request 값</typeparam>
        /// <param name="method">HttpRequestMethod</param>
        /// <param name="contentType">HttpRequestContentType</param>
        /// <param name="data"></param>
        /// <returns></returns>
        public E Request<T, E>(T data, HHttpRequestMethodEnum method, HContentTypeEnum contentType)
        {

            _logUtil.SaveErrorLog(TimeLogUtil.SetLog("[Start Request]"), logger, "DEBUG");

            // A null data object sends no body; otherwise the object becomes indented JSON via
            // JsonUtil.
            string postData = null;
            /* post인 경우 body 를 생성한다.*/
            if (null != data)
            {
                postData = Util.JsonUtil.SerializerJS<T>(data);
            }

            // If the reply is empty, the outcome depends on how Json.NET deserializes empty text
            // into E.
            E returnObj = Util.JsonUtil.DeserializeJS<E>(Request(method, contentType, postData));
            _logUtil.SaveErrorLog(TimeLogUtil.SetLog("[End Request]"), logger, "DEBUG");
            return returnObj;
        }

        /// <summary>
        /// Http 형식으로 데이터 교환
        /// </summary>
        /// <param name="method">HttpRequestMethod</param>
        /// <param name="contentType">HttpRequestContentType</param>
        /// <param name="message">Message Body</param>
        /// <param name="compress">기본값은 Compress를 지원하지 않음. 추후 Compress를 사용하려면 True를 사용할것</param>
        /// <returns></returns>
        public String Request(HHttpRequestMethodEnum method, HContentTypeEnum contentType, string message = null,bool compress=false)
        {
            // Stays null when the response has no stream.
            string result = null;

            try
            {

      
                // Throws before any network work if Url is missing or, for BASIC, the certificate
                // path or password is missing.
                Validate();
                //httpRequest 생성
                HttpRequest = (HttpWebRequest)WebRequest.Create(url);
                //BASIC 인 경우 인증서 설정
                SetCertificate();

                _logUtil.SaveErrorLog(TimeLogUtil.SetLog("[after create http request]"), logger, "DEBUG");
                // HTTP verb and content type come from the enum extension ToStringValue; the
                // content type always gets ";charset=UTF-8" appended, e.g. "<type>;charset=UTF-8".
                HttpRequest.Method = method.ToStringValue();
                HttpRequest.ContentType = String.Format("{0};charset=UTF-8", contentType.ToStringValue());
                HttpRequest.Accept = "*/*";
                HttpRequest.Headers["Accept-Language"] = "ko-KR";

                HttpRequest.Headers["Pragma"] = "no-cache";
                //client가 server로 접속하는 ip
                HttpRequest.Headers["IP_ADDRESS"] = this.GetIpaddress();
                //proxy 변경
                HttpRequest.Proxy = null;
                // Writes through the field, which is the same object as HttpRequest; the 0 holds
                // for GET, DELETE and empty POST/PUT bodies, and SetBody overwrites it when there
                // is data.
                httpRequest.ContentLength = 0;
                //timeout값 설정
                if (!timeout.Equals(0))
                {
                    // Skipped when timeout is 0, so the request keeps HttpWebRequest's own
                    // default.
                    HttpRequest.Timeout = timeout;
                }

                //header 에 인증 토큰 정보 설정 
                SetTokenHeader();

                _logUtil.SaveErrorLog(TimeLogUtil.SetLog("[Before Setbody ]"), logger, "DEBUG");

                // Only POST and PUT get a body; for other methods the message argument is ignored.
                if (HHttpRequestMethodEnum.POST == method || HHttpRequestMethodEnum.PUT == method)
                {

                    //body 설정
                    SetBody(message,compress);
                }

                _logUtil.SaveErrorLog(TimeLogUtil.SetLog("Send Http Request"), logger, "DEBUG");

                // HttpWebRequest.GetResponse throws WebException for 4xx and 5xx statuses, so the
                // check below only sees statuses it returns, such as other 2xx codes.
                using (HttpWebResponse response = (HttpWebResponse)HttpRequest.GetResponse())
                {
                    _logUtil.SaveErrorLog(TimeLogUtil.SetLog("Receive Http Request"), logger, "DEBUG");

                    // Any status other than 200 OK, e.g. 204 No Content, is turned into an
                    // exception, and the response is not read.
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        throw new Exception(String.Format("Request failed. Received HTTP {0}",
                                                               response.StatusCode));
                    }
                    _logUtil.SaveErrorLog(TimeLogUtil.SetLog("[before GetResponseStream]"), logger, "DEBUG");
                    using (Stream stream = response.GetResponseStream())
                    {
                        if (stream != null)
                        {
                            // The reply is decoded with the charset the server declared, and with
                            // UTF-8 when none was declared; an unknown charset name makes
                            // Encoding.GetEncoding throw.
                            string charSet = response.CharacterSet;
                            Encoding encoding = Encoding.UTF8;
                            if (!String.IsNullOrEmpty(charSet))
                            {
                                encoding = Encoding.GetEncoding(charSet);
                            }
                            using (StreamReader streamReader = new StreamReader(stream, encoding))
                            {
                                result = streamReader.ReadToEnd();

                            }
                        }

                    }
                    _logUtil.SaveErrorLog(TimeLogUtil.SetLog("[after GetResponseStream]"), logger, "DEBUG");


                }

            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {

                // Runs on success and on failure, so the next call always creates a new request
                // and a stale request is never reused.
                HttpRequest= null;
        

            }


            // Raw reply text, which the typed overloads hand to JsonUtil.DeserializeJS.
            return result;
        }
        #endregion

        #region Validate Method

        /// <summary>
        /// 입력값에 대한 validation
        /// 사용자가 url 이나 인증서 정보를 입력하지 않았을 경우 Exception 을 발생시킨다.
        /// </summary>
        public void Validate()
        {
            // Same rules as Validation below, except that this stops at the first failure by
            // throwing instead of collecting every failure.
            if (string.IsNullOrEmpty(Url))
            {
                throw new Exception("Url 정보가 누락 되었습니다.");
            }

            // Certificate path and password are required only for BASIC; other security types skip
            // both checks.
            if (HSecurityTypeEnum.BASIC == SecurityType)
            {
                if (string.IsNullOrEmpty(CertFilePath))
                {
                    throw new Exception("인증서 파일경로는 필수 정보 입니다.");
                }
                if (string.IsNullOrEmpty(Password))
                {
                    throw new Exception("인증서의 비밀번호를 알 수 없습니다.");
                }
            }
        }

        /// <summary>
        /// 입력값에 대한 체크가 필요할 때 사용
        /// </summary>
        /// <returns></returns>
        public List<ValidationResult> Validation()
        {
            // Returns an empty list when everything is valid, so callers test Count rather than
            // null.
            List<ValidationResult> resultList = new List<ValidationResult>();

            if (string.IsNullOrEmpty(Url))
            {
                ValidationResult result = new ValidationResult();
                // Reads the property name from the lambda's expression tree, giving "Url" here; a
                // rename of the property carries through without editing a string.
                result.VariableName = ((MemberExpression)((Expression<Func<object>>)(() => this.Url)).Body).Member.Name;
                result.ValidationType = HValidationTypeEnum.Null;
                result.Message = "Url 정보가 누락 되었습니다";
                result.MakeErrorCode();
                resultList.Add(result);
            }

            if (HSecurityTypeEnum.BASIC == SecurityType)
            {
                if (string.IsNullOrEmpty(CertFilePath))
                {
                    ValidationResult result = new ValidationResult();
                    result.VariableName = ((MemberExpression)((Expression<Func<object>>)(() => this.CertFilePath)).Body).Member.Name;
                    result.ValidationType = HValidationTypeEnum.Null;
                    result.Message = "인증서 파일경로는 필수 정보 입니다";
                    result.MakeErrorCode();
                    resultList.Add(result);
                }
                if (string.IsNullOrEmpty(Password))
                {
                    ValidationResult result = new ValidationResult();
                    result.VariableName = ((MemberExpression)((Expression<Func<object>>)(() => this.Password)).Body).Member.Name;
                    result.ValidationType = HValidationTypeEnum.Null;
                    result.Message = "인증서의 비밀번호를 알 수 없습니다.";
                    result.MakeErrorCode();
                    resultList.Add(result);
                }
            }

            // At most three entries: Url, and for BASIC, CertFilePath and Password.
            return resultList;

        }
        #endregion


        #region override, IDisposable Method
        /// <summary>
        /// client의 ip주소 return
        /// </summary>
        /// <returns></returns>
        private string GetIpaddress()
        {
            int val;
            // A host name that parses as an int is rejected before GetHostEntry, which ends the
            // whole Request with this exception.
            if (int.TryParse(Dns.GetHostName(), out val))
            {
                throw new Exception("GetHostEntry 실패: HostName은 숫자 형식이 될 수 없습니다!");
            }

            // Returns the first IPv4 address in the order the resolver lists them; IPv6 entries
            // are skipped.
            foreach (IPAddress address in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (address.AddressFamily == AddressFamily.InterNetwork)
                {
                    return address.ToString();
                }
            }

            // Reached when the host has only IPv6 addresses or none, which ends the Request that
            // asked for the IP_ADDRESS header.
            throw new Exception("해당PC에 IPv4 주소가있는 네트워크 어댑터가 없습니다!");
        }


        /// <summary>
        /// Client 자원 해제
        /// </summary>
        public void Dispose()
        {
            // Only drops the reference to the request; there are no other resources to release.
            if (HttpRequest != null)
            {
                HttpRequest = null;
            }

        }


        #endregion


        #region Method Mesage 압축 

        /// <summary>
        /// Returns the gzip output encoded as Base64 text; used by SetBody when compress is true.
        /// </summary>
        public static string Compression(string str)
        {
            // 스트링 값은 Byte 배열 객체로 변환
            byte[] inData = Encoding.UTF8.GetBytes(str);
            _logUtil.SaveErrorLog(TimeLogUtil.SetLog("[Message Compression start]"), logger, "DEBUG");

            // leaveOpen true on the GZipStream keeps the MemoryStream usable after the gzip stream
            // is closed.
            using (MemoryStream ms = new MemoryStream())
            {
                // 메모리 스트림 생성

                using (GZipStream gzip = new GZipStream(ms, CompressionMode.Compress, true))
                {
                    gzip.Write(inData, 0, inData.Length);
                    // Closing the gzip stream writes the final compressed block and footer;
                    // reading ms.ToArray() before this would return incomplete data.
                    gzip.Close();

                    // 압축된 바이트를 String로 변환
                    return Convert.ToBase64String(ms.ToArray(), Base64FormattingOptions.None);
                }
            }
        }




        #endregion

    }



}
