using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 의뢰회송 구분
    /// </summary>
	[ComVisible(false)]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HReqSdbkTpEnum")]
    public enum HReqSdbkTpEnum
    {
		/// <summary>
		/// 전체
		/// </summary>
		[EnumMember]
		All = 0,
		/// <summary>
		/// 의뢰서
		/// </summary>
		[EnumMember]
		Request = 1,
		/// <summary>
		/// 회송서
		/// </summary>
		[EnumMember]
		Sendback = 2,
		
    }
}
