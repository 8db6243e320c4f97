/*
 * Turns the service's hospital response into a local RespYadm and also offers two public enum
 * mappings into the service's types, one for insured type and one for receiving-institution type.
 * The response conversion copies status and errors and hands the hospitals and validation results
 * to their translators, returning null for a null input. The enum methods compare by member name
 * and fall back to the service's None for anything they do not list, so a new local member sends
 * None until it is added here.
 */
using System;
using System.Linq;

namespace AlsaLor.EntityTranslator
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class RespYadmTrns
    {
        public static AlsaLor.Model.RespYadm ConvertToCom(
            Elmetro.Di.Api.Model.Response.HRespYadm value)
        {
            if (value == null)
                return null;

            return new AlsaLor.Model.RespYadm()
            {
                Success = value.Success,
                ErrMsg = value.ErrorMessage,
                Yadms = YadmsTrns.ConvertToCom(value.HHospital),
                ErrCd = value.ErrorCode,
                ValiErrs = ValiErrsTrns.ConvertToCom(value.ValidationResults)
            };
        }

        /// <summary>
        /// Maps each of the nine named insurance kinds, from NHIS through the medical-aid,
        /// homeless-clinic and automobile-accident cases, to the service member of the same name.
        /// For example, HomelessClinicBySdbk stays HomelessClinicBySdbk, and an unlisted value
        /// becomes None.
        /// </summary>
        public static Elmetro.Di.Api.Enum.HInsuredTpEnum ConvertToApi(
            AlsaLor.Enum.InsuredTpEnum value)
        {
            if (value == Com.Enum.InsuredTpEnum.NHIS)
                return Api.Enum.HInsuredTpEnum.NHIS;
            if (value == Com.Enum.InsuredTpEnum.NonChoiceMedicalAid)
                return Api.Enum.HInsuredTpEnum.NonChoiceMedicalAid;
            if (value == Com.Enum.InsuredTpEnum.ChoiceMedicalAidByReqReturn)
                return Api.Enum.HInsuredTpEnum.ChoiceMedicalAidByReqReturn;
            if (value == Com.Enum.InsuredTpEnum.ChoiceMedicalAidByReqOther)
                return Api.Enum.HInsuredTpEnum.ChoiceMedicalAidByReqOther;
            if (value == Com.Enum.InsuredTpEnum.ChoiceMedicalAidBySdbk)
                return Api.Enum.HInsuredTpEnum.ChoiceMedicalAidBySdbk;
            if (value == Com.Enum.InsuredTpEnum.HomelessClinicByReqGeneral)
                return Api.Enum.HInsuredTpEnum.HomelessClinicByReqGeneral;
            if (value == Com.Enum.InsuredTpEnum.HomelessClinicByReqTertiary)
                return Api.Enum.HInsuredTpEnum.HomelessClinicByReqTertiary;
            if (value == Com.Enum.InsuredTpEnum.HomelessClinicBySdbk)
                return Api.Enum.HInsuredTpEnum.HomelessClinicBySdbk;
            if (value == Com.Enum.InsuredTpEnum.AutomobileAccident)
                return Api.Enum.HInsuredTpEnum.AutomobileAccident;
            return Api.Enum.HInsuredTpEnum.None;
        }

        /// <summary>
        /// Maps the receiving-institution filter; All, General, Tertiary and ClinicRequest keep
        /// their names and any other value becomes None.
        /// </summary>
        public static Elmetro.Di.Api.Enum.HRcvYadmTpEnum ConvertToApi(
            AlsaLor.Enum.RcvYadmTpEnum value)
        {
            if (value == Com.Enum.RcvYadmTpEnum.All)
                return Api.Enum.HRcvYadmTpEnum.All;
            if (value == Com.Enum.RcvYadmTpEnum.General)
                return Api.Enum.HRcvYadmTpEnum.General;
            if (value == Com.Enum.RcvYadmTpEnum.Tertiary)
                return Api.Enum.HRcvYadmTpEnum.Tertiary;
            if (value == Com.Enum.RcvYadmTpEnum.ClinicRequest)
                return Api.Enum.HRcvYadmTpEnum.ClinicRequest;
            return Api.Enum.HRcvYadmTpEnum.None;
        }
    }
}
