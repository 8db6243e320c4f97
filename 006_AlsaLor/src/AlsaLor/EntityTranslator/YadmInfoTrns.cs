/*
 * Assembles a Com YadmInfo from an API HYadmInfo by handing each part to its own translator. Yadm
 * goes to YadmTrns, SickBed to SickbedsTrns and Outfit to OutfitsTrans, while the diagnosis
 * subject and doctor parts go to DiagnosisSubjectsTrns and DoctorsTrns. A null input returns null.
 */
using System.Runtime.InteropServices;

namespace AlsaLor.EntityTranslator
{
    [ComVisible(false)]
    public class YadmInfoTrns
    {
        public static Com.Model.YadmInfo ConvertToCom(Api.Model.Referral.HYadmInfo value)
        {
            if (value == null)
                return null;

            return new Com.Model.YadmInfo()
            {
                Yadms = YadmTrns.ConvertToCom(value.Yadm),
                SickBeds = SickbedsTrns.ConvertToCom(value.SickBed),
                DiagnosisSubject = DiagnosisSubjectsTrns.ConvertToCom(value.DiagnosisSubject),
                DoctorCntInfo = DoctorsTrns.ConvertToCom(value.Doctor),
                OutfitCntInfo = OutfitsTrans.ConvertToCom(value.Outfit)
            };
        }
    }
}
