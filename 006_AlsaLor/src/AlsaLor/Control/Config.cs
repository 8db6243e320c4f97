/*
 * Holds a list of name/value string pairs behind a settable Properties property. The list starts
 * null because the constructor assigns nothing, so callers must set it before reading.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AlsaLor.Control
{
    [ComVisible(false)]
    public class Config
    {
        List<NameValueProperty> properties;

        public Config()
        {

        }


        [ComVisible(false)]
        public List<NameValueProperty> Properties
        {
            get { return properties; }
            set { properties = value; }
        }

        [ComVisible(false)]
        public class NameValueProperty
        {
            public string name { get; set; }
            public string value { get; set; }           
        }
    }
}
