using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 방문 구분 코드
    /// </summary>
	[ComVisible(false)]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HVstTpEnum")]
    public enum HVstTpEnum
    {
        [EnumMember]
        None = 0,
		/// <summary>
		/// 입원중
		/// </summary>
		[EnumMember]
		Inpatient = 1,
		/// <summary>
		/// 입원중 아님
		/// </summary>
		[EnumMember]
		Outpatient = 2,

    }
}
