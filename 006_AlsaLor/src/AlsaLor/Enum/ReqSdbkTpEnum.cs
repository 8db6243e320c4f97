using AlsaLor.ElementModel;
using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    /// <summary>
    /// 의뢰회송 구분
    /// </summary>
    [ComVisible(true)]
    public enum ReqSdbkTpEnum
    {
        /// <summary>
        /// 전체
        /// </summary>
        [EnumStringValue("")]
        [EnumDisplayValue("전체")]
        All = 0,

        /// <summary>
        /// 의뢰서
        /// </summary>
        [EnumStringValue("01")]
        [EnumDisplayValue("의뢰서")]
        Request = 1,

        /// <summary>
        /// 회송서
        /// </summary>
        [EnumStringValue("02")]
        [EnumDisplayValue("회송서")]
        Sendback = 2
    }
}
