/*
 * Attribute carrying one display string, set only by its constructor and read back through Value.
 */
using System;
using System.Runtime.InteropServices;

namespace AlsaLor.ElementModel
{
    [ComVisible(false)]
    public class EnumDisplayValue : Attribute
    {
        private string _value;

        public EnumDisplayValue(string value) { _value = value; }
        public string Value
        {
            get { return _value; }
        }
    }
}
