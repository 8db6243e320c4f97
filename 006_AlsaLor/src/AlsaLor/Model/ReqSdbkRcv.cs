using AlsaLor.Enum;

namespace AlsaLor.Model
{
    /// <summary>
    /// 수신 의뢰회송
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("1BDCED2E-B0AB-4866-B3E5-209287527807")]
    public class ReqSdbkRcv
    {
        /// <summary>
        /// 요청회송중계번호
        /// </summary>
        public string ReqSdbkRlyNo { get; set; }

        /// <summary>
        /// 요청회송번호
        /// </summary>
        public string ReqSdbkNo { get; set; }

        /// <summary>
        /// 예약ID
        /// </summary>
        public string ResrId { get; set; }

        /// <summary>
        /// 예약버전번호
        /// </summary>
        public string ResrVerNo { get; set; }

        /// <summary>
        /// 요청회송구분
        /// </summary>
        public ReqSdbkTpEnum ReqSdbkTp { get; set; }

        /// <summary>
        /// 요청회송상태
        /// </summary>
        public ReqSdbkStatEnum ReqSdbkStat { get; set; }

        /// <summary>
        /// 생성일시
        /// </summary>
        public System.DateTime CreDt { get; set; }

        /// <summary>
        /// 변경일시
        /// </summary>
        public System.DateTime ChgDt { get; set; }

        /// <summary>
        /// 전송구분
        /// </summary>
        public SmitTpEnum SmitTp { get; set; }

        /// <summary>
        /// 환자성명
        /// </summary>
        public string PatNm { get; set; }

        /// <summary>
        /// 환자성별
        /// </summary>
        public GenderEnum PatGender { get; set; }

        /// <summary>
        /// 환자생년월일
        /// </summary>
        public System.DateTime PatBth { get; set; }

        /// <summary>
        /// 환자연락처전화번호
        /// </summary>
        public string PatTelNo { get; set; }

        /// <summary>
        /// 서식버전
        /// </summary>
        public string FomVer { get; set; }

        /// <summary>
        /// 송신기관명
        /// </summary>
        public string SndYadmNm { get; set; }

        /// <summary>
        /// 송신기관ID
        /// </summary>
        public string SndYadmId { get; set; }

        /// <summary>
        /// 수신기관명
        /// </summary>
        public string RcvYadmNm { get; set; }

        /// <summary>
        /// 수신기관ID
        /// </summary>
        public string RcvYadmId { get; set; }

        /// <summary>
        /// 내원유형
        /// </summary>
        public VstTpEnum VstTp { get; set; }

        /// <summary>
        /// 면허번호
        /// </summary>
        public string LcsNo { get; set; }

        /// <summary>
        /// 의료진
        /// </summary>
        public string DrNm { get; set; }

        /// <summary>
        /// 비고
        /// </summary>
        public string Rmk { get; set; }

        /// <summary>
        /// 행번
        /// </summary>
        public string RowNo { get; set; }

        /// <summary>
        /// 전체건수
        /// </summary>
        public string TotCnt { get; set; }

        /// <summary>
        /// 현페이지번호
        /// </summary>
        public string CurPageNo { get; set; }

        /// <summary>
        /// 페이지당행수
        /// </summary>
        public string RowCntPerPage { get; set; }

        /// <summary>
        /// 진료과코드
        /// </summary>
        public string DeptCd { get; set; }

        /// <summary>
        /// 진료과명
        /// </summary>
        public string DeptNm { get; set; }

        /// <summary>
        /// 세부진료과코드
        /// </summary>
        public string DeptDtlCd { get; set; }

        /// <summary>
        /// 세부진료과명
        /// </summary>
        public string DeptDtlNm { get; set; }

        /// <summary>
        /// 회신요청
        /// </summary>
        public RpyReqEnum RpyReq { get; set; }

        /// <summary>
        /// 응급요청여부
        /// </summary>
        public bool EmgyReq { get; set; }

        /// <summary>
        /// 첨부파일여부
        /// </summary>
        public bool ApndFile { get; set; }

        /// <summary>
        /// 수신담당자명
        /// </summary>
        public string RcvChrgpNm { get; set; }

        /// <summary>
        /// 첨부EFORM여부
        /// </summary>
        public bool ApndEform { get; set; }

        /// <summary>
        /// 처리결과
        /// </summary>
        public string Rpy { get; set; }
    }
}
