namespace AlsaLor.Model
{
    /// <summary>
    /// 전자의뢰서
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("88A64CE2-0BC6-4932-AE3F-A30AA958717F")]
    public class EForm
    {
        /// <summary>
        /// 행번
        /// </summary>
        public string RowNumber { get; set; }

        /// <summary>
        /// 보완자료서식코드
        /// </summary>
        public string SuplDataFomCd { get; set; }

        /// <summary>
        /// 보완자료서식명
        /// </summary>
        public string SuplDataFomNm { get; set; }

        /// <summary>
        /// 요청자료번호
        /// </summary>
        public string ReqDataNo { get; set; }

        /// <summary>
        /// 문서번호
        /// </summary>
        public string DocNo { get; set; }

        /// <summary>
        /// 의뢰회신번호
        /// </summary>
        public string ReqSdbkRlyNo { get; set; }
    }
}
