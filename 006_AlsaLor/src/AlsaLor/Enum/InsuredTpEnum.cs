using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    /// <summary>
    /// 보험기관 구분 코드명
    /// </summary>
    [ComVisible(true)]
    public enum InsuredTpEnum
    {
        /// <summary>
        /// 없음
        /// </summary>
        None = 0,
        /// <summary>
        /// 의료보험
        /// </summary>
        NHIS = 1,
        /// <summary>
        /// 의료급여(선택의료급여아닌 일반/1종/2종)
        /// </summary>
        NonChoiceMedicalAid = 2,
        /// <summary>
        /// 의료급여(선택의료급여 - 의뢰회송청구입력 일부부담금 보유)
        /// </summary>
        ChoiceMedicalAidByReqReturn = 3,
        /// <summary>
        /// 의료급여(선택의료급여 - 기타의뢰회송(상급의료기관) 일부부담금 보유)
        /// </summary>
        ChoiceMedicalAidByReqOther = 4,
        /// <summary>
        /// 의료급여(선택의료급여 - 서비스의뢰회송입력(상급의료기관) 일부부담금 보유)
        /// </summary>
        ChoiceMedicalAidBySdbk = 5,
        /// <summary>
        /// 의료급여(행려환자 - 진료의뢰서(일반의료기관) 선정특례자)
        /// </summary>
        HomelessClinicByReqGeneral = 6,
        /// <summary>
        /// 의료급여(행려환자 - 진료의뢰서(상급의료기관) 선정특례자)
        /// </summary>
        HomelessClinicByReqTertiary = 7,
        /// <summary>
        /// 의료급여(행려환자 - 서비스의뢰회송(상급의료기관) 선정특례자)
        /// </summary>
        HomelessClinicBySdbk = 8,
        /// <summary>
        /// 자동차보험
        /// </summary>
        AutomobileAccident = 9
    }
}
