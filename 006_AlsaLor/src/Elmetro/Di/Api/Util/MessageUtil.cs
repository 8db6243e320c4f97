/*
 * Loads two SQLite data sets from the data folder under the startup path. GetStdVldData fills Data
 * from TBL_COMM_ELMETRO in std_vld_elmetro.db, and SetMessage then turns a message code into "code
 * : text" using that table. GetFreeData separately reads every table of data\<Ykiho>.db into
 * DsData, with Ykiho decrypted from the executable's config. It records the outcome in IsConnected
 * and StrErrMsg. The two halves share no state.
 */
using System;
using System.Configuration;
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
        /// <summary>
        /// Starts with no columns, so SetMessage returns the bare code until a load succeeds.
        /// </summary>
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
            string db_path = System.Windows.Forms.Application.StartupPath;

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

        public string SetMessage(string code, params string[] args)
        {
            string msg = code;
            // Guards against a table that lacks the two filter columns, such as the empty starting
            // table, where Select would throw.
            if (!_data.Columns.Contains("COMM_TY_CD") || !_data.Columns.Contains("COMM_CD"))
            {
                return msg;
            }

            DataRow[] rows = _data.Select(string.Format("COMM_TY_CD = 'MSG_CD' and COMM_CD = '{0}'", code));

            if (rows.Length > 0)
            {
                // Only the first matching row is used, and COMM_CD_NM is a format string. Code
                // "E1" with text "{0} missing" and args "id" gives "E1 : id missing". A
                // placeholder beyond the given args makes string.Format throw.
                msg = msg + " : " + string.Format(rows[0]["COMM_CD_NM"].ToString(), args);
            }
            return msg;
        }

        /// <summary>
        /// GetFreeData is the only method that sets these three fields.
        /// </summary>
        private DataSet _dsData = null;
        private string _strErrMsg = string.Empty;
        private bool _isConnected = false;

        /// <summary>
        /// 표준유효성 데이터 (data\{요양기관기호}.db 의 테이블들)
        /// </summary>
        public DataSet DsData
        {
            get { return _dsData; }
        }

        public string StrErrMsg
        {
            get { return _strErrMsg; }
        }

        public bool IsConnected
        {
            get { return _isConnected; }
        }

        /// <summary>
        /// Stays true while an earlier load's tables remain, even if the latest GetFreeData failed
        /// and IsConnected is false.
        /// </summary>
        public bool HasFreeData
        {
            get { return _dsData != null && _dsData.Tables.Count > 0; }
        }

        /// <summary>
        /// 에이전트가 내려받은 표준유효성 데이터(data\{Ykiho}.db)의 테이블을 모두 DsData 에 읽는다.
        /// </summary>
        public void GetFreeData()
        {
            DBUtil dbutil = new DBUtil();
            string db_path = System.Windows.Forms.Application.StartupPath;

            try
            {
                // 토큰 발급시 저장된 값을 읽도록 config 파일에서 직접 읽는다.
                KeyValueConfigurationElement saved = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["Ykiho"];
                string ykiho = EncryptionUtil.DecryptStringFromBytes(saved == null ? null : saved.Value);
                string db_file = string.Format(@"{0}\data\{1}.db", db_path, ykiho);
                // A blank decrypted value or an absent file throws here and ends in the catch,
                // which sets StrErrMsg and makes IsConnected false.
                if (string.IsNullOrEmpty(ykiho) || !File.Exists(db_file))
                {
                    throw new FileNotFoundException("표준유효성 데이터가 없습니다.", db_file);
                }

                dbutil.ConnectionString = string.Format("Data Source={0}; Version = 3;", db_file);
                DataSet ds = new DataSet();
                foreach (DataRow row in dbutil.ExecuteReader("select name from sqlite_master where type = 'table'").Rows)
                {
                    string name = row["name"].ToString();
                    // Each name from sqlite_master is quoted as an identifier with inner double
                    // quotes doubled, so a table named a"b is read as "a""b".
                    DataTable table = dbutil.ExecuteReader(string.Format("select * from \"{0}\"", name.Replace("\"", "\"\"")));
                    table.TableName = name;
                    ds.Tables.Add(table);
                }

                // DsData is replaced only after every table has loaded; a failure midway keeps the
                // previous DataSet.
                _dsData = ds;
                _strErrMsg = string.Empty;
                _isConnected = true;
            }
            catch (Exception e)
            {
                _strErrMsg = e.Message;
                _isConnected = false;
            }
        }
    }
}
