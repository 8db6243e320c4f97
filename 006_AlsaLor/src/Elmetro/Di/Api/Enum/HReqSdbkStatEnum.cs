using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 의뢰회송 진행 상태
    /// </summary>
	[ComVisible(false)]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HReqSdbkStatEnum")]
    public enum HReqSdbkStatEnum
    {
		///<summary>
		///상태 없음
		///</summary>
		[EnumMember]
		None = 0,
		///<summary>
		///접수전
		///</summary>
		[EnumMember]
		Active = 1,
		///<summary>
		///접수
		///</summary>
		[EnumMember]
		Completed = 2,
		///<summary>
		///거절
		///</summary>
		[EnumMember]
		Suspended = 3,
		///<summary>
		///삭제
		///</summary>
		[EnumMember]
		Cancelled = 4,
		///<summary>
		///전체
		///</summary>
		[EnumMember]
		All = 5,
		///<summary>
		///임시저장
		///</summary>
		[EnumMember]
		Draft = 9,
    }
}
