using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    /// <summary>
    /// 진료회송 사유
    /// </summary>
    [ComVisible(true)]
    public enum DiagReqCliRsEnum
    {
        /// <summary>
        /// Numbers differ from HDiagReqCliRsEnum, which has NonClinicReason = 5 and Etc = 6. Here
        /// Etc is 5, so a plain numeric cast between them misreads values from 5 up.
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
        ///기타
        ///</summary>
        Etc = 5
    }
}
