namespace AlsaLor.Model
{
    /// <summary>
    /// 상병
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("C7EAF33F-07D2-4212-B95E-4572C2C0BE67")]
    public class Sick
    {
        /// <summary>
        /// 편집명
        /// </summary>
        public string EditNm { get; set; }

        /// <summary>
        /// 상병코드
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 한글명
        /// </summary>
        public string KorNm { get; set; }

        /// <summary>
        /// 영문명
        /// </summary>
        public string EngNm { get; set; }

        /// <summary>
        /// 모델 메모리 해제
        /// </summary>
        public void Dispose()
        {
        }
    }
}
