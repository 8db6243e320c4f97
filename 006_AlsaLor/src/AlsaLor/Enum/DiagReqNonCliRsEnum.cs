namespace AlsaLor.Enum
{
    /// <summary>
    /// 약국의뢰 사유
    /// </summary>
    public enum DiagReqNonCliRsEnum
    {
        /// <summary>
        /// No ComVisible attribute is set here. Numbers 0 to 3 match HDiagReqNonCliRsEnum.
        /// </summary>
        None = 0,
        ///<summary>
        ///의약분업 예외
        ///</summary>
        OutOfService = 1,
        ///<summary>
        ///처방전 발행 요청
        ///</summary>
        Request = 2,
        ///<summary>
        ///기타
        ///</summary>
        Etc = 3
    }
}
