using AlsaLor.ElementModel;

namespace AlsaLor.Enum
{
    /// <summary>
    /// No ComVisible attribute is set. Numbers 0 to 6 match HSortStdEnum. Display text differs from
    /// the summaries for RegDt ("생성시간") and YadmNm ("요양기관명"), and the display text is what users
    /// see.
    /// </summary>
    public enum SortStdEnum
    {
        /// <summary>
        /// 기본
        /// </summary>
        [EnumDisplayValue("기본")]
        Default = 0,

        /// <summary>
        /// 의뢰/회송
        /// </summary>
        [EnumDisplayValue("의뢰/회송")]
        ReqSdbkTp = 1,

        /// <summary>
        /// 의뢰회송번호
        /// </summary>
        [EnumDisplayValue("의뢰회송번호")]
        ReqSdbkNo = 2,

        /// <summary>
        /// 등록일시
        /// </summary>
        [EnumDisplayValue("생성시간")]
        RegDt = 3,

        /// <summary>
        /// 환자명
        /// </summary>
        [EnumDisplayValue("환자명")]
        PatNm = 4,

        /// <summary>
        /// 수신요양기관명
        /// </summary>
        [EnumDisplayValue("요양기관명")]
        YadmNm = 5,

        /// <summary>
        /// 의뢰/회송 상태
        /// </summary>
        [EnumDisplayValue("의뢰/회송상태")]
        ReqSdbkStat = 6
    }
}
