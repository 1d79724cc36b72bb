/*
 * Counts whole days only: d.Date drops the time of day, so any moment one day after the Unix epoch
 * gives 86400000 milliseconds.
 */
using System;

namespace TaltaTor.Core.Utils.DateTimes
{
    public class DateTimes
    {
        public static long GetMillisecondsFromUnixMinDate(DateTime d)
        {
            long result = 0;
            DateTime unixMinDate = new DateTime(1970, 1, 1);
            TimeSpan dt = new TimeSpan(d.Date.Ticks);
            TimeSpan dtMin = new TimeSpan(unixMinDate.Date.Ticks);

            result = (long)(dt.TotalMilliseconds - dtMin.TotalMilliseconds);

            return result;
        }
    }
}
