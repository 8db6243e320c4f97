using AlsaLor.ElementModel;

namespace AlsaLor.Enum
{
    /// <summary>
    /// Client-side referral status, each member tagged with a display label and a four-digit code
    /// string.
    /// </summary>
    public enum ReqSdbkStatEnum
    {
        /// <summary>
        /// Filter value covering every status; also the result of mapping an unrecognised service
        /// status.
        /// </summary>
        [EnumDisplayValue("전체")]
        [EnumStringValue("9999")]
        All,
        /// <summary>
        /// 예약 - 전자문서의 유효 종료 일자를 기준으로 미도달된 상태
        /// : R1.6 Appointed
        /// </summary>	
        [EnumDisplayValue("예약")]
        [EnumStringValue("0010")]
        Active,
        /// <summary>
        /// 완료 - 워크플로우에 의해서 수신자가 업무를 종료한 상태
        /// : R1.6 Fulfilled
        /// </summary>	
        [EnumDisplayValue("완료")]
        [EnumStringValue("0020")]
        Completed,
        /// <summary>
        /// 보류 - 진료 접수 중지 또는 이동 등으로 결정된 상태
        /// : R1.6 On-Hold
        /// </summary>	
        [EnumDisplayValue("보류")]
        [EnumStringValue("0025")]
        Suspended,
        /// <summary>
        /// 취소 - 발신자에 의해서 기 요청된 의뢰/회송이 다른 상태로 이행되지 않고 종료된 상태
        /// : R1.6 Cancelled
        /// </summary>	
        [EnumDisplayValue("취소")]
        [EnumStringValue("0030")]
        Cancelled,
        /// <summary>
        /// 임시 – 서식의 상태에서 임시 저장한 상태
        /// : R1.6 Draft
        /// </summary>
        [EnumDisplayValue("임시")]
        [EnumStringValue("0040")]
        Draft
    }
}
