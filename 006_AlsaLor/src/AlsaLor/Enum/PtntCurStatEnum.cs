namespace AlsaLor.Enum
{
    /// <summary>
    /// 환자 운동능력정도 코드
    /// </summary>
    public enum PtntCurStatEnum
    {
        /// <summary>
        /// No ComVisible attribute is set. Numbers 0 to 2 match HPtntCurStatEnum.
        /// </summary>
        None = 0,
        ///<summary>
        ///적합자
        ///</summary>
        Fit = 1,
        ///<summary>
        ///부적합자
        ///</summary>
        Nonfit = 2
    }
}
