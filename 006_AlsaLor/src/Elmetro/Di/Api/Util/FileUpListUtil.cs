/*
 * Keeps the local SQLite list of upload jobs in table TBIEU101, keyed by CRD_NO, whose values are
 * compared against yyyyMMddHHmmss strings. Each query or update builds its SQL, creates a new
 * DBUtil bound to ConnectionString, and runs the statement. Before that, SetConnectionString fills
 * an empty ConnectionString with the default database under the startup folder. The two read
 * methods first call RollingData, which deletes rows with STAT_CD 'OK' that are older than the
 * configured number of days. Query failures are printed to the console and returned as a null
 * table or false. The enums and their static helpers map business modes, upload modes and states
 * to display labels and codes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using Elmetro.Di.Api.Model.File;
using Newtonsoft.Json.Linq;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using Elmetro.Di.Api.Model.Response;
using Elmetro.Di.Api.Model.Validation;
using Elmetro.Di.Api.Enum;
using Elmetro.Di.Api.Extension;
using Newtonsoft.Json;

namespace Elmetro.Di.Api.Util
{
    /// <summary>
    /// Only the constructor that takes a connection string is usable; the parameterless one throws.
    /// </summary>
    [Guid("8BA86FAD-33E7-478E-9EC1-BF79339492B7")]
    public class FileUpListUtil : IDisposable
    {
        /// <summary>
        /// 업무구분 
        /// </summary>
        public enum BizMode
        {
            REQSDBK,
            EFORM
        }
        /// <summary>
        /// Display label for each BizMode; an undefined value such as (BizMode)5 gives an empty
        /// string.
        /// </summary>
        public static string BizModeStr(BizMode value)
        {
            string result = "";
            switch (value)
            {
                case BizMode.REQSDBK:
                    result = "의뢰회송";
                    break;
                case BizMode.EFORM:
                    result = "기타";
                    break;
            }
            return result;
        }

        /// <summary>
        /// The inverse of BizModeEnum: REQSDBK gives "09", EFORM gives "00", and anything undefined
        /// gives an empty string.
        /// </summary>
        public static string BizModeCode(BizMode value)
        {
            string result = "";
            switch (value)
            {
                case BizMode.REQSDBK:
                    result = "09";
                    break;
                case BizMode.EFORM:
                    result = "00"; 
                    break;
            }
            return result;
        }

        /// <summary>
        /// Any string other than "09" or "00", null included, falls back to REQSDBK. A round trip
        /// through BizModeCode returns the same value for both defined modes.
        /// </summary>
        public static BizMode BizModeEnum(string value)
        {
            BizMode result = BizMode.REQSDBK;
            switch (value)
            {
                case "09":
                    result = BizMode.REQSDBK;
                    break;
                case "00":
                    result = BizMode.EFORM;
                    break;
            }
            return result;
        }


        /// <summary>
        /// 업무구분 
        /// </summary>
        public enum FileUpMode
        {
            REQ,
            SDBK,
            EFORM
        }
        /// <summary>
        /// Label for each FileUpMode; a value outside REQ, SDBK and EFORM gives an empty string.
        /// </summary>
        public static string FileUpModeStr(FileUpMode value)
        {
            string result = "";
            switch (value)
            {
                case FileUpMode.REQ:
                    result = "의뢰";
                    break;
                case FileUpMode.SDBK:
                    result = "회송";
                    break;
                case FileUpMode.EFORM:
                    result = "기타";
                    break;
            }
            return result;
        }


        public enum FileUpState
        {
            READY,
            COPY,
            REGIST,
            TRANS,
            UPLOAD,
            FAIL,
            OK
        }
        /// <summary>
        /// Label for each of the seven states; an undefined value gives an empty string.
        /// </summary>
        public static string FileUpStateStr(FileUpState value)
        {
            string result = "";
            switch (value)
            {

                case FileUpState.READY:
                    result = "대기중";
                    break;
                case FileUpState.COPY:
                    result = "복사됨";
                    break;
                case FileUpState.REGIST:
                    result = "예약됨";
                    break;
                case FileUpState.TRANS:
                    result = "전송중";
                    break;
                case FileUpState.UPLOAD:
                    result = "처리중";
                    break;
                case FileUpState.FAIL:
                    result = "실패"; 
                    break;
                case FileUpState.OK:
                    result = "성공"; 
                    break;
            }
            return result;
        }
        private string connectionString;


        /// <summary>
        /// Cached Rolling.Day setting, kept as text. While empty, RollingData has not yet read the
        /// configuration; once set, it is reused for the life of the instance.
        /// </summary>
        private string rollingDay = string.Empty;
        private bool disposed;

        /// <summary>
        /// SQLite 파일경로와 
        /// </summary>
        public string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        /// <summary>
        /// SQLite 파일 접속정보 조회
        /// </summary>
        public string GetConnectionString()
        {
            // Builds "Data Source=<startup folder>\data\<database file>; Version = 3;", so the
            // database sits in a data subfolder next to the running executable.
            return string.Format(@"Data Source={0}{1}", Application.StartupPath, @"\data\fileup_elmetro.db; Version = 3;");
        }

        /// <summary>
        /// SQLite 파일 접속정보 세팅
        /// </summary>
        public void SetConnectionString()
        {
            // Fills ConnectionString only when it is null or empty, so a value given to the
            // constructor is kept.
            string connectionString = GetConnectionString();
            if (string.IsNullOrEmpty(this.ConnectionString))
                this.ConnectionString = connectionString;
        }

        /// <summary>
        /// 파일 캐싱 경로 조회
        /// </summary>
        public string GetFileCashingPath()
        {
            // Returns the fileup subfolder of the startup folder, with no trailing backslash.
            return string.Format(@"{0}\{1}", Application.StartupPath, "fileup");
        }

        public FileUpListUtil()
        {
            throw new Exception("기본 생성자를 사용 할 수 없습니다."); 
        }
        public FileUpListUtil(string connectionString)
        {
            this.ConnectionString = connectionString;
        }
        /// <summary>
        /// Dispose(true) then suppresses finalization. The instance holds no open connection,
        /// because each method opens and closes its own through DBUtil.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
            }
            disposed = true;
        }

        /// <summary>
        /// Rolling Day 셋팅값을 조회하여 해당일수 지난 파일 데이타를 제거 합니다.
        /// </summary>
        private void RollingData()
        {
            if (rollingDay == null || rollingDay == string.Empty)
            {
                // Reads Rolling.Day from the appSettings of the upload executable's configuration
                // file in the startup folder; a missing key or an empty value falls back to 7.
                string rollingDayTemp = ConfigurationManager.OpenExeConfiguration(string.Format(@"{0}\{1}", Application.StartupPath, @"Elmetro.Di.FileUpload.exe")).AppSettings.Settings["Rolling.Day"]?.Value;
                if (!string.IsNullOrEmpty(rollingDayTemp))
                {
                    rollingDay = rollingDayTemp;
                }
                else
                {
                    rollingDay = "7";
                }
                Console.WriteLine("Rolling.Day = " + rollingDay);
            }


            DBUtil dbUtil = new DBUtil();

            dbUtil.ConnectionString = ConnectionString;

            var sb = new StringBuilder();
            var sql = string.Empty;

            // A non-numeric setting makes Convert.ToInt32 throw FormatException here. This is
            // outside the try below, so the exception propagates to the calling read method.
            int iRollingDay = Convert.ToInt32(rollingDay);
            Console.WriteLine(iRollingDay);
            DateTime todayTemp = DateTime.Now;
            Console.WriteLine(todayTemp.ToString("yyyy-MM-dd"));
            // The cutoff is the end of the day rollingDay days ago. Run on the 10th with 7:
            // rollTemp falls on the 3rd and the cutoff is that day at 235959. OK rows from the 3rd
            // and earlier are deleted, and those from the 4th to the 10th stay.
            DateTime rollTemp = todayTemp.AddDays(-iRollingDay);
            Console.WriteLine(rollTemp.ToString("yyyyMMdd235959"));

            // The cutoff goes into the SQL unquoted, as a 14-digit number. Only rows whose STAT_CD
            // is 'OK' are removed; rows in any other state are kept whatever their age.
            sb.Append(string.Format(@"DELETE FROM {0} {1} WHERE CRD_NO < {2} AND STAT_CD = 'OK'",
                                                "  TBIEU101  ",
                                                "",
                                                 rollTemp.ToString("yyyyMMdd235959")
                                     )
                      );

            sql = sb.ToString();
            Console.WriteLine(sql);
            try
            {
                // The DELETE runs through ExecuteReader; errors are printed and swallowed, so a
                // failed purge does not stop the caller's query.
                dbUtil.ExecuteReader(sql);
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
        }
        /// <summary>
        /// Table에 조회하여 ResultObject로 변환 
        /// </summary>
        /// <returns></returns>
        public DataTable SelectAllRowsUseDataTable()
        {
            // Purges old OK rows before reading. Rows come back newest CRD_DT first, or null when
            // the query fails.
            SetConnectionString();
            RollingData();
            DBUtil dbUtil = new DBUtil();

            dbUtil.ConnectionString = ConnectionString;


            try
            {
                return dbUtil.ExecuteReader("SELECT * FROM  TBIEU101  ORDER BY CRD_DT DESC");
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
            return null;
        }

        public DataTable SelectFileUploadList(DateTime frDate, DateTime toDate, int curPage, int recordCountPerPage,string selectIndex)
        {
            SetConnectionString();
            RollingData();

            DBUtil dbUtil = new DBUtil();

            dbUtil.ConnectionString = ConnectionString;

            var sb = new StringBuilder();
            var sql = string.Empty;

            var statcd = string.Empty;
            var parameters = new List<SQLiteParameter>();
            // A null selectIndex also passes this test, since null is not string.Empty, and then
            // filters on an empty STAT_CD.
            if (selectIndex != string.Empty)
            {
                // The fragment ends in AND so it can stand before the CRD_NO condition. @statCd
                // appears in both the count subquery and the main query, and the one parameter
                // binds both.
                statcd = " STAT_CD = @statCd AND ";
                parameters.Add(new SQLiteParameter("@statCd", selectIndex ?? string.Empty));
            }

            // totCnt counts every row in the date range and state regardless of paging, and is
            // repeated on each returned row. The dates become '…000000' and '…235959', so the
            // string BETWEEN includes both whole days.
            sb.Append(string.Format(@"SELECT * , (SELECT COUNT(*) FROM  TBIEU101  WHERE {2} CRD_NO BETWEEN '{0}' AND '{1}') totCnt ",
                                                frDate.ToString("yyyyMMdd000000"),
                                                toDate.ToString("yyyyMMdd235959"),
                                                statcd
                                     )
                      );
            sb.Append(string.Format(@"FROM TBIEU101 WHERE {2} CRD_NO BETWEEN '{0}' AND '{1}' ",
                                                frDate.ToString("yyyyMMdd000000"),
                                                toDate.ToString("yyyyMMdd235959"),
                                                statcd
                                               )
                      );
            // ORDER BY 2 sorts on the table's second column. The LIMIT clause takes an offset and
            // a count: curPage 3 with recordCountPerPage 10 gives LIMIT (3 - 1) * 10, 10, which
            // skips 20 rows and returns rows 21 to 30.
            sb.Append(string.Format(@"ORDER BY 2 DESC LIMIT ({0} - 1) * {1}, {1} ", curPage, recordCountPerPage));

            sql = sb.ToString();
            //목록 데이타 조회 
            try
            {
                return dbUtil.ExecuteReader(sql, parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
            return null;
        }

        public bool DeleteFileUploadList(string crdNo)
        {
            bool result = false;

            // Unlike the read methods, this method and the update methods do not call RollingData.
            SetConnectionString();
            DBUtil dbUtil = new DBUtil();

            dbUtil.ConnectionString = ConnectionString;

            var sb = new StringBuilder();
            var sql = string.Empty;

            var parameters = new List<SQLiteParameter>();
            var parameterNames = new List<string>();
            // crdNo is a comma-separated list. Each item is trimmed, one pair of surrounding
            // single quotes is removed, doubled quotes are collapsed, and empty items are dropped.
            // For example, "'A', B ,,'C''D'" yields A, B and C'D, bound as @crdNo0, @crdNo1 and
            // @crdNo2.
            foreach (string item in (crdNo ?? string.Empty).Split(','))
            {
                string value = item.Trim();
                if (value.Length >= 2 && value.StartsWith("'") && value.EndsWith("'"))
                {
                    value = value.Substring(1, value.Length - 2).Replace("''", "'");
                }
                if (value.Length == 0)
                {
                    continue;
                }
                string parameterName = "@crdNo" + parameters.Count;
                parameterNames.Add(parameterName);
                parameters.Add(new SQLiteParameter(parameterName, value));
            }

            // A null or all-empty crdNo leaves the IN list empty, which SQLite accepts; nothing is
            // deleted and the method still returns true.
            sb.Append(string.Format(@"DELETE FROM {0} {1} WHERE CRD_NO IN ({2})",
                                                "  TBIEU101  ",
                                                "",
                                                string.Join(", ", parameterNames)
                                     )
                      );
            sql = sb.ToString();
            try
            {
                dbUtil.ExecuteReader(sql, parameters.ToArray());
                // true only means the statement ran without an exception, not that any row was
                // deleted.
                result = true;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
            return result;
        }


        public bool UpdateFileUploadState(string crdNo, string statCd, string statTy)
        {
            bool result = false;

            SetConnectionString();
            DBUtil dbUtil = new DBUtil();

            dbUtil.ConnectionString = ConnectionString;

            var sb = new StringBuilder();
            var sql = string.Empty;

            sb.Append(string.Format(@"UPDATE {0} {1} SET ",
                                                "  TBIEU101  ",
                                                ""
                                     )
                      );
            sb.Append(@"STAT_CD = @statCd, ");
            sb.Append(@"STAT_TY = @statTy ");
            sb.Append(@"WHERE CRD_NO = @crdNo");


            sql = sb.ToString();
            try
            {
                dbUtil.ExecuteReader(sql,
                                     new SQLiteParameter("@statCd", statCd ?? string.Empty),
                                     new SQLiteParameter("@statTy", statTy ?? string.Empty),
                                     new SQLiteParameter("@crdNo", crdNo ?? string.Empty));
                // As with the delete, true only means no exception, so a CRD_NO that matches no
                // row still returns true. Null arguments are bound as empty strings.
                result = true;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
            return result;
        }

        public bool UpdateFileUploadRetry(string crdNo, string tryCnt)
        {
            bool result = false;

            SetConnectionString();
            DBUtil dbUtil = new DBUtil();

            dbUtil.ConnectionString = ConnectionString;

            var sb = new StringBuilder();
            var sql = string.Empty;

            sb.Append(string.Format(@"UPDATE {0} {1} SET ",
                                                "  TBIEU101  ",
                                                ""
                                     )
                      );
            // tryCnt is bound as the string given, not converted to a number.
            sb.Append(@"TRY_CNT = @tryCnt ");
            sb.Append(@"WHERE CRD_NO = @crdNo");


            sql = sb.ToString();
            try
            {
                dbUtil.ExecuteReader(sql,
                                     new SQLiteParameter("@tryCnt", tryCnt ?? string.Empty),
                                     new SQLiteParameter("@crdNo", crdNo ?? string.Empty));
                result = true;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
            return result;
        }
        /// <summary>
        /// Same pattern as UpdateFileUploadRetry, writing FILE_CASH for one CRD_NO.
        /// </summary>
        public bool UpdateFileUploadCash(string crdNo, string fileCash)
        {
            bool result = false;

            SetConnectionString();
            DBUtil dbUtil = new DBUtil();

            dbUtil.ConnectionString = ConnectionString;

            var sb = new StringBuilder();
            var sql = string.Empty;

            sb.Append(string.Format(@"UPDATE {0} {1} SET ",
                                                "  TBIEU101  ",
                                                ""
                                     )
                      );
            sb.Append(@"FILE_CASH = @fileCash ");
            sb.Append(@"WHERE CRD_NO = @crdNo");


            sql = sb.ToString();
            try
            {
                dbUtil.ExecuteReader(sql,
                                     new SQLiteParameter("@fileCash", fileCash ?? string.Empty),
                                     new SQLiteParameter("@crdNo", crdNo ?? string.Empty));
                result = true;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
            return result;
        }

        /// <summary>
        /// Same pattern, writing FILE_SVR for one CRD_NO; the result is true whenever no exception
        /// occurs.
        /// </summary>
        public bool UpdateFileUploadSvr(string crdNo, string fileSvr)
        {
            bool result = false;

            SetConnectionString();
            DBUtil dbUtil = new DBUtil();

            dbUtil.ConnectionString = ConnectionString;

            var sb = new StringBuilder();
            var sql = string.Empty;

            sb.Append(string.Format(@"UPDATE {0} {1} SET ",
                                                "  TBIEU101  ",
                                                ""
                                     )
                      );
            sb.Append(@"FILE_SVR = @fileSvr ");
            sb.Append(@"WHERE CRD_NO = @crdNo");


            sql = sb.ToString();
            try
            {
                dbUtil.ExecuteReader(sql,
                                     new SQLiteParameter("@fileSvr", fileSvr ?? string.Empty),
                                     new SQLiteParameter("@crdNo", crdNo ?? string.Empty));
                result = true;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
            return result;
        }

    }
}
