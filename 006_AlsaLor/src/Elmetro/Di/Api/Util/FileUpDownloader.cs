/*
 * Moves files between this machine and the HTTP server at the inherited Url. The three download
 * methods fetch a file into a local path by server path, by key, or by component and agent
 * version. The upload methods send one file, plus its descriptive fields, as a multipart/form-data
 * POST. Downloads report failures through the returned HResp rather than throwing: input problems
 * go into the inherited validation list, and any caught exception has its text copied into
 * ErrorMessage. Upload throws instead, and builds its body from the boundary, mimeMultipartList
 * and footer fields, which it resets on every call. ConvertToMimeMultipart fills the parts, each
 * part then receives the boundary, and the request stream gets the headers, data, line breaks and
 * footer in that order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using Elmetro.Di.Api.Enum;
using Elmetro.Di.Api.Extension;
using Elmetro.Di.Api.Model.File;
using Elmetro.Di.Api.Model.Response;
using Elmetro.Di.Api.Model.Validation;

namespace Elmetro.Di.Api.Util
{
    ////////////파일 업다운로드 유틸리티 
    [Guid("A2E23BE0-D598-4162-96FF-DFBFCC9BA25F")]
    public class FileUpDownloader : HttpUtil
    {
        /// <summary>
        /// Per-upload multipart state that Upload rebuilds on every call: the boundary string, the
        /// parts in body order, and the closing footer bytes.
        /// </summary>
        string boundary;
        List<HMimeMultipart> mimeMultipartList;
        byte[] footer;
        //파일 다운로드 
        /// <summary>
        /// 파일 다운로드 
        /// </summary>
        /// <param name="serverFilePath"></param>
        /// <param name="downloadPath"></param>
        /// <returns></returns>
        public HResp Download(string serverFilePath, string downloadPath)
        {
            using (HResp result = new HResp())
            {
                try
                {
                    // Starts from what the inherited Validation() already reports and appends one
                    // entry per empty argument, so every problem comes back together rather than
                    // only the first.
                    var validateList = Validation();
                    if (string.IsNullOrEmpty(serverFilePath))
                    {
                        ValidationResult vResult = new ValidationResult();
                        // The expression tree yields the captured parameter's name, here
                        // "serverFilePath", so the entry names the argument without a separate
                        // string literal.
                        vResult.VariableName = ((System.Linq.Expressions.MemberExpression)((System.Linq.Expressions.Expression<Func<object>>)(() => serverFilePath)).Body).Member.Name;
                        vResult.ValidationType = HValidationTypeEnum.Null;
                        vResult.Message = "서버내 파일경로 정보가 누락되었습니다.";
                        vResult.MakeErrorCode();
                        validateList.Add(vResult);
                    }

                    if (string.IsNullOrEmpty(downloadPath))
                    {
                        ValidationResult vResult = new ValidationResult();
                        vResult.VariableName = ((System.Linq.Expressions.MemberExpression)((System.Linq.Expressions.Expression<Func<object>>)(() => downloadPath)).Body).Member.Name;
                        vResult.ValidationType = HValidationTypeEnum.Null;
                        vResult.Message = "다운로드 받을 파일경로 정보가 누락되었습니다.";
                        vResult.MakeErrorCode();
                        validateList.Add(vResult);
                    }
                    // Any entry, whether from the base check or the argument checks, stops the
                    // call before a network request; ErrorMessage is assembled from all entries by
                    // ValidateUtil.GetMessage.
                    if (validateList.Count > 0)
                    {
                        result.Success = false;
                        result.ErrorCode = "Validate_Error";
                        result.ValidationResults = validateList.ToArray();
                        result.ErrorMessage = ValidateUtil.GetMessage(result.ValidationResults);
                        return result;
                    }
                    
                    // Joins Url and the path with one '/' and no escaping: Url "U" and path
                    // "docs/a.pdf" give "U/docs/a.pdf". Unlike DownloadbyId, this request sends no
                    // token headers.
                    string serverUrl = string.Format("{0}/{1}", Url, serverFilePath);
                    using (WebClient webClient = new WebClient())
                    {
                        // DownloadFile blocks until the file is written at downloadPath; a network
                        // or file error lands in the catch below, which keeps only ex.Message.
                        webClient.DownloadFile(serverUrl, downloadPath);
                    }
                    result.Success = true;
                    return result;
                }
                catch (Exception ex)
                {
                    result.Success = false;
                    result.ErrorMessage = ex.Message;
                    return result;
                }
            }
        }
        //파일 다운로드 
        /// <summary>
        /// 파일 다운로드 
        /// </summary>
        /// <param name="id">키값</param>
        /// <param name="downloadPath"></param>
        /// <returns></returns>
        public HResp DownloadbyId(string id, string downloadPath)
        {
            using (HResp result = new HResp())
            {
                try
                {
                    var validateList = this.Validation();
                    if (string.IsNullOrEmpty(id))
                    {
                        ValidationResult vResult = new ValidationResult();
                        vResult.VariableName = ((System.Linq.Expressions.MemberExpression)((System.Linq.Expressions.Expression<Func<object>>)(() => id)).Body).Member.Name;
                        vResult.ValidationType = HValidationTypeEnum.Null;
                        vResult.Message = "파일 key가 누락되었습니다.";
                        vResult.MakeErrorCode();
                        validateList.Add(vResult);
                    }
                    if (string.IsNullOrEmpty(downloadPath))
                    {
                        ValidationResult vResult = new ValidationResult();
                        vResult.VariableName = ((System.Linq.Expressions.MemberExpression)((System.Linq.Expressions.Expression<Func<object>>)(() => downloadPath)).Body).Member.Name;
                        vResult.ValidationType = HValidationTypeEnum.Null;
                        vResult.Message = "다운로드 받을 파일경로 정보가 누락되었습니다.";
                        vResult.MakeErrorCode();
                        validateList.Add(vResult);
                    }
                    if (validateList.Count > 0)
                    {
                        result.Success = false;
                        result.ErrorCode = "Validate_Error";
                        result.ValidationResults = validateList.ToArray();
                        result.ErrorMessage = ValidateUtil.GetMessage(result.ValidationResults);
                        return result;
                    }
                    // Key route: Url "U" and id "42" give "U/id/42".
                    string serverUrl = string.Format("{0}/id/{1}", Url, id);
                    //SSL 채택 
                    
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                    // The SecurityProtocol assignment above goes through the static
                    // ServicePointManager, so it stays in effect for every later request in the
                    // application domain, not just this one.
                    using (WebClient webClient = new WebClient())
                    {

                        //토큰정보를 헤더에 담아서 전달 
                        if (this.TokenHeader != null)
                        {
                            // Each token header is sent only when its value is non-empty; when
                            // TokenHeader is null the request goes out without any of them.
                            if (!string.IsNullOrEmpty(this.TokenHeader.UserId))
                            {
                                webClient.Headers["userId"] = this.TokenHeader.UserId;
                            }
                            if (!string.IsNullOrEmpty(this.TokenHeader.AuthenticationTokenIdentifier))
                            {
                                webClient.Headers["authentication-token-identifier"] = this.TokenHeader.AuthenticationTokenIdentifier;
                            }
                            if (!string.IsNullOrEmpty(this.TokenHeader.AuthenticationTokenVerifier))
                            {
                                webClient.Headers["authentication-token-verifier"] = this.TokenHeader.AuthenticationTokenVerifier;
                            }
                            if (!string.IsNullOrEmpty(this.TokenHeader.AuthenticationTimestamp))
                            {
                                webClient.Headers["authentication-timestamp"] = this.TokenHeader.AuthenticationTimestamp;
                            }
                            if (!string.IsNullOrEmpty(this.TokenHeader.AuthenticationMac))
                            {
                                webClient.Headers["authentication-mac"] = this.TokenHeader.AuthenticationMac;
                            }
                        }
                        webClient.DownloadFile(serverUrl, downloadPath);
                    }
                    result.Success = true;
                    return result;
                }
                catch (Exception ex)
                {
                    result.Success = false;
                    // Unlike the other downloads, this keeps the full ex.ToString(), so
                    // ErrorMessage includes the exception type and stack trace.
                    result.ErrorMessage = ex.ToString();
                    return result;
                }
            }
        }

        /// <summary>
        /// 컴포넌트 버전에 맞게 서버의 업데이트 파일 다운로드 
        /// </summary>
        /// <param name="comVersion"></param>
        /// <param name="agentVersion"></param>
        /// <param name="downloadPath"></param>
        /// <returns></returns>
        public HResp Download(string comVersion,string agentVersion, string downloadPath)
        {
            using (HResp result = new HResp())
            {
                try
                {
                    var validateList = this.Validation();
                    // Both versions share one check and one validation entry, which is named after
                    // comVersion.
                    if (string.IsNullOrEmpty(comVersion) || string.IsNullOrEmpty(agentVersion))
                    {
                        ValidationResult vResult = new ValidationResult();
                        vResult.VariableName = ((System.Linq.Expressions.MemberExpression)((System.Linq.Expressions.Expression<Func<object>>)(() => comVersion)).Body).Member.Name;
                        vResult.ValidationType = HValidationTypeEnum.Null;
                        vResult.Message = "다운로드 받을 에이젼트정보가 누락되었습니다.";
                        vResult.MakeErrorCode();
                        validateList.Add(vResult);
                    }
                    if (string.IsNullOrEmpty(downloadPath))
                    {
                        ValidationResult vResult = new ValidationResult();
                        vResult.VariableName = ((System.Linq.Expressions.MemberExpression)((System.Linq.Expressions.Expression<Func<object>>)(() => downloadPath)).Body).Member.Name;
                        vResult.ValidationType = HValidationTypeEnum.Null;
                        vResult.Message = "다운로드 받을 로컬파일경로 정보가 누락되었습니다.";
                        vResult.MakeErrorCode();
                        validateList.Add(vResult);
                    }
                    if (validateList.Count > 0)
                    {
                        result.Success = false;
                        result.ErrorCode = "Validate_Error";
                        result.ValidationResults = validateList.ToArray();
                        result.ErrorMessage = ValidateUtil.GetMessage(result.ValidationResults);
                        return result;
                    }
                    // With Url "U", comVersion "1.2" and agentVersion "3.4", the request goes to
                    // "U/download/comVer/1.2/swVer/3.4".
                    string serverUrl = string.Format("{0}/download/comVer/{1}/swVer/{2}", Url,comVersion,agentVersion);
                    using (WebClient webClient = new WebClient())
                    {
                        // new Uri throws UriFormatException when the composed text is not a valid
                        // absolute URI; the catch turns that into a failed HResp.
                        webClient.DownloadFile(new Uri(serverUrl), downloadPath);
                    }
                    result.Success = true;
                    return result;
                }
                catch (Exception ex)
                {
                    result.Success = false;
                    result.ErrorMessage = ex.Message;
                    return result;
                }
            }
        }
        /// <summary>
        /// 파일 업로드 
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public T Upload<T>(HFileInfo fileInfo)
        {
            // Exceptions from Upload pass straight through; only the response text of a successful
            // upload reaches JsonUtil.DeserializeJS<T>.
            return JsonUtil.DeserializeJS<T>(this.Upload(fileInfo));
        }
        
        /// <summary>
        /// 파일 업로드 
        /// </summary>
        /// <param name="fileInfo"></param>
        public string Upload(HFileInfo fileInfo)
        {
            // This check runs before the try, so a rejected HFileInfo throws without reaching the
            // finally; no streams exist at that point.
            if(!fileInfo.ValidateForUpload())
            {
                throw new Exception("파일 업로드를 위한 파일정보가 부족합니다. 파라메터 : HFileInfo");
            }
            // result stays null when the server answers 200 without a response stream. The list,
            // boundary and footer set below are replaced on every call, so one instance handles
            // one upload at a time. The boundary is "----------" followed by DateTime.Now.Ticks in
            // lowercase hex. The footer is "--" + boundary + "--\r\n", the closing delimiter of a
            // multipart body.
            string result = null;

            //파일 업로드용 멀티파트 리스트 
            MimeMultipartList = new List<HMimeMultipart>();
            //바운더리 생성 
            Boundary = "----------"+ DateTime.Now.Ticks.ToString("x");
            //푸터 생성 
            this.footer = Encoding.UTF8.GetBytes("--" + Boundary + "--\r\n");
            //업로드 프로세스 동작 
            try
            {
                //URL 검증 
                this.Validate();

                //파일개체&업로드파일정보 =>  업로드를 위한 멀티파트 구조로 변경 
                this.ConvertToMimeMultipart(fileInfo);

                //요청정보  초기화 & 바운더리 설정 
                this.HttpRequest = (HttpWebRequest)WebRequest.Create(this.Url);
                //BASIC 인 경우 인증서 설정
                SetCertificate();
                // The method string comes from the enum through EnumExtension.ToStringValue.
                // Redirects are not followed, so a 3xx reply reaches the status check below and
                // fails it.
                HttpRequest.Method = EnumExtension.ToStringValue(HHttpRequestMethodEnum.POST);
                HttpRequest.Accept = "multipart/form-data,text/html,application/xhtml+xml,application/xml,application/json;q=0.9,*/*;q=0.8";
                HttpRequest.AllowAutoRedirect = false;
                // With write buffering on, the whole body, file included, is held in memory before
                // it is sent.
                HttpRequest.AllowWriteStreamBuffering = true;
                // The same boundary appears here, in every part header and in the footer; all of
                // them must match for the server to split the parts.
                HttpRequest.ContentType = "multipart/form-data; boundary=" + this.Boundary;
                //요청 해더에 토큰정보 세팅
                SetTokenHeader();
                //SSL 채택 
                ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
                //업로드를 위해 처리할 멀티파트에 헤더 바운더리 푸터 정보를 셋팅 
                foreach (var mpt in this.MimeMultipartList)
                {
                    // Every part receives the boundary before any byte is written to the request.
                    mpt.SetHeaderAndFooter(this.Boundary);
                }
                byte[] lineBreakBytes = Encoding.UTF8.GetBytes("\r\n");
                // Body layout: for each part, its header bytes, then its data copied in 8192-byte
                // chunks, then CRLF, and after the last part the footer. With fields a and b and
                // the file, that is header(a) data(a) CRLF header(b) data(b) CRLF header(file)
                // data(file) CRLF footer.
                using (var requestStream = HttpRequest.GetRequestStream())
                {
                    foreach (var item in MimeMultipartList)
                    {
                        int bytesRead = 0;
                        var data = new byte[8192];
                        requestStream.Write(item.Header, 0, item.Header.Length);
                        while ((bytesRead = item.Data.Read(data, 0, data.Length)) > 0)
                        {
                            requestStream.Write(data, 0, bytesRead);
                        }

                        // Each stream is disposed as soon as it is copied; the finally disposes
                        // them all again, which covers parts the loop never reached when an error
                        // cut it short.
                        item.Data.Dispose();
                        requestStream.Write(lineBreakBytes, 0, lineBreakBytes.Length);
                    }
                    requestStream.Write(this.Footer, 0, this.Footer.Length);
                }
                //업로드후 서버에 리절트스트림 조회 
                using (var webResponse = HttpRequest.GetResponse())
                {
                    using (HttpWebResponse response = (HttpWebResponse)webResponse)
                    {
                        // Any status other than 200 throws here, including 201 or a 3xx redirect.
                        if (response.StatusCode != HttpStatusCode.OK)
                        {
                            throw new Exception(string.Format("Request failed. Received HTTP {0}", response.StatusCode));
                        }

                        using (var responseData = response.GetResponseStream())
                        {
                            if (responseData != null)
                            {
                                // StreamReader decodes the body with its default encoding, UTF-8
                                // unless the stream starts with a byte order mark.
                                using (var reader = new StreamReader(responseData))
                                {
                                    result = reader.ReadToEnd();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, releasing any file or memory stream opened while
                // the parts were built; disposing an already disposed stream again is allowed.
                foreach (var mpt in this.mimeMultipartList)
                {
                    if (mpt.Data != null)
                    {
                        mpt.Data.Dispose();
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 파일개체&업로드파일정보 =>  업로드를 위한 멀티파트 구조로 변경 
        /// </summary>
        /// <param name="fInfo"></param>
        public void ConvertToMimeMultipart(HFileInfo fInfo)
        {
            // Field parts are appended first, in the dictionary's key order, and the file part
            // last, so the server receives the fields before the file content. MimeMultipartList
            // must already exist, because parts are added to it.
            var dicForInfo = fInfo.ConvertToDictionary();
            SetHeaderAndDataForFileInfo(dicForInfo);
            SetHeaderAndDataForFile(fInfo.FileName, fInfo.FilePath);
        }

        /// <summary>
        /// 파일 부분 해더와 데이타 채움 
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="filePath"></param>
        void SetHeaderAndDataForFile(string fileName, string filePath)
        {
            HMimeMultipart part = new HMimeMultipart();
            // The form field name is always "file"; fileName is placed between the quotes as
            // given.
            part.Headers["Content-Disposition"] = "form-data; name=\"file\"; filename=\"" + fileName + "\"";
            part.Headers["Content-Type"] = "application/octet-stream";
            
            // A missing file leaves Data null instead of throwing here, and the part is still
            // added to the list.
            if (File.Exists(filePath))
            {
                part.Data = File.OpenRead(filePath);
            }
            MimeMultipartList.Add(part);
        }
        /// <summary>
        /// 업로드 파일정보 부분 업로드용 헤더와 데이타 채움 
        /// </summary>
        /// <param name="infoList"></param>
        void SetHeaderAndDataForFileInfo(Dictionary<string,string> infoList)
        {
            foreach (string key in infoList.Keys)
            {
                HMimeMultipart part = new HMimeMultipart();
                // One part per key, with the form field named after the key.
                part.Headers["Content-Disposition"] = "form-data; name=\"" + key + "\"";
                //값이 있을땐 스트림으로 처리 
                if (!string.IsNullOrEmpty(infoList[key]))
                {
                    // Only a non-empty value gets a data stream; an empty or null value leaves
                    // Data null.
                    part.Data = new MemoryStream(Encoding.UTF8.GetBytes(infoList[key]));
                }
                MimeMultipartList.Add(part);
            }
        }
        /// <summary>
        /// 파일개체&업로드파일정보 =>  업로드를 위한 멀티파트 구조로 변경 리스트버전 
        /// </summary>
        /// <param name="fileInfoList"></param>
        public void ConvertToMimeMultipart(List<HFileInfo> fileInfoList)
        {
            // Appends every file's parts to the same list without clearing it, so all the files
            // share one list and one boundary. Upload resets the list and then calls the
            // single-item overload, not this one.
            foreach (HFileInfo item in fileInfoList)
            {
                ConvertToMimeMultipart(item);
            }
        }
        public string Boundary { get => boundary; set => boundary = value; }
        public List<HMimeMultipart> MimeMultipartList { get => mimeMultipartList; set => mimeMultipartList = value; }
        public byte[] Footer { get => footer; set => footer = value; }
    }
}
