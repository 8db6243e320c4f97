using System;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;

namespace Elmetro.Di.Api.Util
{
    [Guid("1601D8A1-8641-4C4F-9630-045DB2099B13")]
    public class MessageUtil
    {
        private DataTable _data = new DataTable();

        public DataTable Data
        {
            get { return _data; }
        }

        /// <summary>
        /// Loads the code table from data\std_vld_elmetro.db; on failure _data keeps its previous
        /// contents.
        /// </summary>
        public void GetStdVldData()
        {
            StringBuilder queryString = new StringBuilder();
            DBUtil dbutil = new DBUtil();

            // 데이터베이스 경로
            string db_path = Path.Combine(System.Windows.Forms.Application.StartupPath);

            queryString.AppendLine("select * from TBL_COMM_ELMETRO");

            try
            {
                dbutil.ConnectionString = string.Format("Data Source={0}{1}", db_path, @"\data\std_vld_elmetro.db; Version = 3;");
                _data = dbutil.ExecuteReader(queryString.ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the code alone when the table is not loaded or has no row for it; otherwise
        /// "code : text", with args filled into the {n} placeholders of COMM_CD_NM.
        /// </summary>
        public string SetMessage(string code, params string[] args)
        {
            string msg = code;
            if (!_data.Columns.Contains("COMM_TY_CD") || !_data.Columns.Contains("COMM_CD"))
            {
                return msg;
            }

            // The code is placed in the filter expression unescaped, so a quote in code breaks the
            // Select.
            DataRow[] rows = _data.Select(string.Format("COMM_TY_CD = 'MSG_CD' and COMM_CD = '{0}'", code));

            if (rows.Length > 0)
            {
                msg = msg + " : " + string.Format(rows[0]["COMM_CD_NM"].ToString(), args);
            }
            return msg;
        }
    }
}
