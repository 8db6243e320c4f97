namespace AlsaLor.Model
{
    /// <summary>
    /// 회송기관응답
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("7BEC8FFD-D0A7-41E6-8D1C-A0A03931EEFD")]
    public class RespSdbkYadm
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
        /// 회송기관리스트
        /// </summary>
        public SdbkYadm[] SdbkYadms { get; set; }
    }
}
