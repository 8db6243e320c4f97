using System;
using System.Runtime.InteropServices;

namespace Elmetro.Di.Api.ElementModel
{
    /// <summary>
    /// enum 항목이 요청에 실어 보낼 문자열 값
    /// </summary>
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
