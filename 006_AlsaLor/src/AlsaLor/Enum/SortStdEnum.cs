using AlsaLor.ElementModel;

namespace AlsaLor.Enum
{
    /// <summary>
    /// Sort keys for list searches; each code string matches the member name.
    /// </summary>
    public enum SortStdEnum
    {
        /// <summary>
        /// Also the fallback when an outbound value has no match.
        /// </summary>
        [EnumStringValue("Default")]
        Default = 0
        ,
        [EnumStringValue("ReqSdbkTp")]
        ReqSdbkTp = 1
        ,
        [EnumStringValue("ReqSdbkNo")]
        ReqSdbkNo = 2
        ,
        [EnumStringValue("RegDt")]
        RegDt = 3
        ,
        /// <summary>
        /// 환자명
        /// </summary>
        [EnumStringValue("PatNm")]
        PatNm = 4
        ,
        /// <summary>
        /// 기관명
        /// </summary>
        [EnumStringValue("YadmNm")]
        YadmNm = 5
        ,
        /// <summary>
        /// 진행상태
        /// </summary>
        [EnumStringValue("ReqSdbkStat")]
        ReqSdbkStat = 6    
    }
}
