/*
 * Provides string helpers: a numeric check through long.TryParse, conversion between bool and the
 * "Y"/"N" flag form, and extraction of the text after the last slash of a reference.
 */
namespace AlsaLor.Extension
{
    using System;

    /// <summary> Remoting外部公開用 NUnitテスト対応 </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public static class StringExtension
    {
        /// <summary>数値かどうかチェックし、結果をブール値で返す</summary>
        /// <param name="value">検査対象の文字列</param>
        #region IsNumeric(value:string):bool
        public static bool IsNumeric(string value)
        {
            bool bRet = true;
            long lRet = 0;

            // Only whole numbers within the range of long pass: "42" and "-7" give true, while
            // "12.5", "", null and "99999999999999999999" give false.
            if (!long.TryParse(value, out lRet))
            {
                bRet = false;
            }
            return bRet;
        }
        #endregion

        /// <summary>
        /// ブール値からY/Nに変換する
        /// </summary>
        #region ToString(value:bool) : string
        public static string ToString(bool value)
        {
            string retStr;

            if (value)
            {
                retStr = "Y";
            }
            else
            {
                retStr = "N";
            }
            return retStr;
        }
        #endregion

        /// <summary>
        /// Y/Nからブール値に変換する
        /// </summary>
        #region ToBool(value:string) : bool
        public static bool ToBool(string value)
        {
            bool retBool;

            // The comparison is exact, so only "Y" gives true; "y", "N", null and any other text
            // give false.
            if (value == "Y")
            {
                retBool = true;
            }
            else
            {
                retBool = false;
            }
            return retBool;
        }
        #endregion
        #region GetReferraceID(value:string) : string
        public static string GetReferraceID(string reference)
        {
            String retStr = "";

            // Everything after the last "/" is kept, so "Patient/123" gives "123". With no slash,
            // LastIndexOf returns -1, so the whole string comes back. A trailing slash gives "",
            // and a null reference throws.
            retStr = reference.Substring(reference.LastIndexOf("/")+1);
            return retStr;
        }
        #endregion
    }
}
