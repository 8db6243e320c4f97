/*
 * Builds, checks and sends the COM-visible chuna requests and defines the ordered key/value
 * containers the payload is stored in. Request holds Metadata, Elements, Tables and ApndDatas, and
 * SetValueData flattens them into a DataSet with a ValueData table and a FileData table.
 * ChunaRequest either runs that DataSet through Util.Validation and posts a JSON form of itself,
 * or checks raw string arguments in a fixed order and forwards them to ChunaServiceLibrary. When
 * an argument check fails, the method fills a response object, saves the collected log lines with
 * SaveErrorLog and returns before the service is called. Columns and Data keep keys in a List for
 * insertion order and in a Dictionary for lookup, and their index field is shared by add
 * bookkeeping and the hand-written enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace ELMETRO.ChunaEntry.Model
{
    /// <summary>
    /// 추나 GUI
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("D221A1B1-689B-4641-A260-46410A1E686D")]
    [ComVisible(true)]
    public class ChunaRequest : Request
    {
        /// <summary>
        /// The base Request initializers create empty Metadata, Elements, Tables and ApndDatas
        /// before any caller fills them.
        /// </summary>
        public ChunaRequest() : base() { }

        private enum EssentialType
        {
            /// <summary>
            /// 필수
            /// </summary>
            Essential,
            /// <summary>
            /// 비필수
            /// </summary>
            NonEssential,
            /// <summary>
            /// 요구되지않음
            /// </summary>
            Needless
        }

        /// <summary>
        /// 추나 데이터 전송
        /// </summary>
        public ResponseModel.ChunaResponse createChunaData()
        {
            string json = string.Empty;

            // SetValueData also writes file names and sizes into attachment rows whose ROW_STAT is
            // "C", so this call changes ApndDatas before the JSON below is built.
            var dataSet = SetValueData();

            StringBuilder paramMsg = new StringBuilder();
            // Starts empty and is passed by ref, so ValidationCheck is free to fill or replace it.
            List<string> keyValue = new List<string>()
            {

            };

            Util.Validation validation = new Util.Validation();

            // Validation runs only on the flattened DataSet, and paramMsg collects the messages
            // that are returned when it fails.
            if (!validation.ValidationCheck(dataSet, paramMsg, ref keyValue))
            {
                // No request is sent on a validation failure; the caller gets Result false, the
                // collected text and the fixed code "error.chuna.validation".
                return new ResponseModel.ChunaResponse
                {
                    Result = false,
                    ErrorMessage = paramMsg.ToString(),
                    ErrorCode = "error.chuna.validation"
                };
            }

            // The JSON is built from this object's own containers, not from the DataSet used for
            // validation.
            Newtonsoft.Json.Linq.JObject jRequest = new Newtonsoft.Json.Linq.JObject();

            // Metadata, elements and tables are written in this order into the same JObject.
            Util.JsonUtil.SetMetadataToJson(this, jRequest);
            Util.JsonUtil.SetElementsToJson(this, jRequest);
            Util.JsonUtil.SetTablesToJson(this, jRequest);

            json = jRequest.ToString();

            // Ykiho reads YKIHO from Metadata, so it is an empty string when that key was never
            // set.
            Service.Library.ChunaServiceLibrary chunaService = new Service.Library.ChunaServiceLibrary();
            return chunaService.createChunaData(Ykiho, json);
        }

        /// <summary>
        /// 진료매입비급여관리시스템 추나전송여부 체크
        /// </summary>
        /// <param name="patJno">수진자 번호</param>
        /// <param name="ykiho">기관일련번호</param>
        /// <param name="diagYr">진료년도</param>
        /// <param name="insupTpCd">보험유형코드 [4,5,7:보험, 9:급여(자보,산재)]</param>
        /// <param name="acdtRcvNo">사고접수번호</param>
        public ResponseModel.ChunaResponse selectPatChunaCnt(string patJno, string ykiho, string diagYr, string insupTpCd, string acdtRcvNo)
        {
            // Each ArgumentValidation call fills response and logData on failure, the log is
            // saved, and the "as" cast gives null if the built object is not a ChunaResponse.
            Service.Library.ChunaServiceLibrary serviceLibrary = new Service.Library.ChunaServiceLibrary();
            object response = null;
            List<string> logData = new List<string>();

            // patJno, ykiho and insupTpCd are required in that order, and the first failure ends
            // the method.
            if (!Util.UtilMethods.ArgumentValidation("patJno", patJno, typeof(ResponseModel.ChunaResponse), ref response, ref logData))
            {
                serviceLibrary.SaveErrorLog(logData);
                return response as ResponseModel.ChunaResponse;
            }

            if (!Util.UtilMethods.ArgumentValidation("ykiho", ykiho, typeof(ResponseModel.ChunaResponse), ref response, ref logData))
            {
                serviceLibrary.SaveErrorLog(logData);
                return response as ResponseModel.ChunaResponse;
            }

            if (!Util.UtilMethods.ArgumentValidation("insupTpCd", insupTpCd, typeof(ResponseModel.ChunaResponse), ref response, ref logData))
            {
                serviceLibrary.SaveErrorLog(logData);
                return response as ResponseModel.ChunaResponse;
            }

            // The pattern matches exactly one character 4, 5 or 7, so "4" takes this branch while
            // "47" or "9" takes the else branch.
            if (Util.UtilMethods.IsMatch("^[457]$", insupTpCd))
            {
                // In this branch diagYr is required and an accident receipt number must not be
                // given; for example insupTpCd "5" with diagYr "2023" and no acdtRcvNo passes.
                if (!Util.UtilMethods.ArgumentValidation("diagYr", diagYr, typeof(ResponseModel.ChunaResponse), ref response, ref logData))
                {
                    serviceLibrary.SaveErrorLog(logData);
                    return response as ResponseModel.ChunaResponse;
                }

                if (!string.IsNullOrEmpty(acdtRcvNo))
                {
                    Util.UtilMethods.SetResponseFalse("acdtRcvNo(사고접수번호)", typeof(ResponseModel.ChunaResponse), ref response, ref logData);
                    serviceLibrary.SaveErrorLog(logData);
                    return response as ResponseModel.ChunaResponse;
                }
            }
            else
            {
                // For every other insurance type the rule is reversed: diagYr must be empty and
                // acdtRcvNo is required.
                if (!string.IsNullOrEmpty(diagYr))
                {
                    Util.UtilMethods.SetResponseFalse("diagYr(진료년도)", typeof(ResponseModel.ChunaResponse), ref response, ref logData);
                    serviceLibrary.SaveErrorLog(logData);
                    return response as ResponseModel.ChunaResponse;
                }

                // The length is counted in bytes of Encoding.Default after IsNull; an 8-character
                // ASCII value gives 8 and is rejected, 9 to 25 bytes pass, and non-ASCII
                // characters may count as more than one byte depending on the runtime's default
                // encoding.
                int cnt = Encoding.Default.GetByteCount(Util.UtilMethods.IsNull(acdtRcvNo));
                if (cnt > 25 || cnt < 9)
                {
                    Util.UtilMethods.SetResponseFalse("acdtRcvNo(사고접수번호)", typeof(ResponseModel.ChunaResponse), ref response, ref logData);
                    serviceLibrary.SaveErrorLog(logData);
                    return response as ResponseModel.ChunaResponse;
                }
            }

            // Reached only when every check for the chosen insurance branch has passed; the
            // arguments are forwarded unchanged.
            return serviceLibrary.selectPatChunaCnt(patJno, ykiho, diagYr, insupTpCd, acdtRcvNo);
        }

        /// <summary>
        /// 요양기관 추나의뢰내역 조회
        /// </summary>
        /// <param name="ykiho">요양기관 기호</param>
        /// <param name="patJno">수진자번호</param>
        /// <param name="patNm">수진자성명</param>
        /// <param name="diagYr">진료년도</param>
        /// <param name="patBth">수진자생년월일</param>
        /// <param name="searchGubun">조회구분</param>
        /// <param name="insupTpCd">보험유형코드 [4,5,7:보험, 9:급여(자보,산재), 3:의료급여]</param>
        /// <param name="acdtRcvNo">사고접수번호</param>
        /// <param name="diagDdFrom">진료기간</param>
        /// <param name="diagDdTo">진료기간</param>
        /// <param name="currentPage">현재쪽번호(필수)</param>
        /// <param name="recordCountPerPage">요청목록건수(필수, 최대 300개)</param>
        public ResponseModel.ChunaListResponse selectYadmChunaList(string ykiho, string patJno, string patNm, string diagYr, string patBth, string searchGubun, string insupTpCd, string acdtRcvNo, string diagDdFrom, string diagDdTo, string currentPage, string recordCountPerPage)
        {
            // ykiho and searchGubun are required by both search modes, and searchGubun then
            // selects which of two rule sets applies to the remaining arguments.
            Service.Library.ChunaServiceLibrary serviceLibrary = new Service.Library.ChunaServiceLibrary();
            object response = null;
            List<string> logData = new List<string>();

            if (!Util.UtilMethods.ArgumentValidation("ykiho", ykiho, typeof(ResponseModel.ChunaListResponse), ref response, ref logData))
            {
                serviceLibrary.SaveErrorLog(logData);
                return response as ResponseModel.ChunaListResponse;
            }

            if (!Util.UtilMethods.ArgumentValidation("searchGubun", searchGubun, typeof(ResponseModel.ChunaListResponse), ref response, ref logData))
            {
                serviceLibrary.SaveErrorLog(logData);
                return response as ResponseModel.ChunaListResponse;
            }

            // Mode "1" searches by patient details over a period: patJno, patNm, patBth and
            // acdtRcvNo are optional but validated when present, diagYr must be empty, and both
            // period bounds are required; insupTpCd is not checked in this mode.
            if (searchGubun.Equals("1"))
            {
                if (!string.IsNullOrEmpty(patJno))
                {
                    if (!Util.UtilMethods.ArgumentValidation("patJno", patJno, typeof(ResponseModel.ChunaListResponse), ref response, ref logData))
                    {
                        serviceLibrary.SaveErrorLog(logData);
                        return response as ResponseModel.ChunaListResponse;
                    }
                }

                if (!string.IsNullOrEmpty(patNm))
                {
                    if (!Util.UtilMethods.ArgumentValidation("patNm", patNm, typeof(ResponseModel.ChunaListResponse), ref response, ref logData))
                    {
                        serviceLibrary.SaveErrorLog(logData);
                        return response as ResponseModel.ChunaListResponse;
                    }
                }

                if (!string.IsNullOrEmpty(diagYr))
                {
                    Util.UtilMethods.SetResponseFalse("diagYr(진료년도)", typeof(ResponseModel.ChunaListResponse), ref response, ref logData);
                    serviceLibrary.SaveErrorLog(logData);
                    return response as ResponseModel.ChunaListResponse;
                }

                if (!string.IsNullOrEmpty(patBth))
                {
                    if (!Util.UtilMethods.ArgumentValidation("patBth", patBth, typeof(ResponseModel.ChunaListResponse), ref response, ref logData))
                    {
                        serviceLibrary.SaveErrorLog(logData);
                        return response as ResponseModel.ChunaListResponse;
                    }
                }

                // The extra cnt > 0 term lets an empty or null acdtRcvNo through, while a given
                // value must still be 9 to 25 bytes; for example 5 bytes fails and 0 bytes passes.
                int cnt = Encoding.Default.GetByteCount(Util.UtilMethods.IsNull(acdtRcvNo));
                if ((cnt > 25 || cnt < 9) && cnt > 0)
                {
                    Util.UtilMethods.SetResponseFalse("acdtRcvNo(사고접수번호)", typeof(ResponseModel.ChunaListResponse), ref response, ref logData);
                    serviceLibrary.SaveErrorLog(logData);
                    return response as ResponseModel.ChunaListResponse;
                }

                // A value that passed the byte-length check is also run through
                // ArgumentValidation.
                if (!string.IsNullOrEmpty(acdtRcvNo))
                {
                    if (!Util.UtilMethods.ArgumentValidation("acdtRcvNo", acdtRcvNo, typeof(ResponseModel.ChunaListResponse), ref response, ref logData))
                    {
                        serviceLibrary.SaveErrorLog(logData);
                        return response as ResponseModel.ChunaListResponse;
                    }
                }

                // Both period bounds are always validated in mode "1", even when no other filter
                // was supplied.
                if (!Util.UtilMethods.ArgumentValidation("diagDdFrom", diagDdFrom, typeof(ResponseModel.ChunaListResponse), ref response, ref logData))
                {
                    serviceLibrary.SaveErrorLog(logData);
                    return response as ResponseModel.ChunaListResponse;
                }

                if (!Util.UtilMethods.ArgumentValidation("diagDdTo", diagDdTo, typeof(ResponseModel.ChunaListResponse), ref response, ref logData))
                {
                    serviceLibrary.SaveErrorLog(logData);
                    return response as ResponseModel.ChunaListResponse;
                }
            }
            else
            {
                // Any searchGubun other than "1" is a lookup by patient number: patJno is
                // required, while the name and birth date must be absent.
                if (!Util.UtilMethods.ArgumentValidation("patJno", patJno, typeof(ResponseModel.ChunaListResponse), ref response, ref logData))
                {
                    serviceLibrary.SaveErrorLog(logData);
                    return response as ResponseModel.ChunaListResponse;
                }

                if (!string.IsNullOrEmpty(patNm))
                {
                    Util.UtilMethods.SetResponseFalse("patNm(수진자명)", typeof(ResponseModel.ChunaListResponse), ref response, ref logData);
                    serviceLibrary.SaveErrorLog(logData);
                    return response as ResponseModel.ChunaListResponse;
                }

                if (!string.IsNullOrEmpty(patBth))
                {
                    Util.UtilMethods.SetResponseFalse("patBth(수진자 생년월일)", typeof(ResponseModel.ChunaListResponse), ref response, ref logData);
                    serviceLibrary.SaveErrorLog(logData);
                    return response as ResponseModel.ChunaListResponse;
                }

                // insupTpCd is required only in this mode, and it picks the same diagYr/acdtRcvNo
                // rule as selectPatChunaCnt.
                if (!Util.UtilMethods.ArgumentValidation("insupTpCd", insupTpCd, typeof(ResponseModel.ChunaListResponse), ref response, ref logData))
                {
                    serviceLibrary.SaveErrorLog(logData);
                    return response as ResponseModel.ChunaListResponse;
                }

                if (Util.UtilMethods.IsMatch("^[457]$", insupTpCd))
                {
                    if (!Util.UtilMethods.ArgumentValidation("diagYr", diagYr, typeof(ResponseModel.ChunaListResponse), ref response, ref logData))
                    {
                        serviceLibrary.SaveErrorLog(logData);
                        return response as ResponseModel.ChunaListResponse;
                    }

                    if (!string.IsNullOrEmpty(acdtRcvNo))
                    {
                        Util.UtilMethods.SetResponseFalse("acdtRcvNo(사고접수번호)", typeof(ResponseModel.ChunaListResponse), ref response, ref logData);
                        serviceLibrary.SaveErrorLog(logData);
                        return response as ResponseModel.ChunaListResponse;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(diagYr))
                    {
                        Util.UtilMethods.SetResponseFalse("diagYr(진료년도)", typeof(ResponseModel.ChunaListResponse), ref response, ref logData);
                        serviceLibrary.SaveErrorLog(logData);
                        return response as ResponseModel.ChunaListResponse;
                    }

                    // Same 9 to 25 byte range as the other methods, with no exemption for an empty
                    // value here, so a missing number fails.
                    int cnt = Encoding.Default.GetByteCount(Util.UtilMethods.IsNull(acdtRcvNo));
                    if (cnt > 25 || cnt < 9)
                    {
                        Util.UtilMethods.SetResponseFalse("acdtRcvNo(사고접수번호)", typeof(ResponseModel.ChunaListResponse), ref response, ref logData);
                        serviceLibrary.SaveErrorLog(logData);
                        return response as ResponseModel.ChunaListResponse;
                    }
                }

                // Period bounds belong only to mode "1" and are rejected here when given.
                if (!string.IsNullOrEmpty(diagDdFrom))
                {
                    Util.UtilMethods.SetResponseFalse("diagDdFrom(진료기간 From)", typeof(ResponseModel.ChunaListResponse), ref response, ref logData);
                    serviceLibrary.SaveErrorLog(logData);
                    return response as ResponseModel.ChunaListResponse;
                }

                if (!string.IsNullOrEmpty(diagDdTo))
                {
                    Util.UtilMethods.SetResponseFalse("diagDdTo(진료기간 To)", typeof(ResponseModel.ChunaListResponse), ref response, ref logData);
                    serviceLibrary.SaveErrorLog(logData);
                    return response as ResponseModel.ChunaListResponse;
                }
            }

            int parsed = 0;
            // currentPage only has to parse as an int, and zero or negative values are passed on.
            // parsed is reused for the next check.
            if (!int.TryParse(currentPage, out parsed))
            {
                Util.UtilMethods.SetResponseFalse("currentPage(현재 페이지)", typeof(ResponseModel.ChunaListResponse), ref response, ref logData);
                serviceLibrary.SaveErrorLog(logData);
                return response as ResponseModel.ChunaListResponse;
            }

            // The page size must parse and lie between 1 and 300; "300" passes, while "0", "301"
            // and "abc" fail.
            if (!int.TryParse(recordCountPerPage, out parsed) || parsed <= 0 || parsed > 300)
            {
                Util.UtilMethods.SetResponseFalse("recordCountPerPage(요청목록건수)", typeof(ResponseModel.ChunaListResponse), ref response, ref logData);
                serviceLibrary.SaveErrorLog(logData);
                return response as ResponseModel.ChunaListResponse;
            }

            // The original page strings, not the parsed numbers, are passed to the service.
            return serviceLibrary.selectYadmChunaList(ykiho, patJno, patNm, diagYr, patBth, searchGubun, insupTpCd, acdtRcvNo, diagDdFrom, diagDdTo, currentPage, recordCountPerPage);
        }

        /// <summary>
        /// 추나 의뢰서 삭제
        /// </summary>
        public ResponseModel.ChunaResponse deleteChunaData(string ykiho, string patJno, string diagDd, string insupTpCd, string acdtRcvNo)
        {
            // Deletion needs ykiho, patJno, diagDd and insupTpCd, checked in this order; diagYr
            // has no part in this method.
            Service.Library.ChunaServiceLibrary serviceLibrary = new Service.Library.ChunaServiceLibrary();
            object response = null;
            List<string> logData = new List<string>();

            if (!Util.UtilMethods.ArgumentValidation("ykiho", ykiho, typeof(ResponseModel.ChunaResponse), ref response, ref logData))
            {
                serviceLibrary.SaveErrorLog(logData);
                return response as ResponseModel.ChunaResponse;
            }

            if (!Util.UtilMethods.ArgumentValidation("patJno", patJno, typeof(ResponseModel.ChunaResponse), ref response, ref logData))
            {
                serviceLibrary.SaveErrorLog(logData);
                return response as ResponseModel.ChunaResponse;
            }

            if (!Util.UtilMethods.ArgumentValidation("diagDd", diagDd, typeof(ResponseModel.ChunaResponse), ref response, ref logData))
            {
                serviceLibrary.SaveErrorLog(logData);
                return response as ResponseModel.ChunaResponse;
            }

            if (!Util.UtilMethods.ArgumentValidation("insupTpCd", insupTpCd, typeof(ResponseModel.ChunaResponse), ref response, ref logData))
            {
                serviceLibrary.SaveErrorLog(logData);
                return response as ResponseModel.ChunaResponse;
            }

            // For insurance types 4, 5 and 7 an accident receipt number must be absent, and for
            // any other type it is required.
            if (Util.UtilMethods.IsMatch("^[457]$", insupTpCd))
            {
                if (!string.IsNullOrEmpty(acdtRcvNo))
                {
                    Util.UtilMethods.SetResponseFalse("acdtRcvNo(사고접수번호)", typeof(ResponseModel.ChunaResponse), ref response, ref logData);
                    serviceLibrary.SaveErrorLog(logData);
                    return response as ResponseModel.ChunaResponse;
                }
            }
            else
            {
                // Same byte-length rule as in the lookups: a missing or 8-byte value fails and 9
                // to 25 bytes pass.
                int cnt = Encoding.Default.GetByteCount(Util.UtilMethods.IsNull(acdtRcvNo));
                if (cnt > 25 || cnt < 9)
                {
                    Util.UtilMethods.SetResponseFalse("acdtRcvNo(사고접수번호)", typeof(ResponseModel.ChunaResponse), ref response, ref logData);
                    serviceLibrary.SaveErrorLog(logData);
                    return response as ResponseModel.ChunaResponse;
                }
            }

            return serviceLibrary.deleteChunaData(ykiho, patJno, diagDd, insupTpCd, acdtRcvNo);
        }


        /// <summary>
        /// 서버 환경정보(개발, 운영까지) 요청
        /// </summary>

        public ResponseModel.ChunaResponse getServerType()
        {
            // This call uses the EmrMgr context instead of the parameterless constructor the other
            // methods use, and it takes no arguments to validate.
            Service.Library.ChunaServiceLibrary chunaService = new Service.Library.ChunaServiceLibrary(Service.Library.ChunaServiceLibrary.ContextName.EmrMgr);
            return chunaService.getServerType();
        }
    }

    /// <summary>
    /// 컬럼 list
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("B97F4F29-87EC-47A9-8AFB-A6419A5AA1C1")]
    [ComVisible(true)]
    public class Columns : IEnumerable, IEnumerator
    {
        /// <summary>
        /// -1 means no column added yet; Add increments it and the IEnumerator members also move
        /// it, so the same field serves as both count marker and cursor.
        /// </summary>
        int index = -1;
        /// <summary>
        /// Must be assigned before Add or AddColumns, which read _table.Key and would otherwise
        /// throw a NullReferenceException.
        /// </summary>
        Table _table = null;
        /// <summary>
        /// Keeps column names in insertion order, while _dicColumn maps each name to its Column;
        /// both always hold the same names.
        /// </summary>
        List<string> _lstKey = new List<string>();
        Dictionary<string, Column> _dicColumn = new Dictionary<string, Column>();

        /// <summary>
        /// 담긴 Column 갯수
        /// </summary>
        public int Count { get { return _lstKey.Count; } }
        /// <summary>
        /// Table 정보
        /// </summary>
        public Table Table
        {
            get { return _table; }
            set { _table = value; }
        }

        /// <summary>
        /// Coumns 값 조회
        /// </summary>
        /// <param name="index">Columns index</param>
        /// <returns>Columns class</returns>
        public Column this[int index]
        {
            get
            {
                // An index equal to or above Count throws IndexOutOfRangeException; otherwise the
                // name at that position is looked up in the dictionary.
                if (index >= _lstKey.Count)
                    throw new IndexOutOfRangeException();
                else
                    return _dicColumn[_lstKey[index]];
            }
        }

        /// <summary>
        /// 전문 같은 컴럼일경우 추가
        /// </summary>
        /// <param name="colName">컬럼명</param>
        public void Add(string colName)
        {
            // A table whose key is "APND_DATA_NO" never receives columns through this method.
            if (_table.Key.Equals("APND_DATA_NO"))
                return;

            // Duplicate names are ignored, so adding "A" twice leaves one column and does not
            // widen the rows again.
            if (_dicColumn.ContainsKey(colName))
                return;

            _dicColumn.Add(colName, new Column(colName));
            _lstKey.Add(colName);

            // Each existing row gets one empty string per new column, so rows added before the
            // column keep one value for every column.
            if (_table.Rows.Count > 0)
                for (int i = 0; i < _table.Rows.Count; i++)
                    _table.Rows[i].Add("");

            index++;
        }

        /// <summary>
        /// 전문 같은 컴럼일경우 추가
        /// </summary>
        /// <param name="colNames">컬럼명 (다중)</param>
        public void AddColumns(params string[] colNames)
        {
            // Same table-key guard as Add, repeated so the whole list is skipped at once.
            if (_table.Key.Equals("APND_DATA_NO"))
                return;

            foreach (string colName in colNames)
                Add(colName);
        }

        /// <summary>
        /// Reset
        /// </summary>
        public void Clear()
        {
            // Only the name list, the map and the cursor are reset; Table and the rows it holds
            // are left unchanged.
            _lstKey.Clear();
            _dicColumn.Clear();
            Reset();
        }

        /// <summary>
        /// 담긴 Column에 key가 포함 되어있는지 확인
        /// </summary>
        /// <param name="key">컬럼명</param>
        /// <returns>true/false</returns>
        public bool ContainsKey(string key) { return _dicColumn.ContainsKey(key); }

        /// <summary>
        /// The non-generic Current returns the column name string, while GetEnumerator below yields
        /// Column objects.
        /// </summary>
        object IEnumerator.Current { get { return _lstKey[index]; } }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // foreach uses this iterator block, which walks _lstKey with its own counter and does
            // not touch index.
            for (int i = 0; i < _lstKey.Count; i++)
                yield return _dicColumn[_lstKey[i]];
        }

        /// <summary>
        /// Once index reaches Count the cursor resets to -1 and false is returned; otherwise index
        /// is advanced and compared with Count.
        /// </summary>
        bool IEnumerator.MoveNext()
        {
            if (index >= _lstKey.Count)
            {
                Reset();
                return false;
            }

            return ++index < _lstKey.Count;
        }

        void IEnumerator.Reset() { Reset(); }
        private void Reset() { index = -1; }
    }

    /// <summary>
    /// 데이터 class
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("BA062BC3-4FC8-460D-8D77-0DF4D80AD962")]
    [ComVisible(true)]
    public class Data : IEnumerator, IEnumerable
    {
        /// <summary>
        /// Every Data node has its own key and value and may also hold child nodes, which gives the
        /// nested Metadata and Elements maps.
        /// </summary>
        private string _key = string.Empty;
        private string _value = string.Empty;

        /// <summary>
        /// Tracks the position of the last added child, so after three adds it is 2; the int
        /// indexer and the GetBy methods use it as their upper bound.
        /// </summary>
        int index = -1;
        /// <summary>
        /// Child keys in insertion order; SetValueData emits entries in this order.
        /// </summary>
        List<string> _lstKey = new List<string>();
        Dictionary<string, Data> _dicData = new Dictionary<string, Data>();

        /// <summary>
        /// Get key
        /// </summary>
        public string Key { get { return _key; } }

        /// <summary>
        /// 데이터 value
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// 담긴 Data 갯수
        /// </summary>
        public int Count { get { return _lstKey.Count; } }

        public Data() { }

        public Data(string key)
        {
            _key = key;
        }

        /// <summary>
        /// Data 값 조회
        /// </summary>
        /// <param name="key">조회할 컬럼명</param>
        /// <returns>Data class</returns>
        public Data this[string key]
        {
            get
            {
                // Reading a missing key creates and stores an empty child with that key, so a
                // plain lookup adds the key; use ContainsKey or GetValueByKey to test without
                // adding it.
                if (!_dicData.ContainsKey(key))
                {
                    Data data = new Data(key);
                    _lstKey.Add(key);
                    index++;
                    _dicData.Add(key, data);
                }

                return _dicData[key];
            }
        }

        /// <summary>
        /// Data 값 조회
        /// </summary>
        /// <param name="index">조회할 index</param>
        /// <returns>Data class</returns>
        public Data this[int index]
        {
            get
            {
                // The bound is the index field, not Count, so with three children index 2 is
                // allowed and 3 throws IndexOutOfRangeException.
                if (this.index < index)
                    throw new IndexOutOfRangeException();
                else
                    return _dicData[_lstKey[index]];
            }
        }

        /// <summary>
        /// 데이터 추가
        /// </summary>
        /// <param name="key">추가할 컬럼명</param>
        /// <param name="value">추가할 컬럼 값</param>
        public void Add(string key, string value)
        {
            // A new key is appended at the end; an existing key keeps its position and only its
            // Value is overwritten.
            if (!_dicData.ContainsKey(key))
            {
                Data data = new Data(key)
                {
                    Value = value
                };

                _lstKey.Add(key);
                index++;
                _dicData.Add(key, data);
            }
            else
                this[key].Value = value;
        }

        /// <summary>
        /// index로 일치하는 key 값을 조회
        /// </summary>
        /// <param name="index">index</param>
        /// <returns>key</returns>
        public string GetKeyByIndex(int index)
        {
            // Returns an empty string instead of throwing when the position is past the last added
            // child.
            if (this.index < index)
                return "";
            else
                return this[index].Key;
        }

        /// <summary>
        /// key로 일치하는 데이터 값을 조회
        /// </summary>
        /// <param name="key">key</param>
        /// <returns>key에 일치하는 value</returns>
        public string GetValueByKey(string key)
        {
            // The ContainsKey check keeps this lookup from inserting the key through the string
            // indexer; a missing key gives "".
            if (!_dicData.ContainsKey(key))
                return "";
            else
                return this[key].Value;
        }

        /// <summary>
        /// index로 일치하는 데이터 값을 조회 
        /// </summary>
        /// <param name="index">인덱스</param>
        /// <returns>index에 일치하는 데이터</returns>
        public string GetValueByIndex(int index)
        {
            // As in GetKeyByIndex, a position past the last child gives "" rather than an
            // exception.
            if (this.index < index)
                return "";
            else
                return this[index].Value;
        }

        /// <summary>
        /// 담긴 Data 에 key가 포함 되어있는지 확인
        /// </summary>
        /// <param name="key">key</param>
        public bool ContainsKey(string key) { return _dicData.ContainsKey(key); }

        /// <summary>
        /// Clear
        /// </summary>
        public void Clear()
        {
            // The node's own key and value are cleared too, so a cleared child has no name.
            _key = string.Empty;
            _value = string.Empty;
            _dicData.Clear();
            _lstKey.Clear();
            Reset();
        }

        /// <summary>
        /// Data 전체 복사
        /// </summary>
        /// <param name="copyData">복사할 Data</param>
        public void Copy(Data copyData)
        {
            // Copies only each child's key and value into this node through Add, so existing keys
            // are overwritten and the children's own nested entries are not copied.
            foreach (Data data in copyData)
                Add(data.Key, data.Value);
        }

        /// <summary>
        /// Unlike Columns, Current here returns the child Data object.
        /// </summary>
        object IEnumerator.Current { get { return _dicData[_lstKey[index]]; } }

        IEnumerator IEnumerable.GetEnumerator()
        {
            for (int i = 0; i < _lstKey.Count; i++)
                yield return _dicData[_lstKey[i]];
        }

        /// <summary>
        /// Shares index with Add, so this cursor starts from wherever the last add left it.
        /// </summary>
        bool IEnumerator.MoveNext()
        {
            if (index >= _lstKey.Count)
            {
                Reset();
                return false;
            }

            return ++index < _lstKey.Count;
        }

        void IEnumerator.Reset() { Reset(); }
        private void Reset() { index = -1; }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("5FA671F5-46F5-4BD5-A9DB-5E4D9E12A420")]
    [ComVisible(true)]
    public class Request
    {
        /// <summary>
        /// 메타정보
        /// </summary>
        public Data Metadata { get; set; } = new Data();

        /// <summary>
        /// 일반데이터 (일반 전송 xml 에서 데이터 구분 값)
        /// </summary>
        public Data Elements { get; set; } = new Data();

        /// <summary>
        /// 테이블 데이터
        /// </summary>
        public Tables Tables { get; set; } = new Tables();

        /// <summary>
        /// 첨부파일 리스트
        /// </summary>
        public ApndDatas ApndDatas { get; set; } = new ApndDatas();

        /// <summary>
        /// 요양기관기호를 검색하여 가져옴
        /// </summary>
        protected string Ykiho
        {
            get
            {
                string ykiho = string.Empty;

                // ContainsKey is checked first because the string indexer would otherwise insert
                // an empty YKIHO into Metadata, and SetValueData would then emit it.
                if (this.Metadata.ContainsKey("YKIHO"))
                {
                    ykiho = this.Metadata["YKIHO"].Value;
                }

                return ykiho;
            }
        }

        /// <summary>
        /// 객체 초기화
        /// </summary>
        public virtual void Clear()
        {
            // The four containers are emptied in place, so references to them held elsewhere see
            // the empty state.
            this.Metadata.Clear();
            this.Elements.Clear();
            this.Tables.Clear();
            this.ApndDatas.Clear();
        }
        
        /// <summary>
        /// 데이터셋으로 변환
        /// </summary>
        protected DataSet SetValueData()
        {
            DataSet dataSet = new DataSet();

            // Every ValueData row is one value: its section or table key, item code, value, row
            // index, row count and END_GB, all stored as strings.
            DataTable valueData = new DataTable("ValueData");
            valueData.Columns.Add("TBL_FOM_CZITM_CD");
            valueData.Columns.Add("FOM_CZITM_CD");
            valueData.Columns.Add("VALUE");
            valueData.Columns.Add("ROWINDEX");
            valueData.Columns.Add("ROWCNT");
            valueData.Columns.Add("END_GB");

            DataTable fileData = new DataTable("FileData");
            fileData.Columns.Add("FORM_TYPE");
            fileData.Columns.Add("APND_FILE_NM");
            fileData.Columns.Add("APND_FILE_SZ");
            fileData.Columns.Add("LOCAL_FILE_PTH");
            fileData.Columns.Add("APND_DATA_NO");
            fileData.Columns.Add("FILE_NO");
            fileData.Columns.Add("ROW_STAT");

            // These two fixed METADATA rows always come first, ahead of any caller-supplied
            // metadata.
            valueData.Rows.Add("METADATA", "SUPL_DATA_FOM_CD", "GPC001", "-1", "-1", "N");
            valueData.Rows.Add("METADATA", "FOM_VER", "001", "-1", "-1", "N");

            foreach (Data data in this.Metadata)
            {
                // DOC_NO stays in Metadata but is never written to ValueData.
                if (!data.Key.Equals("DOC_NO"))
                {
                    valueData.Rows.Add("METADATA", data.Key, data.Value, "-1", "-1", "N");
                }
            }

            foreach (Data data in this.Elements)
            {
                valueData.Rows.Add("ELEMENTS", data.Key, data.Value, "-1", "-1", "N");
            }

            // Table cells are written row by row with the table key as section, so a table with 2
            // rows and 3 columns gives 6 entries with ROWINDEX "0","0","0","1","1","1" and ROWCNT
            // 2.
            foreach (Table table in this.Tables)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        // Each row is read up to Columns.Count cells, and the int row count is
                        // stored as text in the string column.
                        valueData.Rows.Add(table.Key, table.Rows[i][j].Key, table.Rows[i][j].Value, i.ToString(), table.Rows.Count, "N");
                    }
                }
            }

            if (this.ApndDatas.Rows.Count > 0)
            {
                for (int i = 0; i < this.ApndDatas.Rows.Count; i++)
                {
                    // Only rows marked "C" get their name and size refreshed from disk; other rows
                    // keep whatever values they already hold.
                    if (this.ApndDatas.Rows[i]["ROW_STAT"].Value.Equals("C"))
                    {
                        try
                        {
                            // The path comes from LOCAL_FILE_PTH; an existing file gives its name
                            // and length in bytes, and a missing file gives an empty name and size
                            // "0".
                            System.IO.FileInfo file = new System.IO.FileInfo(this.ApndDatas.Rows[i]["LOCAL_FILE_PTH"].Value);

                            if (file.Exists)
                            {
                                this.ApndDatas.Rows[i]["APND_FILE_NM"].Value = file.Name;
                                this.ApndDatas.Rows[i]["APND_FILE_SZ"].Value = file.Length.ToString();
                            }
                            else
                            {
                                this.ApndDatas.Rows[i]["APND_FILE_NM"].Value = string.Empty;
                                this.ApndDatas.Rows[i]["APND_FILE_SZ"].Value = "0";
                            }
                        }
                        catch (Exception)
                        {
                            // Any failure while reading the file, such as an invalid or empty
                            // path, is handled the same way as a missing file.
                            this.ApndDatas.Rows[i]["APND_FILE_NM"].Value = string.Empty;
                            this.ApndDatas.Rows[i]["APND_FILE_SZ"].Value = "0";
                        }
                    }

                    // Every attachment row is copied into FileData whatever its ROW_STAT, with
                    // values in the same order as the FileData columns.
                    fileData.Rows.Add(this.ApndDatas.Rows[i]["FORM_TYPE"].Value, this.ApndDatas.Rows[i]["APND_FILE_NM"].Value, this.ApndDatas.Rows[i]["APND_FILE_SZ"].Value, this.ApndDatas.Rows[i]["LOCAL_FILE_PTH"].Value,
                                          this.ApndDatas.Rows[i]["APND_DATA_NO"].Value, this.ApndDatas.Rows[i]["FILE_NO"].Value, this.ApndDatas.Rows[i]["ROW_STAT"].Value);
                }
            }

            // Table order matters to readers of the result: ValueData is table 0 and FileData is
            // table 1.
            dataSet.Tables.Add(valueData);
            dataSet.Tables.Add(fileData);

            return dataSet;
        }
    }
}
