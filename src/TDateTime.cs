using System;

namespace MIS
{
    public static class TDateTime
    {
        /// <summary>
        /// The current local time as "hh:mm:ss" on a 24-hour clock, for the status line.
        /// </summary>
        public static string GetTime()
        {
            return DateTime.Now.ToString("HH:mm:ss");
        }
    }
}
