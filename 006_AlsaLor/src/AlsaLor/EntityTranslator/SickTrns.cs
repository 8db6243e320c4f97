/*
 * Converts between the Com Sick model and the API HSick model in both directions. Code is copied
 * as it is, while EditNm, KorNm and EngNm are renamed to EditName, KorName and EngName and back. A
 * null input returns null either way.
 */
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public class SickTrns
    {
        /// <summary>
        /// SicksTrns calls this for each element, so null entries in an array stay null.
        /// </summary>
        public static Elmetro.Di.Api.Model.Referral.HSick ConvertToApi(AlsaLor.Model.Sick value)
        {
            if (value == null)
                return null;

            return new Elmetro.Di.Api.Model.Referral.HSick()
            {
                EditName = value.EditNm,
                Code = value.Code,
                KorName = value.KorNm,
                EngName = value.EngNm
            };
        }

        public static AlsaLor.Model.Sick ConvertToCom(Elmetro.Di.Api.Model.Referral.HSick value)
        {
            if (value == null)
                return null;

            return new AlsaLor.Model.Sick()
            {
                EditNm = value.EditName,
                Code = value.Code,
                KorNm = value.KorName,
                EngNm = value.EngName
            };
        }
    }
}
