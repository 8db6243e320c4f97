namespace AlsaLor.Model
{
    /// <summary>
    /// 진료과목
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("C0A33302-7027-4BE0-8374-7F7466808023")]
    public class DiagnosisSubject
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
