using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    #region CttPcEnum

    /// <summary>
    /// 접촉 사용 구분
    /// </summary>
    [ComVisible(true)]
    public enum CttPcEnum
    {
        /// <summary>
        /// 집
        /// </summary>
        Home = 0,
        /// <summary>
        /// 직장
        /// </summary>
        Work = 1,
        /// <summary>
        /// 임시
        /// </summary>
        Temp = 2,
        /// <summary>
        /// 교체됨
        /// </summary>
        Old = 3,
        /// <summary>
        /// 모바일
        /// </summary>
        Mobile = 4
    }

    #endregion
}
