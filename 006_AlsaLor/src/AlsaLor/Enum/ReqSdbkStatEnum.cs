using AlsaLor.ElementModel;
using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    #region ReqSdbkStatEnum

    /// <summary>
    /// 의뢰회송 진행 상태
    /// </summary>
    [ComVisible(true)]
    public enum ReqSdbkStatEnum
    {
        ///<summary>
        ///없음
        ///</summary>
        [EnumStringValue("0")]
        [EnumDisplayValue("없음")]
        None = 0,
        ///<summary>
        ///접수전
        ///</summary>
        [EnumStringValue("1")]
        [EnumDisplayValue("접수전")]
        Active = 1,
        ///<summary>
        ///접수
        ///</summary>
        [EnumStringValue("2")]
        [EnumDisplayValue("접수")]
        Completed = 2,
        ///<summary>
        ///거절
        ///</summary>
        [EnumStringValue("3")]
        [EnumDisplayValue("거절")]
        Suspended = 3,
        ///<summary>
        ///삭제
        ///</summary>
        [EnumStringValue("4")]
        [EnumDisplayValue("삭제")]
        Cancelled = 4,
        ///<summary>
        ///임시저장
        ///</summary>
        [EnumStringValue("9")]
        [EnumDisplayValue("임시저장")]
        Draft = 5,
        ///<summary>
        ///전체
        ///</summary>
        [EnumStringValue("")]
        [EnumDisplayValue("전체")]
        All = 6
    }

    #endregion
}
