using AlsaLor.ElementModel;

namespace AlsaLor.Enum
{
    /// <summary>
    /// Client-side referral type; each member carries a display label and a code string through the
    /// attributes below.
    /// </summary>
    public enum ReqSdbkTpEnum
    {
        /// <summary>
        /// Filter value meaning both types; the inbound mapping never produces it.
        /// </summary>
        [EnumDisplayValue("전체")]
        [EnumStringValue("ALL")]
        All = 0,
        /// <summary>
        /// 의뢰
        /// </summary>
        [EnumDisplayValue("의뢰")]
        [EnumStringValue("RET")]
        Request = 1,
        /// <summary>
        /// 회송
        /// </summary>
        [EnumDisplayValue("회송")]
        [EnumStringValue("SDB")]
        Sendback = 2,
    }
}
