using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 환자 운동능력정도 코드
    /// </summary>
	[ComVisible(false)]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HPtntCurStatEnum")]
    public enum HPtntCurStatEnum
    {
		// 없음
		[EnumMember]
		None = 0,
		// 적합자
		[EnumMember]
		Fit = 1,
		// 부적합자
		[EnumMember]
        Nonfit = 2,
        
    }
}
