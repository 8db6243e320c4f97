using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 입력검증 구분
    /// 입력값이 다음에 명시한 사항대로 해당 Element 객체에 설정되었는지 검증한다.
    /// </summary>
	[ComVisible(false)]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HValidationTypeEnum")]
	public enum HValidationTypeEnum
	{
		///<summary>
		///사용하지 않음
		///</summary>
		[EnumMember]
		None = 0,
		///<summary>
		///Header 소속 Element
		///data 값이 null, 0, 일 경우 인터페이스에서 필수항목입니다 예외 발생
		///</summary>
		[EnumMember]
		Null = 1,
		///<summary>
		///Header 소속 Element
		///cmmMsgHeader.CmmMsgInfo == null, cmmMsgHeader.ConnectionID == null
		///connInfoRecord.InfoDivCd invalid enumType value, connInfoRecord.InfoDivCd invalid enumType value,
		///cmmMsgHeader.CmmCmpnStTypeValue invalid enumType value
		///</summary>
		[EnumMember]
		Type = 2,
		///<summary>
		///Header 소속 Element
		///</summary>
		[EnumMember]
		Length = 3,
		///<summary>
		///Header 소속 Element
		///연결ID값 검증 현재는 table이 없는 관계로 테이블에 ConnectionID에 data가 있으면 아무 동작하지 않고
		///없으면 Exception 처리됨.
		///</summary>
		[EnumMember]
		Value = 4,
		///<summary>
		///Header 소속 Element
		///ConnectionID length 계산하여 에러 발생 처리됨.
		///</summary>
		[EnumMember]
		Size = 5,
	}
}
