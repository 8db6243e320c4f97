/*
 * Plain holder for one log row: Id plus Date, Level, Logger, Exception and Message, the columns
 * that LogUtil.SaveErrorLog inserts into Log. Every property just reads and writes its field.
 */
using System;
using System.Runtime.InteropServices;

namespace Elmetro.Di.Api.Model.Log
{
    [Guid("0DD7C892-4C1F-45A4-95E3-29C4BB00ECDD")]
    public class DefaultLogDto
    {
        private int id;
        /// <summary>
        /// Held as a DateTime here, while SaveErrorLog stores the time as "yyyy-MM-dd HH:mm:ss.fff"
        /// text.
        /// </summary>
        private DateTime date;


        /// <summary>
        /// 로그 레벨
        /// </summary>
        private string level;


        /// <summary>
        /// 로거
        /// </summary>
        private string logger;

        /// <summary>
        /// LogUtil.SaveErrorLog always writes this column as empty text.
        /// </summary>
        private string exception;

        private string message;

        #region Getter Setter Method
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        public string Level
        {
            get { return level; }
            set { level = value; }
        }

        public string Logger
        {
            get { return logger; }
            set { logger = value; }
        }

        public string Exception
        {
            get { return exception; }
            set { exception = value; }
        }

        public string Message
        {
            get { return message; }
            set { message = value; }
        }
        #endregion
    }
}
