/*
 * Extension method that finds the enum field whose name equals value.ToString() and returns the
 * string of the first EnumStringValue attribute declared on that field, or null when the field has
 * none.
 */
using Elmetro.Ef.Agent.Update.ElementModel;
using Elmetro.Di.Api.ElementModel;
using System;
using System.Runtime.InteropServices;

namespace Elmetro.Ef.Agent.Update.Extension
{
    [Guid("3725F1F2-0906-4A21-B1D1-0DE1259223A4")]
    public static class EnumExtension
    {
        public static string ToStringValue(this System.Enum value)
        {
            string retVal = null;

            // Get the type
            Type type = value.GetType();

            // Get fieldinfo for this type
            var enumValue = type.GetField(value.ToString()).GetCustomAttributes(typeof(EnumStringValue), false) as EnumStringValue[];

            if (enumValue.Length > 0)
            {
                retVal = enumValue[0].Value;
            }

            return retVal;
        }
    }
}
