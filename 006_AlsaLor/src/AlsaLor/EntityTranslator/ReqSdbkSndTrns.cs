/*
 * Maps between the COM-facing AlsaLor enums and models and the H-prefixed service types. The
 * public ConvertToApi overloads turn filter and sort enums into service enums. ConvertToCom turns
 * a service HReqSdbkSnd record into a ReqSdbkSnd, copying plain fields and sending each enum field
 * through a private ConvertToCom overload picked by argument type. Every mapping is an if/else
 * chain matched by member name, not by numeric value, and ends in a fallback. A member added on
 * either side therefore needs its own branch here, or it quietly takes the fallback.
 */
using System.Runtime.InteropServices;

using Elmetro.Di.Api.Model.Referral;
using Elmetro.Di.Api.Enum;
using AlsaLor.Model;
using AlsaLor.Enum;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public class ReqSdbkSndTrns
    {
        /// <summary>
        /// Request and Sendback map one-to-one; All and any other value fall through to
        /// HReqSdbkTpEnum.All.
        /// </summary>
        public static HReqSdbkTpEnum ConvertToApi(ReqSdbkTpEnum value)
        {
            if (value == ReqSdbkTpEnum.Request)
                return HReqSdbkTpEnum.Request;
            else if (value == ReqSdbkTpEnum.Sendback)
                return HReqSdbkTpEnum.Sendback;

            return HReqSdbkTpEnum.All;
        }

        /// <summary>
        /// Each named status maps to its namesake. ReqSdbkStatEnum.None has no branch, so it and
        /// any undefined value reach the fallback HReqSdbkStatEnum.None.
        /// </summary>
        public static HReqSdbkStatEnum ConvertToApi(ReqSdbkStatEnum value)
        {
            if (value == ReqSdbkStatEnum.Active)
                return HReqSdbkStatEnum.Active;
            else if (value == ReqSdbkStatEnum.Completed)
                return HReqSdbkStatEnum.Completed;
            else if (value == ReqSdbkStatEnum.Suspended)
                return HReqSdbkStatEnum.Suspended;
            else if (value == ReqSdbkStatEnum.Cancelled)
                return HReqSdbkStatEnum.Cancelled;
            else if (value == ReqSdbkStatEnum.All)
                return HReqSdbkStatEnum.All;
            else if (value == ReqSdbkStatEnum.Draft)
                return HReqSdbkStatEnum.Draft;

            return HReqSdbkStatEnum.None;
        }

        /// <summary>
        /// Every declared sort member has its own branch. The final Default return only catches
        /// values outside the declared members, for example a cast such as (SortStdEnum)7.
        /// </summary>
        public static HSortStdEnum ConvertToApi(SortStdEnum value)
        {
            if (value == SortStdEnum.Default)
                return HSortStdEnum.Default;
            else if (value == SortStdEnum.ReqSdbkTp)
                return HSortStdEnum.ReqSdbkTp;
            else if (value == SortStdEnum.ReqSdbkNo)
                return HSortStdEnum.ReqSdbkNo;
            else if (value == SortStdEnum.RegDt)
                return HSortStdEnum.RegDt;
            else if (value == SortStdEnum.PatNm)
                return HSortStdEnum.PatNm;
            else if (value == SortStdEnum.YadmNm)
                return HSortStdEnum.YadmNm;
            else if (value == SortStdEnum.ReqSdbkStat)
                return HSortStdEnum.ReqSdbkStat;

            return HSortStdEnum.Default;
        }    

        /// <summary>
        /// A null input yields null rather than throwing. RegDt is stored as CreDt. The paging
        /// fields RowNumber, TotalCount, CurrentPageNumber and RecordCountNumberPerPage become
        /// RowNo, TotCnt, CurPageNo and RowCntPerPage. The other plain fields are assigned under
        /// the same name.
        /// </summary>
        public static ReqSdbkSnd ConvertToCom(HReqSdbkSnd value)
        {
            if (value == null)
            {
                return null;
            }

            return new ReqSdbkSnd
            {
                ReqSdbkRlyNo = value.ReqSdbkRlyNo
                , ReqSdbkNo = value.ReqSdbkNo
                , ResrId = value.ResrId
                , ResrVerNo = value.ResrVerNo
                , ReqSdbkTp = ConvertToCom(value.ReqSdbkTp)
                , ReqSdbkStat = ConvertToCom(value.ReqSdbkStat)
                , CreDt = value.RegDt
                , ChgDt = value.ChgDt
                , SmitTp = ConvertToCom(value.SmitTp)
                , PatNm = value.PatNm
                , PatGender = ConvertToCom(value.PatGender)
                , PatBth = value.PatBth
                , FomVer = value.FomVer
                , PatTelNo = value.PatTelNo
                , SndYadmNm = value.SndYadmNm
                , SndYadmId = value.SndYadmId
                , RcvYadmNm1 = value.RcvYadmNm1
                , RcvYadmId1 = value.RcvYadmId1
                , RcvYadmNm2 = value.RcvYadmNm2
                , RcvYadmId2 = value.RcvYadmId2
                , RcvYadmNm3 = value.RcvYadmNm3
                , RcvYadmId3 = value.RcvYadmId3
                , VstTp = ConvertToCom(value.VstTp)
                , LcsNo = value.LcsNo
                , DrNm = value.DrNm
                , Rmk = value.Rmk
                //페이징
                , RowNo = value.RowNumber
                , TotCnt = value.TotalCount
                , CurPageNo = value.CurrentPageNumber
                , RowCntPerPage = value.RecordCountNumberPerPage               
                , DeptCd = value.DeptCd
                , DeptNm = value.DeptNm
                , DeptDtlCd = value.DeptDtlCd
                , DeptDtlNm = value.DeptDtlNm         
                , SmePlc = value.SmePlc

                //발신자 확인
                , SndDeptCd = value.SndDeptCd
                , SndDeptNm = value.SndDeptNm

                , ApndFile = value.ApndFile
                , ApndEform = value.ApndEform

                , Rpy = value.Rpy
            };
        }

        /// <summary>
        /// The six letter codes map to their namesakes; any other HSmitTpEnum value becomes
        /// SmitTpEnum.None.
        /// </summary>
        private static SmitTpEnum ConvertToCom(HSmitTpEnum value)
        {
            if (value == HSmitTpEnum.D)
                return SmitTpEnum.D;
            else if (value == HSmitTpEnum.E)
                return SmitTpEnum.E;
            else if (value == HSmitTpEnum.H)
                return SmitTpEnum.H;
            else if (value == HSmitTpEnum.W)
                return SmitTpEnum.W;
            else if (value == HSmitTpEnum.A)
                return SmitTpEnum.A;
            else if (value == HSmitTpEnum.I)
                return SmitTpEnum.I;

            return SmitTpEnum.None;

        }

        /// <summary>
        /// HReqSdbkTpEnum.All and any other unmatched value return Request, whereas the
        /// ConvertToApi fallback is All. An All value sent to the service therefore does not come
        /// back as All.
        /// </summary>
        private static ReqSdbkTpEnum ConvertToCom(HReqSdbkTpEnum value)
        {
            if (value == HReqSdbkTpEnum.Request)
                return ReqSdbkTpEnum.Request;
            else if (value == HReqSdbkTpEnum.Sendback)
                return ReqSdbkTpEnum.Sendback;

            return ReqSdbkTpEnum.Request;
        }

        /// <summary>
        /// None, Inpatient and Outpatient map directly, and anything else also becomes None.
        /// </summary>
        private static VstTpEnum ConvertToCom(HVstTpEnum value)
        {
            if (value == HVstTpEnum.None)
                return VstTpEnum.None;
            else if (value == HVstTpEnum.Inpatient)
                return VstTpEnum.Inpatient;
            else if (value == HVstTpEnum.Outpatient)
                return VstTpEnum.Outpatient;

            return VstTpEnum.None;
        }

        /// <summary>
        /// This fallback is All, whereas the ConvertToApi status fallback is None.
        /// HReqSdbkStatEnum.All, HReqSdbkStatEnum.None and any unmatched value therefore all become
        /// ReqSdbkStatEnum.All.
        /// </summary>
        private static ReqSdbkStatEnum ConvertToCom(HReqSdbkStatEnum value)
        {
            if (value == HReqSdbkStatEnum.Active)
                return ReqSdbkStatEnum.Active;
            else if (value == HReqSdbkStatEnum.Completed)
                return ReqSdbkStatEnum.Completed;
            else if (value == HReqSdbkStatEnum.Suspended)
                return ReqSdbkStatEnum.Suspended;
            else if (value == HReqSdbkStatEnum.Cancelled)
                return ReqSdbkStatEnum.Cancelled;
            else if (value == HReqSdbkStatEnum.Draft)
                return ReqSdbkStatEnum.Draft;

            return ReqSdbkStatEnum.All;
        }

        /// <summary>
        /// Male, Female and Other map directly; any other HGenderEnum value becomes
        /// GenderEnum.Unknown.
        /// </summary>
        private static GenderEnum ConvertToCom(HGenderEnum value)
        {
            if (value == HGenderEnum.Male)
                return GenderEnum.Male;
            else if (value == HGenderEnum.Female)
                return GenderEnum.Female;
            else if (value == HGenderEnum.Other)
                return GenderEnum.Other;

            return GenderEnum.Unknown;
        }
    }
}
