using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    /// <summary>
    /// 완치회송 사유
    /// </summary>
    [ComVisible(true)]
    public enum SdbkReasonEnum
    {
        /// <summary>
        /// None is the zero default. Numbers 0 to 9 match HSdbkReasonEnum one for one, so a numeric
        /// cast between them keeps meaning.
        /// </summary>
        None = 0,
        ///<summary>
		///투약관리
		///</summary>
        Medication = 1,
        ///<summary>
        ///기관삽입물 질환
        ///</summary>
        Intubation = 2,
        ///<summary>
        ///수술후 관리
        ///</summary>
        PostSurgery = 3,
        ///<summary>
        ///상처치료(드레싱)
        ///</summary>
        Wound = 4,
        ///<summary>
        ///재활치료
        ///</summary>
        Rehabilitation = 5,
        ///<summary>
        ///호스피스 처치
        ///</summary>
        Hospice = 6,
        ///<summary>
        ///검사결과 첨부 회송
        ///</summary>
        Request = 7,
        ///<summary>
        ///주사, 도포
        ///</summary>
        Ointment = 8,
        /// <summary>
        /// Etc is the last value at 9. Any new reason must not reuse 9.
        /// </summary>
        Etc = 9
    }
}
