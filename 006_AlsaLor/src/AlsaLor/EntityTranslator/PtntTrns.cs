/*
 * Translates a patient between the Com Ptnt model and the API Patient model. Name goes through
 * HumnTrns: it is split into family and given parts going out and joined coming back. Gender goes
 * through the private enum maps below, and the single phone number goes through CttTrns. SSN,
 * birth date, address and patient number are copied as they are. A null patient gives null in
 * either direction.
 */
using System;
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public class PtntTrns
    {
        /// <summary>
        /// TelNos is copied into a new array here, so the API patient does not share that array
        /// with the Com patient.
        /// </summary>
        public static Api.Model.Referral.Patient ConvertToApi(Com.Model.Ptnt value)
        {
            if (value == null)
                return null;

            return new Api.Model.Referral.Patient()
            {
                SocialSecurityNumber = value.Ssn,
                Name = HumnTrns.ConvertToApi(value.Name),
                Gender = ConvertToApi(value.Gender),
                BirthDate = value.Bth,
                Telecom = CttTrns.ConvertToApi(value.TelNo),
                TelephoneNumbers = ConvertToApi(value.TelNos),
                Addr = value.Addr,
                PatientNumber = value.PtntNo
            };
        }

        /// <summary>
        /// Female, Male and Other map by name. Anything else becomes Unknown.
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

        public static AlsaLor.Model.Ptnt ConvertToCom(Elmetro.Di.Api.Model.Referral.Patient value)
        {
            if (value == null)
                return null;

            // Unlike ConvertToApi, this assigns TelephoneNumbers directly. The Com patient and the
            // API patient therefore refer to the same array, and a change to one shows in the
            // other.
            return new Com.Model.Ptnt()
            {
                Ssn = value.SocialSecurityNumber,
                Name = HumnTrns.ConvertToCom(value.Name),
                Gender = ConvertToCom(value.Gender),
                Bth = value.BirthDate,
                TelNo = CttTrns.ConvertToCom(value.Telecom),
                Addr = value.Addr,
                PtntNo = value.PatientNumber,
                TelNos = value.TelephoneNumbers
            };
        }

        /// <summary>
        /// Makes a shallow copy: a new array of the same length holding the same string references.
        /// Null gives null, and an empty array gives a new empty array.
        /// </summary>
        private static string[] ConvertToApi(string[] value)
        {
            if (value == null)
                return null;

            var result = new string[value.Length];
            for (var i = 0; value.Length > i; i++)
            {
                result[i] = value[i];
            }
            return result;
        }

        /// <summary>
        /// Reverse of the gender map above. Unmatched values become Unknown.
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
