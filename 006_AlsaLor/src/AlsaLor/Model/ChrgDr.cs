namespace AlsaLor.Model
{
    /// <summary>
    /// 주치의
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("8EC58873-7815-42F5-9886-78FA3B63DAF6")]
    public class ChrgDr
    {
        /// <summary>
        /// 면허번호
        /// </summary>
        public string LcsNo { get; set; }

        /// <summary>
        /// 의사명
        /// </summary>
        public string DrNm { get; set; }

        /// <summary>
        /// 모델 메모리 해제
        /// </summary>
        public void Dispose()
        {
        }
    }
}
