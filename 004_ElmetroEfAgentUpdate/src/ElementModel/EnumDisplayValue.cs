/*
 * Attribute that carries one string, set once through its constructor and exposed read-only as
 * Value; nothing in the class changes it afterwards.
 */
using System;
using System.Runtime.InteropServices;

namespace Elmetro.Ef.Agent.Update.ElementModel
{

    [Guid("4A204EB3-9853-4423-ABB8-207A43A4FA69")]
    public class EnumDisplayValue : Attribute
    {
        private string _value;

        public EnumDisplayValue(string value)
        {
            _value = value;
        }

        public string Value
        {
            get { return _value; }
        }
    }
}
