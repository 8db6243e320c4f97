using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    /// <summary>
    /// 완치서상 전문/기타 구분 코드
    /// </summary>
    [ComVisible(true)]
    public enum SdbkYadmTpEnum
    {
        /// <summary>
        /// 없음
        /// </summary>
        None = 0,
        /// <summary>
        /// 원소속기관 회송
        /// </summary>
        Return = 1,
        /// <summary>
        /// 기타
        /// </summary>
        Other = 2
    }
}
