/*
 * Send/receive direction codes, each tagged with a string code and a display label through
 * ElementModel attributes.
 */
using AlsaLor.ElementModel;
using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    #region SndRcvTpEnum

    /// <summary>
    /// The string codes for Sending and Receiving equal their integer values, while All (0) has an
    /// empty string code.
    /// </summary>
    [ComVisible(true)]
    public enum SndRcvTpEnum
    {
        ///<summary>
        ///전체
        ///</summary>
        [EnumStringValue("")]
        [EnumDisplayValue("전체")]
        All = 0,
        ///<summary>
        ///송신
        ///</summary>
        [EnumStringValue("1")]
        [EnumDisplayValue("송신")]
        Sending = 1,
        ///<summary>
        ///수신
        ///</summary>
        [EnumStringValue("2")]
        [EnumDisplayValue("수신")]
        Receiving = 2
    }

    #endregion
}
