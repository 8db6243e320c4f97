using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 약국회송 사유
    /// </summary>
	[ComVisible(false)]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HDiagSdbkNonCliRsEnum")]
    public enum HDiagSdbkNonCliRsEnum
    {
		[EnumMember]
		None = 0,
		// 의약분업 예외
		[EnumMember]
        OutOfService = 1,
		// 처방전 발행 요청
		[EnumMember]
        Request = 2,
		// 기타
		[EnumMember]
        Etc = 3,
        
    }
}
