/*
 * Splits one name string into an API HHumanName and joins it back again.
 */
using System;
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public class HumnTrns
    {
        /// <summary>
        /// The first character becomes Family and the rest becomes Given, so "ABC" gives Family "A"
        /// and Given "BC". A one-character name gives an empty Given.
        /// </summary>
        public static Api.Model.HElement.HHumanName ConvertToApi(string value)
        {
            if (string.IsNullOrEmpty(value))
                return null;

            return new Api.Model.HElement.HHumanName()
            {
                Family = value.Substring(0, 1),
                Given = value.Substring(1)
            };
        }

        public static string ConvertToCom(Api.Model.HElement.HHumanName value)
        {
            if (value == null)
                return null;

            // String.Format writes a null argument as empty text, so Family "A" with a null Given
            // gives "A".
            return String.Format("{0}{1}", value.Family, value.Given);
        }
    }
}
