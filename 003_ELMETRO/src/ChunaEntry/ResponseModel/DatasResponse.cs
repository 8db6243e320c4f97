/*
 * Holds the DATA payload of a service response and answers lookups into its metadata, elements and
 * tables sections. Setting DATA parses it into jObject, which every getter reads. When a section
 * is missing, the getters return an empty string or 0 rather than an error. The table getters run
 * JsonUtil.GetKeyTable over the whole tables section on every call, so reading many cells repeats
 * that work each time.
 */
using ELMETRO.ChunaEntry.DataClass;
using ELMETRO.ChunaEntry.Model;
using ELMETRO.ChunaEntry.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Runtime.InteropServices;

namespace ELMETRO.ChunaEntry.ResponseModel
{
    /// <summary>
    /// Datas 응답 JSON Entity Class
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("9E7E2B4C-1711-456E-B372-F5871B1AD02C")]
    public class DatasResponse : Response
    {
        /// <summary>
        /// Raw value as assigned, returned unchanged by the DATA getter; only jObject is derived
        /// from it.
        /// </summary>
        private object _data;

        /// <summary>
        /// 차트 상세 필드
        /// </summary>
        public object DATA
        {
            get
            {
                return this._data;
            }
            set
            {
                this._data = value;

                //value 설정이 됐을 경우 자동으로 파싱 후 jObject를 구성한다.
                if (_data != null && !_data.ToString().Equals(string.Empty))
                {
                    // The text must be a JSON object. JObject.Parse throws on an array or invalid
                    // JSON, and by then _data has already been stored.
                    jObject = JObject.Parse(this._data.ToString());
                }
                else
                {
                    // Null or empty DATA resets jObject, so lookups no longer answer from an
                    // earlier value.
                    jObject = new JObject();
                }
            }
        }
        //JSON QUERY KEY
        protected JObject jObject = new JObject();

        public string GetJsonResult()
        {
            // Returns the parsed object serialized again, not the original text, so the formatting
            // may differ from what was assigned.
            return this.jObject.ToString();
        }

        public string GetMetadataResult(string key)
        {
            string rtnVal = string.Empty;

            if (jObject.ContainsKey("metadata"))
            {
                rtnVal = JsonUtil.GetKeyData(jObject["metadata"].ToString(), key);
            }

            return rtnVal;
        }

        public string GetElementsResult(string key)
        {
            string rtnVal = string.Empty;

            if (jObject.ContainsKey("elements"))
            {
                rtnVal = JsonUtil.GetKeyData(jObject["elements"].ToString(), key);
            }

            return rtnVal;
        }

        public string GetTableResultByColIndex(string key, int rowIndex, int colIndex)
        {
            string rtnVal = string.Empty;

            if (jObject.ContainsKey("tables"))
            {
                DataTable dt = JsonUtil.GetKeyTable(jObject["tables"].ToString(), key);

                try
                {
                    // An out-of-range row or column index throws here, and the catch turns it into
                    // an empty string.
                    rtnVal = dt.Rows[rowIndex][colIndex].ToString();
                }
                catch (Exception ex)
                {
                    rtnVal = string.Empty;
                }
            }

            return rtnVal;
        }

        public string GetTableResultByColName(string key, int rowIndex, string colName)
        {
            string rtnVal = string.Empty;

            if (jObject.ContainsKey("tables"))
            {
                DataTable dt = JsonUtil.GetKeyTable(jObject["tables"].ToString(), key);

                try
                {
                    // A column name the table lacks also throws here and likewise ends as an empty
                    // string.
                    rtnVal = dt.Rows[rowIndex][colName].ToString();
                }
                catch (Exception ex)
                {
                    rtnVal = string.Empty;
                }
            }

            return rtnVal;
        }

        public int GetTableColCnt(string key)
        {
            int rtnValInt = 0;

            if (jObject.ContainsKey("tables"))
            {
                DataTable dt = JsonUtil.GetKeyTable(jObject["tables"].ToString(), key);

                rtnValInt = dt.Columns.Count;
            }

            return rtnValInt;
        }

        public int GetTableRowCnt(string key)
        {
            int rtnValInt = 0;

            if (jObject.ContainsKey("tables"))
            {
                DataTable dt = JsonUtil.GetKeyTable(jObject["tables"].ToString(), key);

                rtnValInt = dt.Rows.Count;
            }

            return rtnValInt;
        }
    }
}
