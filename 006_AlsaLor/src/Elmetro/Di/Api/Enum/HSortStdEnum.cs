using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 정렬 기준
    /// </summary>
	[ComVisible(false)]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HSortStdEnum")]
    public enum HSortStdEnum
    {
		/// <summary>
		/// 기본
		/// </summary>
		[EnumMember]
		Default = 0,
		/// <summary>
		/// 의뢰/회송
		/// </summary>
		[EnumMember]
		ReqSdbkTp = 1,
		/// <summary>
		/// 의뢰회송번호
		/// </summary>
		[EnumMember]
		ReqSdbkNo = 2,
		/// <summary>
		/// 등록일시
		/// </summary>
		[EnumMember]
		RegDt = 3,
		/// <summary>
		/// 환자명
		/// </summary>
		[EnumMember]
		PatNm = 4,
		/// <summary>
		/// 수신요양기관명
		/// </summary>
		[EnumMember]
		YadmNm = 5,
		/// <summary>
		/// 의뢰/회송 상태
		/// </summary>
		[EnumMember]
		ReqSdbkStat = 6,

    }
}
