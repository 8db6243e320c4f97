using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    /// <summary>
    /// 방문 구분 코드
    /// </summary>
    [ComVisible(true)]
    public enum VstTpEnum
    {
        /// <summary>
        /// None is the zero default. Numbers 0 to 2 match HVstTpEnum.
        /// </summary>
        None = 0,
        /// <summary>
        /// 입원중
        /// </summary>
        Inpatient = 1,
        /// <summary>
        /// 입원중 아님
        /// </summary>
        Outpatient = 2
    }
}
