/*
 * Lists the sort keys for request and sendback lists, numbered 0 to 6 without gaps. Each member
 * carries its own name as EnumStringValue and a display label. ReqSdbkSndTrns.ConvertToApi maps
 * each member to the same-named HSortStdEnum member and falls back to Default outside that range.
 */
using AlsaLor.ElementModel;

namespace AlsaLor.Enum
{
    public enum SortStdEnum
    {
        [EnumStringValue("Default")]
        [EnumDisplayValue("기본")]
        Default = 0
        ,
        [EnumStringValue("ReqSdbkTp")]
        [EnumDisplayValue("의뢰/회송")]
        ReqSdbkTp = 1
        ,
        [EnumStringValue("ReqSdbkNo")]
        [EnumDisplayValue("의뢰회송번호")]
        ReqSdbkNo = 2
        ,
        [EnumStringValue("RegDt")]
        [EnumDisplayValue("생성시간")]
        RegDt = 3
        ,
        /// <summary>
        /// 환자명
        /// </summary>
        [EnumStringValue("PatNm")]
        [EnumDisplayValue("환자명")]
        PatNm = 4
        ,
        /// <summary>
        /// 기관명
        /// </summary>
        [EnumStringValue("YadmNm")]
        [EnumDisplayValue("요양기관명")]
        YadmNm = 5
        ,
        /// <summary>
        /// 진행상태
        /// </summary>
        [EnumStringValue("ReqSdbkStat")]
        [EnumDisplayValue("의뢰/회송상태")]
        ReqSdbkStat = 6    
    }
}
