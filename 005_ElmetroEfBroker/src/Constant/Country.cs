/*
 * Holds the display name and three-letter code used for the Republic of Korea.
 */
using System.Runtime.InteropServices;

namespace Elmetro.Ef.Broker.Constant
{
    /// <summary>
    /// 국가코드 모음
    /// </summary>
    [Guid("D7D1C86B-1620-498D-963A-77B49B3677C4")]
    public class Country
    {
        public const string KOREA_NAME = "대한민국";
        public const string KOREA_CODE = "KOR";
    }
}
