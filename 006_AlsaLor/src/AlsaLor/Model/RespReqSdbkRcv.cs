namespace AlsaLor.Model
{
    /// <summary>
    /// 수신 의뢰회송응답
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("21E98087-BBE8-428C-AA53-2F77166D2AFD")]
    public class RespReqSdbkRcv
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
        /// 수신 의뢰회송
        /// </summary>
        public ReqSdbkRcv ReqSdbkRcv { get; set; }
    }
}
