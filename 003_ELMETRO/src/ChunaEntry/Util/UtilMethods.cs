/*
 * Validates string inputs against regular-expression patterns taken from the PARAMETER rows of
 * StdVldData.TblKeyData; on failure it replaces the caller's response with a failed instance of
 * its type and logs a message. ArgumentValidation drives this: SetdicParameter fills the shared
 * static dictionary, IsMatch tests the value, and SetResponseFalse builds the failure result. The
 * dictionary is loaded once and reused by every caller. IsNull and CopyToDataTable are standalone
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using ELMETRO.ChunaEntry.DataClass;
using System.Runtime.Serialization;
using System.Reflection;
using System.Runtime.InteropServices;
using Elmetro.Ef.Chuna.Properties;
using Elmetro.Ef.Chuna;

namespace ELMETRO.ChunaEntry.Util
{
    /// <summary>
    /// 유틸리티 Methods
    /// </summary>
    [Guid("2BBA0F22-0B4C-4110-839D-F5E07DD0AD10")]
    internal class UtilMethods
    {
        /// <summary>
        /// Maps a parameter name to a two-item array: index 0 is appended to the name in error
        /// messages, index 1 is the regex pattern.
        /// </summary>
        private static readonly Dictionary<string, string[]> _dicParameter = new Dictionary<string, string[]>();

        /// <summary>
        /// 정규식 패턴 체크
        /// </summary>
        /// <param name="pattern"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsMatch(string pattern, string value)
        {
            bool result = false;

            try
            {
                // Line breaks are removed first, so "12\r\n3" is tested as "123" and matches a
                // pattern such as ^\d+$.
                Regex newLineReg = new Regex("(\r\n|\r|\n)");
                value = newLineReg.Replace(value, string.Empty);

                Regex regex = new Regex(pattern);
                result = regex.IsMatch(value);
            }
            catch
            {
                // An invalid pattern or a null value throws above and is reported here as a
                // non-match.
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Null Check. Null일 경우 String.Empty를 반환
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string IsNull(string value)
        {
            // Null and "" both come back as string.Empty, so callers never receive null.
            if (!string.IsNullOrEmpty(value))
            {
                return value;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// DataRow[]를 EXCEL READ할때 사용하는 방식으로 변환
        /// </summary>
        /// <param name="dataRows"></param>
        /// <returns></returns>
        public static DataTable CopyToDataTable(DataRow[] dataRows)
        {
            DataTable result = new DataTable();

            if (dataRows.Length > 0)
            {
                // The first row's table schema is cloned; an empty array gives a table with no
                // columns and no rows.
                result = dataRows[0].Table.Clone();
            }

            for (int i = 0; i < dataRows.Length; i++)
            {
                // ItemArray copies the values into new rows, so the result is detached from the
                // source table.
                result.Rows.Add(dataRows[i].ItemArray);
            }

            return result;
        }

        /// <summary>
        /// 입력값 체크
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <param name="response"></param>
        /// <param name="lstErrMsg"></param>
        /// <returns></returns>
        internal static bool ArgumentValidation(string parameter, string value, Type type, ref object response, ref List<string> lstErrMsg)
        {
            string paramVarName = string.Empty;

            SetdicParameter();

            // An unknown parameter gets an empty pattern, which matches any non-null value, so it
            // passes; its error name is then the bare parameter name.
            string pattern = _dicParameter.ContainsKey(parameter) ? _dicParameter[parameter][1] : string.Empty;
            paramVarName = string.Format("{0}{1}", parameter, _dicParameter.ContainsKey(parameter) ? _dicParameter[parameter][0] : string.Empty);

            bool chk = IsMatch(pattern, value);

            if (!chk)
            {
                SetResponseFalse(paramVarName, type, ref response, ref lstErrMsg);
            }

            return chk;
        }

        /// <summary>
        /// dicParameter 초기화
        /// </summary>
        internal static void SetdicParameter()
        {
            // Loading runs only while the dictionary is empty, so with no PARAMETER rows the query
            // reruns on every call; a repeated name in column 3 makes Add throw.
            if (_dicParameter.Count == 0)
            {
                DataRow[] dataRows = StdVldData.TblKeyData.Select("TBL_FOM_CZITM_CD = 'PARAMETER'");

                for (int i = 0; i < dataRows.Length; i++)
                {
                    _dicParameter.Add(dataRows[i].ItemArray[3].ToString(), new string[] { dataRows[i].ItemArray[5].ToString(), dataRows[i].ItemArray[10].ToString() });
                }
            }
        }

        /// <summary>
        /// dynamic type 초기화
        /// </summary>
        /// <param name="response"></param>
        internal static void SetResponseFalse(string parameterName, Type type, ref object response, ref List<string> lstErrMsg)
        {
            // The object is created without running a constructor, so only the three properties
            // set below hold values; the type must have public writable Result, ErrorMessage and
            // ErrorCode properties, or GetProperty returns null and the call throws.
            response = FormatterServices.GetSafeUninitializedObject(type);

            type.GetProperty("Result").SetValue(response, false);
            type.GetProperty("ErrorMessage").SetValue(response, parameterName);
            type.GetProperty("ErrorCode").SetValue(response, "error.chuna.argument");

            // The logged line is "error.chuna.argument : " followed by the parameter name and its
            // suffix.
            lstErrMsg.Add($"error.chuna.argument : {type.GetProperty("ErrorMessage").GetValue(response)}");
        }
    }
}
