namespace AlsaLor.Model
{
    /// <summary>
    /// 예약
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("0B7DB39C-79AF-43F1-B3AE-D9CDAC62B167")]
    public class Reservation
    {
        /// <summary>
        /// 예약일자
        /// </summary>
        public string[] Dates { get; set; }

        /// <summary>
        /// 비고
        /// </summary>
        public string Comment { get; set; }
    }
}
