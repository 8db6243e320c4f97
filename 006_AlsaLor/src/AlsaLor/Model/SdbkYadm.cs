namespace AlsaLor.Model
{
    /// <summary>
    /// 회송기관
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("4AD59550-E693-4FC8-9D08-B3ECDBCD1CA7")]
    public class SdbkYadm
    {
        /// <summary>
        /// 요양기관기호
        /// </summary>
        public string YadmId { get; set; }

        /// <summary>
        /// 요양기관명
        /// </summary>
        public string YadmNm { get; set; }

        /// <summary>
        /// 주소
        /// </summary>
        public string Addr { get; set; }

        /// <summary>
        /// 전화번호
        /// </summary>
        public string TelNo { get; set; }

        /// <summary>
        /// 행번
        /// </summary>
        public string RowNo { get; set; }

        /// <summary>
        /// 전체건수
        /// </summary>
        public string TotCnt { get; set; }

        /// <summary>
        /// 페이지당행수
        /// </summary>
        public string RowCntPerPage { get; set; }

        /// <summary>
        /// 현페이지번호
        /// </summary>
        public string CurPage { get; set; }
    }
}
