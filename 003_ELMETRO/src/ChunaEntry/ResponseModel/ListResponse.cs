/*
 * Wraps a list-shaped service result whose Data is a JSON array of row objects. Assigning Data
 * builds the Datas Table through JsonUtil.JsonToTable. The four getters do not use that Table;
 * each parses the raw text again into a System.Data.DataTable on every call. Null, empty and []
 * all count as no data, giving an empty Table, an empty string or 0.
 */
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
    /// List 응답 JSON Entity Class
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("2DBEFD37-47A2-4E23-8B40-C910DAD90473")]
    public class ListResponse : Response
    {
        //기존방식 구현
        private object _data;
        public object Data
        {
            get
            {
                return this._data;
            }
            set
            {
                this._data = value;

                //value 설정이 됐을 경우 자동으로 파싱 후 lsatMap을 구성한다.
                if (_data != null && !_data.ToString().Equals("[]") && !_data.ToString().Equals(string.Empty))
                {
                    this._datas = JsonUtil.JsonToTable(_data.ToString(), "");
                }
                else
                {
                    // An empty Table is created here so Datas is not null once Data has been
                    // assigned.
                    this._datas = new Table();
                }
            }
        }

        //lsatMap 상세
        private Table _datas;
        /// <summary>
        /// lsatMap 상세 필드
        /// </summary>
        [JsonIgnore]
        public Table Datas
        {
            get
            {
                return this._datas;
            }
        }

        public string GetDataResultByColIndex(int rowIndex, int colIndex)
        {
            string rtnVal = string.Empty;

            // Only the exact text [] is recognised here; any other spelling of an empty array goes
            // on to the parse below.
            if (this._data == null || this._data.ToString().Equals("[]") || this._data.ToString().Equals(string.Empty))
            {
                return string.Empty;
            }

            // JArray.Parse needs Data to be a JSON array; a parse failure reaches the caller
            // because it happens before the try.
            DataTable dt = JArray.Parse(this._data.ToString()).ToObject(typeof(DataTable)) as DataTable;

            try
            {
                // An index out of range, for example row 5 of a three-row list, is caught and
                // returned as an empty string.
                rtnVal = dt.Rows[rowIndex][colIndex].ToString();
            }
            catch (Exception ex)
            {
                rtnVal = string.Empty;
            }

            return rtnVal;
        }

        public string GetDataResultByColName(int rowIndex, string colName)
        {
            string rtnVal = string.Empty;

            if (this._data == null || this._data.ToString().Equals("[]") || this._data.ToString().Equals(string.Empty))
            {
                return string.Empty;
            }

            DataTable dt = JArray.Parse(this._data.ToString()).ToObject(typeof(DataTable)) as DataTable;

            try
            {
                // An unknown column name is caught the same way and also returns an empty string.
                rtnVal = dt.Rows[rowIndex][colName].ToString();
            }
            catch (Exception ex)
            {
                rtnVal = string.Empty;
            }

            return rtnVal;
        }

        public int GetDataColCnt()
        {
            if (this._data == null || this._data.ToString().Equals("[]") || this._data.ToString().Equals(string.Empty))
            {
                return 0;
            }

            DataTable dt = JArray.Parse(this._data.ToString()).ToObject(typeof(DataTable)) as DataTable;

            return dt.Columns.Count;
        }

        public int GetDataRowCnt()
        {
            if (this._data == null || this._data.ToString().Equals("[]") || this._data.ToString().Equals(string.Empty))
            {
                return 0;
            }

            DataTable dt = JArray.Parse(this._data.ToString()).ToObject(typeof(DataTable)) as DataTable;

            return dt.Rows.Count;
        }
    }
}
