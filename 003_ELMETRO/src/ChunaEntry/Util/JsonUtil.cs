using Elmetro.Ef.Chuna;
using ELMETRO.ChunaEntry.Model;
using Elmetro.Ef.Chuna.Properties;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ELMETRO.ChunaEntry.Util
{
    /// <summary>
    /// Static helpers that turn a Request into JSON sections and read JSON answers back into
    /// strings, Data, DataTable and Table objects.
    /// </summary>
    [Guid("D49D8131-E03D-4854-8D08-F5BD0BDB32C3")]
    internal static class JsonUtil
    {
        /// <summary>
        /// 메타데이터를 Json 형식으로 변환시켜준다.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="jObject"></param>
        public static void SetMetadataToJson(Request request, JObject jObject)
        {
            JObject metadata = new JObject();

            foreach (Data data in request.Metadata)
            {
                metadata.Add(data.Key, UtilMethods.IsNull(data.Value));
            }

            jObject.Add("metadata", metadata);
        }

        /// <summary>
        /// 데이터엘리먼트를 Json 형식으로 변환시켜준다.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="jObject"></param>
        public static void SetElementsToJson(Request request, JObject jObject)
        {
            // The elements section is written whenever either plain elements or appended rows
            // exist; with both empty the key "elements" is left out entirely.
            if (request.Elements.Count < 1 && request.ApndDatas.Rows.Count < 1)
            {
                return;
            }

            JObject elements = new JObject();

            foreach (Data data in request.Elements)
            {
                elements.Add(data.Key, UtilMethods.IsNull(data.Value));
            }

            // Appended rows go inside the elements object under their own key, not as a separate
            // top-level section.
            SetApndDataToJson(request, elements);

            jObject.Add("elements", elements);
        }

        /// <summary>
        /// TABLE을 Json 형식으로 변환시켜준다.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="jObject"></param>
        public static void SetTablesToJson(Request request, JObject jObject)
        {
            if (request.Tables.Count < 1)
            {
                return;
            }

            JObject tables = new JObject();

            foreach (Table table in request.Tables)
            {
                tables.Add(table.Key, SetTableToJson(table));
            }

            jObject.Add("tables", tables);
        }

        /// <summary>
        /// 테이블 구조의 데이터를 JSON 형식으로 변경한다.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        private static JArray SetTableToJson(Table table)
        {
            JArray jArray = new JArray();
            // One JObject is reused for every row, so each row is deep-cloned into the array and
            // then emptied; adding it without cloning would leave every entry pointing at the same
            // cleared object.
            JObject jObject = new JObject();

            for (int i = 0; i < table.Rows.Count; i++)
            {
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    // Values pass through IsNull, so a null cell becomes "" rather than a JSON
                    // null.
                    jObject.Add(table.Rows[i][j].Key, UtilMethods.IsNull(table.Rows[i][j].Value));
                }
                jArray.Add(jObject.DeepClone());
                jObject.RemoveAll();
            }

            return jArray;
        }

        /// <summary>
        /// apndData존재시 추가
        /// </summary>
        /// <param name="request"></param>
        /// <param name="jObject"></param>
        private static void SetApndDataToJson(Request request, JObject jObject)
        {
            if (request.ApndDatas.Rows.Count < 1)
            {
                return;
            }

            jObject.Add(request.ApndDatas.Key, SetTableToJson(request.ApndDatas));
        }

        /// <summary>
        /// Key에 해당하는 value를 반환시켜준다. (scalar)
        /// </summary>
        /// <param name="json"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetKeyData(string json, string key)
        {
            JObject jObject = JObject.Parse(json);
            string result = string.Empty;

            if (jObject.ContainsKey(key))
            {
                // A nested object or array comes back as its indented JSON text, not a scalar; a
                // missing key yields "".
                result = jObject[key].ToString();
            }

            return result;
        }

        /// <summary>
        /// Key에 해당하는 value를 반환시켜준다. (multi)
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static Data GetKeyDatas(string json)
        {
            Data datas = new Data();

            JObject jObject = JObject.Parse(json);

            foreach (JProperty data in jObject.Properties())
            {
                // Adding a name already present in the Data throws on Json.NET's side only if Data
                // rejects duplicates; JSON property names are unique per object, so each name
                // appears once here.
                datas.Add(data.Name, data.Value.ToString());
            }

            return datas;
        }

        /// <summary>
        /// Key에 해당하는 value를 반환시켜준다. (DataTable)
        /// </summary>
        /// <param name="json"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static DataTable GetKeyTable(string json, string key)
        {
            JObject jObject = JObject.Parse(json);
            DataTable dataTable = new DataTable();

            if (jObject.ContainsKey(key))
            {
                string data = jObject[key].ToString();

                // A single object is wrapped in brackets so it converts to a one-row table; an
                // empty value (null or "") becomes an empty table.
                if (!data.StartsWith("["))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("[");
                    sb.Append(data);
                    sb.Append("]");

                    data = sb.ToString();
                }

                // Json.NET builds the columns from the first row's property types; later rows must
                // fit those types.
                dataTable = JArray.Parse(data).ToObject(typeof(DataTable)) as DataTable;
            }

            return dataTable;
        }

        public static Table JsonToTable(string json, string key = "")
        {
            Table result = new Table(key);

            JArray tableData = JArray.Parse(json);

            // Columns come from the first element (an empty array gives none); a later row's extra
            // property is added as a column when its cell is set.
            foreach (JProperty data in tableData.Count > 0 ? ((JObject)tableData[0]).Properties() : Enumerable.Empty<JProperty>())
            {
                result.Columns.Add(data.Name);
            }

            for (int i = 0; i < tableData.Count; i++)
            {
                result.Rows.AddRow();
                foreach (JProperty data in ((JObject)tableData[i]).Properties())
                {
                    // Row i was added just above, so Rows[i] always exists; every value is stored
                    // as text.
                    result.Columns.Add(data.Name);
                    result.Rows[i][data.Name].Value = data.Value.ToString();
                }
            }

            return result;
        }
    }
}
