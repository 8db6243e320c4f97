using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 요양기관 구분
    /// </summary>
	[ComVisible(false)]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HYadmTpEnum")]
    public enum HYadmTpEnum
    {
		/// <summary>
		/// 없음
		/// </summary>
		[EnumMember]
		None = 0,
		/// <summary>
		/// 의뢰측 요양기관
		/// </summary>
		[EnumMember]
		Request = 1,
		/// <summary>
		/// 회송측 요양기관
		/// </summary>
		[EnumMember]
		Recipient = 2,
		
    }
}
