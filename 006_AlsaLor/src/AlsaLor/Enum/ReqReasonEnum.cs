using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    #region ReqReasonEnum

    /// <summary>
    /// 진료의뢰 사유
    /// </summary>
    [ComVisible(true)]
    public enum ReqReasonEnum
    {
        /// <summary>
        /// Numbers 0 to 6 match HReqReasonEnum, including NonClinicReason = 5. This differs from
        /// DiagReqCliRsEnum, where 5 means Etc, so the two do not convert by number.
        /// </summary>
        None = 0,
        ///<summary>
        ///진단(확진)을 위해
        ///</summary>
        Diagnosis = 1,
        ///<summary>
        ///검사에 대한 회송
        ///</summary>
        Test = 2,
        ///<summary>
        ///수술 회송
        ///</summary>
        Surgery = 3,
        ///<summary>
        ///내과 계속치료
        ///</summary>
        InternalMedicine = 4,
        ///<summary>
        ///비과목 직접계속 진료를 위해(정형외과, 정신과만)
        ///</summary>
        NonClinicReason = 5,
        ///<summary>
        ///기타
        ///</summary>
        Etc = 6
    }

    #endregion
}
