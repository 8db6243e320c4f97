using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    #region CttTpEnum

    /// <summary>
    /// Contact kind for COM callers. Phone is 0, so an unset field reads as Phone. Values 0 to 6
    /// must stay fixed once callers store them.
    /// </summary>
    [ComVisible(true)]
    public enum CttTpEnum
    {
        /// <summary>
        /// 전화
        /// </summary>
        Phone = 0,
        /// <summary>
        /// Fax
        /// </summary>
        Fax = 1,
        /// <summary>
        /// Email
        /// </summary>
        Email = 2,
        /// <summary>
        /// Beeper
        /// </summary>
        Pager = 3,
        /// <summary>
        /// 웹
        /// </summary>
        Url = 4,
        /// <summary>
        /// SMS
        /// </summary>
        Sms = 5,
        /// <summary>
        /// 기타
        /// </summary>
        Other = 6
    }

    #endregion
}
