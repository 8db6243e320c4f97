using ELMETRO.ChunaEntry.Model;
using ELMETRO.ChunaEntry.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace ELMETRO.ChunaEntry.ResponseModel
{
    /// <summary>
    /// ChunaData 응답 JSON Entity Class
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("B7A41D02-F11E-4B4F-9AB9-CA747239197B")]
    public class ChunaDataResponse : DatasResponse
    {
        /// <summary>
        /// 차트 json wrapper
        /// </summary>
        /// <returns></returns>
        public ChunaRequest DataToChunaData()
        {
            ChunaRequest rqModel = new ChunaRequest();
            
            JObject jo = null;

            #region setRequestModel
            /*
             * JSON RetVal.DATA.metadata 문자열을 httpRq model로 이관(IHTTPRQModels.metadata)
             */
            if (this.jObject.ContainsKey("metadata"))
            {
                foreach (JProperty jProperty in (this.jObject["metadata"] as JObject).Properties())
                {
                    rqModel.Metadata[jProperty.Name].Value = jProperty.Value.ToString();
                }
            }

            /*
             * JSON RetVal.DATA.elements 문자열을 httpRq model로 이관(IHTTPRQModels.elements) apnd_data_no removed
             */
            if (this.jObject.ContainsKey("elements"))
            {
                jo = this.jObject["elements"] as JObject;
                foreach (JProperty jProperty in jo.Properties())
                {
                    if (!jProperty.Name.Equals("APND_DATA_NO"))
                    {
                        rqModel.Elements[jProperty.Name].Value = jProperty.Value.ToString();
                    }
                }
            }

            /*
             * JSON RetVal.DATA.tables 문자열을 httpRq model로 이관(IHTTPRQModels.tables)
             */
            if (this.jObject.ContainsKey("tables"))
            {
                foreach (JProperty jProperty in (this.jObject["tables"] as JObject).Properties())
                {
                    string value = jProperty.Value.ToString();

                    if(!value.StartsWith("["))
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("[");
                        sb.Append(value);
                        sb.Append("]");

                        value = sb.ToString();
                    }

                    Table tbl = JsonUtil.JsonToTable(value, jProperty.Name);
                    rqModel.Tables.AddTable(jProperty.Name, tbl);
                }
            }

            /*
             * JSON RetVal.DATA.elements 문자열의 apnd_data_no 를 httpRq model로 이관
             */
            if (jo != null && jo.ContainsKey("APND_DATA_NO"))
            {
                string apndStr = jo["APND_DATA_NO"].ToString();

                if (!apndStr.StartsWith("["))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("[");
                    sb.Append(apndStr);
                    sb.Append("]");

                    apndStr = sb.ToString();
                }
                foreach (JToken jToken in JArray.Parse(apndStr).Children())
                {
                    JObject jo2 = jToken as JObject;

                    rqModel.ApndDatas.Rows.Add(new string[]{
                        (jo2.ContainsKey("TYPE")?                       jo2["TYPE"].ToString() : ""),                           //DevTypeTable
                        (jo2.ContainsKey("FORM_TYPE")?                  jo2["FORM_TYPE"].ToString():""),
                        (jo2.ContainsKey("APND_DATA_NO")?               jo2["APND_DATA_NO"].ToString() : ""),                   //apnd_data_no
                        (jo2.ContainsKey("FILE_NO")?                    jo2["FILE_NO"].ToString():""),
                        (jo2.ContainsKey("APND_FILE_NM")?               jo2["APND_FILE_NM"].ToString():""),                     //apnd_file_nm
                        (jo2.ContainsKey("APND_FILE_SZ")?               jo2["APND_FILE_SZ"].ToString():""),                     //apnd_file_sz
                        (jo2.ContainsKey("LOCAL_FILE_PTH")?             jo2["LOCAL_FILE_PTH"].ToString():""),                   //local_file_pth
                        (jo2.ContainsKey("INSUP_TP_CD")?                jo2["INSUP_TP_CD"].ToString():""),
                        (jo2.ContainsKey("FOM_REF_BIZ_TP_CD")?          jo2["FOM_REF_BIZ_TP_CD"].ToString():""),
                        (jo2.ContainsKey("APND_FILE_TBL_CZITM_CD")?     jo2["APND_FILE_TBL_CZITM_CD"].ToString():""),
                        (jo2.ContainsKey("APND_FILE_FOM_CZITM_CD")?     jo2["APND_FILE_FOM_CZITM_CD"].ToString():""),
                        "N"                                                                                                     //ROW_STAT
                    });
                }
            }
            #endregion

            return rqModel;
        }

        /// <summary>
        /// 객체를 json 문자열로 변환
        /// </summary>
        /// <returns></returns>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
