using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    /// <summary>
    /// 약국회송 사유
    /// </summary>
    [ComVisible(true)]
    public enum DiagSdbkNonCliRsEnum
    {
        /// <summary>
        /// Numbers 0 to 3 match HDiagSdbkNonCliRsEnum and DiagReqNonCliRsEnum. Keep them aligned so
        /// numeric casts hold.
        /// </summary>
        None = 0,
        ///<summary>
        ///의약분업 예외
        ///</summary>
        OutOfService = 1,
        ///<summary>
        ///처방전 발행 요청
        ///</summary>
        Request = 2,
        ///<summary>
        ///기타
        ///</summary>
        Etc = 3
    }
}
