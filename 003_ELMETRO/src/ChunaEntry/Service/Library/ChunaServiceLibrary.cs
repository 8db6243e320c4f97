/*
 * Makes WCF calls to a relay server and a document server. Each instance builds one WSHttpBinding
 * and, in the constructor, reads its endpoint URL from an XML config file. Every call opens a new
 * ChunaServiceClient or DocServiceClient on that binding and URL, and disposes it afterwards. The
 * JSON strings the servers return are deserialized into ChunaResponse or ChunaListResponse. In the
 * response-returning methods, an exception aborts the client and becomes a failed response
 * carrying the exception message and an error code. Both servers share the single Url, so the
 * constructor's ContextName decides which server an instance reaches.
 */
using System;
using System.Data;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Collections.Generic;
using System.ServiceModel;
using System.Text;
using System.Runtime.InteropServices;
using Newtonsoft;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ELMETRO.ChunaEntry;
using ELMETRO.ChunaEntry.Util;
using ELMETRO.ChunaEntry.Model;
using ELMETRO.ChunaEntry.DataClass;
using ELMETRO.ChunaEntry.ResponseModel;
using System.IO;
using System.Windows.Forms;
using Elmetro.Ef.Chuna.DocServices.TEST;

namespace ELMETRO.ChunaEntry.Service.Library
{
    /// <summary>
    /// 보조프로그램에서 중계서버에 요청을 하기위한 binding 클래스 입니다..
    /// </summary>
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("705A5559-212E-4A70-8FB3-880E93865D25")]
    public class ChunaServiceLibrary
    {
        /// <summary>
        /// Endpoint address for every call; each call reads it anew, so changing Url affects the
        /// next call.
        /// </summary>
        private string url;
        /// <summary>
        /// Shared by all calls of this instance; changes made through Binding apply to clients
        /// created afterwards.
        /// </summary>
        private WSHttpBinding binding;

        /// <summary>
        /// 접속서버 주소
        /// </summary>
        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        /// <summary>
        /// 중계서버 접속정보
        /// </summary>
        public WSHttpBinding Binding
        {
            get { return binding; }
            set { binding = value; }
        }

        /// <summary>
        /// 서버 요청시 사용하는 binding param 설정
        /// </summary>
        public ChunaServiceLibrary()
        {
            InitBinding();

            // The parameterless form always targets the relay server key ChunaServer.Url.
            Url = GetValueBySectionNameAndKey("appSettings", "ChunaServer.Url");
        }

        /// <summary>
        /// 서버 요청시 사용하는 binding param 설정
        /// </summary>
        /// <param name="contextName"></param>
        public ChunaServiceLibrary(ContextName contextName)
        {
            InitBinding();

            // Only RtsMgr selects ChunaServer.Url; EmrMgr, the other enum member, selects
            // DocServer.Url.
            if(contextName.Equals(ContextName.RtsMgr))
            {
                Url = GetValueBySectionNameAndKey("appSettings", "ChunaServer.Url");
            }
            else
            {
                Url = GetValueBySectionNameAndKey("appSettings", "DocServer.Url");
            }
        }

        /// <summary>
        /// 서버 요청시 사용하는 binding param을 초기화
        /// </summary>
        private void InitBinding()
        {
            // Each instance gets its own binding, so settings changed on one instance do not reach
            // another.
            Binding = new WSHttpBinding();

            #region 바인딩 설정 관련
            // Each TimeSpan(0, 3, 0) is three minutes, so opening, closing, sending and waiting
            // for the next message each time out after three minutes.
            Binding.OpenTimeout = new TimeSpan(0, 3, 0); //연결 초기화가 완료되어야 하는 제한 시간
            Binding.CloseTimeout = new TimeSpan(0, 3, 0);//연결 종료가 완료되어야 하는 제한 시간
            Binding.ReceiveTimeout = new TimeSpan(0, 3, 0); //다음 메시지가 수신되어야 하는 간격
            Binding.SendTimeout = new TimeSpan(0, 3, 0); //vmxj WCF 메시지 전송 작업의 완료에 대한 제한 시간

            Binding.BypassProxyOnLocal = false;
            Binding.UseDefaultWebProxy = true;
            Binding.AllowCookies = false;
            // Both size limits are raised to int.MaxValue so large payloads are not rejected by
            // the default quotas.
            Binding.MaxBufferPoolSize = int.MaxValue; // 서버 수신/발신을 위한 버퍼의 최대 크기
            Binding.MaxReceivedMessageSize = int.MaxValue; // 서버 수신/발신 데이터의 최대 크기

            // 인코딩
            Binding.MessageEncoding = WSMessageEncoding.Text;
            Binding.TextEncoding = Encoding.UTF8;
            // Limits XML nesting in a received message to 32 levels; the JSON travels as a string,
            // so its own nesting does not count against this limit.
            Binding.ReaderQuotas.MaxDepth = 32;

            //최대 문자열 길이
            Binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;

            //고유 배열 길이
            Binding.ReaderQuotas.MaxArrayLength = int.MaxValue;

            //요청에 대한 최대 바이트 수
            Binding.ReaderQuotas.MaxBytesPerRead = 4096;

            // MaxBytesPerRead stays at 4096 bytes while the other reader quotas are lifted to
            // int.MaxValue.
            Binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;

            //인증 설정
            Binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
            Binding.Security.Transport.Realm = "";
            Binding.Security.Mode = SecurityMode.None;
            Binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;
            // This second assignment overrides the true set above, so the binding ends up not
            // using the default web proxy.
            Binding.UseDefaultWebProxy = false;
            #endregion
        }


        /// <summary>
        /// 중계서버 접속 : 차트 데이터 생성
        /// </summary>
        /// <param name="ykiho">요양기관기호</param>
        /// <param name="json">차트 json 데이터</param>
        /// <returns></returns>
        public ChunaResponse createChunaData(string ykiho, string json)
        {
            // A new client is created per call and disposed by using; the catch blocks call Abort
            // first, so disposal does not attempt a graceful close of a failed channel.
            using (ChunaServiceClient service = new ChunaServiceClient(Binding, new EndpointAddress(this.Url)))
            {
                try
                {
                    // Newtonsoft sets properties in the order the JSON lists them, so the
                    // ErrorCode lookup sees only an ErrorMessage that appears earlier in the JSON.
                    return JsonConvert.DeserializeObject<ChunaResponse>(service.createChunaData(ykiho, json));
                }
                catch (EndpointNotFoundException endpointEx)
                {
                    service.Abort();
                    // ErrorMessage is set before ErrorCode so the code's setter receives the
                    // exception text, which a StdVldData message may then replace. Endpoint
                    // failures get error.agent.endpoint and everything else gets
                    // error.agent.unknown.
                    return new ChunaResponse()
                    {
                        Result = false,
                        ErrorMessage = endpointEx.Message,
                        ErrorCode = "error.agent.endpoint"
                    };
                }
                catch (Exception ex)
                {
                    service.Abort();
                    return new ChunaResponse()
                    {
                        Result = false,
                        ErrorMessage = ex.Message,
                        ErrorCode = "error.agent.unknown"
                    };
                }
            }
        }

        /// <summary>
        /// 중계서버 접속 : 차트 데이터 삭제
        /// </summary>
        /// <param name="ykiho">요양기관기호</param>
        /// <param name="patJno">진료번호</param>
        /// <param name="diagDd">진료일</param>
        /// <param name="insupTpCd">보험구분코드</param>
        /// <param name="acdtRcvNo">접수번호</param>
        /// <returns></returns>
        public ChunaResponse deleteChunaData(string ykiho, string patJno, string diagDd, string insupTpCd, string acdtRcvNo)
        {
            using (ChunaServiceClient service = new ChunaServiceClient(Binding, new EndpointAddress(this.Url)))
            {
                try
                {
                    // The arguments pass through in the order the service method takes them;
                    // insupTpCd and acdtRcvNo are both strings, so swapping them would still
                    // compile.
                    return JsonConvert.DeserializeObject<ChunaResponse>(service.deleteChunaData(
                                                    ykiho,  /*요양기관기호*/
                                                    patJno, /*진료번호*/
                                                    diagDd, /*진료일*/
                                                    insupTpCd/*보험구분코드로 변경*/, 
                                                    acdtRcvNo/*접수번호로 변경*/));
                }
                catch (EndpointNotFoundException endpointEx)
                {
                    service.Abort();
                    return new ChunaResponse()
                    {
                        Result = false,
                        ErrorMessage = endpointEx.Message,
                        ErrorCode = "error.agent.endpoint"
                    };
                }
                catch (Exception ex)
                {
                    service.Abort();
                    return new ChunaResponse()
                    {
                        Result = false,
                        ErrorMessage = ex.Message,
                        ErrorCode = "error.agent.unknown"
                    };
                }
            }
        }

        /// <summary>
        /// 중계서버 접속 : 환자의 차트 건수를 가져온다.
        /// </summary>
        /// <param name="patJno">진료번호</param>
        /// <param name="ykiho">요양기관기호</param>
        /// <param name="diagYr">진료년도</param>
        /// <param name="insupTpCd">보험구분코드</param>
        /// <param name="acdtRcvNo">접수번호</param>
        /// <returns></returns>
        public ChunaResponse selectPatChunaCnt(string patJno, string ykiho, string diagYr, string insupTpCd, string acdtRcvNo)
        {
            using (ChunaServiceClient service = new ChunaServiceClient(Binding, new EndpointAddress(this.Url)))
            {
                try
                {
                    // In this call patJno comes before ykiho, unlike the other calls.
                    return JsonConvert.DeserializeObject<ChunaResponse>(service.selectPatChunaCnt(
                        patJno, ykiho, diagYr, insupTpCd/*보험구분코드로 변경*/, acdtRcvNo));
                }
                catch (EndpointNotFoundException endpointEx)
                {
                    service.Abort();
                    return new ChunaResponse()
                    {
                        Result = false,
                        ErrorMessage = endpointEx.Message,
                        ErrorCode = "error.agent.endpoint"
                    };
                }
                catch (Exception ex)
                {
                    service.Abort();
                    return new ChunaResponse()
                    {
                        Result = false,
                        ErrorMessage = ex.Message,
                        ErrorCode = "error.agent.unknown"
                    };
                }
            }
        }

        /// <summary>
        /// 중계서버 접속 : 병원별 차트 리스트를 검색한다.
        /// </summary>
        /// <param name="ykiho">요양기관기호</param>
        /// <param name="patJno">진료번호</param>
        /// <param name="patNm">환자성명</param>
        /// <param name="diagYr">진료년도</param>
        /// <param name="patBth">환자출생일</param>
        /// <param name="searchGubun">검색구분(날짜)</param>
        /// <param name="insupTpCd">보험구분코드</param>
        /// <param name="acdtRcvNo">접수번호</param>
        /// <param name="diagDdFrom">진료일자시작</param>
        /// <param name="diagDdTo">진료일자마지막</param>
        /// <param name="currentPage">현재페이지</param>
        /// <param name="recordCountPerPage">출력건수(보여지는 건수)</param>
        /// <returns></returns>
        public ChunaListResponse selectYadmChunaList(string ykiho, string patJno, string patNm, string diagYr, string patBth , string searchGubun, 
                                                    string insupTpCd, /*보험구분코드로 변경*/ 
                                                    string acdtRcvNo, /*접수번호로 변경*/ 
                                                    string diagDdFrom, string diagDdTo, 
                                                    string currentPage, string recordCountPerPage)
        {
            using (ChunaServiceClient service = new ChunaServiceClient(Binding, new EndpointAddress(this.Url)))
            {
                try
                {
                    // Paging values are passed as strings; during deserialization the
                    // ChunaListResponse Data setter builds its row table.
                    return JsonConvert.DeserializeObject<ChunaListResponse>(
                        service.selectYadmChunaList(ykiho,patJno,patNm,diagYr, patBth, searchGubun, insupTpCd, acdtRcvNo, diagDdFrom, diagDdTo,currentPage,recordCountPerPage));
                }
                catch (EndpointNotFoundException endpointEx)
                {
                    service.Abort();
                    // Data is never assigned here, so Datas on this failure response stays null.
                    return    new ChunaListResponse()
                    {
                        Result = false,
                        ErrorMessage = endpointEx.Message,
                        ErrorCode = "error.agent.endpoint"
                    };
                }
                catch (Exception ex)
                {
                    service.Abort();
                    return    new ChunaListResponse()
                    {
                        Result = false,
                        ErrorMessage = ex.Message,
                        ErrorCode = "error.agent.unknown"
                    };
                }
            }
        }

        /// <summary>
        /// Doc 서버 접속 : 서버 타입을 확인한다.
        /// </summary>
        /// <returns></returns>
        public ChunaResponse getServerType()
        {
            // Uses the same Url as the relay calls, so it reaches the document server only when
            // the instance was built with ContextName.EmrMgr.
            using (DocServiceClient service = new DocServiceClient(Binding, new EndpointAddress(this.Url)))
            {
                try
                {
                    return JsonConvert.DeserializeObject<ChunaResponse>(service.getServerType());
                }
                catch (EndpointNotFoundException endpointEx)
                {
                    service.Abort();
                    return    new ChunaResponse()
                    {
                        Result = false,
                        ErrorMessage = endpointEx.Message,
                        ErrorCode = "error.agent.endpoint"
                    };
                }
                catch (Exception ex)
                {
                    service.Abort();
                    return    new ChunaResponse()
                    {
                        Result = false,
                        ErrorMessage = ex.Message,
                        ErrorCode = "error.agent.unknown"
                    };
                }
            }
        }

        /// <summary>
        /// 유효성검증 서버 접속 : 유효성검증 설정 데이터 취득
        /// </summary>
        /// <param name="dsData"></param>
        /// <param name="strErrMsg"></param>
        /// <returns></returns>
        public bool GetStdVldData(ref DataSet dsData, ref string strErrMsg)
        {
            using (DocServiceClient service = new DocServiceClient(Binding, new EndpointAddress(this.Url)))
            {
                // Starts false, so after an exception the method returns false with the exception
                // text in strErrMsg.
                bool result = false;
                try
                {
                    // The service call can replace both ref arguments with its own values.
                    result = service.GetStdVldData(ref dsData, ref strErrMsg);
                }
                catch (Exception ex)
                {
                    service.Abort();
                    strErrMsg = ex.Message;
                }
                
                return result;
            }
        }

        /// <summary>
        /// 중계서버, Doc서버에 로그저장을 요청
        /// </summary>
        /// <param name="lstErrMsg">로그메시지</param>
        public void SaveErrorLog(List<string> lstErrMsg)
        {
            // Logs go to whichever server Url points at, through the relay client.
            using (ChunaServiceClient service = new ChunaServiceClient(Binding, new EndpointAddress(this.Url)))
            {
                try
                {
                    // After Abort, a failure is swallowed, so the caller gets no sign that the log
                    // was not saved.
                    service.SaveErrorLog(lstErrMsg);
                }
                catch (Exception ex)
                {
                    service.Abort();
                    return;
                }
            }
        }

        /// <summary>
        /// config 파일 내부 정보 중에서 원하는 정보를 찾아온다.
        /// </summary>
        /// <param name="sectionName"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        internal string GetValueBySectionNameAndKey(string sectionName, string key)
        {
            string rtnVal = "";

            try
            {
                // On each call the config file is read from a fixed folder, not from the
                // application's own config.
                string configPath = string.Format(@"{0}\{1}", @"C:\Temp\ELMETRO", "ElmetroIea.config");
                FileInfo fiConfigFile = new FileInfo(configPath);
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities referenced by
                // the file.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(configPath);

                // Looks for an add element with a matching key attribute under an element named
                // sectionName at any depth; the first match wins.
                XmlNode xNode = xmlDoc.SelectSingleNode(string.Format("//{0}/add[@key='{1}']", sectionName, key));
                if (xNode != null)
                {
                    // A matching element without a value attribute throws here and falls to the
                    // catch, which shows the message box and uses the default.
                    rtnVal = xNode.Attributes["value"].Value;
                }
                else
                {
                    // For a missing entry, ChunaServer.Url falls back to the local rtsmgr service
                    // and any other key to the local emrmgr service.
                    if (key == "ChunaServer.Url")
                    {
                        rtnVal = "http://localhost:3333/rtsmgr";
                    }
                    else
                    {
                        rtnVal = "http://localhost:3333/emrmgr";
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows a modal box on any load or lookup error, such as a missing file, and then
                // applies the same defaults as for a missing entry.
                MessageBox.Show("서비스 url 정보를 불러오는중에 에러가 발생하였습니다.");

                if (key == "ChunaServer.Url")
                {
                    rtnVal = "http://localhost:3333/rtsmgr";
                }
                else
                {
                    rtnVal = "http://localhost:3333/emrmgr";
                }
            }

            return rtnVal;
        }

        /// <summary>
        /// 서비스다보안(중계서버) 프로그램명
        /// </summary>
        public enum ContextName
        {
            /// <summary>
            /// RtsMgr makes the constructor pick the relay server URL; EmrMgr makes it pick the
            /// document server URL.
            /// </summary>
            RtsMgr, EmrMgr
        }
    }
}
