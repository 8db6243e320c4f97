using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 보험기관 구분 코드명
    /// </summary>
    [ComVisible(false)]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "HInsuredTpEnum")]
	public enum HInsuredTpEnum
	{
        // 없음
        [EnumMember]
        None = 0,
        // 의료보험
        [EnumMember]
        NHIS = 1,
        // 의료급여(선택의료급여아닌 일반/1종/2종)
        [EnumMember]
        NonChoiceMedicalAid = 2,
        // 의료급여(선택의료급여 - 의뢰회송청구입력 일부부담금 보유)
        [EnumMember]
        ChoiceMedicalAidByReqReturn = 3,
        // 의료급여(선택의료급여 - 기타의뢰회송(상급의료기관) 일부부담금 보유)
        [EnumMember]
        ChoiceMedicalAidByReqOther = 4,
        // 의료급여(선택의료급여 - 서비스의뢰회송입력(상급의료기관) 일부부담금 보유)
        [EnumMember]
        ChoiceMedicalAidBySdbk = 5,
        // 의료급여(행려환자 - 진료의뢰서(일반의료기관) 선정특례자)
        [EnumMember]
        HomelessClinicByReqGeneral = 6,
        // 의료급여(행려환자 - 진료의뢰서(상급의료기관) 선정특례자)
        [EnumMember]
        HomelessClinicByReqTertiary = 7,
        // 의료급여(행려환자 - 서비스의뢰회송(상급의료기관) 선정특례자)
        [EnumMember]
        HomelessClinicBySdbk = 8,
        // 자동차보험
        [EnumMember]
        AutomobileAccident = 9,
	}
}
