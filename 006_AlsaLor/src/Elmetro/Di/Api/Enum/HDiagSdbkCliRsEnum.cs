using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 완치회송 사유
    /// </summary>
	[ComVisible(false)]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HDiagSdbkCliRsEnum")]
    public enum HDiagSdbkCliRsEnum
    {
        [EnumMember]
		None = 0,
		// 수술 후 퇴원
		[EnumMember]
        PostSurgery = 1,
		// 통상적인 관리
		[EnumMember]
        GeneralManagement = 2,
        
    }
}
