/*
 * Holds settings kept in a JSON file: a list of name/value pairs plus an OAuth client id and
 * secret. Parse reads the file through JsonUtil.DeserializeJS and stores its path in a static
 * field. Save later writes back to that path with JsonUtil.SerializerJS. Because the path is
 * static, the latest Parse call decides where every instance saves. GetPropertyValue,
 * ModifyProperty and AddProperty work on the list by exact Name match, and the first match wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Newtonsoft.Json;
using Elmetro.Di.Api.Util;
using System.Runtime.InteropServices;

namespace Elmetro.Ef.Agent.Update.Util
{
    [Guid("54E66A77-E89A-452C-85B9-09DF363AB720")]
    public class SystemProperties
    {
        /// <summary>
        /// Starts empty so lookups and AddProperty work on an instance created with new.
        /// </summary>
        private List<DefaultNameValueProperty> properties = new List<DefaultNameValueProperty>();
        /// <summary>
        /// Shared by all instances. Until Parse runs it is null, and File.Exists(null) is false, so
        /// Save throws FileNotFoundException.
        /// </summary>
        private static string FilePath;
        private string oauth_client_id;
        private string oauth_client_secret;        
        public SystemProperties() { }
        /// <summary>
        /// 개별 값들 리스트
        /// </summary>
        [JsonProperty(PropertyName = "properties", NullValueHandling = NullValueHandling.Ignore)]
        public List<DefaultNameValueProperty> Properties
        {
            get { return properties; }
            set { properties = value; }
        }
        /// <summary>
        /// OAUTH_CLIENT_ID
        /// </summary>
        [JsonProperty(PropertyName = "oauth_client_id", NullValueHandling = NullValueHandling.Ignore)]
        public string OAUTH_CLIENT_ID
        {
            get { return oauth_client_id; }
            set { oauth_client_id = value; }
        }
        /// <summary>
        /// OAUTH_CLIENT_SECRET
        /// </summary>
        [JsonProperty(PropertyName = "oauth_client_secret", NullValueHandling = NullValueHandling.Ignore)]
        public string OAUTH_CLIENT_SECRET
        {
            get { return oauth_client_secret; }
            set { oauth_client_secret = value; }
        }
        /// <summary>
        /// 파일 경로를 읽어서 인스턴스를 만든다.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static SystemProperties Parse(string filePath)
        {
            SystemProperties instance = null;
            // The path is stored even when the file is missing, so a later Save checks that same
            // path again.
            FilePath = filePath;

            // A missing file gives null rather than an empty instance, so callers must check the
            // result.
            if (File.Exists(filePath))
            {
                instance = JsonUtil.DeserializeJS<SystemProperties>(File.ReadAllText(FilePath));
            }

            return instance;
        }
        /// <summary>
        /// 원하는 name과 일치하는 value 검색
        /// </summary>
        /// <param name="name"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public string GetPropertyValue(string name, string defaultValue = null)
        {
            string retVal = null;

            // The comparison is ordinal and case-sensitive; when names repeat, only the first pair
            // counts.
            DefaultNameValueProperty property = Properties.Where(d => d.Name == name).FirstOrDefault();

            if (property != null)
            {
                retVal = property.Value;
            }
            else
            {
                // The default is used only when no pair has the name. A pair whose Value is null
                // returns null, not the default.
                retVal = defaultValue;
            }

            return retVal;
        }
        /// <summary>
        /// 특정 속성 이름의 Value를 찾아서 수정
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void ModifyProperty(string name, string value)
        {
            DefaultNameValueProperty temp = Properties.Where(d => d.Name == name).FirstOrDefault();

            if (temp == null)
            {
                // Only existing names can be changed; a new name has to go through AddProperty.
                throw new Exception("해당 키 값을 갖는 Property가 존재하지 않습니다.");
            }
            else
            {
                temp.Value = value;
            }
        }
        /// <summary>
        /// 일치하는 name이 없을 때만 추가한다.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void AddProperty(string name, string value)
        {
            bool isExisted = Properties.Any(d => d.Name == name);

            if (isExisted)
            {
                // Refuses a name already present, so pairs added through this method never repeat
                // a name.
                throw new Exception("해당 키 값을 갖는 값이 이미 존재 합니다.");
            }
            else
            {
                Properties.Add(new DefaultNameValueProperty() { Name = name, Value = value });
            }
        }
        /// <summary>
        /// 저장
        /// </summary>
        public void Save()
        {
            // Overwrites only an existing file and never creates one. The whole instance is
            // serialized, including the list, the client id and the secret.
            if (File.Exists(FilePath))
            {
                string serializedString = JsonUtil.SerializerJS(this);

                File.WriteAllText(FilePath, serializedString);
            }
            else
            {
                throw new System.IO.FileNotFoundException("System Property 파일을 찾을 수 없습니다.");
            }
        }
    }
}
