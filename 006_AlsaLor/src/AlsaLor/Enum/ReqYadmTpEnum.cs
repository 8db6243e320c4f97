using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    /// <summary>
    /// 진료 의뢰서상 전문/기타 구분 코드
    /// </summary>
    [ComVisible(true)]
    public enum ReqYadmTpEnum
    {
        /// <summary>
        /// 전문인
        /// </summary>
        FastTrack = 1,
        /// <summary>
        /// 기타
        /// </summary>
        Other = 2
    }
}
