namespace AlsaLor.Model
{
    /// <summary>
    /// 송신 의뢰회송응답
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("F713E108-63D3-4390-AC3E-E4E4927325CB")]
    public class RespReqSdbkSnd
    {
        /// <summary>
        /// 성공 여부
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// 오류메세지
        /// </summary>
        public string ErrMsg { get; set; }

        /// <summary>
        /// 오류메세지코드
        /// </summary>
        public string ErrCd { get; set; }

        /// <summary>
        /// 밸리데이션 결과값
        /// </summary>
        public ValiErr[] ValiErrs { get; set; }

        /// <summary>
        /// 송신 의뢰회송
        /// </summary>
        public ReqSdbkSnd ReqSdbkSnd { get; set; }
    }
}
