using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 회신요청 여부
    /// </summary>
	[ComVisible(false)]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HRpyReqEnum")]
	public enum HRpyReqEnum
	{
		/// <summary>
		/// 없음(자료없음)
		/// </summary>
		[EnumMember]
		None = 0,
		/// <summary>
		/// 요청
		/// </summary>
		[EnumMember]
		Yes = 1,
		/// <summary>
		/// 미요청
		/// </summary>
		[EnumMember]
		No = 2,
		
	}
}
