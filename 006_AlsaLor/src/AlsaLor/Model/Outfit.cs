namespace AlsaLor.Model
{
    /// <summary>
    /// 의료장비
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("3CB2A1BA-F229-4248-8F35-4D420BD82751")]
    public class Outfit
    {
        /// <summary>
        /// CT
        /// </summary>
        public string CtCnt { get; set; }

        /// <summary>
        /// MRI
        /// </summary>
        public string MriCnt { get; set; }

        /// <summary>
        /// 유방촬영장치
        /// </summary>
        public string UbangCnt { get; set; }

        /// <summary>
        /// PET
        /// </summary>
        public string PetCnt { get; set; }

        /// <summary>
        /// 감마나이프
        /// </summary>
        public string GammaCnt { get; set; }

        /// <summary>
        /// 사이버나이프
        /// </summary>
        public string CyberCnt { get; set; }

        /// <summary>
        /// 양성자치료기
        /// </summary>
        public string YangCnt { get; set; }

        /// <summary>
        /// 체외충격파쇄석기
        /// </summary>
        public string CheCnt { get; set; }

        /// <summary>
        /// 인공신장기
        /// </summary>
        public string IngongCnt { get; set; }

        /// <summary>
        /// 초음파영상진단기
        /// </summary>
        public string ChoCnt { get; set; }

        /// <summary>
        /// 골밀도검사기
        /// </summary>
        public string GolCnt { get; set; }

        /// <summary>
        /// 콘빔CT
        /// </summary>
        public string ConCTCnt { get; set; }
    }
}
