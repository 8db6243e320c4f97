namespace AlsaLor.Model
{
    /// <summary>
    /// 요양기관순위
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("25007EF9-B2E0-4B6B-8038-02A7FBFD8738")]
    public class RankYadm
    {
        /// <summary>
        /// 건수
        /// </summary>
        public int Cnt { get; set; }

        /// <summary>
        /// 요양기관기호
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 요양기관명
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 순위
        /// </summary>
        public int Rk { get; set; }
    }
}
