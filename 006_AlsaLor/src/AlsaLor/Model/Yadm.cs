using AlsaLor.Enum;

namespace AlsaLor.Model
{
    /// <summary>
    /// 요양기관
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("BFDC95BA-25E3-423A-B443-1B5493D5C6B6")]
    public class Yadm
    {
        /// <summary>
        /// 요양기관기호
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 요양기관명
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 시도
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// 시군구
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// 전화번호
        /// </summary>
        public string TelNo { get; set; }

        /// <summary>
        /// 주소
        /// </summary>
        public string Addr { get; set; }

        /// <summary>
        /// 종별명
        /// </summary>
        public string JongNm { get; set; }

        /// <summary>
        /// 전화번호장소코드
        /// </summary>
        public string TelnoPlcCd { get; set; }

        /// <summary>
        /// 전화비고
        /// </summary>
        public string TelRmk { get; set; }

        /// <summary>
        /// 송수신기관구분
        /// </summary>
        public YadmTpEnum SndRcvYadmTp { get; set; }

        /// <summary>
        /// 전체건수
        /// </summary>
        public string TotCnt { get; set; }

        /// <summary>
        /// 행번
        /// </summary>
        public string RowNo { get; set; }

        /// <summary>
        /// 페이지당행수
        /// </summary>
        public string RowCntPerPage { get; set; }

        /// <summary>
        /// 현페이지번호
        /// </summary>
        public string CurPage { get; set; }

        /// <summary>
        /// 모델 메모리 해제
        /// </summary>
        public void Dispose()
        {
        }
    }
}
