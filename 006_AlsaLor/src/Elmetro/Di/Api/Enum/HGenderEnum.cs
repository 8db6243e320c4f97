using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 성별
    /// </summary>
    [ComVisible(false)]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "HGenderEnum")]
	public enum HGenderEnum
	{
		// 알수없음
		[EnumMember]
		Unknown = 0,
		// 남
		[EnumMember]
		Male = 1,
		// 여
		[EnumMember]
		Female = 2,
		// 그외
		[EnumMember]
		Other = 3,
	}
}
