/*
 * Formats the current local date and time as text stamps; SetLog appends them to a message for the
 * DEBUG lines HttpUtil and other callers write. Date and time come from two separate DateTime.Now
 * readings. GetLog starts a process named after today's date text.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Elmetro.Di.Api.Util
{
    [Guid("FDB1A317-5713-4D35-B6AA-94CE119A9B00")]
    public static class TimeLogUtil
    {

        private static string TimeText
        {

            get
            {

                DateTime now = DateTime.Now;
                return string.Format("{0:00}:{1:00}:{2:00}.{3:000}",

                now.Hour, now.Minute, now.Second, now.Millisecond);

            }

        }



        private static string DateText
        {
            get
            {

                DateTime now = DateTime.Now;
                return string.Format("{0:00}-{1:00}-{2:00}",

                now.Year, now.Month, now.Day);

            }

        }

        /// <summary>
        /// The file name is rooted at the current drive, e.g.
        /// "\Log_&lt;year&gt;-&lt;mm&gt;-&lt;dd&gt;.txt"; Process.Start throws if it cannot be
        /// started.
        /// </summary>
        public static void GetLog()

        {

            ProcessStartInfo info = new ProcessStartInfo();

            info.FileName = @"\Log_" + DateText + ".txt";

            Process process = new Process();

            process.StartInfo = info;

            process.Start();

        }

        public static string SetLog(string logstring)

        {

            try

            {

                // SetLog("x") gives "x [<year>-<mm>-<dd> <hh>:<mm>:<ss>.<fff>]", with the date and
                // time in square brackets.
                string outstring = string.Format("{0} [{1} {2}]", logstring, DateText, TimeText);



                return outstring;

            }

            catch (Exception)

            {

                // A formatting failure returns this fixed text instead of throwing, so callers
                // always get a string.
                return "오류";

            }

        }

    }

}
