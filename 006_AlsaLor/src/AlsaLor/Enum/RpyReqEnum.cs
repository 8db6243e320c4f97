using AlsaLor.ElementModel;
using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    #region RpyReqEnum

    /// <summary>
    /// 회신요청 여부
    /// </summary>
    [ComVisible(true)]
    public enum RpyReqEnum
    {
        /// <summary>
        /// 없음(자료없음)
        /// </summary>
        [EnumStringValue("")]
        [EnumDisplayValue("")]
        None = 0,
        /// <summary>
        /// 요청
        /// </summary>
        [EnumStringValue("Y")]
        [EnumDisplayValue("Yes")]
        Yes = 1,
        /// <summary>
        /// 미요청
        /// </summary>
        [EnumStringValue("N")]
        [EnumDisplayValue("No")]
        No = 2
    }

    #endregion
}
