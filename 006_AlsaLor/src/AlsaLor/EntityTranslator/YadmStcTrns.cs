/*
 * Turns a service ReferralStatistics record into the COM-facing YadmStc by assigning each send and
 * receive count field under the same name. A null record yields null instead of an exception.
 */
using System.Runtime.InteropServices;

using Elmetro.Di.Api.Model.Referral;
using Elmetro.Di.Api.Enum;
using AlsaLor.Model;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public class YadmStcTrns
    {
        public static YadmStc ConvertToCom(ReferralStatistics value)
        {
            if (value == null)
            {
                return null;
            }

            // Five fields are renamed on the way: SearchDate becomes SrchDt, and the paging values
            // TotalCount, RowNumber, CurrentPageNumber and RecordCountNumberPerPage become TotCnt,
            // RowNo, CurPageNo and RowCntPerPage.
            return new YadmStc
            {
                RecpReqCnt = value.RecpReqCnt
                , RecpSdbkCnt = value.RecpSdbkCnt
                , SndReqCnt = value.SndReqCnt
                , SndSdbkCnt = value.SndSdbkCnt
                , SrchDt = value.SearchDate
                , SndCnt = value.SndCnt
                , SndReqIpatCnt = value.SndReqIpatCnt
                , SndReqOpatCnt = value.SndReqOpatCnt
                , SndReqVer090Cnt = value.SndReqVer090Cnt
                , SndSdbkIpatCnt = value.SndSdbkIpatCnt
                , SndSdbkOpatCnt = value.SndSdbkOpatCnt
                , RecpCnt = value.RecpCnt
                , RecpReqIpatCnt = value.RecpReqIpatCnt
                , RecpReqOpatCnt = value.RecpReqOpatCnt
                , RecpReqVer090Cnt = value.RecpReqVer090Cnt
                , RecpSdbkIpatCnt = value.RecpSdbkIpatCnt
                , RecpSdbkOpatCnt = value.RecpSdbkOpatCnt
                , TotCnt = value.TotalCount
                , RowNo = value.RowNumber
                , CurPageNo = value.CurrentPageNumber
                , RowCntPerPage = value.RecordCountNumberPerPage
            };
        }
    }
}
