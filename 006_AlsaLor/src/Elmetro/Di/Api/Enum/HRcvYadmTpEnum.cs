using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 수신자 구분 코드
    /// </summary>
    [ComVisible(false)]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "HRcvYadmTpEnum")]
	public enum HRcvYadmTpEnum
	{
		/// <summary>
		/// 없음
		/// </summary>
		[EnumMember]
		None = 0,
		[EnumMember]
		All = 1,
		[EnumMember]
		General = 2,
		[EnumMember]
		Tertiary = 3,
		[EnumMember]
		ClinicRequest = 4,
		
	}
}
