using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    /// <summary>
    /// 완치회송 사유
    /// </summary>
    [ComVisible(true)]
    public enum DiagSdbkCliRsEnum
    {
        /// <summary>
        /// Numbers 0 to 2 match HDiagSdbkCliRsEnum, and None is the zero default.
        /// </summary>
        None = 0,
        ///<summary>
		///수술 후 퇴원
		///</summary>
        PostSurgery = 1,
        ///<summary>
        ///통상적인 관리
        ///</summary>
        GeneralManagement = 2,
    }
}
