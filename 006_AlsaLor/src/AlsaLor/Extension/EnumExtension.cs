/*
 * Converts the local status and direction enums into the H-prefixed API enums member by member. It
 * also reads string metadata attached to enum members by reflection through the EnumStringValue
 * and EnumDisplayValue attributes. Each switch has a default branch, so an undefined value cast
 * from an integer still maps to a defined member.
 */
namespace AlsaLor.Extension
{
    using System;

    using Elmetro.Di.Api.Enum;
    using AlsaLor.ElementModel;
    using AlsaLor.Enum;

    /// <summary> Remoting外部公開用 NUnitテスト対応 </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public static class EnumExtension
    {
        /// <summary>
        /// 文書予約状態区分を医科用へ変換する
        /// </summary>
        #region Convert(ReqSdbkStatEnum reqSdbkStat) : HReqSdbkStatEnum
        public static HReqSdbkStatEnum Convert(ReqSdbkStatEnum reqSdbkStat)
        {
            // Each member maps to the API member with the same name. Any value outside the listed
            // cases, such as an undefined integer cast to ReqSdbkStatEnum, becomes
            // HReqSdbkStatEnum.None.
            switch (reqSdbkStat)
            {
                case ReqSdbkStatEnum.Active:
                    return HReqSdbkStatEnum.Active;
                case ReqSdbkStatEnum.All:
                    return HReqSdbkStatEnum.All;
                case ReqSdbkStatEnum.Cancelled:
                    return HReqSdbkStatEnum.Cancelled;
                case ReqSdbkStatEnum.Completed:
                    return HReqSdbkStatEnum.Completed;
                case ReqSdbkStatEnum.None:
                    return HReqSdbkStatEnum.None;
                case ReqSdbkStatEnum.Suspended:
                    return HReqSdbkStatEnum.Suspended;
                default:
                    return HReqSdbkStatEnum.None;
            }
        }
        #endregion

        /// <summary>
        /// 送受信区分[0:全部、1:受信、2:送信]を医科用へ変換する
        /// </summary>
        #region Convert(sndRcvTp:SndRcvTpEnum) : HSndRcvTpEnum
        public static HSndRcvTpEnum Convert(SndRcvTpEnum sndRcvTp)
        {
            // Unlisted values fall back to HSndRcvTpEnum.All rather than raising an error.
            switch (sndRcvTp)
            {
                case SndRcvTpEnum.All:
                    return HSndRcvTpEnum.All;
                case SndRcvTpEnum.Receiving:
                    return HSndRcvTpEnum.Receiving;
                case SndRcvTpEnum.Sending:
                    return HSndRcvTpEnum.Sending;
                default:
                    return HSndRcvTpEnum.All;
            }
        }
        #endregion

        /// <summary>
        /// 列挙体からEnumStringValueの文字列値を抜き出すヘルパーメソッド
        /// </summary>
        public static string ToStringValue(System.Enum value)
        {
            string strValue = null;

            // Reflection finds the enum field whose name equals value.ToString() and reads only
            // the attributes declared directly on that field, not inherited ones.
            EnumStringValue[] attributes = value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(EnumStringValue), false) as EnumStringValue[];
            // A member without the attribute returns null, and when a member has several, the
            // first attribute returned wins.
            if (attributes.Length > 0)
            {
                strValue = attributes[0].Value;
            }

            return strValue;
        }

        /// <summary>
        /// 列挙体からEnumDisplayValueの文字列値を抜き出すヘルパーメソッド
        /// </summary>
        public static string ToDisplayValue(System.Enum value)
        {
            string strValue = null;

            // Works like ToStringValue but reads EnumDisplayValue, so a member can carry a display
            // text separate from its string value.
            EnumDisplayValue[] attributes = value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(EnumDisplayValue), false) as EnumDisplayValue[];
            if (attributes.Length > 0)
            {
                strValue = attributes[0].Value;
            }

            return strValue;
        }
    }
}
