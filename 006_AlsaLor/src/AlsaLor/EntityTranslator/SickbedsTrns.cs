/*
 * Copies the eight count fields of an API HSickBed into a new Com SickBed, in one direction only,
 * with the same names and values. A null input returns null, which YadmInfoTrns passes on as a
 * null SickBeds.
 */
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public static class SickbedsTrns
    {
        public static Com.Model.SickBed ConvertToCom(Api.Model.Referral.HSickBed value)
        {
            if (value == null)
                return null;

            return new AlsaLor.Model.SickBed()
            {
                GninGnlCnt = value.GninGnlCnt,
                GninHigCnt = value.GninHigCnt,
                SpatAduChdlCnt = value.SpatAduChdlCnt,
                SpatNbyCnt = value.SpatNbyCnt,
                PsydeptGnlCnt = value.PsydeptGnlCnt,
                PsydeptHigCnt = value.PsydeptHigCnt,
                IsltnCnt = value.IsltnCnt,
                AsprCnt = value.AsprCnt
            };
        }
    }
}
