/*
 * Copies the twelve count fields of an API HOutfit into a new Com Outfit, in one direction only,
 * with the same names and unchanged values. A null input returns null.
 */
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public static class OutfitsTrans
    {
        /// <summary>
        /// YadmInfoTrns calls this to fill OutfitCntInfo, so a null Outfit there leaves
        /// OutfitCntInfo null.
        /// </summary>
        public static Com.Model.Outfit ConvertToCom(Api.Model.Referral.HOutfit value)
        {
            if (value == null)
                return null;

            return new Com.Model.Outfit()
            {
                CtCnt = value.CtCnt,
                MriCnt = value.MriCnt,
                UbangCnt = value.UbangCnt,
                PetCnt = value.PetCnt,
                GammaCnt = value.GammaCnt,
                CyberCnt = value.CyberCnt,
                YangCnt = value.YangCnt,
                CheCnt = value.CheCnt,
                IngongCnt = value.IngongCnt,
                ChoCnt = value.ChoCnt,
                GolCnt = value.GolCnt,
                ConCTCnt = value.ConCTCnt
            };     
        }
    }
}
