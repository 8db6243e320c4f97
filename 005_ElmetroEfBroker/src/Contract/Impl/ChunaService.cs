/*
 * Relays the chuna contract to the document relay REST server through one private Request method.
 * Each public operation turns its arguments into either a query string or a JSON body. Request
 * uploads attachments for JSON, sets the user token through DocService, posts the request and
 * returns the server's text unchanged. Any exception becomes a serialized DocSingleResponse with
 * Result false and the operation's error code, and requests and responses are logged at DEBUG.
 */
using Elmetro.Di.Api.Enum;
using Elmetro.Di.Api.Util;
using Elmetro.Ef.Broker.Model.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;

namespace Elmetro.Ef.Broker.Contract.Impl
{
    /// <summary>
    /// 추나 중계 서비스: 각 요청을 DocService와 같은 방식으로 문서중계서버(REST)에 전달한다.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    [Guid("6F2B8C1A-3D4E-4F7A-9B1C-5E8D2A7C4B90")]
    public class ChunaService : IChunaService
    {
        /// <summary>
        /// LogUtil is created without running a constructor and is shared by all instances; "Chuna"
        /// is passed as the logger name with each entry.
        /// </summary>
        private static LogUtil _logUtil = FormatterServices.GetSafeUninitializedObject(typeof(LogUtil)) as LogUtil;
        private static readonly string logger = "Chuna";

        /// <summary>
        /// With InstanceContextMode.Single and ConcurrencyMode.Multiple, one instance serves all
        /// calls at once, so these two objects are shared by concurrent requests.
        /// </summary>
        private MessageUtil messageUtil = new MessageUtil();
        private DocService docService = new DocService();

        /// <summary>
        /// 추나 자료를 생성(송신)한다.
        /// </summary>
        public string createChunaData(string ykiho, string json)
        {
            // A null inParams selects the JSON branch of Request, which first uploads any
            // attachments found in json.
            return Request("createChunaData", ykiho, null, json, "error.chuna.saveError");
        }

        /// <summary>
        /// 추나 자료를 삭제한다.
        /// </summary>
        public string deleteChunaData(string ykiho, string patJno, string diagDd, string insupTpCd, string acdtRcvNo)
        {
            // Values are appended as given to build the query string, which Request adds to the
            // URL and also sends as the plain text body.
            StringBuilder inParams = new StringBuilder();

            inParams.AppendFormat("ykiho={0}", ykiho);
            inParams.AppendFormat("&patJno={0}", patJno);
            inParams.AppendFormat("&diagDd={0}", diagDd);
            inParams.AppendFormat("&insupTpCd={0}", insupTpCd);
            inParams.AppendFormat("&acdtRcvNo={0}", acdtRcvNo);

            return Request("deleteChunaData", ykiho, inParams.ToString(), null, "error.chuna.deleteError");
        }

        /// <summary>
        /// 환자의 추나 자료 건수를 조회한다.
        /// </summary>
        public string selectPatChunaCnt(string patJno, string ykiho, string diagYr, string insupTpCd, string acdtRcvNo)
        {
            // Same query string form as deleteChunaData, with patJno first as in the signature.
            StringBuilder inParams = new StringBuilder();

            inParams.AppendFormat("patJno={0}", patJno);
            inParams.AppendFormat("&ykiho={0}", ykiho);
            inParams.AppendFormat("&diagYr={0}", diagYr);
            inParams.AppendFormat("&insupTpCd={0}", insupTpCd);
            inParams.AppendFormat("&acdtRcvNo={0}", acdtRcvNo);

            return Request("selectPatChunaCnt", ykiho, inParams.ToString(), null, "error.chuna.selectError");
        }

        /// <summary>
        /// 요양기관의 추나 자료 목록을 조회한다.
        /// </summary>
        public string selectYadmChunaList(string ykiho, string patJno, string patNm, string diagYr, string patBth, string searchGubun, string insupTpCd, string acdtRcvNo, string diagDdFrom, string diagDdTo, string currentPage, string recordCountPerPage)
        {
            StringBuilder inParams = new StringBuilder();

            inParams.AppendFormat("ykiho={0}", ykiho);
            inParams.AppendFormat("&patJno={0}", patJno);
            inParams.AppendFormat("&patNm={0}", patNm);
            inParams.AppendFormat("&diagYr={0}", diagYr);
            inParams.AppendFormat("&patBth={0}", patBth);
            inParams.AppendFormat("&searchGubun={0}", searchGubun);
            inParams.AppendFormat("&insupTpCd={0}", insupTpCd);
            inParams.AppendFormat("&acdtRcvNo={0}", acdtRcvNo);
            inParams.AppendFormat("&diagDdFrom={0}", diagDdFrom);
            inParams.AppendFormat("&diagDdTo={0}", diagDdTo);
            inParams.AppendFormat("&currentPage={0}", currentPage);
            inParams.AppendFormat("&recordCountPerPage={0}", recordCountPerPage);

            return Request("selectYadmChunaList", ykiho, inParams.ToString(), null, "error.chuna.selectError");
        }

        public void SaveErrorLog(List<string> lstErrMsg)
        {
            // Passes the whole list to LogUtil with level ERROR.
            _logUtil.SaveErrorLog(lstErrMsg, logger, "ERROR");
        }

        /// <summary>
        /// 문서중계서버에 요청한다. inParams가 있으면 text/plain, 없으면 json을 보낸다.
        /// </summary>
        private string Request(string addUrl, string ykiho, string inParams, string json, string errorCode)
        {
            try
            {
                // 생성 요청(JSON)의 첨부파일은 DocService의 문서 생성과 같이 먼저 올리고, 받은 FILE_NO/APND_DATA_NO로 보낸다.
                if (json != null)
                {
                    // json is passed by reference so the upload can put the returned file numbers
                    // into the body sent below.
                    docService.FindAndUploadFiles(ykiho, "1", ref json);
                }

                HttpUtil httpUtil = new HttpUtil();

                httpUtil.SecurityType = HSecurityTypeEnum.NonTLS;

                // Example: deleteChunaData posts to GetRestUrl("deleteChunaData") +
                // "?ykiho=...&patJno=...", and the same parameter text is also sent as the body.
                httpUtil.Url = inParams == null ? docService.GetRestUrl(addUrl) : string.Format("{0}?{1}", docService.GetRestUrl(addUrl), inParams);

                _logUtil.SaveErrorLog(addUrl + "(request): " + (inParams ?? json), logger, "DEBUG");

                Response<DBNull> errResponse = null;
                // If the token cannot be set, the error response that DocService filled in is
                // returned and nothing is sent.
                if (!docService.SetUserToken(httpUtil, ykiho, ref errResponse))
                {
                    return JsonConvert.SerializeObject(errResponse);
                }

                // Only the JSON body follows docService.isCompress; the plain text body is sent
                // with false.
                string result = inParams == null
                    ? httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.ApplicationJson, json, docService.isCompress)
                    : httpUtil.Request(HHttpRequestMethodEnum.POST, HContentTypeEnum.PlainText, inParams, false);

                _logUtil.SaveErrorLog(addUrl + "(response): " + result, logger, "DEBUG");

                return result;
            }
            catch
            {
                // The caught exception is discarded; the caller gets only Result false and the
                // operation's error code, whose text is resolved for the log.
                DocSingleResponse<DBNull> response = new DocSingleResponse<DBNull>();
                response.Result = false;
                response.ErrorCode = errorCode;

                _logUtil.SaveErrorLog(messageUtil.SetMessage(response.ErrorCode), logger, "ERROR");

                return JsonConvert.SerializeObject(response);
            }
        }
    }
}
