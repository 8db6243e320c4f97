/*
 * Appends a bracketed local date and time with milliseconds to a message; for example, "Done"
 * becomes "Done [yyyy-MM-dd 09:05:03.007]".
 */
using System;
using System.Runtime.InteropServices;

namespace Elmetro.Ef.Agent.Update.Util
{
    [Guid("942F173D-6D31-45BE-98D5-83385C4BBE65")]
    public static class TimeLogUtil
    {
        private static string TimeText 
        {
            get {
               // The clock is read once; {3:000} gives three digits, so 7 ms shows as ".007".
               DateTime now = DateTime.Now;
               return string.Format("{0:00}:{1:00}:{2:00}.{3:000}"
                                       , now.Hour
                                       , now.Minute
                                       , now.Second
                                       , now.Millisecond);
            }
        }
        private static string DateText 
        {
            // {0:00} pads month and day to two digits and leaves the four-digit year whole.
            get { DateTime now = DateTime.Now; return string.Format("{0:00}-{1:00}-{2:00}", now.Year, now.Month, now.Day); }
        }

        /// <summary>
        /// 기존 로그메시지에 뒤에 추가로 붙여주는 방식
        /// </summary>
        /// <param name="logstring"></param>
        /// <returns></returns>
        public static string SetLog(string logstring)
        {
            try
            {
                return string.Format("{0} [{1} {2}]", logstring, DateText, TimeText);
            }
            catch (Exception)
            {
                // Any exception while formatting returns fixed text meaning "error" in place of
                // the message, so the original text is lost.
                return "오류";
            }
        }
    }
}
