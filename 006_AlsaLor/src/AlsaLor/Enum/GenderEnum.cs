using AlsaLor.ElementModel;
using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    #region GenderEnum

    /// <summary>
    /// 성별
    /// </summary>
    [ComVisible(true)]
    public enum GenderEnum
    {
        /// <summary>
        /// 알수없음
        /// </summary>
        [EnumStringValue("")]
        [EnumDisplayValue("")]
        Unknown = 0,
        /// <summary>
        /// 남
        /// </summary>
        [EnumStringValue("M")]
        [EnumDisplayValue("남")]
        Male = 1,
        /// <summary>
        /// 여
        /// </summary>
        [EnumStringValue("F")]
        [EnumDisplayValue("여")]
        Female = 2,
        /// <summary>
        /// 그외
        /// </summary>
        [EnumStringValue("O")]
        [EnumDisplayValue("그외")]
        Other = 3
    }

    #endregion
}
