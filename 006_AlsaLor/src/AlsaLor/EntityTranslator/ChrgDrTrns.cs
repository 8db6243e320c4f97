/*
 * Translates a charging doctor between the Com ChrgDr model and the API ChargingDoctor model, in
 * both directions. The license number is copied as it is. The name goes through HumnTrns, which
 * splits one string into family and given parts going to the API and joins them coming back. A
 * null input gives null.
 */
using System;
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public class ChrgDrTrns
    {
        /// <summary>
        /// A non-null doctor with a null or empty DrNm gets a null Name, because HumnTrns returns
        /// null for those strings.
        /// </summary>
        public static Api.Model.Referral.ChargingDoctor ConvertToApi(Com.Model.ChrgDr value)
        {
            if (value == null)
                return null;

            return new Api.Model.Referral.ChargingDoctor()
            {
                License = value.LcsNo,
                Name = HumnTrns.ConvertToApi(value.DrNm)
            };
        }

        /// <summary>
        /// Female, Male and Other map by name. Any other value, including one outside the named
        /// members, falls back to Unknown.
        /// </summary>
        private static Api.Enum.HGenderEnum ConvertToApi(AlsaLor.Enum.GenderEnum value)
        {
            if (value == Com.Enum.GenderEnum.Female)
                return Api.Enum.HGenderEnum.Female;
            if (value == Com.Enum.GenderEnum.Male)
                return Api.Enum.HGenderEnum.Male;
            if (value == Com.Enum.GenderEnum.Other)
                return Api.Enum.HGenderEnum.Other;
            return Api.Enum.HGenderEnum.Unknown;
        }

        /// <summary>
        /// Reverse of ConvertToApi. A null Name becomes a null DrNm, and Family plus Given are
        /// joined back into one string.
        /// </summary>
        public static AlsaLor.Model.ChrgDr ConvertToCom(Elmetro.Di.Api.Model.Referral.ChargingDoctor value)
        {
            if (value == null)
                return null;

            return new Com.Model.ChrgDr()
            {
                LcsNo = value.License,
                DrNm = HumnTrns.ConvertToCom(value.Name)
            };
        }

        /// <summary>
        /// Mirror of the map above: the three named values carry over and anything else becomes
        /// Unknown.
        /// </summary>
        private static Com.Enum.GenderEnum ConvertToCom(Api.Enum.HGenderEnum value)
        {
            if (value == Api.Enum.HGenderEnum.Female)
                return Com.Enum.GenderEnum.Female;
            if (value == Api.Enum.HGenderEnum.Male)
                return Com.Enum.GenderEnum.Male;
            if (value == Api.Enum.HGenderEnum.Other)
                return Com.Enum.GenderEnum.Other;
            return Com.Enum.GenderEnum.Unknown;
        }
    }
}
