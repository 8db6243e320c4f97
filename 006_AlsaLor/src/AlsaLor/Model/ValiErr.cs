namespace AlsaLor.Model
{
    /// <summary>
    /// 밸리데이션 오류
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("AB17AF49-0CD3-41EA-82D7-B6E3F9B77617")]
    public class ValiErr
    {
        /// <summary>
        /// 오류코드
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 오류메세지
        /// </summary>
        public string Message { get; set; }
    }
}
