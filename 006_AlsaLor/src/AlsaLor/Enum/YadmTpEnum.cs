using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    /// <summary>
    /// 요양기관 구분
    /// </summary>
    [ComVisible(true)]
    public enum YadmTpEnum
    {
        /// <summary>
        /// None is the zero default. Numbers 0 to 2 match HYadmTpEnum.
        /// </summary>
        None = 0,
        /// <summary>
        /// 의뢰측 요양기관
        /// </summary>
        Request = 1,
        /// <summary>
        /// 회송측 요양기관
        /// </summary>
        Recipient = 2
    }
}
