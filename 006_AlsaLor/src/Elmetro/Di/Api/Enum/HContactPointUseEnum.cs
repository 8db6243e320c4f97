using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 연락처 구분 코드
    /// </summary>
	[ComVisible(false)]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HContactPointUseEnum")]
    public enum HContactPointUseEnum
    {
		// 집
        [EnumMember]
        Home = 0,
		// 직장
		[EnumMember]
        Work = 1,
		// 임시
		[EnumMember]
        Temp = 2,
		// 교체됨
		[EnumMember]
        Old = 3,
		// 모바일
		[EnumMember]
        Mobile = 4,
        
    }
}
