using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 송수신 구분 코드
    /// </summary>
	[ComVisible(false)]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HSndRcvTpEnum")]
    public enum HSndRcvTpEnum
    {
		///<summary>
		///전체
		///</summary>
		[EnumMember]
		All = 0,
		///<summary>
		///송신
		///</summary>
		[EnumMember]
		Sending = 1,
		///<summary>
		///수신
		///</summary>
		[EnumMember]
		Receiving = 2,
		
    }
}
