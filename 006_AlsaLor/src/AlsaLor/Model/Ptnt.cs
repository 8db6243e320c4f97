using AlsaLor.Enum;

namespace AlsaLor.Model
{
    /// <summary>
    /// 환자
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("B40CABB6-20B5-4C5B-A59D-C616F67F7B4B")]
    public class Ptnt
    {
        /// <summary>
        /// 주민등록번호
        /// </summary>
        public string Ssn { get; set; }

        /// <summary>
        /// 성명
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 성별
        /// </summary>
        public GenderEnum Gender { get; set; }

        /// <summary>
        /// 생년월일
        /// </summary>
        public string Bth { get; set; }

        /// <summary>
        /// 전화번호
        /// </summary>
        public string TelNo { get; set; }

        /// <summary>
        /// 전화번호목록
        /// </summary>
        public string[] TelNos { get; set; }

        /// <summary>
        /// 주소
        /// </summary>
        public string Addr { get; set; }

        /// <summary>
        /// 환자번호
        /// </summary>
        public string PtntNo { get; set; }

        /// <summary>
        /// 모델 메모리 해제
        /// </summary>
        public void Dispose()
        {
        }
    }
}
