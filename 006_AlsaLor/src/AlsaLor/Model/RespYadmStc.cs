namespace AlsaLor.Model
{
    /// <summary>
    /// 요양기관 통계응답
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("3222944E-C7AE-4B86-8114-DC9E918AA5AE")]
    public class RespYadmStc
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
        /// 통계
        /// </summary>
        public YadmStc YadmStc { get; set; }

        /// <summary>
        /// 통계리스트
        /// </summary>
        public YadmStc[] YadmStcs { get; set; }
    }
}
