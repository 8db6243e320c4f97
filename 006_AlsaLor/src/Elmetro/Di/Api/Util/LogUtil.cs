/*
 * Reads and writes rows in a SQLite log database through DBUtil: paged searches over the Log and
 * TBIEF101 tables, token login and logout lookups, deletion of old rows, and writing log rows. The
 * query methods use ConnectionString and return a DataTable, and most turn any failure into null.
 * The SaveErrorLog overloads ignore ConnectionString; they build their connection string from the
 * startup folder and compare the requested level with the WriteLogLevel app setting before
 * inserting rows. Paged queries add a totCnt column with the total matching row count, so one
 * result can drive both a page of rows and a pager.
 */
using Elmetro.Di.Api.Model.Log;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Elmetro.Di.Api.Util
{
    /// <summary>
    /// 프로그램에 대한 로그를 작성
    /// </summary>
    [Guid("3282CDD3-1DB2-4173-B505-1AC2A60C76FF")]
    public class LogUtil : IDisposable
    {
        #region Global Variable
        /// <summary>
        /// Used only by the query and delete methods; SaveErrorLog builds its own connection
        /// string.
        /// </summary>
        private string connectionString;
        /// <summary>
        /// Set by Dispose(bool); nothing else reads it.
        /// </summary>
        private bool disposed;

        #endregion

        #region property

        /// <summary>
        /// DB 커넥션 정보 설정
        /// </summary>
        public string ConnectionString
        {
            get { return this.connectionString; }
            set { this.connectionString = value; }
        }

        /// <summary>
        /// Threshold used when WriteLogLevel is missing or empty; SaveErrorLog re-reads that
        /// setting into baseLevel on every call.
        /// </summary>
        private readonly LogLevel defaultLevel = LogLevel.INFO;
        private string baseLevel = string.Empty;

        #endregion

        #region Constructor

        /// <summary>
        /// Throws, so callers must pass a connection string; HttpUtil gets around this by creating
        /// its instance without a constructor.
        /// </summary>
        public LogUtil()
        {
            throw new Exception("기본 생성자를 사용 할 수 없습니다.");
        }

        /// <summary>
        /// The string is passed to DBUtil unchanged by each query method.
        /// </summary>
        public LogUtil(string connectionString)
        {
            this.ConnectionString = connectionString;
        }
        #endregion

        #region [Eform 공지사항 로그] 조회 관련
        /// <summary>
        /// Maps every Log row into DefaultLogDto through DBUtil's model mapping, with no filtering
        /// or paging.
        /// </summary>
        public List<DefaultLogDto> SelectAllLogsUseDTO()
        {
            List<DefaultLogDto> result = new List<DefaultLogDto>();

            DBUtil dbUtil = new DBUtil();
            dbUtil.ConnectionString = this.ConnectionString;
            result = dbUtil.ExecuteReaderModel<DefaultLogDto>("select *  from Log");

            return result;
        }

        public DataTable SelectAllLogsUseDataTable()
        {
            DataTable dt = null;

            DBUtil dbUtil = new DBUtil();
            dbUtil.ConnectionString = this.ConnectionString;
            dt = dbUtil.ExecuteReader("select *  from Log");

            return dt;
        }
        /// <summary>
        /// Values are placed into the SQL text, and every failure returns null rather than
        /// throwing.
        /// </summary>
        public DataTable SelectLogsUseDataTableOrderBYDate(DateTime frDate, DateTime toDate, int curPage, int recordCountPerPage, int cboLog)
        {
            DataTable result = null;

            try
            {
                DBUtil dbUtil = new DBUtil();
                dbUtil.ConnectionString = this.ConnectionString;

                string sql = string.Empty;
                // cboLog 0 means no logger filter; 1 to 3 each add one logger name alongside
                // 'Agent SystemTray' and 'ReferralManager'; any other value leaves sql empty.
                if (cboLog == 0)
                {
                    // The upper bound adds " 23:59:59" so rows from the last day are included when
                    // compared as text; LIMIT offset, count with curPage 3 and size 20 skips 40
                    // rows and returns rows 41 to 60, sorted on the second column descending.
                    sql = string.Format("select *, (select count(*) from Log where date between '{0}' and '{1} 23:59:59') totCnt from Log where date between '{0}' and '{1} 23:59:59' order by 2 desc LIMIT ({2} - 1) * {3}, {3}", frDate.ToString("yyyy-MM-dd"), toDate.ToString("yyyy-MM-dd"), curPage, recordCountPerPage);
                }
                else if (cboLog == 1)
                {
                    sql = string.Format("select *, (select count(*) from Log where date between '{0}' and '{1} 23:59:59' and Logger  in ('Eform', 'Agent SystemTray', 'ReferralManager')) totCnt from Log where date between '{0}' and '{1} 23:59:59' and Logger  in ('Eform', 'Agent SystemTray', 'ReferralManager') order by 2 desc LIMIT ({2} - 1) * {3}, {3}", frDate.ToString("yyyy-MM-dd"), toDate.ToString("yyyy-MM-dd"), curPage, recordCountPerPage);
                }
                else if (cboLog == 2)
                {
                    sql = string.Format("select *, (select count(*) from Log where date between '{0}' and '{1} 23:59:59' and Logger  in ('Agent', 'Agent SystemTray', 'ReferralManager')) totCnt from Log where date between '{0}' and '{1} 23:59:59' and Logger  in ('Agent', 'Agent SystemTray', 'ReferralManager') order by 2 desc LIMIT ({2} - 1) * {3}, {3}", frDate.ToString("yyyy-MM-dd"), toDate.ToString("yyyy-MM-dd"), curPage, recordCountPerPage);
                }
                else if (cboLog == 3)
                {
                    sql = string.Format("select *, (select count(*) from Log where date between '{0}' and '{1} 23:59:59' and Logger  in ('Chuna', 'Agent SystemTray', 'ReferralManager')) totCnt from Log where date between '{0}' and '{1} 23:59:59' and Logger  in ('Chuna', 'Agent SystemTray', 'ReferralManager') order by 2 desc LIMIT ({2} - 1) * {3}, {3}", frDate.ToString("yyyy-MM-dd"), toDate.ToString("yyyy-MM-dd"), curPage, recordCountPerPage);
                }

                // Every returned row carries the same totCnt, the full count of matches before
                // paging.
                result = dbUtil.ExecuteReader(sql);
            }
            catch
            {
                // Callers get null both for a failed query and for a database error, so null does
                // not mean an empty page.
                return null;
            }

            return result;
        }

        /// <summary>
        /// 위와 같은 로그 조회에 메시지 필터(포함 문자열)를 더한다. cboLog 1-3은 Eform/Agent/Chuna 로거.
        /// </summary>
        public DataTable SelectLogsUseDataTableOrderBYDate(DateTime frDate, DateTime toDate, int curPage, int recordCountPerPage, int cboLog, string message)
        {
            // Index matches cboLog: 1 is Eform, 2 Agent, 3 Chuna; slot 0 and out-of-range values
            // add no logger filter.
            string[] loggers = { null, "Eform", "Agent", "Chuna" };
            // The same where text is used twice, once in the count subquery and once in the main
            // query, so both use identical filters; IFNULL lets rows with a null Message match an
            // empty search.
            string where = " from Log where date between @frDate and @toDate and IFNULL(Message, '') like @message"
                         + (cboLog > 0 && cboLog < loggers.Length ? " and Logger in (@logger, 'Agent SystemTray', 'ReferralManager')" : "");

            try
            {
                DBUtil dbUtil = new DBUtil();
                dbUtil.ConnectionString = this.ConnectionString;

                // Values travel as SQLite parameters; a message of "abc" becomes the pattern
                // "%abc%", and a null message becomes "%%", which matches every row.
                return dbUtil.ExecuteReader("select *, (select count(*)" + where + ") totCnt" + where + " order by 2 desc LIMIT (@curPage - 1) * @size, @size",
                    new System.Data.SQLite.SQLiteParameter("@frDate", frDate.ToString("yyyy-MM-dd")),
                    new System.Data.SQLite.SQLiteParameter("@toDate", toDate.ToString("yyyy-MM-dd") + " 23:59:59"),
                    new System.Data.SQLite.SQLiteParameter("@message", "%" + (message ?? string.Empty) + "%"),
                    new System.Data.SQLite.SQLiteParameter("@logger", cboLog > 0 && cboLog < loggers.Length ? loggers[cboLog] : string.Empty),
                    new System.Data.SQLite.SQLiteParameter("@curPage", curPage),
                    new System.Data.SQLite.SQLiteParameter("@size", recordCountPerPage));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 위와 같은 공지 조회를 요양기관기호로 한정한다(YKIHO가 비어 있는 공지는 모든 기관에 보인다).
        /// </summary>
        public DataTable SelectNotice(DateTime frDate, DateTime toDate, int curPage, int recordCountPerPage, string ntfctysym, string servertype, string ykiho)
        {
            // Each comma-separated code gets its own parameter, named @ntfc0, @ntfc1 and so on in
            // order.
            var parameters = new List<System.Data.SQLite.SQLiteParameter>();
            var names = new List<string>();
            // A null or empty ntfctysym still yields one empty code, so the IN list is never
            // empty.
            foreach (string code in (ntfctysym ?? string.Empty).Split(','))
            {
                // Input "'03', '04'" gives @ntfc0 = 03 and @ntfc1 = 04, because spaces and single
                // quotes are trimmed from each code.
                names.Add("@ntfc" + names.Count);
                parameters.Add(new System.Data.SQLite.SQLiteParameter(names[names.Count - 1], code.Trim(' ', '\'')));
            }
            // IFNULL(YKIHO, @ykiho) = @ykiho lets notices with a null YKIHO match any institution
            // code and others match only their own; the date bounds have no time part, unlike the
            // Log queries.
            string where = " FROM TBIEF101 WHERE CRD_DT BETWEEN @frDate AND @toDate AND NTFC_TY_SYM IN (" + string.Join(", ", names) + ")"
                         + " AND SERVER_TYPE = @serverType AND IFNULL(YKIHO, @ykiho) = @ykiho";
            parameters.Add(new System.Data.SQLite.SQLiteParameter("@frDate", frDate.ToString("yyyy-MM-dd")));
            parameters.Add(new System.Data.SQLite.SQLiteParameter("@toDate", toDate.ToString("yyyy-MM-dd")));
            parameters.Add(new System.Data.SQLite.SQLiteParameter("@serverType", servertype ?? string.Empty));
            parameters.Add(new System.Data.SQLite.SQLiteParameter("@ykiho", ykiho ?? string.Empty));
            parameters.Add(new System.Data.SQLite.SQLiteParameter("@curPage", curPage));
            parameters.Add(new System.Data.SQLite.SQLiteParameter("@size", recordCountPerPage));

            try
            {
                DBUtil dbUtil = new DBUtil();
                dbUtil.ConnectionString = this.ConnectionString;

                // GUBUN labels type 03 and 04 with fixed captions and every other type with a
                // third one; totCnt counts matches before LIMIT.
                return dbUtil.ExecuteReader("SELECT READ_CHECK, CRD_DT, CASE WHEN NTFC_TY_SYM = '03' THEN '개발자 공지사항' WHEN NTFC_TY_SYM = '04' THEN '사용자 공지사항' ELSE '업무별 알림메시지' END AS GUBUN, ESS_PARA_DTL_TXT, REQ_DATA_NO, SHW_PARA_DTL_TXT, (SELECT COUNT(*)" + where + ") totCnt" + where + " ORDER BY 2 DESC LIMIT (@curPage - 1) * @size, @size", parameters.ToArray());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 아이디의 최대값과 현재 위치를 쿼바해 오류상황이 있는 컬럼수를 찾는다.
        /// </summary>
        /// <param name="frDate"></param>
        /// <param name="Maxid"></param>
        /// <returns></returns>
        public DataTable SelectDocLogUseDataTableOrderBYDateTime(DateTime frDate, string Maxid)
        {
            // frDate is not used by the query.
            DataTable result = null;

            try
            {
                DBUtil dbUtil = new DBUtil();
                dbUtil.ConnectionString = this.ConnectionString;
                // count and max make this an aggregate, so it returns one row: how many ERROR rows
                // have an id above Maxid, with MAXID 0 when none do. The comparison is against a
                // quoted string, and a null Maxid becomes an empty string.
                string sql = string.Format("select * , count(id) as cnt, case when max(id) is null then 0 else max(id) end MAXID   from Log where Level = 'ERROR' and id > '{0}'  order by 2 desc ", (Maxid ?? string.Empty).Replace("'", "''"));

                result = dbUtil.ExecuteReader(sql);
            }
            catch
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// 공지사항 로그 테이블에서 검식 조건에 만족하는 컬럼수를 확인후 마지막에'tatCnt'을 붙여 리턴한다.
        /// </summary>
        /// <param name="frDate"></param>
        /// <param name="toDate"></param>
        /// <param name="curPage"></param>
        /// <param name="recordCountPerPage"></param>
        /// <param name="ntfctysym"></param>
        /// <param name="servertype"></param>
        /// <returns></returns>
        public DataTable SelectNotice(DateTime frDate, DateTime toDate, int curPage, int recordCountPerPage, string ntfctysym, string servertype)
        {
            DataTable result = null;

            try
            {
                DBUtil dbUtil = new DBUtil();
                dbUtil.ConnectionString = this.ConnectionString;

                // Doubling single quotes keeps servertype inside its string literal in the SQL
                // text.
                servertype = (servertype ?? string.Empty).Replace("'", "''");
                // Codes are trimmed of spaces and quotes, escaped, and joined with "', '", so
                // input "03,04" becomes "03', '04" and fills IN ( '03', '04' ).
                ntfctysym = string.Join("', '", (ntfctysym ?? string.Empty).Split(',').Select(s => s.Trim(' ', '\'').Replace("'", "''")).ToArray());
                string sql = string.Format("SELECT READ_CHECK, CRD_DT, CASE WHEN NTFC_TY_SYM = '03' THEN '개발자 공지사항' WHEN NTFC_TY_SYM = '04' THEN '사용자 공지사항' ELSE '업무별 알림메시지' END AS GUBUN, ESS_PARA_DTL_TXT, REQ_DATA_NO, SHW_PARA_DTL_TXT, (SELECT COUNT(*) FROM   TBIEF101 WHERE CRD_DT BETWEEN '{0}' AND '{1}'  AND NTFC_TY_SYM  in ( '{4}' ) AND SERVER_TYPE = '{5}') totCnt FROM   TBIEF101 WHERE CRD_DT BETWEEN '{0}' AND '{1}'  AND NTFC_TY_SYM  in ( '{4}' ) AND SERVER_TYPE = '{5}' ORDER BY 2 DESC LIMIT ({2} - 1) * {3}, {3}", frDate.ToString("yyyy-MM-dd"), toDate.ToString("yyyy-MM-dd"), curPage, recordCountPerPage, ntfctysym, servertype);

                result = dbUtil.ExecuteReader(sql);
            }
            catch
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// 기준시각 이후의 토큰 로그인 로그를 조회한다. 없으면 null.
        /// </summary>
        public DataTable SelectTokenLogUseDataTableOrderBYDateTime(DateTime frDate)
        {
            // Matches the exact message text; any change to the wording the Token logger writes
            // breaks this lookup.
            return SelectTokenLog(frDate, "Token Create Ok!");
        }

        /// <summary>
        /// 기준시각 이후의 토큰 로그아웃 로그를 조회한다. 없으면 null.
        /// </summary>
        public DataTable SelectTokenLogOutUseDataTableOrderBYDateTime(DateTime frDate)
        {
            return SelectTokenLog(frDate, "Token LogOut Ok!");
        }

        /// <summary>
        /// Returns null both when nothing matches and when the query fails, so callers cannot tell
        /// the two apart.
        /// </summary>
        private DataTable SelectTokenLog(DateTime frDate, string message)
        {
            try
            {
                DBUtil dbUtil = new DBUtil();
                dbUtil.ConnectionString = this.ConnectionString;

                // frDate is compared as "yyyy-MM-dd HH:mm:ss" text against the Date column, with
                // the newest id first.
                DataTable result = dbUtil.ExecuteReader("select * from Log where Logger = 'Token' and Message = @message and Date >= @frDate order by id desc",
                    new SQLiteParameter("@message", message), new SQLiteParameter("@frDate", frDate.ToString("yyyy-MM-dd HH:mm:ss")));

                // An empty result becomes null, matching the summaries of the two public wrappers.
                return result.Rows.Count > 0 ? result : null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Removes rows strictly before the start of toDate's day, because the bound has no time
        /// part.
        /// </summary>
        public void DeleteLogByDate(DateTime toDate)
        {
            try
            {
                DBUtil dbUtil = new DBUtil();
                dbUtil.ConnectionString = this.ConnectionString;

                // The date is fixed-format text produced by ToString, so no user text reaches this
                // SQL.
                string sql = string.Format("delete  from Log where date < '{0}' ", toDate.ToString("yyyy-MM-dd"));
                dbUtil.ExecuteReader(sql);
            }
            catch (Exception e)
            {
                // Only the message is kept; the original exception type and stack trace are not.
                throw new Exception(e.Message);
            }
        }
        #endregion

        #region [Eform 애플리케이션 로그] 생성 관련

        /// <summary>
        /// 데이터 베이스 기록
        /// INFO, DEBUG
        /// </summary>
        /// <param name="lstErrMsg">기록할 로그 메시지</param>
        /// <param name="level">로그 발생 레벨[INFO, DEBUG]</param>
        /// <returns></returns>
        public void SaveErrorLog(List<string> lstErrMsg, string logger, string level = "ERROR")
        {
            // Shared body for writing several messages; each message becomes one Log row with the
            // same level and logger.
            DBUtil du = new DBUtil();

            StringBuilder sb = new StringBuilder();
            string query = string.Empty;
            //실행파일 경로 : Application.StartupPath

            string path = Application.StartupPath;

            // Logger is escaped here because it is concatenated into the SQL below.
            logger = (logger ?? string.Empty).Replace("'", "''");

            //로그레벨 용
            baseLevel = ConfigurationManager.AppSettings["WriteLogLevel"];

            List<int> lstCnt = new List<int>();

            try
            {
                //로그레벨 int 와 enum 표준 비교값
                LogLevel baseLogLevel;
                // A missing or empty WriteLogLevel setting falls back to defaultLevel.
                if (string.IsNullOrEmpty(baseLevel))
                {
                    baseLogLevel = defaultLevel;
                }
                else
                {
                    // A setting that is not a LogLevel name throws here, and the catch below
                    // writes a single ERROR row about the bad setting instead of the messages.
                    baseLogLevel = (LogLevel)System.Enum.Parse(typeof(LogLevel), this.baseLevel);
                }

                //로그레벨이 인풋 레벨보다 높으면 리턴
                if ((LogLevel)System.Enum.Parse(typeof(LogLevel), level) < baseLogLevel)
                {
                    // Levels compare by declaration order; with WriteLogLevel INFO, a DEBUG
                    // message (1 < 2) is dropped and WARN is written.
                    return;
                }

                int totalCnt = lstErrMsg.Count;

                // Rows are inserted in statements of at most 500 rows; 1234 messages give counts
                // [500, 500, 234], i.e. three INSERT ... SELECT statements. An empty list produces
                // no statements and an empty query.
                int quoCnt = totalCnt / 500;
                int remCnt = totalCnt % 500;

                for (int i = 0; i < quoCnt; i++)
                {
                    lstCnt.Add(500);
                }

                if (!remCnt.Equals(0))
                {
                    lstCnt.Add(remCnt);
                }



                // Message index j + 500 * i walks the list in order across chunks, e.g. chunk 1, j
                // 0 reads index 500.
                for (int i = 0; i < lstCnt.Count; i++)
                {
                    sb.AppendLine("insert into Log (Date, Level, Logger, Exception, Message)");

                    for (int j = 0; j < lstCnt[i]; j++)
                    {

                        // The literal two-character text \0 and real NUL characters are removed,
                        // and quotes are doubled so the message stays inside its SQL string
                        // literal.
                        string errMsg = lstErrMsg[j + 500 * i].Replace("\\0", "");
                        errMsg = errMsg.Replace("\0", "");
                        errMsg = errMsg.Replace("'", "''");

                        DateTime now = DateTime.Now;
                        // Timestamp text is year-month-day hour:minute:second.millisecond, with
                        // two-digit padding and three digits for milliseconds; it is taken per
                        // row, so rows in one call can differ.
                        string date = string.Format("{0:00}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}.{6:000}", now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, now.Millisecond);

                        sb.Append("select '" + date + "', '" + level + "', '" + logger + "', '', '" + errMsg + "'");
                        // Each row is a SELECT joined by UNION ALL, with none after the last row
                        // of a chunk, so one INSERT takes the whole chunk.
                        if (!j.Equals(lstCnt[i] - 1))
                        {
                            sb.AppendLine("union all");
                        }
                    }

                    sb.AppendLine(";");
                }


                query = sb.ToString();
            }
            catch
            {
                // Reached on any failure above, including a bad level name or a null list; the
                // original messages are lost and one fixed ERROR row is written in their place.
                sb.AppendLine("insert into Log (Date, Level, Logger, Exception, Message)");


                DateTime now = DateTime.Now;
                string date = string.Format("{0:00}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}.{6:000}", now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, now.Millisecond);

                sb.Append(string.Format("select '{0}', '{1}', '{2}', '', '{3}' ", date, "ERROR", logger, "로그 레벨 설정(ALL, DEBUG, INFO, WARN, ERROR, FATAL, OFF)이 올바르지 않습니다."));

                sb.AppendLine(";");


                query = sb.ToString();
            }


            try
            {
                // Always writes to data\fhira.db under the application startup folder, whatever
                // ConnectionString holds; a failure here is swallowed, so logging never throws to
                // the caller.
                du.ConnectionString = string.Format(@"Data Source={0}{1}", path, @"\data\fhira.db; Version = 3;");
                du.ExecuteNonQuery(query);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Single-message form of the overload above, with the same level check, escaping, fallback
        /// row and database path.
        /// </summary>
        public void SaveErrorLog(string errMsg, string logger, string level = "ERROR")
        {
            DBUtil du = new DBUtil();

            StringBuilder sb = new StringBuilder();
            string query = string.Empty;
            //실행파일 경로 : Application.StartupPath

            string path = Application.StartupPath;

            logger = (logger ?? string.Empty).Replace("'", "''");

            //로그레벨 용
            baseLevel = ConfigurationManager.AppSettings["WriteLogLevel"];

            try
            {
                //로그레벨 int 와 enum 표준 비교값
                LogLevel baseLogLevel;
                if (string.IsNullOrEmpty(baseLevel))
                {
                    baseLogLevel = defaultLevel;
                }
                else
                {
                    baseLogLevel = (LogLevel)System.Enum.Parse(typeof(LogLevel), this.baseLevel);
                }

                //로그레벨이 인풋 레벨보다 높으면 리턴
                if ((LogLevel)System.Enum.Parse(typeof(LogLevel), level) < baseLogLevel)
                {
                    return;
                }



                sb.AppendLine("insert into Log (Date, Level, Logger, Exception, Message)");

                DateTime now = DateTime.Now;
                string date = string.Format("{0:00}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}.{6:000}", now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, now.Millisecond);

                // A null errMsg throws here and ends up as the fallback row about the log level
                // setting.
                string msgConvert = errMsg.Replace("\\0", "");
                msgConvert = msgConvert.Replace("\0", "");
                msgConvert = msgConvert.Replace("'", "''");

                sb.Append("select '" + date + "', '" + level + "', '" + logger + "', '', '" + msgConvert + "'");

                sb.AppendLine(";");


                query = sb.ToString();
            }
            catch
            {
                // This fallback row names the level setting even when the failure came from a null
                // message.
                sb.AppendLine("insert into Log (Date, Level, Logger, Exception, Message)");


                DateTime now = DateTime.Now;
                string date = string.Format("{0:00}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}.{6:000}", now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, now.Millisecond);

                sb.Append(string.Format("select '{0}', '{1}', '{2}', '', '{3}' ", date, "ERROR", logger, "로그 레벨 설정(ALL, DEBUG, INFO, WARN, ERROR, FATAL, OFF)이 올바르지 않습니다."));

                sb.AppendLine(";");

                query = sb.ToString();
            }


            try
            {
                // Database errors are ignored, so a missing data folder or a locked file silently
                // drops the row.
                du.ConnectionString = string.Format(@"Data Source={0}{1}", path, @"\data\fhira.db; Version = 3;");
                du.ExecuteNonQuery(query);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 로그 생성 레벨
        /// </summary>
        public enum LogLevel
        {
            /// <summary>
            /// Declaration order sets the values 0 to 6 that SaveErrorLog compares; reordering
            /// members changes which messages get filtered out.
            /// </summary>
            ALL,
            DEBUG,
            INFO,
            WARN,
            ERROR,
            FATAL,
            OFF
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only records that disposal happened; no resources are held.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
            }

            // Set on every call, so repeated Dispose calls are harmless.
            disposed = true;
        }
        #endregion
    }
}
