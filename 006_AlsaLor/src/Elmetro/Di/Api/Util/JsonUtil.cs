using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;


namespace Elmetro.Di.Api.Util
{
    /// <summary>
    /// json
    /// </summary>
    [Guid("6F727FDC-9512-4C77-AC1D-5C6A565EC136")]
    public class JsonUtil
    {

        /// <summary>
        /// just Serialize Data as Json
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static String SerializerJS<T>(T t)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings();

            return JsonConvert.SerializeObject(t, typeof(T), Newtonsoft.Json.Formatting.Indented, settings);
        }
        /// <summary>
        /// 반환받은 값을 Deserialize
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="jsonString"></param>
        /// <returns></returns>
        public static T DeserializeJS<T>(string jsonString)
        {

            JsonSerializerSettings settings = new JsonSerializerSettings();

            return JsonConvert.DeserializeObject<T>(jsonString, settings);
        }
    }
}
