/*
 * Attribute carrying one string code, set only by its constructor and read back through Value.
 */
using System;
using System.Runtime.InteropServices;

namespace AlsaLor.ElementModel
{
    [ComVisible(false)]
    public class EnumStringValue : Attribute
    {
        private string _value;

        public EnumStringValue(string value) { _value = value; }
        public string Value
        {
            get { return _value; }
        }
    }
}
