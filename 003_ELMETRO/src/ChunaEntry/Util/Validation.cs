/*
 * Checks a data set before sending. ValueData items are checked against the TBL_KEY_DATA rules for
 * the data set's own form code and version. FileData rows marked for sending are checked for an
 * empty attachment name. Each failure is appended to both outputs, and the result is true only
 * when paramMsg is empty.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ELMETRO.ChunaEntry.DataClass;

namespace ELMETRO.ChunaEntry.Util
{
    /// <summary>
    /// 전송 데이터 유효성 검증
    /// </summary>
    internal class Validation
    {
        /// <summary>
        /// ValueData를 서식코드/버전의 항목 규칙으로, FileData를 첨부파일 존재로 검증한다.
        /// 실패 항목은 paramMsg에 "항목(표시명)"으로, keyValue에 "테이블.항목"으로 담긴다.
        /// </summary>
        public bool ValidationCheck(DataSet ds, StringBuilder paramMsg, ref List<string> keyValue)
        {
            DataTable valueData = ds.Tables["ValueData"];
            DataTable fileData = ds.Tables["FileData"];

            // FirstOrDefault gives null when METADATA lacks these items; then no rule matches and
            // only the file check applies.
            string fomCd = GetValue(valueData, "METADATA", "SUPL_DATA_FOM_CD").FirstOrDefault();
            string fomVer = GetValue(valueData, "METADATA", "FOM_VER").FirstOrDefault();

            foreach (DataRow rule in StdVldData.TblKeyData.Rows)
            {
                object[] item = rule.ItemArray;

                // Rule columns are read by position in TBL_KEY_DATA order: 0 table, 1 form code, 2
                // version, 3 item code, 5 display name, 10 pattern.
                if (item[0].ToString() == "PARAMETER" || item[1].ToString() != fomCd || item[2].ToString() != fomVer)
                    continue;

                // 없는 항목은 빈 값으로 검증한다.
                List<string> values = GetValue(valueData, item[0].ToString(), item[3].ToString()).DefaultIfEmpty(string.Empty).ToList();

                // A repeated item is flagged once if any of its values fails; the label is the
                // item code followed directly by the display name.
                if (values.Any(value => !UtilMethods.IsMatch(item[10].ToString(), value)))
                    AddFail(paramMsg, keyValue, item[0].ToString(), item[3].ToString() + item[5].ToString());
            }

            // 전송할(ROW_STAT "C") 첨부파일은 로컬에 있어야 한다 (없으면 SetValueData가 이름을 비운다).
            foreach (DataRow row in fileData.Rows)
            {
                if (row["ROW_STAT"].ToString() == "C" && string.IsNullOrEmpty(row["APND_FILE_NM"].ToString()))
                    AddFail(paramMsg, keyValue, "APND_DATA_NO", string.Format("LOCAL_FILE_PTH({0})", row["LOCAL_FILE_PTH"]));
            }

            // Because the result depends on paramMsg length, any text already in the builder on
            // entry makes the check fail.
            return paramMsg.Length == 0;
        }

        private static IEnumerable<string> GetValue(DataTable valueData, string tblCd, string itemCd)
        {
            return valueData.Rows.Cast<DataRow>()
                .Where(r => r["TBL_FOM_CZITM_CD"].ToString() == tblCd && r["FOM_CZITM_CD"].ToString() == itemCd)
                .Select(r => r["VALUE"].ToString());
        }

        private static void AddFail(StringBuilder paramMsg, List<string> keyValue, string tblCd, string itemName)
        {
            if (paramMsg.Length > 0)
                paramMsg.Append(", ");

            paramMsg.Append(itemName);
            keyValue.Add(string.Format("{0}.{1}", tblCd, itemName));
        }
    }
}
