using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 완치회송 사유
    /// </summary>
	[ComVisible(false)]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HSdbkReasonEnum")]
    public enum HSdbkReasonEnum
    {
        [EnumMember]
        None = 0,
		// 투약관리
		[EnumMember]
        Medication = 1,
		// 기관삽입물 질환
		[EnumMember]
        Intubation = 2,
		// 수술후 관리
		[EnumMember]
        PostSurgery = 3,
		// 상처치료(드레싱)
		[EnumMember]
        Wound = 4,
		// 재활치료
		[EnumMember]
        Rehabilitation = 5,
		// 호스피스 처치
		[EnumMember]
        Hospice = 6,
		// 검사결과 첨부 회송
		[EnumMember]
        Request = 7,
		// 주사, 도포
		[EnumMember]
        Ointment = 8,
        [EnumMember]
        Etc = 9,
    }
}
