using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    #region SmitTpEnum

    /// <summary>
    /// Transmission route by single-letter code; each summary gives sender and receiver. Numbers 0
    /// to 6 match HSmitTpEnum, so keep them paired when adding routes.
    /// </summary>
    [ComVisible(true)]
    public enum SmitTpEnum
    {
        /// <summary>
        /// 없음
        /// </summary>
        None = 0,
        /// <summary>
        /// 의료기관->의료기관
        /// </summary>
        W = 1,
        /// <summary>
        /// 의료기관->약국
        /// </summary>
        D = 2,
        /// <summary>
        /// 의료기관->영상센터
        /// </summary>
        E = 3,
        /// <summary>
        /// 약국->약국
        /// </summary>
        H = 4,
        /// <summary>
        /// 약국->의료기관
        /// </summary>
        A = 5,
        /// <summary>
        /// 영상센터->의료기관
        /// </summary>
        I = 6
    }

    #endregion
}
