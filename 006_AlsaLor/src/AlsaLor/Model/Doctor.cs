namespace AlsaLor.Model
{
    /// <summary>
    /// 진료과목별 의사수
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("6878ABDA-4372-4FE2-9624-BA3645F9B452")]
    public class Doctor
    {
        /// <summary>
        /// 진료과목코드
        /// </summary>
        public string DgsbjtCd { get; set; }

        /// <summary>
        /// 진료과목명
        /// </summary>
        public string DgsbjtNm { get; set; }

        /// <summary>
        /// 전문의수
        /// </summary>
        public string SdrCnt { get; set; }

        /// <summary>
        /// 전체수
        /// </summary>
        public string TotCnt { get; set; }
    }
}
