/*
 * Runs SQL against the SQLite database named by ConnectionString, opening a fresh connection
 * inside every call and closing it before returning, so no connection state survives between
 * calls. ConnectionString must be set first: each method throws if it is null or empty, before any
 * database work. Results come back in one of five forms: a DataTable, a DataSet for text holding
 * several statements, a model list mapped from the DataTable, a changed-row count, or a single
 * value.
 */
using Elmetro.Di.Api.Extension;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Elmetro.Di.Api.Util
{
    /// <summary>
    /// DBUtil 클래스 
    /// </summary>
    [Guid("994C9C9A-B39D-4F5E-8192-63414133E6AB")]
    public class DBUtil
    {
        /// <summary>
        /// Backing field used to open each connection; the null-or-empty guards read the same value
        /// through the ConnectionString property.
        /// </summary>
        private string connectionString;
        /// <summary>
        /// 디비접속문자열
        /// </summary>
        public string ConnectionString { get => connectionString; set => connectionString = value; }
        /// <summary>
        /// select 쿼리 수행하여 결과를 model리스트로 조회합니다. 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sql"></param>
        /// <returns></returns>
        public List<T> ExecuteReaderModel<T>(string sql) where T : class, new()
        {
            // Reads the whole result into a DataTable first and only then hands it to
            // DataTableExtension.ToList<T>, so query errors surface before any mapping starts.
            DataTable dt = this.ExecuteReader(sql);
            return DataTableExtension.ToList<T>(dt);
        }
        /// <summary>
        /// select 쿼리 수행하여 결과를 table로 조회합니다.
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public DataTable ExecuteReader(string sql)
        {
            // Passes an empty array rather than null, so the binding branch runs but adds nothing.
            return this.ExecuteReader(sql, new SQLiteParameter[0]);
        }
        /// <summary>
        /// 파라메터를 바인딩하여 쿼리 수행하고 결과를 table로 조회합니다.
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public DataTable ExecuteReader(string sql, params SQLiteParameter[] parameters)
        {
            // The guard runs before the try, so a missing connection string fails with nothing to
            // clean up.
            if (string.IsNullOrEmpty(this.ConnectionString))
            {
                throw new Exception("Database의 접속문자열 정보를 알 수 없습니다.");
            }
            // Declared as null outside the try so the finally can release whichever objects were
            // actually created; if Open throws, command and reader are still null and are skipped.
            SQLiteConnection conn = null;
            SQLiteCommand command = null;
            SQLiteDataReader reader = null;
            try
            {
                conn = new SQLiteConnection(this.connectionString);
                conn.Open();
                command = new SQLiteCommand(sql, conn);
                // A caller may pass null explicitly for the params array; this check skips binding
                // in that case.
                if (parameters != null)
                {
                    command.Parameters.AddRange(parameters);
                }
                // The statement executes here; for UPDATE or DELETE text the change is applied at
                // this step even though no rows come back.
                reader = command.ExecuteReader();
                DataTable table = new DataTable();
                // Load reads every row before returning, so the table stays usable after the
                // finally closes the reader and the connection.
                table.Load(reader);
                return table;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Released in reverse order of creation: reader, then command, then connection.
                if (reader != null)
                {
                    reader.Close();
                }
                if (command != null)
                {
                    command.Dispose();
                }
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
        }
        /// <summary>
        /// select 쿼리 수행하여 결과를 dataSet로 조회합니다.
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public DataSet ExecuteReaders(string sql)
        {
            DataSet dataSet = new DataSet();
            if (string.IsNullOrEmpty(this.ConnectionString))
            {
                throw new Exception("Database의 접속문자열 정보를 알 수 없습니다.");
            }
            SQLiteConnection conn = null;
            SQLiteCommand command = null;
            SQLiteDataReader reader = null;
            //문에 결과테이블 수만큼 테이블 생성 
            DataTable[] tables = new DataTable[sql.Count((char x) => x.Equals(';')) + 1];
            // The array above gets one table per ';' plus one, so "SELECT 1; SELECT 2" gives 2
            // tables. Every ';' counts, including a trailing one or one inside a string literal,
            // so "SELECT 1;" also gives 2, and a table with no matching result set stays empty.
            for (int i = 0; i < tables.Count(); i++)
            {
                tables[i] = new DataTable();
                dataSet.Tables.Add(tables[i]);
            }
            try
            {
                conn = new SQLiteConnection(this.connectionString);
                conn.Open();
                command = new SQLiteCommand(sql, conn);
                reader = command.ExecuteReader();
                // Each result set fills the next table of the array in turn; the tables are new
                // and empty, so LoadOption.PreserveChanges has no existing rows to act on.
                dataSet.Load(reader, LoadOption.PreserveChanges, tables);
                return dataSet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                if (command != null)
                {
                    command.Dispose();
                }
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
        }
        /// <summary>
        /// select 이외 쿼리 수행합니다.
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
      
        public int ExecuteNonQuery(string sql)
        {
            if (string.IsNullOrEmpty(this.ConnectionString))
            {
                throw new Exception("Database의 접속문자열 정보를 알 수 없습니다.");
            }
            // Created outside the try so the finally can close it; the command is disposed by its
            // using block before the finally runs.
            SQLiteConnection conn = new SQLiteConnection(this.connectionString);
            try
            {
                conn.Open();
                using (SQLiteCommand command = new SQLiteCommand(sql, conn))
                {
                    // Returns SQLite's count of rows changed by the statement.
                    return command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        ///  쿼리의 결과 한건 수행합니다.
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public object ExecuteScalar(string sql)
        {

            if (string.IsNullOrEmpty(this.ConnectionString))
            {
                throw new Exception("Database의 접속문자열 정보를 알 수 없습니다.");
            }
            SQLiteConnection conn = new SQLiteConnection(this.connectionString);
            try
            {
                conn.Open();
                object result = 0;
                using (SQLiteCommand command = new SQLiteCommand(sql, conn))
                {
                    result = command.ExecuteScalar();
                }
                // ExecuteScalar gives the first column of the first row. Only a query that returns
                // no rows yields null, which becomes a boxed int 0; a row whose value is NULL
                // comes back as DBNull.Value instead. So SELECT MAX(x) FROM t on an empty table
                // returns DBNull, while SELECT x FROM t WHERE 0 returns 0.
                if (result == null)
                {
                    result = 0;
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }
    }
}
