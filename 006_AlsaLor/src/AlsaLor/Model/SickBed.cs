namespace AlsaLor.Model
{
    /// <summary>
    /// 병상
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("AA047C05-773F-48C7-8E50-AFFD216D71C0")]
    public class SickBed
    {
        /// <summary>
        /// 일반입원실일반
        /// </summary>
        public string GninGnlCnt { get; set; }

        /// <summary>
        /// 일반입원실상급
        /// </summary>
        public string GninHigCnt { get; set; }

        /// <summary>
        /// 중환자실성인소아
        /// </summary>
        public string SpatAduChdlCnt { get; set; }

        /// <summary>
        /// 중환자실신생아
        /// </summary>
        public string SpatNbyCnt { get; set; }

        /// <summary>
        /// 정신과폐쇄일반
        /// </summary>
        public string PsydeptGnlCnt { get; set; }

        /// <summary>
        /// 정신과폐쇄상급
        /// </summary>
        public string PsydeptHigCnt { get; set; }

        /// <summary>
        /// 격리실
        /// </summary>
        public string IsltnCnt { get; set; }

        /// <summary>
        /// 무균치료실
        /// </summary>
        public string AsprCnt { get; set; }
    }
}
