using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 진료 의뢰서상 전문/기타 구분 코드
    /// </summary>
	[ComVisible(false)]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HReqYadmTpEnum")]
	public enum HReqYadmTpEnum
	{
		/// <summary>
		/// 없음
		/// </summary>
		[EnumMember]
		None = 0,
		/// <summary>
		/// 전문인
		/// </summary>
		[EnumMember]
		FastTrack = 1,
		/// <summary>
		/// 기타
		/// </summary>
		[EnumMember]
		Other = 2,
	}
}
