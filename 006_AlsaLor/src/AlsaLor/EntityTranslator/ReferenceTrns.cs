/*
 * Converts referral data between the domain models and the API models in both directions, one
 * static class per kind of data. Each class offers ConvertToApi for the outgoing direction and
 * ConvertToCom for the incoming one, and each public converter returns null when given null.
 * Enumerations are translated member by member through switch statements, and any value without
 * its own case falls to a fixed default. The array converters build a result of the same length
 * and fill each slot through the matching single-item converter. No class keeps state, so the
 * methods can be called in any order.
 */
using System;

namespace AlsaLor.EntityTranslator
{
    /// <summary>
    /// 참조 변환 클래스 [APND_FILE]
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ApndFileTrns
    {
        /// <summary>
        /// API 모델로 변환
        /// </summary>
        /// <param name="value">변환대상</param>
        public static Api.Model.Referral.HApndFile ConvertToApi(Model.ApndFile value)
        {

            // A null attachment yields null rather than an empty API object, so callers must
            // handle a missing result.
            if (value == null) { return null; }

            // Copies the attachment field by field into a new API object, with some members
            // renamed: FileNo becomes Id, and LocalFilePth and ServerFilePth become LocalFilePath
            // and ServerFilePath. The two enum fields go through the ConvertToApi overloads below,
            // which the compiler picks by parameter type.
            return new Api.Model.Referral.HApndFile
            {
                FileTp = ConvertToApi(value.FileTp),
                LocalFilePath = value.LocalFilePth,
                FileNm = value.FileNm,
                FileViewSz = value.FileViewSz,
                FileSz = value.FileSz,
                Id = value.FileNo,
                ImgTp = ConvertToApi(value.ImgTp),
                EtcImgTxt = value.EtcImgTxt,
                ServerFilePath = value.ServerFilePth,
                UpFlag = value.UpFlag

            };
        }

        /// <summary>
        /// Maps the domain file type to the API file type one member at a time, so adding a member
        /// to either enum needs a new case here. Without one, the new member reaches the API as
        /// None.
        /// </summary>
        private static Api.Enum.HFileTpEnum ConvertToApi(Enum.FileTpEnum value)
        {
            switch (value)
            {
                case Com.Enum.FileTpEnum.Assessment:
                    return Api.Enum.HFileTpEnum.Assessment;
                case Com.Enum.FileTpEnum.MedicalRecordFile:
                    return Api.Enum.HFileTpEnum.MedicalRecordFile;
                case Com.Enum.FileTpEnum.TestResultFile:
                    return Api.Enum.HFileTpEnum.TestResultFile;
                case Com.Enum.FileTpEnum.ImageResultFile:
                    return Api.Enum.HFileTpEnum.ImageResultFile;
                case Com.Enum.FileTpEnum.EtcFile:
                    return Api.Enum.HFileTpEnum.EtcFile;
                case Com.Enum.FileTpEnum.DischargeSummary:
                    return Api.Enum.HFileTpEnum.DischargeSummary;
                case Com.Enum.FileTpEnum.OutpatientInitFile:
                    return Api.Enum.HFileTpEnum.OutpatientInitFile;
                case Com.Enum.FileTpEnum.OutpatientProgFile:
                    return Api.Enum.HFileTpEnum.OutpatientProgFile;
                // Every domain value without its own case, including the domain None and any
                // integer cast to the enum that is not a listed member, is sent as the API None.
                default:
                    return Api.Enum.HFileTpEnum.None;
            }
        }

        /// <summary>
        /// Maps the domain imaging modality to the API one, for example ImgTpEnum.CT to
        /// HImgTpEnum.CT. It is public, unlike the file type mapper, so it can be called outside
        /// this class.
        /// </summary>
        public static Api.Enum.HImgTpEnum ConvertToApi(Enum.ImgTpEnum value)
        {
            switch (value)
            {
                case Com.Enum.ImgTpEnum.MRI:
                    return Api.Enum.HImgTpEnum.MRI;
                case Com.Enum.ImgTpEnum.CT:
                    return Api.Enum.HImgTpEnum.CT;
                case Com.Enum.ImgTpEnum.XRay:
                    return Api.Enum.HImgTpEnum.XRay;
                case Com.Enum.ImgTpEnum.Ultrasonography:
                    return Api.Enum.HImgTpEnum.Ultrasonography;
                case Com.Enum.ImgTpEnum.PET:
                    return Api.Enum.HImgTpEnum.PET;
                case Com.Enum.ImgTpEnum.BonDensitometry:
                    return Api.Enum.HImgTpEnum.BonDensitometry;
                case Com.Enum.ImgTpEnum.Endoscopy:
                    return Api.Enum.HImgTpEnum.Endoscopy;
                case Com.Enum.ImgTpEnum.ETC:
                    return Api.Enum.HImgTpEnum.ETC;
                // Any modality without a case here, such as the domain None, becomes the API None
                // instead of raising an error.
                default:
                    return Api.Enum.HImgTpEnum.None;
            }
        }

        /// <summary>
        /// 도메인 모델로 변환
        /// </summary>
        /// <param name="value">변환대상</param>
        public static Model.ApndFile ConvertToCom(Api.Model.Referral.HApndFile value)
        {
            // A null API attachment yields a null domain object, which mirrors the outgoing
            // direction.
            if (value == null) { return null; }

            // Builds the domain attachment from the API one, mapping Id back to FileNo. FileSz is
            // turned into text with System.Convert.ToString before it is stored, while the
            // outgoing direction assigns it directly.
            return new Model.ApndFile
            {
                FileTp = ConvertToCom(value.FileTp),
                LocalFilePth = value.LocalFilePath,
                FileNm = value.FileNm,
                FileViewSz = value.FileViewSz,
                FileSz = System.Convert.ToString(value.FileSz),
                FileNo = value.Id,
                ImgTp = ConvertToCom(value.ImgTp),
                EtcImgTxt = value.EtcImgTxt,
                ServerFilePth = value.ServerFilePath,
                UpFlag = value.UpFlag
            };
        }

        /// <summary>
        /// Reverse of the file type mapping above. An API value without its own case comes back as
        /// the domain None, so a round trip keeps only the listed members.
        /// </summary>
        private static Enum.FileTpEnum ConvertToCom(Api.Enum.HFileTpEnum value)
        {
            switch (value)
            {
                case Elmetro.Di.Api.Enum.HFileTpEnum.Assessment:
                    return Com.Enum.FileTpEnum.Assessment;
                case Elmetro.Di.Api.Enum.HFileTpEnum.MedicalRecordFile:
                    return Com.Enum.FileTpEnum.MedicalRecordFile;
                case Elmetro.Di.Api.Enum.HFileTpEnum.TestResultFile:
                    return Com.Enum.FileTpEnum.TestResultFile;
                case Elmetro.Di.Api.Enum.HFileTpEnum.ImageResultFile:
                    return Com.Enum.FileTpEnum.ImageResultFile;
                case Elmetro.Di.Api.Enum.HFileTpEnum.EtcFile:
                    return Com.Enum.FileTpEnum.EtcFile;
                case Elmetro.Di.Api.Enum.HFileTpEnum.DischargeSummary:
                    return Com.Enum.FileTpEnum.DischargeSummary;
                case Elmetro.Di.Api.Enum.HFileTpEnum.OutpatientInitFile:
                    return Com.Enum.FileTpEnum.OutpatientInitFile;
                case Elmetro.Di.Api.Enum.HFileTpEnum.OutpatientProgFile:
                    return Com.Enum.FileTpEnum.OutpatientProgFile;
                default:
                    return Com.Enum.FileTpEnum.None;
            }
        }

        /// <summary>
        /// Reverse of the modality mapping. For example, HImgTpEnum.PET returns ImgTpEnum.PET, and
        /// any unlisted API value returns ImgTpEnum.None.
        /// </summary>
        public static Enum.ImgTpEnum ConvertToCom(Api.Enum.HImgTpEnum value)
        {
            switch (value)
            {
                case Elmetro.Di.Api.Enum.HImgTpEnum.MRI:
                    return Com.Enum.ImgTpEnum.MRI;
                case Elmetro.Di.Api.Enum.HImgTpEnum.CT:
                    return Com.Enum.ImgTpEnum.CT;
                case Elmetro.Di.Api.Enum.HImgTpEnum.XRay:
                    return Com.Enum.ImgTpEnum.XRay;
                case Elmetro.Di.Api.Enum.HImgTpEnum.Ultrasonography:
                    return Com.Enum.ImgTpEnum.Ultrasonography;
                case Elmetro.Di.Api.Enum.HImgTpEnum.PET:
                    return Com.Enum.ImgTpEnum.PET;
                case Elmetro.Di.Api.Enum.HImgTpEnum.BonDensitometry:
                    return Com.Enum.ImgTpEnum.BonDensitometry;
                case Elmetro.Di.Api.Enum.HImgTpEnum.Endoscopy:
                    return Com.Enum.ImgTpEnum.Endoscopy;
                case Elmetro.Di.Api.Enum.HImgTpEnum.ETC:
                    return Com.Enum.ImgTpEnum.ETC;
                default:
                    return Com.Enum.ImgTpEnum.None;
            }
        }
    }

    /// <summary>
    /// 참조 변환 클래스 [CTT]
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class CttTrns
    {
        /// <summary>
        /// API 모델로 변환
        /// </summary>
        /// <param name="value">변환대상</param>
        public static Api.Model.HElement.HTelecom ConvertToApi(string value)
        {
            // Both null and the empty string give null, so a blank number produces no telecom
            // element. A string of spaces is not empty and passes through unchanged.
            if (string.IsNullOrEmpty(value)) { return null; }

            // Every non-empty string is sent with the system fixed to Phone and the use fixed to
            // Mobile. These come from the two private mappers, whatever the string contains.
            return new Api.Model.HElement.HTelecom
            {
                System = ConvertToApi(Enum.CttTpEnum.Phone),
                Value = value,
                Use = ConvertToApi(Enum.CttPcEnum.Mobile)
            };
        }

        /// <summary>
        /// Translates the domain contact type to the API contact system. Only Phone is reached from
        /// the public converter in this class.
        /// </summary>
        private static Api.Enum.HContactPointSystemEnum ConvertToApi(Enum.CttTpEnum value)
        {
            switch (value)
            {
                case Enum.CttTpEnum.Email:
                    return Api.Enum.HContactPointSystemEnum.Email;
                case Enum.CttTpEnum.Fax:
                    return Api.Enum.HContactPointSystemEnum.Fax;
                case Enum.CttTpEnum.Pager:
                    return Api.Enum.HContactPointSystemEnum.Pager;
                case Enum.CttTpEnum.Phone:
                    return Api.Enum.HContactPointSystemEnum.Phone;
                case Enum.CttTpEnum.Sms:
                    return Api.Enum.HContactPointSystemEnum.Sms;
                case Enum.CttTpEnum.Url:
                    return Api.Enum.HContactPointSystemEnum.Url;
                // Domain values without their own case, such as Other, are sent as the API Other.
                default:
                    return Api.Enum.HContactPointSystemEnum.Other;
            }
        }

        /// <summary>
        /// Translates the domain contact purpose to the API use. Unlike the other mappers, the
        /// default is a real member, Work, rather than a None value.
        /// </summary>
        private static Api.Enum.HContactPointUseEnum ConvertToApi(Enum.CttPcEnum value)
        {
            switch (value)
            {
                case Com.Enum.CttPcEnum.Home:
                    return Api.Enum.HContactPointUseEnum.Home;
                case Com.Enum.CttPcEnum.Mobile:
                    return Api.Enum.HContactPointUseEnum.Mobile;
                case Com.Enum.CttPcEnum.Old:
                    return Api.Enum.HContactPointUseEnum.Old;
                case Enum.CttPcEnum.Temp:
                    return Api.Enum.HContactPointUseEnum.Temp;
                // Work and every other unlisted domain value both end up as the API Work.
                default:
                    return Api.Enum.HContactPointUseEnum.Work;
            }
        }

        /// <summary>
        /// 도메인 모델로 변환
        /// </summary>
        /// <param name="value">변환대상</param>
        public static string ConvertToCom(Api.Model.HElement.HTelecom value)
        {
            // A null telecom returns null, while a telecom whose Value is null also returns null
            // through the next line.
            if (value == null) return null;

            // Only the number text survives the conversion; System and Use are dropped. For
            // example, an incoming Email telecom becomes a plain string, and sending that string
            // back out gives Phone/Mobile.
            return value.Value;
        }

        /// <summary>
        /// Maps the API contact system back to the domain type. API values without their own case
        /// here, such as Url, come back as the domain Other.
        /// </summary>
        private static Enum.CttTpEnum ConvertToCom(Api.Enum.HContactPointSystemEnum value)
        {
            switch (value)
            {
                case Elmetro.Di.Api.Enum.HContactPointSystemEnum.Email:
                    return Com.Enum.CttTpEnum.Email;
                case Elmetro.Di.Api.Enum.HContactPointSystemEnum.Fax:
                    return Com.Enum.CttTpEnum.Fax;
                case Elmetro.Di.Api.Enum.HContactPointSystemEnum.Pager:
                    return Com.Enum.CttTpEnum.Pager;
                case Elmetro.Di.Api.Enum.HContactPointSystemEnum.Phone:
                    return Com.Enum.CttTpEnum.Phone;
                case Elmetro.Di.Api.Enum.HContactPointSystemEnum.Sms:
                    return Com.Enum.CttTpEnum.Sms;
                default:
                    return Com.Enum.CttTpEnum.Other;
            }
        }

        /// <summary>
        /// Maps the API contact use back to the domain purpose. Work and any unlisted API value
        /// both become the domain Work.
        /// </summary>
        private static Enum.CttPcEnum ConvertToCom(Api.Enum.HContactPointUseEnum value)
        {
            switch (value)
            {
                case Elmetro.Di.Api.Enum.HContactPointUseEnum.Home:
                    return Com.Enum.CttPcEnum.Home;
                case Elmetro.Di.Api.Enum.HContactPointUseEnum.Mobile:
                    return Com.Enum.CttPcEnum.Mobile;
                case Elmetro.Di.Api.Enum.HContactPointUseEnum.Old:
                    return Com.Enum.CttPcEnum.Old;
                case Elmetro.Di.Api.Enum.HContactPointUseEnum.Temp:
                    return Com.Enum.CttPcEnum.Temp;
                default:
                    return Com.Enum.CttPcEnum.Work;
            }
        }
    }

    /// <summary>
    /// 참조 변환 클래스 [PARTNER]
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PartnerTrns
    {
        /// <summary>
        /// API 모델로 변환
        /// </summary>
        /// <param name="value">변환대상</param>
        public static Api.Model.Referral.HPartner ConvertToApi(Model.Partner value)
        {

            // A null partner gives null.
            if (value == null) { return null; }

            // Only Name and TelNo are carried to the API object.
            return new Api.Model.Referral.HPartner
            {
                Name = value.Name,
                TelNo = value.TelNo,
            };
        }

        /// <summary>
        /// 도메인 모델로 변환
        /// </summary>
        /// <param name="value">변환대상</param>
        public static Model.Partner ConvertToCom(Api.Model.Referral.HPartner value)
        {
            // A null API partner gives null; otherwise the same two fields are copied back.
            if (value == null) return null;

            return new Model.Partner
            {
                Name = value.Name,
                TelNo = value.TelNo
            };
        }
    }

    /// <summary>
    /// 참조 변환 클래스 [RESERVATION]
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ReservationTrns
    {
        /// <summary>
        /// API 모델로 변환
        /// </summary>
        /// <param name="value">변환대상</param>
        public static Api.Model.Referral.HReservation ConvertToApi(Model.Reservation value)
        {

            // A null reservation gives null.
            if (value == null) { return null; }

            // Dates goes through the private array copier below, so the API object gets its own
            // array instance. Comment is assigned directly.
            return new Api.Model.Referral.HReservation
            {
                Dates = ConvertToApi(value.Dates),
                Comment = value.Comment,
            };
        }

        /// <summary>
        /// 도메인 모델로 변환
        /// </summary>
        /// <param name="value">변환대상</param>
        public static Model.Reservation ConvertToCom(Api.Model.Referral.HReservation value)
        {
            // A null API reservation gives null.
            if (value == null) return null;

            // Here Dates is assigned from the API object without the array copier, so the domain
            // object receives the API's array reference.
            return new Model.Reservation
            {
                Dates = value.Dates,
                Comment = value.Comment
            };
        }

        /// <summary>
        /// Copies a string array into a new array of the same length, element by element. A null
        /// array returns null and an empty array returns a new empty array. The strings themselves
        /// are the same instances, which is enough because .NET strings are immutable.
        /// </summary>
        private static string[] ConvertToApi(string[] value)
        {
            if (value == null) { return null; }

            var result = new string[value.Length];

            for (int i = 0; i < value.Length; i++)
            {
                result[i] = value[i];
            }

            return result;
        }
    }
    /// <summary>
    /// 참조 변환 클래스 [INSURED]
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class InsuredTrns
    {
        /// <summary>
        /// API 모델로 변환
        /// </summary>
        /// <param name="value">변환대상</param>
        public static Api.Model.Referral.HInsured ConvertToApi(Model.Insured value)
        {

            // A null insured record gives null.
            if (value == null) { return null; }

            // Copies the identifying fields as they are and maps only InsuredTp through the enum
            // translator below.
            return new Api.Model.Referral.HInsured
            {
                Number = value.Number,
                OrgName = value.OrgName,
                Name = value.Name,
                Ssn = value.Ssn,
                InsuredTp = ConvertToApi(value.InsuredTp),
            };
        }

        /// <summary>
        /// 도메인 모델로 변환
        /// </summary>
        /// <param name="value">변환대상</param>
        public static Model.Insured ConvertToCom(Api.Model.Referral.HInsured value)
        {
            // A null API record gives null; otherwise it rebuilds the domain record with the same
            // five fields.
            if (value == null) return null;

            return new Model.Insured
            {
                Number = value.Number,
                OrgName = value.OrgName,
                Name = value.Name,
                Ssn = value.Ssn,
                InsuredTp = ConvertToCom(value.InsuredTp)
            };
        }

        /// <summary>
        /// Maps the domain insurance category to the API category. Each listed member has a member
        /// of the same name on the API side.
        /// </summary>
        private static Api.Enum.HInsuredTpEnum ConvertToApi(Enum.InsuredTpEnum value)
        {
            switch (value)
            {
                case Com.Enum.InsuredTpEnum.NHIS:
                    return Api.Enum.HInsuredTpEnum.NHIS;
                case Com.Enum.InsuredTpEnum.NonChoiceMedicalAid:
                    return Api.Enum.HInsuredTpEnum.NonChoiceMedicalAid;
                case Com.Enum.InsuredTpEnum.ChoiceMedicalAidByReqReturn:
                    return Api.Enum.HInsuredTpEnum.ChoiceMedicalAidByReqReturn;
                case Com.Enum.InsuredTpEnum.ChoiceMedicalAidByReqOther:
                    return Api.Enum.HInsuredTpEnum.ChoiceMedicalAidByReqOther;
                case Com.Enum.InsuredTpEnum.ChoiceMedicalAidBySdbk:
                    return Api.Enum.HInsuredTpEnum.ChoiceMedicalAidBySdbk;
                case Com.Enum.InsuredTpEnum.HomelessClinicByReqGeneral:
                    return Api.Enum.HInsuredTpEnum.HomelessClinicByReqGeneral;
                case Com.Enum.InsuredTpEnum.HomelessClinicByReqTertiary:
                    return Api.Enum.HInsuredTpEnum.HomelessClinicByReqTertiary;
                case Com.Enum.InsuredTpEnum.HomelessClinicBySdbk:
                    return Api.Enum.HInsuredTpEnum.HomelessClinicBySdbk;
                case Com.Enum.InsuredTpEnum.AutomobileAccident:
                    return Api.Enum.HInsuredTpEnum.AutomobileAccident;
                // Any unlisted domain category, including the domain None, is sent as the API
                // None.
                default:
                    return Api.Enum.HInsuredTpEnum.None;
            }
        }

        /// <summary>
        /// Reverse mapping of the insurance category. An unrecognized API value becomes the domain
        /// None instead of throwing.
        /// </summary>
        private static Enum.InsuredTpEnum ConvertToCom(Api.Enum.HInsuredTpEnum value)
        {
            switch (value)
            {
                case Elmetro.Di.Api.Enum.HInsuredTpEnum.NHIS:
                    return Com.Enum.InsuredTpEnum.NHIS;
                case Elmetro.Di.Api.Enum.HInsuredTpEnum.NonChoiceMedicalAid:
                    return Com.Enum.InsuredTpEnum.NonChoiceMedicalAid;
                case Elmetro.Di.Api.Enum.HInsuredTpEnum.ChoiceMedicalAidByReqReturn:
                    return Com.Enum.InsuredTpEnum.ChoiceMedicalAidByReqReturn;
                case Elmetro.Di.Api.Enum.HInsuredTpEnum.ChoiceMedicalAidByReqOther:
                    return Com.Enum.InsuredTpEnum.ChoiceMedicalAidByReqOther;
                case Elmetro.Di.Api.Enum.HInsuredTpEnum.ChoiceMedicalAidBySdbk:
                    return Com.Enum.InsuredTpEnum.ChoiceMedicalAidBySdbk;
                case Elmetro.Di.Api.Enum.HInsuredTpEnum.HomelessClinicByReqGeneral:
                    return Com.Enum.InsuredTpEnum.HomelessClinicByReqGeneral;
                case Elmetro.Di.Api.Enum.HInsuredTpEnum.HomelessClinicByReqTertiary:
                    return Com.Enum.InsuredTpEnum.HomelessClinicByReqTertiary;
                case Elmetro.Di.Api.Enum.HInsuredTpEnum.HomelessClinicBySdbk:
                    return Com.Enum.InsuredTpEnum.HomelessClinicBySdbk;
                case Elmetro.Di.Api.Enum.HInsuredTpEnum.AutomobileAccident:
                    return Com.Enum.InsuredTpEnum.AutomobileAccident;
                default:
                    return Com.Enum.InsuredTpEnum.None;
            }
        }
    }

    /// <summary>
    /// 변환 클래스
    /// </summary> 
    [System.Runtime.InteropServices.ComVisible(false)]
    public class EFormTrns
    {
        /// <summary>
        /// API 모델로 변환
        /// </summary>
        /// <param name="value">변환대상</param>
        public static Api.Model.Referral.HEForm ConvertToApi(Model.EForm value)
        {

            // A null form gives null.
            if (value == null) { return null; }

            // Sends only these four fields. RowNumber and ReqSdbkRlyNo are read only in the
            // incoming direction.
            return new Api.Model.Referral.HEForm
            {
                SuplDataFomCd = value.SuplDataFomCd,
                SuplDataFomNm = value.SuplDataFomNm,
                ReqDataNo = value.ReqDataNo,
                DocNo = value.DocNo,
            };
        }

        /// <summary>
        /// 도메인 모델로 변환
        /// </summary>
        /// <param name="value">변환대상</param>
        public static Model.EForm ConvertToCom(Api.Model.Referral.HEForm value)
        {
            // A null API form gives null.
            if (value == null) return null;

            // Rebuilds the domain form from six API fields, including RowNumber and ReqSdbkRlyNo,
            // which the outgoing direction does not send.
            return new Model.EForm
            {
                RowNumber = value.RowNumber,
                SuplDataFomCd = value.SuplDataFomCd,
                SuplDataFomNm = value.SuplDataFomNm,
                ReqDataNo = value.ReqDataNo,
                DocNo = value.DocNo,
                ReqSdbkRlyNo = value.ReqSdbkRlyNo
            };
        }
    }

    /// <summary>
    /// 변환 클래스
    /// </summary> 
    [System.Runtime.InteropServices.ComVisible(false)]
    public class EFormsTrns
    {
        /// <summary>
        /// API 모델로 변환
        /// </summary>
        /// <param name="value">변환대상</param>
        public static Api.Model.Referral.HEForm[] ConvertToApi(Model.EForm[] value)
        {
            // A null array gives null, while an empty array gives an empty result.
            if (value == null) { return null; }

            // The result has the same length as the input and keeps the order by index. A null
            // element stays null at its slot because EFormTrns.ConvertToApi returns null for it.
            var result = new Api.Model.Referral.HEForm[value.Length];

            for (int i = 0; i < value.Length; i++)
            {
                result[i] = EFormTrns.ConvertToApi(value[i]);
            }

            return result;
        }

        /// <summary>
        /// 도메인 모델로 변환
        /// </summary>
        /// <param name="value">변환대상</param>
        public static Model.EForm[] ConvertToCom(Api.Model.Referral.HEForm[] value)
        {
            // Mirrors the outgoing array converter: null gives null, and each element goes through
            // EFormTrns.ConvertToCom at the same index.
            if (value == null) return null;

            var result = new Model.EForm[value.Length];

            for (int i = 0; i < value.Length; i++)
            {
                result[i] = EFormTrns.ConvertToCom(value[i]);
            }

            return result;
        }
    }

    /// <summary>
    /// 변환 클래스
    /// </summary> 
    [System.Runtime.InteropServices.ComVisible(false)]
    public static class DiagnosisSubjectsTrns
    {
        /// <summary>
        /// 도메인 모델로 변환
        /// </summary> 
        /// <param name="value">변환대상</param> 
        public static Model.DiagnosisSubject[] ConvertToCom(Api.Model.Referral.HDiagnosisSubject[] value)
        {

            // Only the incoming direction exists for diagnosis subjects; a null array gives null.
            if (value == null) return null;

            // The output array matches the input length, and null elements stay null at their
            // index through DiagnosisSubjectTrns.ConvertToCom.
            var result = new Model.DiagnosisSubject[value.Length];

            for (int i = 0; i < value.Length; i++)
            {
                result[i] = DiagnosisSubjectTrns.ConvertToCom(value[i]);
            }

            return result;
        }
    }

    /// <summary>
    /// 변환 클래스
    /// </summary> 
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DiagnosisSubjectTrns
    {
        /// <summary>
        /// 도메인 모델로 변환
        /// </summary>
        /// <param name="value">변환대상</param> 
        public static Model.DiagnosisSubject ConvertToCom(Api.Model.Referral.HDiagnosisSubject value)
        {
            // A null API subject gives null.
            if (value == null) return null;

            // Copies the subject code, name and the two count fields without changing them.
            return new Model.DiagnosisSubject
            {
                DgsbjtCd = value.DgsbjtCd,
                DgsbjtNm = value.DgsbjtNm,
                SdrCnt = value.SdrCnt,
                TotCnt = value.TotCnt
            };
        }
    }


    /// <summary>
    /// 변환 클래스
    /// </summary> 
    [System.Runtime.InteropServices.ComVisible(false)]
    public static class DoctorsTrns
    {
        /// <summary>
        /// 도메인 모델로 변환
        /// </summary> 
        /// <param name="value">변환대상</param> 
        public static Model.Doctor[] ConvertToCom(Api.Model.Referral.HDoctor[] value)
        {

            // Only the incoming direction exists for doctors; a null array gives null.
            if (value == null) return null;

            // Works like the diagnosis subject array converter, with each slot filled by
            // DoctorTrns.ConvertToCom and null elements kept as null.
            var result = new Model.Doctor[value.Length];

            for (int i = 0; i < value.Length; i++)
            {
                result[i] = DoctorTrns.ConvertToCom(value[i]);
            }

            return result;
        }
    }

    /// <summary>
    /// 변환 클래스
    /// </summary> 
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DoctorTrns
    {
        /// <summary>
        /// 도메인 모델로 변환
        /// </summary>
        /// <param name="value">변환대상</param> 
        public static Model.Doctor ConvertToCom(Api.Model.Referral.HDoctor value)
        {
            // A null API doctor gives null.
            if (value == null) return null;

            // Copies the same four fields, with the same names, as DiagnosisSubjectTrns does; no
            // other member of the API doctor reaches the domain object.
            return new Model.Doctor
            {
                DgsbjtCd = value.DgsbjtCd,
                DgsbjtNm = value.DgsbjtNm,
                SdrCnt = value.SdrCnt,
                TotCnt = value.TotCnt
            };
        }
    }
}
