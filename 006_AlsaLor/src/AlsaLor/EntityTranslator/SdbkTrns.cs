/*
 * Translates a referral reply in both directions between the domain entity Sdbk and the wire
 * entity HSdbk, and turns an array of send records into domain objects. Scalar fields are copied
 * as they are, nested objects go to the matching translator class, and each enum goes through a
 * private overload that compares member by member and has a fallback value. ConvertToApi copies
 * every field whatever the form version is. ConvertToCom first copies a shared set of fields, then
 * reads only the 090 group or only the later group, depending on FomVer. Every converter returns
 * null when its input is null.
 */
using System;
using System.Linq;
using AlsaLor.Model;
using Elmetro.Di.Api.Model.Referral;
using EntityEnum = Elmetro.Di.Api.Enum;

namespace AlsaLor.EntityTranslator {
    /// <summary>
    /// The attribute hides this class from COM clients even when the assembly is exposed to COM.
    /// Every member is static, so callers never create an instance.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class SdbkTrns {
		/// <summary>
		/// 의뢰회신 Entity를 통신 Entity로 변환.
		/// 통신 포멧이 고정되어 있어서, 의뢰회신의 Entity에 포함되어 있지 않은 필드에 대해서는
		/// 초기값을 Default로 설정한다.
		/// </summary>
		/// <param name="value">의뢰회신 Domain Entity</param>
		/// <returns>의뢰회신 통신 Entity</returns>
        public static HSdbk ConvertToApi(Sdbk value) {
			// A null domain entity gives null, not an empty HSdbk, so callers must check the
			// result. Below this point, each nested field is passed to its translator as it
			// stands, including null fields.
			if(value == null) { return null; }

            // A new HSdbk is built on each call; nothing is shared between calls or cached on the
            // class.
            HSdbk hsdbk = new HSdbk();

            hsdbk.Id = value.ReqSdbkRlyNo;							// API Id Field는 EntityKey로 사용됨.	
            // C# overload resolution picks the private enum overload from the argument's type.
            // Each overload compares the value to its members in order and returns the first
            // match, or a fallback.
            hsdbk.ReqSdbkStat = ConvertToApi(value.ReqSdbkStat);
            // Nested objects go to their own translator classes, and each of those returns its own
            // API entity that is stored here.
            hsdbk.Ptnt = PtntTrns.ConvertToApi(value.Ptnt);
            hsdbk.ChrgDr = ChrgDrTrns.ConvertToApi(value.ChrgDr);
            hsdbk.RcvYadms = YadmsTrns.ConvertToApi(value.RcvYadms);
            hsdbk.SndDept = DeptTrns.ConvertToApi(value.SndDept);
            hsdbk.SndDeptDtl = DeptTrns.ConvertToApi(value.SndDeptDtl);
            hsdbk.SndYadm = YadmTrns.ConvertToApi(value.SndYadm);
            hsdbk.Sick = SickTrns.ConvertToApi(value.Sick);
            hsdbk.ApndFiles = ApndFilesTrns.ConvertToApi(value.ApndFiles);
            hsdbk.ReqSdbkNo = value.ReqSdbkNo;
            hsdbk.VstTp = ConvertToApi(value.VstTp);

            // This direction copies the 090-marked fields and the later fields side by side,
            // whatever FomVer holds. The receiver uses the FomVer copied below to decide which
            // group it reads back.
            hsdbk.DiagSdbkCliRs = ConvertToApi(value.DiagSdbkCliRs);						// 090
            hsdbk.DiagSdbkNonCliRs = ConvertToApi(value.DiagSdbkNonCliRs);					// 090
            hsdbk.DiagSdbkNonCliRsTxt = value.DiagSdbkNonCliRsTxt;							// 090
            hsdbk.SdbkTp = ConvertToApi(value.SdbkTp);										// 090
            hsdbk.DiagRcdApndYn = value.DiagRcdApndYn;										// 090
            hsdbk.TstRstApndYn = value.TstRstApndYn;										// 090
            hsdbk.ImgApndYn = value.ImgApndYn;												// 090
            hsdbk.EtcApndYn = value.EtcApndYn;												// 090
            hsdbk.EtcApndTxt = value.EtcApndTxt;											// 090
            hsdbk.PatStatDiagOpinTxt = value.PatStatDiagOpinTxt;							// 090
            hsdbk.EtcDlvrTxt = value.EtcDlvrTxt;											// 090
            hsdbk.CotntRstrcYn = value.CotntRstrcYn;
            // FomVer is passed on unchanged because ConvertToCom tests it to choose between its
            // two field groups.
            hsdbk.FomVer = value.FomVer;


            hsdbk.RcvDept = DeptTrns.ConvertToApi(value.RcvDept);
            hsdbk.RcvDeptDtl = DeptTrns.ConvertToApi(value.RcvDeptDtl);
            // Any domain value except Return, None included, is sent as Other here.
            hsdbk.SdbkYadmTp = ConvertToApi(value.SdbkYadmTp);
            hsdbk.SdbkClinicTp = ConvertToApi(value.SdbkClinicTp);
            // The reasons array is converted element by element, and a null array stays null.
            hsdbk.SdbkReasons = ConvertToApi(value.SdbkReasons);
            hsdbk.SdbkReasonEtcTxt = value.SdbkReasonEtcTxt;
            hsdbk.DrugCaution = value.DrugCaution;
            hsdbk.DrugCautionTxt = value.DrugCautionTxt;
            hsdbk.ComuDisease = value.ComuDisease;
            hsdbk.ComuDiseaseTxt = value.ComuDiseaseTxt;
            // Any value other than Yes is sent as No.
            hsdbk.RpyReq = ConvertToApi(value.RpyReq);
            hsdbk.EForms = EFormsTrns.ConvertToApi(value.EForms);
            hsdbk.TretExmHistTxt = value.TretExmHistTxt;
            hsdbk.AnmnHotmTxt = value.AnmnHotmTxt;
            hsdbk.FamHistAlrgTxt = value.FamHistAlrgTxt;
            hsdbk.DscSumApndYn = value.DscSumApndYn;
            hsdbk.OutInitApndYn = value.OutInitApndYn;
            hsdbk.OutProgApndYn = value.OutProgApndYn;
            hsdbk.Insured = InsuredTrns.ConvertToApi(value.Insured);

            hsdbk.Reservation = ReservationTrns.ConvertToApi(value.Reservation);
            hsdbk.Partner = PartnerTrns.ConvertToApi(value.Partner);
            hsdbk.ReqSdbkStat = ConvertToApi(value.ReqSdbkStat);


            return hsdbk;
		}

        #region ConvertToApi

        /// <summary>
        /// Inpatient and Outpatient map to the members of the same name. Any other value, such as
        /// None or a member with no branch, falls through to None.
        /// </summary>
        private static EntityEnum.HVstTpEnum ConvertToApi(Com.Enum.VstTpEnum value) {
            if (value == Com.Enum.VstTpEnum.Inpatient)
                return EntityEnum.HVstTpEnum.Inpatient;
            if (value == Com.Enum.VstTpEnum.Outpatient)
                return EntityEnum.HVstTpEnum.Outpatient;
            return EntityEnum.HVstTpEnum.None;
        }

        /// <summary>
        /// Only PostSurgery and GeneralManagement pass through. A domain member added without a
        /// branch here would be sent as None without any error.
        /// </summary>
        private static EntityEnum.HDiagSdbkCliRsEnum ConvertToApi(Com.Enum.DiagSdbkCliRsEnum value) {
            if (value == Com.Enum.DiagSdbkCliRsEnum.PostSurgery)
                return EntityEnum.HDiagSdbkCliRsEnum.PostSurgery;
            if (value == Com.Enum.DiagSdbkCliRsEnum.GeneralManagement)
                return EntityEnum.HDiagSdbkCliRsEnum.GeneralManagement;
            return EntityEnum.HDiagSdbkCliRsEnum.None;
        }

        /// <summary>
        /// OutOfService, Request and Etc map by name; every other value becomes None.
        /// </summary>
        private static EntityEnum.HDiagSdbkNonCliRsEnum ConvertToApi(Com.Enum.DiagSdbkNonCliRsEnum value) {
            if (value == Com.Enum.DiagSdbkNonCliRsEnum.OutOfService)
                return EntityEnum.HDiagSdbkNonCliRsEnum.OutOfService;
            if (value == Com.Enum.DiagSdbkNonCliRsEnum.Request)
                return EntityEnum.HDiagSdbkNonCliRsEnum.Request;
            if (value == Com.Enum.DiagSdbkNonCliRsEnum.Etc)
                return EntityEnum.HDiagSdbkNonCliRsEnum.Etc;
            return EntityEnum.HDiagSdbkNonCliRsEnum.None;
        }


        /// <summary>
        /// The three return and transfer types map by name; anything else becomes None.
        /// </summary>
        private static EntityEnum.HSdbkTpEnum ConvertToApi(Com.Enum.SdbkTpEnum value) {
            if (value == Com.Enum.SdbkTpEnum.ReturnInpatient)
                return EntityEnum.HSdbkTpEnum.ReturnInpatient;
            if (value == Com.Enum.SdbkTpEnum.ReturnOutPatient)
                return EntityEnum.HSdbkTpEnum.ReturnOutPatient;
            if (value == Com.Enum.SdbkTpEnum.TransferOutpatient)
                return EntityEnum.HSdbkTpEnum.TransferOutpatient;
            return EntityEnum.HSdbkTpEnum.None;
        }

        /// <summary>
        /// All seven listed statuses map to the member of the same name. The explicit None branch
        /// and the final fallback give the same result, None.
        /// </summary>
        private static EntityEnum.HReqSdbkStatEnum ConvertToApi(Com.Enum.ReqSdbkStatEnum value) {
            if (value == Com.Enum.ReqSdbkStatEnum.Active)
                return EntityEnum.HReqSdbkStatEnum.Active;
            if (value == Com.Enum.ReqSdbkStatEnum.All)
                return EntityEnum.HReqSdbkStatEnum.All;
            if (value == Com.Enum.ReqSdbkStatEnum.Cancelled)
                return EntityEnum.HReqSdbkStatEnum.Cancelled;
            if (value == Com.Enum.ReqSdbkStatEnum.Completed)
                return EntityEnum.HReqSdbkStatEnum.Completed;
            if (value == Com.Enum.ReqSdbkStatEnum.None)
                return EntityEnum.HReqSdbkStatEnum.None;
            if (value == Com.Enum.ReqSdbkStatEnum.Suspended)
                return EntityEnum.HReqSdbkStatEnum.Suspended;
            if (value == Com.Enum.ReqSdbkStatEnum.Draft)
                return EntityEnum.HReqSdbkStatEnum.Draft;
            return EntityEnum.HReqSdbkStatEnum.None;
        }


        /// <summary>
        /// A two-state mapping: only Yes is kept, and every other value becomes No.
        /// </summary>
        private static EntityEnum.HRpyReqEnum ConvertToApi(Com.Enum.RpyReqEnum value) {
            if (value == Com.Enum.RpyReqEnum.Yes)
                return EntityEnum.HRpyReqEnum.Yes;
            return EntityEnum.HRpyReqEnum.No;
        }


        /// <summary>
        /// Unknown values fall back to Other, not None. So a domain None is sent as Other, and
        /// ConvertToCom returns it as Other.
        /// </summary>
        private static EntityEnum.HSdbkYadmTpEnum ConvertToApi(Com.Enum.SdbkYadmTpEnum value) {
            if (value == Com.Enum.SdbkYadmTpEnum.Return)
                return EntityEnum.HSdbkYadmTpEnum.Return;
            return EntityEnum.HSdbkYadmTpEnum.Other;
        }

        /// <summary>
        /// The result is a new array of the same length, with each reason at its original index. An
        /// empty array gives an empty array, and null stays null, so "not set" stays distinct from
        /// "no reasons".
        /// </summary>
        private static EntityEnum.HSdbkReasonEnum[] ConvertToApi(Com.Enum.SdbkReasonEnum[] value) {
            if (value == null)
                return null;

            Elmetro.Di.Api.Enum.HSdbkReasonEnum[] retList = new Elmetro.Di.Api.Enum.HSdbkReasonEnum[value.Length];
            
            for (int i = 0; i < value.Length; i++) {
                retList[i] = ConvertToApi(value[i]);
            }
            return retList;


        }

        /// <summary>
        /// Eight named reasons pass through, and the fallback is Etc rather than None. A domain
        /// None is therefore sent as Etc and comes back from ConvertToCom as Etc, not None.
        /// </summary>
        private static EntityEnum.HSdbkReasonEnum ConvertToApi(Com.Enum.SdbkReasonEnum value) {
            if (value == Com.Enum.SdbkReasonEnum.Medication)
                return EntityEnum.HSdbkReasonEnum.Medication;
            if (value == Com.Enum.SdbkReasonEnum.Intubation)
                return EntityEnum.HSdbkReasonEnum.Intubation;
            if (value == Com.Enum.SdbkReasonEnum.PostSurgery)
                return EntityEnum.HSdbkReasonEnum.PostSurgery;
            if (value == Com.Enum.SdbkReasonEnum.Wound)
                return EntityEnum.HSdbkReasonEnum.Wound;
            if (value == Com.Enum.SdbkReasonEnum.Rehabilitation)
                return EntityEnum.HSdbkReasonEnum.Rehabilitation;
            if (value == Com.Enum.SdbkReasonEnum.Hospice)
                return EntityEnum.HSdbkReasonEnum.Hospice;
            if (value == Com.Enum.SdbkReasonEnum.Request)
                return EntityEnum.HSdbkReasonEnum.Request;
            if (value == Com.Enum.SdbkReasonEnum.Ointment)
                return EntityEnum.HSdbkReasonEnum.Ointment;
            return EntityEnum.HSdbkReasonEnum.Etc;
        }

        #endregion

		/// <summary>
		/// 통신 Entity를 의뢰회신 Entity로 변환
		/// 통신 포멧이 고정되어 있어서, 의뢰회신의 Entity에 포함되어 있지 않은 필드에 대해서는
		/// 초기값을 Default로 설정한다.
		/// </summary>
		/// <param name="value">의뢰회신 통신 Entity</param>
		/// <returns>의뢰회신 Domain Entity</returns>
		public static Sdbk ConvertToCom(HSdbk value) {
			// A null wire entity gives null, mirroring ConvertToApi.
			if(value == null) { return null; }
			Sdbk sdbk = new Sdbk();

			// The key goes back into ReqSdbkRlyNo, so converting with ConvertToApi and then
			// ConvertToCom keeps the same identifier.
			sdbk.ReqSdbkRlyNo = value.Id;				// API Id Field는 EntityKey로 사용됨.	
			// FomVer has to be assigned before the version test below, because that test reads
			// sdbk.FomVer, not value.FomVer. If this line moved after the test, the test would see
			// only the value Sdbk's constructor leaves.
			sdbk.FomVer = value.FomVer;
			sdbk.ReqSdbkStat = ConvertToCom(value.ReqSdbkStat);
			sdbk.Ptnt = PtntTrns.ConvertToCom(value.Ptnt);
			sdbk.ChrgDr = ChrgDrTrns.ConvertToCom(value.ChrgDr);
			sdbk.RcvYadms = YadmsTrns.ConvertToCom(value.RcvYadms);
			sdbk.SndDept = DeptTrns.ConvertToCom(value.SndDept);
			sdbk.SndDeptDtl = DeptTrns.ConvertToCom(value.SndDeptDtl);

			sdbk.RcvDept = DeptTrns.ConvertToCom(value.RcvDept);
			sdbk.RcvDeptDtl = DeptTrns.ConvertToCom(value.RcvDeptDtl);

			sdbk.SndYadm = YadmTrns.ConvertToCom(value.SndYadm);
			sdbk.Sick = SickTrns.ConvertToCom(value.Sick);
			sdbk.ApndFiles = ApndFilesTrns.ConvertToCom(value.ApndFiles);
			sdbk.ReqSdbkNo = value.ReqSdbkNo;
			// The fields above this point are copied for every form version. Only the block that
			// follows depends on FomVer.
			sdbk.CotntRstrcYn = value.CotntRstrcYn;
			sdbk.VstTp = ConvertToCom(value.VstTp);


			// 090버전의 경우
			if(sdbk.FomVer == "090") {
				// This block runs only when FomVer equals the exact string "090", compared
				// ordinally and case-sensitively. Fields of the other group are left as Sdbk's
				// constructor sets them. For example, "091", "90", an empty string or null all go
				// to the else branch instead.
				sdbk.DiagSdbkCliRs = ConvertToCom(value.DiagSdbkCliRs);						// 090
				sdbk.DiagSdbkNonCliRs = ConvertToCom(value.DiagSdbkNonCliRs);					// 090
				sdbk.DiagSdbkNonCliRsTxt = value.DiagSdbkNonCliRsTxt;							// 090
				sdbk.SdbkTp = ConvertToCom(value.SdbkTp);										// 090
				sdbk.DiagRcdApndYn = value.DiagRcdApndYn;										// 090
				sdbk.TstRstApndYn = value.TstRstApndYn;											// 090
				sdbk.ImgApndYn = value.ImgApndYn;												// 090
				sdbk.EtcApndYn = value.EtcApndYn;												// 090
				sdbk.EtcApndTxt = value.EtcApndTxt;												// 090
				sdbk.PatStatDiagOpinTxt = value.PatStatDiagOpinTxt;								// 090
				sdbk.EtcDlvrTxt = value.EtcDlvrTxt;												// 090

			} 

			// 091버전 이상은 Default 
			else {
				// This branch is taken for any FomVer other than "090", including null. The
				// attachment flags, EtcApndTxt and PatStatDiagOpinTxt are copied in both branches,
				// so they arrive for every version. DiagSdbkCliRs, DiagSdbkNonCliRs and SdbkTp are
				// not read here.
				sdbk.SdbkYadmTp = ConvertToCom(value.SdbkYadmTp);
				sdbk.SdbkClinicTp = ConvertToCom(value.SdbkClinicTp);
				sdbk.SdbkReasons = ConvertToCom(value.SdbkReasons);
				sdbk.SdbkReasonEtcTxt = value.SdbkReasonEtcTxt;
				sdbk.PatStatDiagOpinTxt = value.PatStatDiagOpinTxt;
				sdbk.TretExmHistTxt = value.TretExmHistTxt;
				sdbk.AnmnHotmTxt = value.AnmnHotmTxt;
				sdbk.FamHistAlrgTxt = value.FamHistAlrgTxt;
				sdbk.DrugCaution = value.DrugCaution;
				sdbk.DrugCautionTxt = value.DrugCautionTxt;
				sdbk.ComuDisease = value.ComuDisease;
				sdbk.ComuDiseaseTxt = value.ComuDiseaseTxt;
				sdbk.RpyReq = ConvertToCom(value.RpyReq);
				sdbk.DiagRcdApndYn = value.DiagRcdApndYn;
				sdbk.TstRstApndYn = value.TstRstApndYn;
				sdbk.ImgApndYn = value.ImgApndYn;						
				sdbk.EtcApndYn = value.EtcApndYn;				
				sdbk.EtcApndTxt = value.EtcApndTxt;
				sdbk.EForms = EFormsTrns.ConvertToCom(value.EForms);
				sdbk.DscSumApndYn = value.DscSumApndYn;
				sdbk.OutInitApndYn = value.OutInitApndYn;
				sdbk.OutProgApndYn = value.OutProgApndYn;
				sdbk.Insured = InsuredTrns.ConvertToCom(value.Insured);
				sdbk.Reservation = ReservationTrns.ConvertToCom(value.Reservation);
				sdbk.Partner = PartnerTrns.ConvertToCom(value.Partner);
				sdbk.ReqSdbkStat = ConvertToCom(value.ReqSdbkStat);
			}
			return sdbk;
		}
		

		#region ConvertToCom

		/// <summary>
		/// The reverse mappings mirror the ConvertToApi overloads. Any wire value without a branch
		/// becomes the domain None.
		/// </summary>
		private static Com.Enum.VstTpEnum ConvertToCom(EntityEnum.HVstTpEnum value) {
			if(value == EntityEnum.HVstTpEnum.Inpatient) 
				return Com.Enum.VstTpEnum.Inpatient;
			if(value == EntityEnum.HVstTpEnum.Outpatient)
				return Com.Enum.VstTpEnum.Outpatient;
            return Com.Enum.VstTpEnum.None;
		}

		/// <summary>
		/// PostSurgery and GeneralManagement map back by name; anything else becomes None.
		/// </summary>
		private static Com.Enum.DiagSdbkCliRsEnum ConvertToCom(EntityEnum.HDiagSdbkCliRsEnum value) {
			if(value == EntityEnum.HDiagSdbkCliRsEnum.PostSurgery)
				return Com.Enum.DiagSdbkCliRsEnum.PostSurgery;
			if(value == EntityEnum.HDiagSdbkCliRsEnum.GeneralManagement)
				return Com.Enum.DiagSdbkCliRsEnum.GeneralManagement;
			return Com.Enum.DiagSdbkCliRsEnum.None;
		}

		/// <summary>
		/// OutOfService, Request and Etc map back by name; all other values give None.
		/// </summary>
		private static Com.Enum.DiagSdbkNonCliRsEnum ConvertToCom(EntityEnum.HDiagSdbkNonCliRsEnum value) {
			if(value == EntityEnum.HDiagSdbkNonCliRsEnum.OutOfService)
				return Com.Enum.DiagSdbkNonCliRsEnum.OutOfService;
			if(value == EntityEnum.HDiagSdbkNonCliRsEnum.Request)
				return Com.Enum.DiagSdbkNonCliRsEnum.Request;
			if(value == EntityEnum.HDiagSdbkNonCliRsEnum.Etc)
				return Com.Enum.DiagSdbkNonCliRsEnum.Etc;
            return Com.Enum.DiagSdbkNonCliRsEnum.None;
		}


		/// <summary>
		/// The three reply types map back by name; an unknown wire value becomes None.
		/// </summary>
		private static Com.Enum.SdbkTpEnum ConvertToCom(EntityEnum.HSdbkTpEnum value) {
			if(value == EntityEnum.HSdbkTpEnum.ReturnInpatient)
				return Com.Enum.SdbkTpEnum.ReturnInpatient;
			if(value == EntityEnum.HSdbkTpEnum.ReturnOutPatient)
				return Com.Enum.SdbkTpEnum.ReturnOutPatient;
			if(value == EntityEnum.HSdbkTpEnum.TransferOutpatient)
				return Com.Enum.SdbkTpEnum.TransferOutpatient;
			return Com.Enum.SdbkTpEnum.None;
		}

		/// <summary>
		/// All seven statuses map back by name. An unlisted value, like an explicit None, yields
		/// None.
		/// </summary>
		private static Com.Enum.ReqSdbkStatEnum ConvertToCom(EntityEnum.HReqSdbkStatEnum value) {
			if(value == EntityEnum.HReqSdbkStatEnum.Active)
				return Com.Enum.ReqSdbkStatEnum.Active;
			if(value == EntityEnum.HReqSdbkStatEnum.All)
				return Com.Enum.ReqSdbkStatEnum.All;
			if(value == EntityEnum.HReqSdbkStatEnum.Cancelled)
				return Com.Enum.ReqSdbkStatEnum.Cancelled;
			if(value == EntityEnum.HReqSdbkStatEnum.Completed)
				return Com.Enum.ReqSdbkStatEnum.Completed;
			if(value == EntityEnum.HReqSdbkStatEnum.None)
				return Com.Enum.ReqSdbkStatEnum.None;
			if(value == EntityEnum.HReqSdbkStatEnum.Suspended)
				return Com.Enum.ReqSdbkStatEnum.Suspended;
			if(value == EntityEnum.HReqSdbkStatEnum.Draft)
				return Com.Enum.ReqSdbkStatEnum.Draft;
			return Com.Enum.ReqSdbkStatEnum.None;
		}


		/// <summary>
		/// Unlike the API direction, Other has its own branch here and unknown values give None.
		/// Trace: domain None is sent as Other and returns as Other, so None does not survive a
		/// round trip.
		/// </summary>
		private static Com.Enum.SdbkYadmTpEnum ConvertToCom(EntityEnum.HSdbkYadmTpEnum value) {
			if(value == EntityEnum.HSdbkYadmTpEnum.Return)
				return Com.Enum.SdbkYadmTpEnum.Return;
			if(value == EntityEnum.HSdbkYadmTpEnum.Other)
				return Com.Enum.SdbkYadmTpEnum.Other;
			return Com.Enum.SdbkYadmTpEnum.None;
		}

		/// <summary>
		/// Converts element by element into a new array of the same length and order. Null stays
		/// null, and an empty array stays empty.
		/// </summary>
		private static Com.Enum.SdbkReasonEnum[] ConvertToCom(EntityEnum.HSdbkReasonEnum[] value) {
			if(value == null)
				return null;
			Com.Enum.SdbkReasonEnum[] retList = new Com.Enum.SdbkReasonEnum[value.Length];
			for (int i = 0; i < value.Length; i++) {
				retList[i] = ConvertToCom(value[i]);
			}
			return retList;
		}

		/// <summary>
		/// Etc has its own branch here and the fallback is None, so a wire reason with no branch
		/// arrives as None rather than Etc.
		/// </summary>
		private static Com.Enum.SdbkReasonEnum ConvertToCom(EntityEnum.HSdbkReasonEnum value) {
			if(value == EntityEnum.HSdbkReasonEnum.Medication)
				return Com.Enum.SdbkReasonEnum.Medication;
			if(value == EntityEnum.HSdbkReasonEnum.Intubation)
				return Com.Enum.SdbkReasonEnum.Intubation;
			if(value == EntityEnum.HSdbkReasonEnum.PostSurgery)
				return Com.Enum.SdbkReasonEnum.PostSurgery;
			if(value == EntityEnum.HSdbkReasonEnum.Wound)
				return Com.Enum.SdbkReasonEnum.Wound;
			if(value == EntityEnum.HSdbkReasonEnum.Rehabilitation)
				return Com.Enum.SdbkReasonEnum.Rehabilitation;
			if(value == EntityEnum.HSdbkReasonEnum.Hospice)
				return Com.Enum.SdbkReasonEnum.Hospice;
			if(value == EntityEnum.HSdbkReasonEnum.Request)
				return Com.Enum.SdbkReasonEnum.Request;
			if(value == EntityEnum.HSdbkReasonEnum.Ointment)
				return Com.Enum.SdbkReasonEnum.Ointment;
			if(value == EntityEnum.HSdbkReasonEnum.Etc)
				return Com.Enum.SdbkReasonEnum.Etc;
            return Com.Enum.SdbkReasonEnum.None;
		}

		/// <summary>
		/// Only Yes maps to Yes; every other wire value, whether No or an unlisted member, becomes
		/// No.
		/// </summary>
		private static Com.Enum.RpyReqEnum ConvertToCom(EntityEnum.HRpyReqEnum value) {
			if(value == EntityEnum.HRpyReqEnum.Yes)
				return Com.Enum.RpyReqEnum.Yes;
			return Com.Enum.RpyReqEnum.No;
		}


		#endregion


    }

    /// <summary>
    /// Also hidden from COM and fully static. It handles only the wire-to-domain direction for
    /// arrays of send records.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class ReqSdbkSndsTrns {
        /// <summary>
        /// Null gives null. Otherwise it returns a new array of the same length, where each index
        /// holds ReqSdbkSndTrns.ConvertToCom applied to the element at that index. An empty input
        /// gives an empty array.
        /// </summary>
        public static ReqSdbkSnd[] ConvertToCom(HReqSdbkSnd[] value) {
            if (value == null) return null;
            ReqSdbkSnd[] rtn = new ReqSdbkSnd[value.Length];

            for (int i = 0; i < value.Length; i++) {
                rtn[i] = ReqSdbkSndTrns.ConvertToCom(value[i]);
            }
            return rtn;
        }
    }
}
