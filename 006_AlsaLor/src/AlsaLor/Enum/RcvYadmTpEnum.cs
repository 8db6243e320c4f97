/*
 * Receiver categories as integer codes exposed to COM; an unassigned field defaults to None (0).
 */
using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    /// <summary>
    /// 수신자 구분 코드
    /// </summary>
    [ComVisible(true)]
    public enum RcvYadmTpEnum
    {
        None = 0,
        All = 1,
        General = 2,
        Tertiary = 3,
        ClinicRequest = 4
    }
}
