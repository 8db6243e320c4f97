/*
 * Turns the parsed DATA payload of a DatasResponse into a ChunaRequest model that can be sent back
 * to the server. Metadata and elements values are copied as strings, and each entry under tables
 * becomes a Table. The APND_DATA_NO value inside elements is expanded into rows of the request's
 * ApndDatas. Everything is read from the inherited jObject, which the DATA setter builds, so DATA
 * has to be assigned before DataToChunaData is called; if it is not, nothing is copied. ToJson
 * serializes the response itself as indented JSON.
 */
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
            // A new request is built on each call, and the response's own state is only read,
            // never changed.
            ChunaRequest rqModel = new ChunaRequest();
            
            // Declared outside the elements block so the attachment step further down can read
            // APND_DATA_NO from the same object.
            JObject elements = null;

            #region setRequestModel
            /*
             * JSON RetVal.DATA.metadata 문자열을 httpRq model로 이관(IHTTPRQModels.metadata)
             */
            if (this.jObject.ContainsKey("metadata"))
            {
                foreach (JProperty jProperty in (this.jObject["metadata"] as JObject).Properties())
                {
                    // Each value is stored as text through the Metadata indexer; a nested object
                    // or array is stored as its JSON string.
                    rqModel.Metadata[jProperty.Name].Value = jProperty.Value.ToString();
                }
            }

            /*
             * JSON RetVal.DATA.elements 문자열을 httpRq model로 이관(IHTTPRQModels.elements) apnd_data_no removed
             */
            if (this.jObject.ContainsKey("elements"))
            {
                elements = this.jObject["elements"] as JObject;
                foreach (JProperty jProperty in elements.Properties())
                {
                    // APND_DATA_NO is left out of Elements because it holds attachment rows, which
                    // are loaded into ApndDatas at the end instead.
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

                    // JsonToTable always receives an array: a single row object is wrapped, so
                    // {"A":1} becomes [{"A":1}] and gives a one-row table, while an array passes
                    // through unchanged.
                    if(!value.StartsWith("["))
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("[");
                        sb.Append(value);
                        sb.Append("]");

                        value = sb.ToString();
                    }

                    Table tbl = JsonUtil.JsonToTable(value, jProperty.Name);
                    // The table is registered under the same name as its JSON property, which is
                    // also the name handed to JsonToTable.
                    rqModel.Tables.AddTable(jProperty.Name, tbl);
                }
            }

            /*
             * JSON RetVal.DATA.elements 문자열의 apnd_data_no 를 httpRq model로 이관
             */
            if (elements != null && elements.ContainsKey("APND_DATA_NO"))
            {
                string apndStr = elements["APND_DATA_NO"].ToString();

                // Same wrapping as for tables, so the JArray loop below handles both a single
                // attachment object and a list of them.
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
                    JObject apndRow = jToken as JObject;

                    // Values follow the exact column order set in the ApndDatas constructor. A key
                    // absent from the row becomes an empty string, and ROW_STAT is always N for
                    // rows loaded here. Reordering either list would shift values into the wrong
                    // columns.
                    rqModel.ApndDatas.Rows.Add(new string[]{
                        (apndRow.ContainsKey("TYPE")?                       apndRow["TYPE"].ToString() : ""),                           //DevTypeTable
                        (apndRow.ContainsKey("FORM_TYPE")?                  apndRow["FORM_TYPE"].ToString():""),
                        (apndRow.ContainsKey("APND_DATA_NO")?               apndRow["APND_DATA_NO"].ToString() : ""),                   //apnd_data_no
                        (apndRow.ContainsKey("FILE_NO")?                    apndRow["FILE_NO"].ToString():""),
                        (apndRow.ContainsKey("APND_FILE_NM")?               apndRow["APND_FILE_NM"].ToString():""),                     //apnd_file_nm
                        (apndRow.ContainsKey("APND_FILE_SZ")?               apndRow["APND_FILE_SZ"].ToString():""),                     //apnd_file_sz
                        (apndRow.ContainsKey("LOCAL_FILE_PTH")?             apndRow["LOCAL_FILE_PTH"].ToString():""),                   //local_file_pth
                        (apndRow.ContainsKey("INSUP_TP_CD")?                apndRow["INSUP_TP_CD"].ToString():""),
                        (apndRow.ContainsKey("FOM_REF_BIZ_TP_CD")?          apndRow["FOM_REF_BIZ_TP_CD"].ToString():""),
                        (apndRow.ContainsKey("APND_FILE_TBL_CZITM_CD")?     apndRow["APND_FILE_TBL_CZITM_CD"].ToString():""),
                        (apndRow.ContainsKey("APND_FILE_FOM_CZITM_CD")?     apndRow["APND_FILE_FOM_CZITM_CD"].ToString():""),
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
