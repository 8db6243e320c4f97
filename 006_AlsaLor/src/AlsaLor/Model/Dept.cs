namespace AlsaLor.Model
{
    /// <summary>
    /// 진료과
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("BD08E1E6-D9FD-4E09-A83A-0199D528F276")]
    public class Dept
    {
        /// <summary>
        /// 진료과코드
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 진료과명
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 적용시작일자
        /// </summary>
        public string FromDate { get; set; }

        /// <summary>
        /// 적용종료일자
        /// </summary>
        public string ToDate { get; set; }

        /// <summary>
        /// 모델 메모리 해제
        /// </summary>
        public void Dispose()
        {
        }
    }
}
