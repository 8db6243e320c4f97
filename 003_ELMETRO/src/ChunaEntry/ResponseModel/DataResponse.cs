using ELMETRO.ChunaEntry.DataClass;
using ELMETRO.ChunaEntry.Model;
using ELMETRO.ChunaEntry.Util;
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;

namespace ELMETRO.ChunaEntry.ResponseModel
{
    /// <summary>
    /// Data 응답 JSON Entity Class
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("8F8045B3-487C-4586-BB25-339B3E638B13")]
    public class DataResponse : Response
    {
        /* 기존 data */
        private object _data;
        public object Data
        {
            get
            {
                return this._data;
            }
            set
            {
                // Setting Data re-parses it at once. Datas stays null until Data is first
                // assigned.
                this._data = value;

                //value 설정이 됐을 경우 자동으로 파싱 후 Datas 를 구성한다.
                if (_data != null && !_data.ToString().Equals(string.Empty))
                {
                    this._datas = JsonUtil.GetKeyDatas(this._data.ToString());
                }
                else
                {
                    // Null or empty input gives an empty Data rather than null, so Datas is
                    // non-null after any assignment.
                    this._datas = new Data();
                }
            }
        }

        //Data 상세
        private Data _datas;

        /// <summary>
        /// Data 상세 필드
        /// </summary>
        [JsonIgnore]
        public Data Datas
        {
            get
            {
                return this._datas;
            }
        }

        /// <summary>
        /// 기존 jsonResult (txtResult.Text) 결과 추출
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetDataResult(string key)
        {
            if (this._data == null || this._data.ToString().Equals(string.Empty))
            {
                return string.Empty;
            }

            // Reads the raw text again on every call instead of using the parsed Datas.
            return JsonUtil.GetKeyData(this._data.ToString(), key);
        }
    }
}
