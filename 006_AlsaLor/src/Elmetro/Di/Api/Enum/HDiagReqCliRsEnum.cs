using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 진료회송 사유
    /// </summary>
	[ComVisible(false)]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HDiagReqCliRsEnum")]
    public enum HDiagReqCliRsEnum
    {
		[EnumMember]
		None = 0,
		// 진단(확진)을 위해
		[EnumMember]
        Diagnosis = 1,
		// 검사에 대한 회송
		[EnumMember]
        Test = 2,
		// 수술 회송
		[EnumMember]
        Surgery = 3,
		// 내과 계속치료
		[EnumMember]
        InternalMedicine = 4,
		// 비과목 직접계속 진료를 위해(정형외과, 정신과만)
		[EnumMember]
        NonClinicReason = 5,
		// 기타
		[EnumMember]
        Etc = 6,
        
    }
}
