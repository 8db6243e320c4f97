namespace AlsaLor.Model
{
    /// <summary>
    /// 요양기관순위응답
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("2F0643C0-0D36-4C7D-A016-E3FB059C9D1D")]
    public class RespRankYadm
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
        /// 요양기관순위리스트
        /// </summary>
        public RankYadm[] RankYadms { get; set; }
    }
}
