using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 완치서 구분 코드
    /// </summary>
	[ComVisible(false)]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HSdbkTpEnum")]
    public enum HSdbkTpEnum
    {
        [EnumMember]
        None = 0,
		///<summary>
		///의료기관에서 환자가 입원하고 있지 아니한 상태로 완치검사를 받는 경우를 의미한다.다만, 준요양(요양병원을 포함한다)을 요하거나 가정요양을 요하는 자를 위하여 완치검사를 받은 경우를 포함한다.
		///</summary>
		[EnumMember]
		ReturnOutPatient = 1,
		///<summary>
		///근거리인 가까운 요양병원으로 전원
		///</summary>
		[EnumMember]
		TransferOutpatient = 2,
		///<summary>
		///의료기관에서 환자가 입원하고 있는 상태로 완치검사를 받는 경우를 의미한다.준요양(요양병원을 포함한다)을 요하거나 가정요양을 요하는 자가 근기거나 가정요양을 요하는 자가 근거리인 의료기관으로 전원을 하는 경우는 제외
		///</summary>
		[EnumMember]
		ReturnInpatient = 3,
    }
}
