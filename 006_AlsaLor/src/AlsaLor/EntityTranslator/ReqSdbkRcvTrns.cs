/*
 * Translates ReqSdbkRcv records and their query options between the Com and API models. The public
 * ConvertToApi overloads map the Com enums for type, status, sort key and reply request into API
 * enums, each with its own fallback when nothing matches. ConvertToCom builds a Com ReqSdbkRcv
 * from an API HReqSdbkRcv. It copies most fields straight across and sends each enum field through
 * the private ConvertToCom overload that matches its type. The paging values on each record are
 * carried over under shorter names.
 */
using System;
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public class ReqSdbkRcvTrns
    {
        /// <summary>
        /// Request and Sendback map by name. Every other value, including All itself, becomes All.
        /// </summary>
        public static Api.Enum.HReqSdbkTpEnum ConvertToApi(AlsaLor.Enum.ReqSdbkTpEnum value)
        {
            if (value == Com.Enum.ReqSdbkTpEnum.Request)
                return Elmetro.Di.Api.Enum.HReqSdbkTpEnum.Request;
            if (value == Com.Enum.ReqSdbkTpEnum.Sendback)
                return Elmetro.Di.Api.Enum.HReqSdbkTpEnum.Sendback;
            return Elmetro.Di.Api.Enum.HReqSdbkTpEnum.All;
        }

        /// <summary>
        /// Checks the five named statuses in turn. A value that matches none of them, such as None,
        /// becomes None.
        /// </summary>
        public static Api.Enum.HReqSdbkStatEnum ConvertToApi(AlsaLor.Enum.ReqSdbkStatEnum value)
        {
            if (value == Com.Enum.ReqSdbkStatEnum.Active)
                return Elmetro.Di.Api.Enum.HReqSdbkStatEnum.Active;
            if (value == Com.Enum.ReqSdbkStatEnum.Completed)
                return Elmetro.Di.Api.Enum.HReqSdbkStatEnum.Completed;
            if (value == Com.Enum.ReqSdbkStatEnum.Suspended)
                return Api.Enum.HReqSdbkStatEnum.Suspended;
            if (value == Com.Enum.ReqSdbkStatEnum.Cancelled)
                return Elmetro.Di.Api.Enum.HReqSdbkStatEnum.Cancelled;
            if (value == Com.Enum.ReqSdbkStatEnum.All)
                return Elmetro.Di.Api.Enum.HReqSdbkStatEnum.All;
            return Api.Enum.HReqSdbkStatEnum.None;
        }

        /// <summary>
        /// Seven named sort keys map across. Any other value falls back to Default, which is the
        /// same result as passing Default itself.
        /// </summary>
        public static Api.Enum.HSortStdEnum ConvertToApi(AlsaLor.Enum.SortStdEnum value)
        {
            if (value == Com.Enum.SortStdEnum.Default)
                return Api.Enum.HSortStdEnum.Default;
            if (value == Com.Enum.SortStdEnum.ReqSdbkTp)
                return Api.Enum.HSortStdEnum.ReqSdbkTp;
            if (value == Com.Enum.SortStdEnum.ReqSdbkNo)
                return Api.Enum.HSortStdEnum.ReqSdbkNo;
            if (value == Com.Enum.SortStdEnum.RegDt)
                return Api.Enum.HSortStdEnum.RegDt;
            if (value == Com.Enum.SortStdEnum.PatNm)
                return Api.Enum.HSortStdEnum.PatNm;
            if (value == Com.Enum.SortStdEnum.YadmNm)
                return Api.Enum.HSortStdEnum.YadmNm;
            if (value == Com.Enum.SortStdEnum.ReqSdbkStat)
                return Elmetro.Di.Api.Enum.HSortStdEnum.ReqSdbkStat;
            return Api.Enum.HSortStdEnum.Default;
        }

        /// <summary>
        /// Yes and No map by name. Anything else becomes None.
        /// </summary>
        public static Api.Enum.HRpyReqEnum ConvertToApi(AlsaLor.Enum.RpyReqEnum value)
        {
            if (value == Com.Enum.RpyReqEnum.Yes)
                return Api.Enum.HRpyReqEnum.Yes;

            if (value == Com.Enum.RpyReqEnum.No)
                return Api.Enum.HRpyReqEnum.No;

            return Api.Enum.HRpyReqEnum.None;
        }

        /// <summary>
        /// A null input gives null. The API RegDt lands in CreDt. RowNumber, TotalCount,
        /// CurrentPageNumber and RecordCountNumberPerPage land in RowNo, TotCnt, CurPageNo and
        /// RowCntPerPage. PatNm and DrNm stay plain strings here rather than going through HumnTrns
        /// as in PtntTrns and ChrgDrTrns.
        /// </summary>
        public static AlsaLor.Model.ReqSdbkRcv ConvertToCom(Elmetro.Di.Api.Model.Referral.HReqSdbkRcv value)
        {
            if (value == null)
                return null;

            // Each enum field calls the ConvertToCom overload whose parameter matches its API enum
            // type; C# picks it by argument type. A field of a new enum type therefore needs its
            // own overload here. ApndFile, ApndEform and Rpy are assigned directly, so any
            // reference value they hold is shared with the API object.
            return new Com.Model.ReqSdbkRcv()
            {
                ReqSdbkRlyNo = value.ReqSdbkRlyNo,
                ReqSdbkNo = value.ReqSdbkNo,
                ResrId = value.ResrId,
                ResrVerNo = value.ResrVerNo,
                ReqSdbkTp = ConvertToCom(value.ReqSdbkTp),
                ReqSdbkStat = ConvertToCom(value.ReqSdbkStat),
                CreDt = value.RegDt,
                ChgDt = value.ChgDt,
                SmitTp = ConvertToCom(value.SmitTp),
                PatNm = value.PatNm,
                PatGender = ConvertToCom(value.PatGender),
                PatBth = value.PatBth,
                PatTelNo = value.PatTelNo,
                FomVer = value.FomVer,
                SndYadmNm = value.SndYadmNm,
                SndYadmId = value.SndYadmId,
                RcvYadmNm = value.RcvYadmNm,
                RcvYadmId = value.RcvYadmId,
                VstTp = ConvertToCom(value.VstTp),
                LcsNo = value.LcsNo,
                DrNm = value.DrNm,
                Rmk = value.Rmk,
                RowNo = value.RowNumber,
                TotCnt = value.TotalCount,
                CurPageNo = value.CurrentPageNumber,
                RowCntPerPage = value.RecordCountNumberPerPage,
                DeptCd = value.DeptCd,
                DeptNm = value.DeptNm,
                DeptDtlCd = value.DeptDtlCd,
                DeptDtlNm = value.DeptDtlNm,
                RpyReq = ConvertToCom(value.RpyReq),
                EmgyReq = value.EmgyReq,
                ApndFile = value.ApndFile,
                RcvChrgpNm = value.RcvChrgpNm,
                ApndEform = value.ApndEform,
                Rpy = value.Rpy
            };
        }

        /// <summary>
        /// Request and Sendback map by name. Anything else, All included, becomes All.
        /// </summary>
        private static Com.Enum.ReqSdbkTpEnum ConvertToCom(Api.Enum.HReqSdbkTpEnum value)
        {
            if (value == Api.Enum.HReqSdbkTpEnum.Request)
                return Com.Enum.ReqSdbkTpEnum.Request;
            if (value == Api.Enum.HReqSdbkTpEnum.Sendback)
                return Com.Enum.ReqSdbkTpEnum.Sendback;
            return Com.Enum.ReqSdbkTpEnum.All;
        }

        private static Com.Enum.SmitTpEnum ConvertToCom(Api.Enum.HSmitTpEnum value)
        {
            if (value == Elmetro.Di.Api.Enum.HSmitTpEnum.D)
                return Com.Enum.SmitTpEnum.D;
            if (value == Elmetro.Di.Api.Enum.HSmitTpEnum.E)
                return Com.Enum.SmitTpEnum.E;
            if (value == Elmetro.Di.Api.Enum.HSmitTpEnum.H)
                return Com.Enum.SmitTpEnum.H;
            if (value == Elmetro.Di.Api.Enum.HSmitTpEnum.W)
                return Com.Enum.SmitTpEnum.W;
            if (value == Elmetro.Di.Api.Enum.HSmitTpEnum.A)
                return Com.Enum.SmitTpEnum.A;
            if (value == Elmetro.Di.Api.Enum.HSmitTpEnum.I)
                return Com.Enum.SmitTpEnum.I;
            return Com.Enum.SmitTpEnum.None;
        }

        /// <summary>
        /// Mirror of the status map in ConvertToApi: the five named values carry over and the rest
        /// become None.
        /// </summary>
        private static Com.Enum.ReqSdbkStatEnum ConvertToCom(Api.Enum.HReqSdbkStatEnum value)
        {
            if (value == Api.Enum.HReqSdbkStatEnum.Active)
                return Com.Enum.ReqSdbkStatEnum.Active;
            if (value == Api.Enum.HReqSdbkStatEnum.Completed)
                return Com.Enum.ReqSdbkStatEnum.Completed;
            if (value == Api.Enum.HReqSdbkStatEnum.Suspended)
                return Com.Enum.ReqSdbkStatEnum.Suspended;
            if (value == Api.Enum.HReqSdbkStatEnum.Cancelled)
                return Com.Enum.ReqSdbkStatEnum.Cancelled;
            if (value == Api.Enum.HReqSdbkStatEnum.All)
                return Com.Enum.ReqSdbkStatEnum.All;
            return Com.Enum.ReqSdbkStatEnum.None;
        }

        /// <summary>
        /// None, Inpatient and Outpatient map by name. Any other value also becomes None, so after
        /// conversion an unmatched value cannot be told apart from None.
        /// </summary>
        private static Com.Enum.VstTpEnum ConvertToCom(Api.Enum.HVstTpEnum value)
        {
            if (value == Api.Enum.HVstTpEnum.None)
                return Com.Enum.VstTpEnum.None;
            if (value == Api.Enum.HVstTpEnum.Inpatient)
                return Com.Enum.VstTpEnum.Inpatient;
            if (value == Api.Enum.HVstTpEnum.Outpatient)
                return Com.Enum.VstTpEnum.Outpatient;
            return Com.Enum.VstTpEnum.None;
        }

        /// <summary>
        /// Checks Male before Female, which is the reverse of the order in PtntTrns, but gives the
        /// same result. Anything unmatched becomes Unknown.
        /// </summary>
        private static Com.Enum.GenderEnum ConvertToCom(Api.Enum.HGenderEnum value)
        {
            if (value == Api.Enum.HGenderEnum.Male)
                return Com.Enum.GenderEnum.Male;
            if (value == Api.Enum.HGenderEnum.Female)
                return Com.Enum.GenderEnum.Female;
            if (value == Api.Enum.HGenderEnum.Other)
                return Com.Enum.GenderEnum.Other;
            return Com.Enum.GenderEnum.Unknown;
        }

        /// <summary>
        /// Yes and No carry over. Any other value becomes None.
        /// </summary>
        private static Com.Enum.RpyReqEnum ConvertToCom(Api.Enum.HRpyReqEnum value)
        {
            if (value == Api.Enum.HRpyReqEnum.Yes)
                return Com.Enum.RpyReqEnum.Yes;

            if (value == Api.Enum.HRpyReqEnum.No)
                return Com.Enum.RpyReqEnum.No;

            return Com.Enum.RpyReqEnum.None;
        }

    }
}
