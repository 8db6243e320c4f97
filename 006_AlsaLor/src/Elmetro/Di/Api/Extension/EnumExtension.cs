/*
 * Turns an enum value into the string held by its EnumStringValue attribute, finding the member's
 * field by name through reflection.
 */
using Elmetro.Di.Api.ElementModel;
using System;
using System.Runtime.InteropServices;

namespace Elmetro.Di.Api.Extension
{
    [Guid("6C1E5B0A-3D57-4C8E-9F1B-2A7D4E8C6B13")]
    public static class EnumExtension
    {
        /// <summary>
        /// enum 항목의 EnumStringValue 값 (없으면 null)
        /// </summary>
        public static string ToStringValue(this System.Enum value)
        {
            string retVal = null;

            var enumValue = value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(EnumStringValue), false) as EnumStringValue[];

            // A member without the attribute yields an empty array, so null is returned.
            if (enumValue.Length > 0)
            {
                retVal = enumValue[0].Value;
            }

            return retVal;
        }
    }
}
