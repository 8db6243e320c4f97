/*
 * Holds an anchored regex for eight-digit yyyyMMdd dates: years 1900–2099, months 01–12, days
 * 01–31.
 */
using System.Runtime.InteropServices;

namespace Elmetro.Ef.Broker.Constant
{
    /// <summary>
    /// 날짜 패턴 입니다.
    /// </summary>
    [Guid("82DD6F10-47C7-4500-98DE-6697DA708200")]
    public class DatePattern
    {
        public const string YYYYMMDD = @"^(((19|20)\d\d)(0[1-9]|1[0-2])(0[1-9]|[12][0-9]|3[0-1]))$";
    }
}
