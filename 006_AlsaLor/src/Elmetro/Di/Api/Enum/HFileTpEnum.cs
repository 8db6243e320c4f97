using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 파일 구분
    /// </summary>
	[ComVisible(false)]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HFileTpEnum")]
    public enum HFileTpEnum
    {
		// 없음
		[EnumMember]
		None = 0,
		// 소견서
		[EnumMember]
        Assessment = 1,
		// 진료의뢰서
		[EnumMember]
		MedicalRecordFile = 2,
		// 검사지 첨부
		[EnumMember]
        TestResultFile = 3,
		// 영상자료 첨부
		[EnumMember]
        ImageResultFile = 4,
		// 기타
		[EnumMember]
        EtcFile = 5,
		// 퇴원요약지
		[EnumMember]
        DischargeSummary = 6,
		// 외래초진기록지
		[EnumMember]
        OutpatientInitFile = 7,
		// 외래경과기록지
		[EnumMember]
        OutpatientProgFile = 8,
        
    }
}
