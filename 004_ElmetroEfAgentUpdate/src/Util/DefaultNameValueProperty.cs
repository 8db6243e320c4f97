/*
 * One string name/value pair that Json.NET maps to the lower-case keys "name" and "value";
 * SystemProperties keeps a list of these and looks them up by Name.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Elmetro.Ef.Agent.Update.Util
{
    [DataContract]
    public class DefaultNameValueProperty
    {
        private string name;
        private string value;

        public DefaultNameValueProperty() { }

        [JsonProperty(PropertyName = "name")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [JsonProperty(PropertyName = "value")]
        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }
    }
}
