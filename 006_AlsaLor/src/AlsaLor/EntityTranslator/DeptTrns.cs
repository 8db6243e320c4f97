/*
 * Copies a department's Code, Name, FromDate and ToDate between the Com Dept model and the API
 * HDept model, field for field in both directions, without changing the values. A null input
 * returns null.
 */
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public class DeptTrns
    {
        /// <summary>
        /// DeptsTrns calls this for each element, so a null entry in an array stays null in the
        /// result.
        /// </summary>
        public static Elmetro.Di.Api.Model.Referral.HDept ConvertToApi(AlsaLor.Model.Dept value)
        {
            if (value == null)
                return null;

            return new Api.Model.Referral.HDept()
            {
                Code = value.Code,
                Name = value.Name,
                FromDate = value.FromDate,
                ToDate = value.ToDate
            };
        }

        public static AlsaLor.Model.Dept ConvertToCom(Elmetro.Di.Api.Model.Referral.HDept value)
        {
            if (value == null)
                return null;

            return new AlsaLor.Model.Dept()
            {
                Code = value.Code,
                Name = value.Name,
                FromDate = value.FromDate,
                ToDate = value.ToDate
            };
        }
    }
}
