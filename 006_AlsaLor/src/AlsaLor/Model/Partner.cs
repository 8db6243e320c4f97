namespace AlsaLor.Model
{
    /// <summary>
    /// 파트너
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("1ADC85EC-EB6D-4EDE-9A03-C5520CF9BDA0")]
    public class Partner
    {
        /// <summary>
        /// 성명
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 전화번호
        /// </summary>
        public string TelNo { get; set; }
    }
}
