/*
 * Lists the notification settings as a DataTable, one row per entry in the fixed name-and-key
 * table, with each current appSettings value read at call time.
 */
using System.Configuration;
using System.Data;

namespace Elmetro.Di.Agent.Util
{
    /// <summary>
    /// 알림메시지 수신 환경설정 목록: 표시 이름, appSettings 키, 현재 값(Y/N).
    /// </summary>
    public class ConfigurationMethod
    {
        /// <summary>
        /// Each row pairs a display name (column 0) with its appSettings key (column 1), and row
        /// order becomes table row order.
        /// </summary>
        private static readonly string[,] items =
        {
            { "심사조정(건강보험)", "Doc.TypeSq1Rvd" },
            { "심사조정(자동차보험)", "Doc.TypeSq1RvdTA" },
            { "보완요청(건강보험)", "Doc.TypeSupplement" },
            { "보완요청(자동차보험)", "Doc.TypeSupplementTA" },
            { "이의신청(건강보험)", "Doc.TypeDissent" },
            { "이의신청(자동차보험)", "Doc.TypeDissentTA" },
            { "평가자료", "Doc.TypeAssessment" },
            { "진료비", "Doc.TypeMedicalfee" },
            { "진료의뢰회송", "Doc.TypeDiReqSdbk" },
            { "비급여(3종)", "Doc.TypeNdrgKnd3" },
            { "비급여 평가", "Doc.TypeNdrgAsm" },
        };

        public DataTable ConfigurationDataTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("ConfigurationName");
            table.Columns.Add("ConfigurationKey");
            table.Columns.Add("ConfigurationValue");

            for (int i = 0; i < items.GetLength(0); i++)
            {
                // Only an exact "Y" counts as on: a missing key, "y" or "Yes" all yield "N".
                table.Rows.Add(items[i, 0], items[i, 1], ConfigurationManager.AppSettings[items[i, 1]] == "Y" ? "Y" : "N");
            }
            return table;
        }
    }
}
