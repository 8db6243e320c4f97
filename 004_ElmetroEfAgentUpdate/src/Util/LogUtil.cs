/*
 * Reads, deletes and writes rows of a Log table, and reads notices from TBIEF101, through DBUtil.
 * Every SQL statement is built as text, with quotes doubled by EscapeSqlText. The query and delete
 * methods use the ConnectionString given to the constructor. Both SaveErrorLog overloads ignore it
 * and write to data\fhira.db under the startup folder. Before writing, they compare the requested
 * level with WriteLogLevel from belrinex.exe.config. A level name that does not parse turns the
 * call into one ERROR row that reports the bad setting. Write errors are swallowed, and most query
 * errors return null.
 */
using Elmetro.Ef.Agent.Update.Control;
using Elmetro.Di.Api.Util;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Text;

namespace Elmetro.Ef.Agent.Update.Util
{
    public class LogUtil: IDisposable
    {
        /// <summary>
        /// Order matters: SaveErrorLog compares members by value, from ALL 0 up to OFF 6, and skips
        /// a message whose level is below the configured one. With WriteLogLevel WARN (3), an INFO
        /// (2) message is dropped and an ERROR (4) message is written. With OFF, only a message
        /// passed as "OFF" itself gets through.
        /// </summary>
        public enum LogLevel
        {
            ALL,
            DEBUG,
            INFO,
            WARN,
            ERROR,
            FATAL,
            OFF
        }

        /// <summary>
        /// Used only by the query and delete methods; the SaveErrorLog overloads build their own
        /// connection string.
        /// </summary>
        private string connectionString;
        public string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        private bool disposed = false;

        /// <summary>
        /// SaveErrorLog overwrites this with the WriteLogLevel text at the start of each call, so
        /// it carries nothing from one call to the next.
        /// </summary>
        private string baseLevel = string.Empty;

        /// <summary>
        /// Because this throws, every instance must come from the constructor that takes a
        /// connection string.
        /// </summary>
        public LogUtil()
        {
            throw new Exception("기본 생성자를 사용 할 수 없습니다.");
        }

        public LogUtil(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its '...' literal, e.g. O'Neil becomes
        /// O''Neil. Null stays null, which string.Format then writes as empty text.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public DataTable SelectAllLogsUseDataTable()
        {
            DBUtil dbutil = new DBUtil() { ConnectionString = this.ConnectionString };

            string commandText = "select *  from Log";
            
            // This method has no try block, so a DBUtil error reaches the caller, unlike the other
            // queries, which return null.
            return dbutil.ExecuteReader(commandText);
        }

        public DataTable SelectLogsUseDataTableOrderBYDate(DateTime frDate, DateTime toDate, int cboLog)
        {
            DBUtil dbutil = new DBUtil();
            dbutil.ConnectionString = this.ConnectionString;

            string commandText = string.Empty;

            // cboLog picks the logger filter. 0 takes every logger. 1 to 3 each add one further
            // logger name to 'Agent SystemTray' and 'ReferralManager'. Any other value leaves
            // commandText empty.
            if (cboLog == 0)
            {
                // The range runs from the start of frDate's day to 23:59:59 of toDate's day. It is
                // compared as text against the "yyyy-MM-dd HH:mm:ss.fff" form that SaveErrorLog
                // writes. "order by 2 desc" sorts descending on the table's second column.
                commandText
                = string.Format("select *  from Log where date between '{0}' and '{1} 23:59:59'  order by 2 desc "
                        , frDate.ToString("yyyy-MM-dd"), toDate.ToString("yyyy-MM-dd"));
            }
            else if(cboLog == 1)
            {
                 commandText
                = string.Format("select *  from Log where date between '{0}' and '{1} 23:59:59' and Logger  in ('Eform', 'Agent SystemTray', 'ReferralManager') order by 2 desc "
                        , frDate.ToString("yyyy-MM-dd"), toDate.ToString("yyyy-MM-dd"));
            }
            else if (cboLog == 2)
            {
                commandText
               = string.Format("select *  from Log where date between '{0}' and '{1} 23:59:59' and Logger in ('Agent','Agent SystemTray', 'ReferralManager') order by 2 desc "
                       , frDate.ToString("yyyy-MM-dd"), toDate.ToString("yyyy-MM-dd"));
            }
            else if (cboLog == 3)
            {
                commandText
               = string.Format("select *  from Log where date between '{0}' and '{1} 23:59:59' and Logger in ('Chuna','Agent SystemTray' , 'ReferralManager') order by 2 desc "
                       , frDate.ToString("yyyy-MM-dd"), toDate.ToString("yyyy-MM-dd"));
            }

            DataTable dt;
            try
            {
                dt = dbutil.ExecuteReader(commandText);
            }
            catch (Exception)
            {
                return null;
            }

            return dt;
        }

        /// <summary>
        /// 오류발생시 띄울 더블 로그 메시지
        /// </summary>
        /// <param name="frDate"></param>
        /// <param name="Maxid"></param>
        /// <returns></returns>
        public DataTable SelectDocLogUseDataTableOrderBYDateTime(DateTime frDate, string Maxid)
        {
            DBUtil dbutil = new DBUtil();
            dbutil.ConnectionString = this.ConnectionString;

            string commandText = string.Empty;

            // Returns one aggregate row: cnt counts ERROR rows whose id is above Maxid, and MAXID
            // is their highest id, or 0 when there are none. Maxid goes in as a quoted, escaped
            // string.
            commandText
            = string.Format("select * , count(id) as cnt, case when max(id) is null then 0 else max(id) end MAXID   from Log where Level = 'ERROR' and id > '{0}'  order by 2 desc ", EscapeSqlText(Maxid));

            DataTable dt;
            try
            {
                dt = dbutil.ExecuteReader(commandText);
            }
            catch (Exception)
            {
                return null;
            }

            return dt;
        }


        /// <summary>
        /// 알림건  조회
        /// </summary>
        /// <param name="frDate"></param>
        /// <param name="toDate"></param>
        /// <param name="ntfctysym"></param>
        /// <param name="servertype"></param>
        /// <returns></returns>
        public DataTable SelectNotice(DateTime frDate, DateTime toDate,string ntfctysym , string servertype)
        {
            DBUtil dbutil = new DBUtil();
            dbutil.ConnectionString = this.ConnectionString;

            string commandText = string.Empty;

            // ntfctysym arrives as codes already joined by "','". Splitting on that separator,
            // escaping each code and rejoining fits them inside in ( '{2}' ), so "01','03" yields
            // in ( '01','03' ). A null value leaves in ( '' ).
            string ntfcList = ntfctysym == null
                ? null
                : string.Join("','", ntfctysym.Split(new[] { "','" }, StringSplitOptions.None).Select(s => EscapeSqlText(s)).ToArray());

                // Rows with NTFC_TY_SYM '03' get one GUBUN label and all other rows get the
                // second. CRD_DT is compared with bare yyyy-MM-dd bounds, without the end-of-day
                // time that the Log queries add.
                commandText
                    = string.Format("SELECT   READ_CHECK , CRD_DT, CASE WHEN NTFC_TY_SYM = '03' THEN '개발자공지사항' ELSE '업무별 알림메시지' END AS GUBUN, ESS_PARA_DTL_TXT, REQ_DATA_NO, SHW_PARA_DTL_TXT  FROM   TBIEF101 WHERE CRD_DT BETWEEN '{0}' AND '{1}'  AND NTFC_TY_SYM  in ( '{2}' ) AND SERVER_TYPE = '{3}' ORDER BY 2 DESC ",
                        frDate.ToString("yyyy-MM-dd"), toDate.ToString("yyyy-MM-dd"), ntfcList, EscapeSqlText(servertype));

            DataTable dt;
            try
            {
                dt = dbutil.ExecuteReader(commandText);
            }
            catch (Exception)
            {
                return null;
            }

            return dt;
        }

        public void DeleteLogByDate(DateTime toDate)
        {
            DBUtil dbutil = new DBUtil();
            dbutil.ConnectionString = this.ConnectionString;

            // Removes rows whose date text sorts before toDate's day, so rows from toDate itself
            // stay. The statement runs through ExecuteReader.
            string commandText
                = string.Format("delete  from Log where date < '{0}' ", toDate.ToString("yyyy-MM-dd"));

            try
            {
                dbutil.ExecuteReader(commandText);
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception that carries only the message; the original
                // exception type and stack are not kept.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Log insert
        /// </summary>
        /// <param name="lstErrMsg"></param>
        /// <param name="logger"></param>
        /// <param name="level"></param>
        public void SaveErrorLog(List<string> lstErrMsg, string logger, string level = "ERROR")
        {
            DBUtil dbutil = new DBUtil();
            StringBuilder sbCommand = new StringBuilder();
            string commandText = string.Empty;

            // The write target is built from this folder: data\fhira.db next to the running
            // executable, whatever ConnectionString holds.
            string db_path = System.Windows.Forms.Application.StartupPath;

            List<int> lstSliceNum = new List<int>();

            LogLevel writeLogLevel = LogLevel.INFO;

            // The level is read from belrinex.exe.config on every call; when it is missing or
            // empty, INFO is used.
            baseLevel = GetAppConfig("WriteLogLevel");

            try
            {
                if (string.IsNullOrEmpty(baseLevel))
                {
                    writeLogLevel = LogLevel.INFO;
                }
                else
                {
                    // Enum.Parse here is case-sensitive, so "warn" throws and lands in the catch
                    // below; numeric text such as "3" parses as WARN.
                    writeLogLevel = (LogLevel)System.Enum.Parse(typeof(LogLevel), baseLevel);
                }

                // The caller's level is parsed the same way, so an unknown level name also sends
                // the call to the catch.
                if ((LogLevel)System.Enum.Parse(typeof(LogLevel), level) < writeLogLevel)
                {
                    return;
                }

                // Messages go out in slices of at most 500, which matches SQLite's default cap on
                // terms in one compound SELECT. For example, 1234 messages give slices of 500, 500
                // and 234, written as three INSERT statements. An empty list adds no slice and
                // leaves the command empty.
                int count = lstErrMsg.Count;
                int fullSlices = count / 500;
                int left = count % 500;

                for (int i = 0; i < fullSlices; i++)
                {
                    lstSliceNum.Add(500);
                }

                if (!left.Equals(0))
                {
                    lstSliceNum.Add(left);
                }

                for (int i = 0; i < lstSliceNum.Count; i++)
                {
                    // Each slice becomes one INSERT ... SELECT statement whose rows are joined by
                    // "union all" and closed by ";".
                    sbCommand.AppendLine("insert into Log (Date, Level, Logger, Exception, Message)");

                    for (int j = 0; j < lstSliceNum[i]; j++)
                    {
                        // The clock is read once and {6:000} gives three digits (5 ms shows as ".005"),
                        // so the text sorts as a true time.
                        DateTime now = DateTime.Now;
                        string date = string.Format("{0:00}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}.{6:000}"
                            , now.Year, now.Month, now.Day
                            , now.Hour, now.Minute, now.Second, now.Millisecond);

                        // j + 500 * i maps row j of slice i back to its message, so row 3 of slice
                        // 2 is message 1003. The Exception column is written as empty text; logger
                        // and message pass through EscapeSqlText.
                        sbCommand.Append(string.Format("select '{0}', '{1}', '{2}', '', '{3}' ", date, level, EscapeSqlText(logger), EscapeSqlText(lstErrMsg[j + (500 * i)])));

                        // No "union all" follows the last row of a slice, so the ";" comes right
                        // after a complete SELECT.
                        if (!j.Equals(lstSliceNum[i] - 1))
                        {
                            sbCommand.AppendLine("union all");
                        }
                    }

                    sbCommand.AppendLine(";");
                }

                commandText = sbCommand.ToString();
            }
            catch
            {
                sbCommand.AppendLine("insert into Log (Date, Level, Logger, Exception, Message)");

                DateTime now = DateTime.Now;
                string date = string.Format("{0:00}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}.{6:000}"
                    , now.Year, now.Month, now.Day
                    , now.Hour, now.Minute, now.Second, now.Millisecond);

                sbCommand.Append(string.Format("select '{0}', '{1}', '{2}', '', '{3}' ", date, LogLevel.ERROR.ToString(), EscapeSqlText(logger), "로그 레벨 설정(ALL, DEBUG, INFO, WARN, ERROR, FATAL, OFF)이 올바르지 않습니다."));
                sbCommand.AppendLine(";");

                commandText = sbCommand.ToString();
            }

            try
            {
                dbutil.ConnectionString = string.Format("Data Source={0}{1}", db_path, @"\data\fhira.db; Version = 3;");
                // The empty catch drops any connection or SQL failure, so logging never throws to
                // the caller and a lost write leaves no trace.
                dbutil.ExecuteNonQuery(commandText);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same flow as the list overload, for a single message and without slicing.
        /// </summary>
        public void SaveErrorLog(string errMsg, string logger, string level = "ERROR")
        {
            DBUtil dbutil = new DBUtil();
            StringBuilder sbCommand = new StringBuilder();
            string commandText = string.Empty;

            string db_path = System.Windows.Forms.Application.StartupPath;

            LogLevel writeLogLevel = LogLevel.INFO;

            baseLevel = GetAppConfig("WriteLogLevel");

            try
            {
                if (string.IsNullOrEmpty(baseLevel))
                {
                    writeLogLevel = LogLevel.INFO;
                }
                else
                {
                    writeLogLevel = (LogLevel)System.Enum.Parse(typeof(LogLevel), baseLevel);
                }

                if ((LogLevel)System.Enum.Parse(typeof(LogLevel), level) < writeLogLevel)
                {
                    return;
                }

                sbCommand.AppendLine("insert into Log (Date, Level, Logger, Exception, Message)");

                DateTime now = DateTime.Now;
                string date = string.Format("{0:00}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}.{6:000}"
                    , now.Year, now.Month, now.Day
                    , now.Hour, now.Minute, now.Second, now.Millisecond);
                // A null errMsg throws here and ends in the catch, which writes the level-setting
                // row instead of the message.
                string strMsg = errMsg.Replace("'", "''");
                sbCommand.Append(string.Format("select '{0}', '{1}', '{2}', '', '{3}' ", date, level, EscapeSqlText(logger), strMsg));
                sbCommand.AppendLine(";");

                commandText = sbCommand.ToString();
            }
            catch
            {
                sbCommand.AppendLine("insert into Log (Date, Level, Logger, Exception, Message)");

                DateTime now = DateTime.Now;
                string date = string.Format("{0:00}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}.{6:000}"
                    , now.Year, now.Month, now.Day
                    , now.Hour, now.Minute, now.Second, now.Millisecond);

                sbCommand.Append(string.Format("select '{0}', '{1}', '{2}', '', '{3}' ", date, LogLevel.ERROR.ToString(), EscapeSqlText(logger), "로그 레벨 설정(ALL, DEBUG, INFO, WARN, ERROR, FATAL, OFF)이 올바르지 않습니다."));
                sbCommand.AppendLine(";");

                commandText = sbCommand.ToString();
            }

            try
            {
                dbutil.ConnectionString = string.Format("Data Source={0}{1}", db_path, @"\data\fhira.db; Version = 3;");
                dbutil.ExecuteNonQuery(commandText);
            }
            catch
            {

            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases nothing; it only sets disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
            }

            this.disposed = true;
        }

        #region appSetting
        /// <summary>
        /// A blank configFile opens the running executable's own config; any other value is mapped
        /// as the path of an exe config file.
        /// </summary>
        private System.Configuration.Configuration OpenConfiguration(string configFile)
        {
            Configuration config = null;

            if (string.IsNullOrWhiteSpace(configFile))
            {
                config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            }
            else
            {
                config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap() { ExeConfigFilename = configFile }, ConfigurationUserLevel.None);
            }
            
            return config;
        }


        public string GetAppConfig(string key, string configfile)
        {
            Configuration config = OpenConfiguration(configfile);

            string configValue = string.Empty;

            // A missing key gives an empty string, which SaveErrorLog treats as INFO.
            if (config.AppSettings.Settings.AllKeys.Contains(key))
            {
                configValue = config.AppSettings.Settings[key].Value;
            }
            return configValue;
        }

        public string GetAppConfig(string key)
        {
            // Looks for belrinex.exe.config in the folder that Common.GetCurrentPath returns, so
            // SaveErrorLog reads WriteLogLevel from that file, not from the calling program's own
            // config.
            string currentPath = Common.GetCurrentPath();
            string agent_config_file = @"belrinex.exe.config";

            return GetAppConfig(key, string.Format(@"{0}\{1}", currentPath, agent_config_file));
        }
        #endregion
    }
}
