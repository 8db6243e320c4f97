using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Elmetro.Di.Api.Enum
{
    /// <summary>
    /// 송신구분 코드
    /// </summary>
	[ComVisible(false)]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HSmitTpEnum")]
    public enum HSmitTpEnum
    {
        /// <summary>
        /// 없음
        /// </summary>
        [EnumMember]
        None = 0,
        /// <summary>
        /// 의료기관->의료기관
        /// </summary>
        [EnumMember]
        W = 1,
        /// <summary>
        /// 의료기관->약국
        /// </summary>
        [EnumMember]
        D = 2,
        /// <summary>
        /// 의료기관->영상센터
        /// </summary>
        [EnumMember]
        E = 3,
        /// <summary>
        /// 약국->약국
        /// </summary>
        [EnumMember]
        H = 4,
        /// <summary>
        /// 약국->의료기관
        /// </summary>
        [EnumMember]
        A = 5,
        /// <summary>
        /// 영상센터->의료기관
        /// </summary>
        [EnumMember]
        I = 6
    }
}
