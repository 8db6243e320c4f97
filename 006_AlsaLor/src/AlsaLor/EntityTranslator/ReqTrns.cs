/*
 * Converts a referral request between the local AlsaLor.Model.Req and the service's HReq, in both
 * directions. ConvertToApi copies every field and hands each nested object to its own translator:
 * patient, doctor, institutions, departments, sick, attached files, e-forms, insured, reservation
 * and partner. The private overloads translate each enum by matching member names, and anything
 * they do not list falls back to None. ConvertToCom reads the form version first, copies a common
 * core, then copies one of two field sets depending on whether that version is exactly "090".
 * Every method is static and keeps no state, and C# picks the overload from the argument's type.
 */
using System;
using System.Linq;

namespace AlsaLor.EntityTranslator
{
    /// <summary>
    /// ComVisible(false) keeps this class hidden from COM clients even when the assembly exposes
    /// its types to COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ReqTrns
    {
        /// <summary>
        /// Builds the service-side request from a local one. A null input returns null, and every
        /// field is copied whatever the form version, whereas the reverse direction copies only one
        /// version's set of fields.
        /// </summary>
        public static Elmetro.Di.Api.Model.Referral.HReq ConvertToApi(
            AlsaLor.Model.Req value)
        {
            if (value == null)
                return null;

            Elmetro.Di.Api.Model.Referral.HReq result = new Elmetro.Di.Api.Model.Referral.HReq();

            // The service's Id carries the local relay number; ConvertToCom copies it back the
            // other way.
            result.Id = value.ReqSdbkRlyNo;
            // The ReqSdbkStat argument selects the private enum overload, so a status the mapping
            // does not list arrives on the service side as None.
            result.ReqSdbkStat = ReqTrns.ConvertToApi(value.ReqSdbkStat);
            result.PatientInfo = AlsaLor.EntityTranslator.PtntTrns.ConvertToApi(value.Ptnt);
            result.ChrgDr = AlsaLor.EntityTranslator.ChrgDrTrns.ConvertToApi(value.ChrgDr);
            // Sending and receiving institutions both go through the same institution translator,
            // differing only in which local field feeds which service property.
            result.SendingInstitution = AlsaLor.EntityTranslator.YadmTrns.ConvertToApi(value.SndYadm);
            result.ReceivingInstitution = AlsaLor.EntityTranslator.YadmTrns.ConvertToApi(value.RcvYadm);
            // The department and its detail share one translator, so both follow the same
            // conversion rules.
            result.SndDept = AlsaLor.EntityTranslator.DeptTrns.ConvertToApi(value.SndDept);
            result.SndDeptDtl = AlsaLor.EntityTranslator.DeptTrns.ConvertToApi(value.SndDeptDtl);
            result.Sick = AlsaLor.EntityTranslator.SickTrns.ConvertToApi(value.Sick);
            result.ApndFiles = AlsaLor.EntityTranslator.ApndFilesTrns.ConvertToApi(value.ApndFiles);
            result.ReqSdbkNo = value.ReqSdbkNo;
            // The clinical-reason enum is matched member by member; for example Surgery becomes
            // Surgery, and an undefined value becomes None.
            result.DiagReqCliRs = ReqTrns.ConvertToApi(value.DiagReqCliRs);
            result.DiagReqCliRsTxt = value.DiagReqCliRsTxt;
            result.DiagReqNonCliRs = ReqTrns.ConvertToApi(value.DiagReqNonCliRs);
            result.DiagReqNonCliRsTxt = value.DiagReqNonCliRsTxt;
            // ReplyRequestCode takes the reply-request value here and RpyReq takes the same value
            // later, so both service properties agree. ConvertToCom reads only ReplyRequestCode
            // back.
            result.ReplyRequestCode = ReqTrns.ConvertToApi(value.RpyReq);
            result.PtntCurStat = ReqTrns.ConvertToApi(value.PtntCurStat);
            result.DiagRcdApndYn = value.DiagRcdApndYn;
            result.TstRstApndYn = value.TstRstApndYn;
            result.ImgApndYn = value.ImgApndYn;
            result.EtcApndYn = value.EtcApndYn;
            result.EtcApndTxt = value.EtcApndTxt;
            result.ReqRsTxt = value.ReqRsTxt;
            result.TretExmHistTxt = value.TretExmHistTxt;
            result.AnmnHotmTxt = value.AnmnHotmTxt;
            result.FamHistAlrgTxt = value.FamHistAlrgTxt;
            result.EtcDlvrTxt = value.EtcDlvrTxt;
            result.CotntRstrcYn = value.CotntRstrcYn;
            // The form version is passed through unchanged, because the reverse conversion decides
            // which fields to read from it.
            result.FormVersion = value.FomVer;
            result.RcvDept = DeptTrns.ConvertToApi(value.RcvDept);
            result.ReceivingDepartmentDetail = DeptTrns.ConvertToApi(value.RcvDeptDtl);
            // A local value of 0, which the local enum has no name for, is not FastTrack or Other,
            // so it becomes the service's None.
            result.ReqYadmTp = ConvertToApi(value.ReqYadmTp);
            result.VstTp = ConvertToApi(value.VstTp);
            // The array overload keeps null as null and otherwise converts each reason in place.
            result.ReqReasons = ConvertToApi(value.ReqReasons);
            result.ReqReasonEtcTxt = value.ReqReasonEtcTxt;
            result.DrugCaution = value.DrugCaution;
            result.DrugCautionTxt = value.DrugCautionTxt;
            result.ComuDisease = value.ComuDisease;
            result.ComuDiseaseTxt = value.ComuDiseaseTxt;
            result.RpyReq = ConvertToApi(value.RpyReq);
            result.EForms = EFormsTrns.ConvertToApi(value.EForms);
            // These three texts were already copied above from the same source, so copying them
            // again leaves the result unchanged.
            result.TretExmHistTxt = value.TretExmHistTxt;
            result.AnmnHotmTxt = value.AnmnHotmTxt;
            result.FamHistAlrgTxt = value.FamHistAlrgTxt;
            result.DscSumApndYn = value.DscSumApndYn;
            result.OutInitApndYn = value.OutInitApndYn;
            result.OutProgApndYn = value.OutProgApndYn;
            result.SpcCliYn = value.SpcCliYn;
            result.Insured = InsuredTrns.ConvertToApi(value.Insured);
            result.Reservation = ReservationTrns.ConvertToApi(value.Reservation);
            result.Partner = PartnerTrns.ConvertToApi(value.Partner);
            // The status is computed again from the same source as the first assignment, so the
            // final value is the same. If the mapping changes, both assignments must change
            // together.
            result.ReqSdbkStat = ReqTrns.ConvertToApi(value.ReqSdbkStat);

            return result;
        }

        /// <summary>
        /// Values are compared as enum members, not as numbers, so the two enums may number their
        /// members differently without affecting the result. Any unlisted member returns None.
        /// </summary>
        private static Elmetro.Di.Api.Enum.HDiagReqCliRsEnum ConvertToApi(
            AlsaLor.Enum.DiagReqCliRsEnum value)
        {
            if (value == AlsaLor.Enum.DiagReqCliRsEnum.Diagnosis)
                return Api.Enum.HDiagReqCliRsEnum.Diagnosis;
            if (value == AlsaLor.Enum.DiagReqCliRsEnum.Test)
                return Api.Enum.HDiagReqCliRsEnum.Test;
            if (value == AlsaLor.Enum.DiagReqCliRsEnum.Surgery)
                return Api.Enum.HDiagReqCliRsEnum.Surgery;
            if (value == AlsaLor.Enum.DiagReqCliRsEnum.InternalMedicine)
                return Api.Enum.HDiagReqCliRsEnum.InternalMedicine;
            if (value == AlsaLor.Enum.DiagReqCliRsEnum.Etc)
                return Api.Enum.HDiagReqCliRsEnum.Etc;
            return Api.Enum.HDiagReqCliRsEnum.None;
        }

        /// <summary>
        /// The non-clinical reason maps Etc, OutOfService and Request by name. Everything else,
        /// including the local None, becomes None.
        /// </summary>
        private static Elmetro.Di.Api.Enum.HDiagReqNonCliRsEnum ConvertToApi(
            AlsaLor.Enum.DiagReqNonCliRsEnum value)
        {
            if (value == AlsaLor.Enum.DiagReqNonCliRsEnum.Etc)
                return Api.Enum.HDiagReqNonCliRsEnum.Etc;
            if (value == AlsaLor.Enum.DiagReqNonCliRsEnum.OutOfService)
                return Api.Enum.HDiagReqNonCliRsEnum.OutOfService;
            if (value == AlsaLor.Enum.DiagReqNonCliRsEnum.Request)
                return Api.Enum.HDiagReqNonCliRsEnum.Request;
            return Api.Enum.HDiagReqNonCliRsEnum.None;
        }

        /// <summary>
        /// Only Fit and Nonfit carry over; any other patient-state value becomes None.
        /// </summary>
        private static Elmetro.Di.Api.Enum.HPtntCurStatEnum ConvertToApi(
            AlsaLor.Enum.PtntCurStatEnum value)
        {
            if (value == AlsaLor.Enum.PtntCurStatEnum.Fit)
                return Api.Enum.HPtntCurStatEnum.Fit;
            if (value == AlsaLor.Enum.PtntCurStatEnum.Nonfit)
                return Api.Enum.HPtntCurStatEnum.Nonfit;
            return Api.Enum.HPtntCurStatEnum.None;
        }

        /// <summary>
        /// Besides the working states, All and Draft are mapped too. None appears both as an
        /// explicit case and as the fallback, so unknown values also end up as None.
        /// </summary>
        private static Elmetro.Di.Api.Enum.HReqSdbkStatEnum ConvertToApi(
            AlsaLor.Enum.ReqSdbkStatEnum value)
        {
            if (value == AlsaLor.Enum.ReqSdbkStatEnum.Active)
                return Api.Enum.HReqSdbkStatEnum.Active;
            if (value == AlsaLor.Enum.ReqSdbkStatEnum.All)
                return Api.Enum.HReqSdbkStatEnum.All;
            if (value == AlsaLor.Enum.ReqSdbkStatEnum.Cancelled)
                return Api.Enum.HReqSdbkStatEnum.Cancelled;
            if (value == AlsaLor.Enum.ReqSdbkStatEnum.Completed)
                return Api.Enum.HReqSdbkStatEnum.Completed;
            if (value == AlsaLor.Enum.ReqSdbkStatEnum.None)
                return Api.Enum.HReqSdbkStatEnum.None;
            if (value == AlsaLor.Enum.ReqSdbkStatEnum.Suspended)
                return Api.Enum.HReqSdbkStatEnum.Suspended;
            if (value == AlsaLor.Enum.ReqSdbkStatEnum.Draft)
                return Api.Enum.HReqSdbkStatEnum.Draft;
            return Api.Enum.HReqSdbkStatEnum.None;
        }

        /// <summary>
        /// The reply-request flag keeps Yes and No; any other value becomes None.
        /// </summary>
        private static Elmetro.Di.Api.Enum.HRpyReqEnum ConvertToApi(
            AlsaLor.Enum.RpyReqEnum value)
        {
            if (value == AlsaLor.Enum.RpyReqEnum.Yes)
                return Api.Enum.HRpyReqEnum.Yes;
            if (value == AlsaLor.Enum.RpyReqEnum.No)
                return Api.Enum.HRpyReqEnum.No;
            return Api.Enum.HRpyReqEnum.None;
        }

        private static Elmetro.Di.Api.Enum.HReqYadmTpEnum ConvertToApi(
            AlsaLor.Enum.ReqYadmTpEnum value)
        {
            if (value == AlsaLor.Enum.ReqYadmTpEnum.FastTrack)
                return Api.Enum.HReqYadmTpEnum.FastTrack;
            if (value == AlsaLor.Enum.ReqYadmTpEnum.Other)
                return Api.Enum.HReqYadmTpEnum.Other;
            //이송종류 값이 없을수도 있다.
            return Api.Enum.HReqYadmTpEnum.None;
        }

        /// <summary>
        /// Builds a new array of the same length and order, so a null input gives null and an empty
        /// input gives an empty array.
        /// </summary>
        private static Elmetro.Di.Api.Enum.HReqReasonEnum[] ConvertToApi(
            AlsaLor.Enum.ReqReasonEnum[] value)
        {
            if (value == null)
                return null;

            Elmetro.Di.Api.Enum.HReqReasonEnum[] result = new Api.Enum.HReqReasonEnum[value.Length];
            // Each element goes through the single-value overload. For example [Test, Etc] becomes
            // [Test, Etc], and an unlisted element becomes None at the same index.
            for (int i = 0; value.Length > i; i++)
            {
                result[i] = ConvertToApi(value[i]);
            }
            return result;
        }

        /// <summary>
        /// NonClinicReason exists in this reason enum but not in the clinical-reason enum, so this
        /// overload lists it separately.
        /// </summary>
        private static Elmetro.Di.Api.Enum.HReqReasonEnum ConvertToApi(
            AlsaLor.Enum.ReqReasonEnum value)
        {
            if (value == AlsaLor.Enum.ReqReasonEnum.Diagnosis)
                return Api.Enum.HReqReasonEnum.Diagnosis;
            if (value == AlsaLor.Enum.ReqReasonEnum.Test)
                return Api.Enum.HReqReasonEnum.Test;
            if (value == AlsaLor.Enum.ReqReasonEnum.Surgery)
                return Api.Enum.HReqReasonEnum.Surgery;
            if (value == AlsaLor.Enum.ReqReasonEnum.InternalMedicine)
                return Api.Enum.HReqReasonEnum.InternalMedicine;
            if (value == AlsaLor.Enum.ReqReasonEnum.NonClinicReason)
                return Api.Enum.HReqReasonEnum.NonClinicReason;
            if (value == AlsaLor.Enum.ReqReasonEnum.Etc)
                return Api.Enum.HReqReasonEnum.Etc;
            return Api.Enum.HReqReasonEnum.None;
        }

        /// <summary>
        /// Visit type maps Inpatient and Outpatient; anything else becomes None.
        /// </summary>
        private static Elmetro.Di.Api.Enum.HVstTpEnum ConvertToApi(
            AlsaLor.Enum.VstTpEnum value)
        {
            if (value == AlsaLor.Enum.VstTpEnum.Inpatient)
                return Api.Enum.HVstTpEnum.Inpatient;
            if (value == AlsaLor.Enum.VstTpEnum.Outpatient)
                return Api.Enum.HVstTpEnum.Outpatient;
            return Api.Enum.HVstTpEnum.None;
        }

        /// <summary>
        /// Builds the local request from a service one, and a null input returns null. Fields that
        /// neither branch sets keep whatever a new Req holds.
        /// </summary>
        public static AlsaLor.Model.Req ConvertToCom(
            Elmetro.Di.Api.Model.Referral.HReq value)
        {
            if (value == null)
                return null;

            // The form version is read first because the branch below depends on it.
            string fomVer = value.FormVersion;

            AlsaLor.Model.Req result = new AlsaLor.Model.Req();
            result.FomVer = fomVer;
            // The service Id goes back into the relay number, the reverse of ConvertToApi.
            result.ReqSdbkRlyNo = value.Id;
            result.ReqSdbkStat = ConvertToCom(value.ReqSdbkStat);
            result.Ptnt = PtntTrns.ConvertToCom(value.PatientInfo);
            result.ChrgDr = ChrgDrTrns.ConvertToCom(value.ChrgDr);
            result.RcvYadm = YadmTrns.ConvertToCom(value.ReceivingInstitution);
            result.SndDept = DeptTrns.ConvertToCom(value.SndDept);
            result.SndYadm = YadmTrns.ConvertToCom(value.SendingInstitution);
            result.Sick = SickTrns.ConvertToCom(value.Sick);
            result.ApndFiles = ApndFilesTrns.ConvertToCom(value.ApndFiles);
            result.ReqSdbkNo = value.ReqSdbkNo;
            // Only ReplyRequestCode is read back, not the service's RpyReq property.
            result.RpyReq = ConvertToCom(value.ReplyRequestCode);
            result.ReqRsTxt = value.ReqRsTxt;
            result.TretExmHistTxt = value.TretExmHistTxt;
            result.AnmnHotmTxt = value.AnmnHotmTxt;
            result.FamHistAlrgTxt = value.FamHistAlrgTxt;
            result.CotntRstrcYn = value.CotntRstrcYn;

            // The string comparison is exact. Version "090" takes this branch, while null, "091"
            // or "090 " all take the else branch. For example, a "090" request gets the sending
            // department detail, patient state, the DiagRcdApndYn attachment flag and the clinical
            // and non-clinical reasons, but no receiving department, visit type, reasons array or
            // e-forms.
            if(result.FomVer == "090")
            {
                result.SndDeptDtl = DeptTrns.ConvertToCom(value.SndDeptDtl);
                result.PtntCurStat = ConvertToCom(value.PtntCurStat);
                result.DiagRcdApndYn = value.DiagRcdApndYn;
                result.TstRstApndYn = value.TstRstApndYn;
                result.ImgApndYn = value.ImgApndYn;
                result.EtcApndYn = value.EtcApndYn;
                result.EtcApndTxt = value.EtcApndTxt;
                result.EtcDlvrTxt = value.EtcDlvrTxt;
                result.DiagReqCliRs = ConvertToCom(value.DiagReqCliRs);
                result.DiagReqCliRsTxt = value.DiagReqCliRsTxt;
                result.DiagReqNonCliRs = ConvertToCom(value.DiagReqNonCliRs);
                result.DiagReqNonCliRsTxt = value.DiagReqNonCliRsTxt;
            }
            else
            {
                // Every version except "090" gets the receiving departments, type, visit, reasons,
                // drug and disease notes, e-forms, insured, reservation and partner instead.
                result.RcvDept = DeptTrns.ConvertToCom(value.RcvDept);
                result.RcvDeptDtl = DeptTrns.ConvertToCom(value.ReceivingDepartmentDetail);
                result.ReqYadmTp = ConvertToCom(value.ReqYadmTp);
                result.VstTp = ConvertToCom(value.VstTp);
                result.ReqReasons = ConvertToCom(value.ReqReasons);
                result.ReqReasonEtcTxt = value.ReqReasonEtcTxt;
                // These texts and the content-restriction flag repeat the common core with the
                // same values, so the result does not change.
                result.ReqRsTxt = value.ReqRsTxt;
                result.TretExmHistTxt = value.TretExmHistTxt;
                result.AnmnHotmTxt = value.AnmnHotmTxt;
                result.FamHistAlrgTxt = value.FamHistAlrgTxt;
                result.DrugCaution = value.DrugCaution;
                result.DrugCautionTxt = value.DrugCautionTxt;
                result.ComuDisease = value.ComuDisease;
                result.ComuDiseaseTxt = value.ComuDiseaseTxt;
                result.TstRstApndYn = value.TstRstApndYn;
                result.ImgApndYn = value.ImgApndYn;
                result.EtcApndYn = value.EtcApndYn;
                result.EtcApndTxt = value.EtcApndTxt;
                result.CotntRstrcYn = value.CotntRstrcYn;
                result.EForms = EFormsTrns.ConvertToCom(value.EForms);
                result.DscSumApndYn = value.DscSumApndYn;
                result.OutInitApndYn = value.OutInitApndYn;
                result.OutProgApndYn = value.OutProgApndYn;
                result.SpcCliYn = value.SpcCliYn;
                result.Insured = InsuredTrns.ConvertToCom(value.Insured);
                result.Reservation = ReservationTrns.ConvertToCom(value.Reservation);
                result.Partner = PartnerTrns.ConvertToCom(value.Partner);
                // The status is set again from the same source as before the branch, so the value
                // stays the same.
                result.ReqSdbkStat = ConvertToCom(value.ReqSdbkStat);
            }
            return result;
        }

        /// <summary>
        /// The reverse enum maps mirror the ConvertToApi overloads member for member, so a value
        /// converted there and back returns to the same member whenever both sides list it.
        /// </summary>
        private static AlsaLor.Enum.DiagReqCliRsEnum ConvertToCom(
            Elmetro.Di.Api.Enum.HDiagReqCliRsEnum value)
        {
            if (value == Api.Enum.HDiagReqCliRsEnum.Diagnosis)
                return Com.Enum.DiagReqCliRsEnum.Diagnosis;
            if (value == Api.Enum.HDiagReqCliRsEnum.Test)
                return Com.Enum.DiagReqCliRsEnum.Test;
            if (value == Api.Enum.HDiagReqCliRsEnum.Surgery)
                return Com.Enum.DiagReqCliRsEnum.Surgery;
            if (value == Api.Enum.HDiagReqCliRsEnum.InternalMedicine)
                return Com.Enum.DiagReqCliRsEnum.InternalMedicine;
            if (value == Api.Enum.HDiagReqCliRsEnum.Etc)
                return Com.Enum.DiagReqCliRsEnum.Etc;
            return Com.Enum.DiagReqCliRsEnum.None;
        }

        private static AlsaLor.Enum.DiagReqNonCliRsEnum ConvertToCom(
            Elmetro.Di.Api.Enum.HDiagReqNonCliRsEnum value)
        {
            if (value == Api.Enum.HDiagReqNonCliRsEnum.Etc)
                return Com.Enum.DiagReqNonCliRsEnum.Etc;
            if (value == Api.Enum.HDiagReqNonCliRsEnum.OutOfService)
                return Com.Enum.DiagReqNonCliRsEnum.OutOfService;
            if (value == Api.Enum.HDiagReqNonCliRsEnum.Request)
                return Com.Enum.DiagReqNonCliRsEnum.Request;
            return Com.Enum.DiagReqNonCliRsEnum.None;
        }

        private static AlsaLor.Enum.PtntCurStatEnum ConvertToCom(
            Elmetro.Di.Api.Enum.HPtntCurStatEnum value)
        {
            if (value == Api.Enum.HPtntCurStatEnum.Fit)
                return Com.Enum.PtntCurStatEnum.Fit;
            if (value == Api.Enum.HPtntCurStatEnum.Nonfit)
                return Com.Enum.PtntCurStatEnum.Nonfit;
            return Com.Enum.PtntCurStatEnum.None;
        }

        /// <summary>
        /// All and Draft carry back as well, and any unlisted status becomes the local None.
        /// </summary>
        private static AlsaLor.Enum.ReqSdbkStatEnum ConvertToCom(
            Elmetro.Di.Api.Enum.HReqSdbkStatEnum value)
        {
            if (value == Api.Enum.HReqSdbkStatEnum.Active)
                return Com.Enum.ReqSdbkStatEnum.Active;
            if (value == Api.Enum.HReqSdbkStatEnum.All)
                return Com.Enum.ReqSdbkStatEnum.All;
            if (value == Api.Enum.HReqSdbkStatEnum.Cancelled)
                return Com.Enum.ReqSdbkStatEnum.Cancelled;
            if (value == Api.Enum.HReqSdbkStatEnum.Completed)
                return Com.Enum.ReqSdbkStatEnum.Completed;
            if (value == Api.Enum.HReqSdbkStatEnum.None)
                return Com.Enum.ReqSdbkStatEnum.None;
            if (value == Api.Enum.HReqSdbkStatEnum.Suspended)
                return Com.Enum.ReqSdbkStatEnum.Suspended;
            if (value == Api.Enum.HReqSdbkStatEnum.Draft)
                return Com.Enum.ReqSdbkStatEnum.Draft;
            return Com.Enum.ReqSdbkStatEnum.None;
        }

        /// <summary>
        /// Yes and No carry back; any other reply-request value becomes None.
        /// </summary>
        private static AlsaLor.Enum.RpyReqEnum ConvertToCom(
            Elmetro.Di.Api.Enum.HRpyReqEnum value)
        {
            if (value == Api.Enum.HRpyReqEnum.Yes)
                return Com.Enum.RpyReqEnum.Yes;
            if (value == Api.Enum.HRpyReqEnum.No)
                return Com.Enum.RpyReqEnum.No;
            return Com.Enum.RpyReqEnum.None;
        }

        /// <summary>
        /// The local enum has no None member: the service's None becomes the unset value 0, as
        /// ConvertToApi reads it.
        /// </summary>
        private static AlsaLor.Enum.ReqYadmTpEnum ConvertToCom(
            Elmetro.Di.Api.Enum.HReqYadmTpEnum value)
        {
            if (value == Api.Enum.HReqYadmTpEnum.FastTrack)
                return Com.Enum.ReqYadmTpEnum.FastTrack;
            if (value == Api.Enum.HReqYadmTpEnum.Other)
                return Com.Enum.ReqYadmTpEnum.Other;
            return 0;
        }

        /// <summary>
        /// As with the forward array, null stays null and length and order are kept. For example,
        /// an empty array gives an empty array.
        /// </summary>
        private static AlsaLor.Enum.ReqReasonEnum[] ConvertToCom(
            Elmetro.Di.Api.Enum.HReqReasonEnum[] value)
        {
            if (value == null)
                return null;

            AlsaLor.Enum.ReqReasonEnum[] result = new Com.Enum.ReqReasonEnum[value.Length];
            for (int i = 0; value.Length > i; i++)
            {
                result[i] = ConvertToCom(value[i]);
            }
            return result;
        }

        /// <summary>
        /// Each service reason maps to the local member with the same name, and anything unlisted
        /// becomes None.
        /// </summary>
        private static AlsaLor.Enum.ReqReasonEnum ConvertToCom(
            Elmetro.Di.Api.Enum.HReqReasonEnum value)
        {
            if (value == Api.Enum.HReqReasonEnum.Diagnosis)
                return Com.Enum.ReqReasonEnum.Diagnosis;
            if (value == Api.Enum.HReqReasonEnum.Test)
                return Com.Enum.ReqReasonEnum.Test;
            if (value == Api.Enum.HReqReasonEnum.Surgery)
                return Com.Enum.ReqReasonEnum.Surgery;
            if (value == Api.Enum.HReqReasonEnum.InternalMedicine)
                return Com.Enum.ReqReasonEnum.InternalMedicine;
            if (value == Api.Enum.HReqReasonEnum.NonClinicReason)
                return Com.Enum.ReqReasonEnum.NonClinicReason;
            if (value == Api.Enum.HReqReasonEnum.Etc)
                return Com.Enum.ReqReasonEnum.Etc;
            return Com.Enum.ReqReasonEnum.None;
        }

        /// <summary>
        /// Inpatient and Outpatient carry back; any other visit type becomes None.
        /// </summary>
        private static AlsaLor.Enum.VstTpEnum ConvertToCom(
            Elmetro.Di.Api.Enum.HVstTpEnum value)
        {
            if (value == Api.Enum.HVstTpEnum.Inpatient)
                return Com.Enum.VstTpEnum.Inpatient;
            if (value == Api.Enum.HVstTpEnum.Outpatient)
                return Com.Enum.VstTpEnum.Outpatient;
            return Com.Enum.VstTpEnum.None;
        }
    }
}
