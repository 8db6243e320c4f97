using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 영상검사 종류 코드
    /// </summary>
	[ComVisible(false)]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HImgTpEnum")]
    public enum HImgTpEnum
    {
		// 선택하지 않았음
		[EnumMember]
		None = 0,
		// 자기공명영상
		[EnumMember]
		MRI = 1,
		// 컴퓨터전산화단층촬영
		[EnumMember]
		CT = 2,
		// 방사선투과검사
		[EnumMember]
		XRay = 3,
		// 초음파
		[EnumMember]
		Ultrasonography = 4,
		// 양전자 단층촬영
		[EnumMember]
		PET = 5,
		// 골밀도검사
		[EnumMember]
		BonDensitometry = 6,
		// 내시경
		[EnumMember]
		Endoscopy = 7,
		// 기타
		[EnumMember]
		ETC = 8,
    }
}
