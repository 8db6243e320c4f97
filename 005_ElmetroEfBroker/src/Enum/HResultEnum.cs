/*
 * Two-value result code, SUCCESS as 0 and FAILURE as 1, hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Elmetro.Ef.Broker.Enum
{
    /// <summary>
    /// 처리 결과
    /// </summary>
    [ComVisible(false)]
    public enum HResultEnum
    {
        SUCCESS = 0,
        FAILURE = 1,
    }
}
