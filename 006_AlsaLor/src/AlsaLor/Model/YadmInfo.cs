namespace AlsaLor.Model
{
    /// <summary>
    /// 요양기관 상세정보
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("C16D91A3-4D47-49E8-843F-C410313A33AD")]
    public class YadmInfo
    {
        /// <summary>
        /// 요양기관
        /// </summary>
        public Yadm Yadms { get; set; }

        /// <summary>
        /// 병상
        /// </summary>
        public SickBed SickBeds { get; set; }

        /// <summary>
        /// 진료과목
        /// </summary>
        public DiagnosisSubject[] DiagnosisSubject { get; set; }

        /// <summary>
        /// 의사수
        /// </summary>
        public Doctor[] DoctorCntInfo { get; set; }

        /// <summary>
        /// 의료장비
        /// </summary>
        public Outfit OutfitCntInfo { get; set; }
    }
}
