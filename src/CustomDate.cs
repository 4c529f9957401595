/*
 * Converts between UTC times and whole seconds counted from a fixed reference instant, and derives
 * day, week and month values from the current UTC clock. Every conversion goes through
 * TimeSpanSinceReferenceDate, so the shared timeShift offset moves all second counts, and
 * DateTimeFromSeconds takes the same offset back off.
 */
using System;
using System.Globalization;

namespace Obravel.Common
{
    public static class CustomDate
    {
        private static readonly DateTime StartDateTime = new DateTime(2000, 01, 01, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Offset in milliseconds, added when a time becomes seconds and taken off when seconds become a time.
        /// </summary>
        public static long timeShift = 0;

        public static int Now
        {
            get
            {
                return SecondsSinceReferenceDate(DateTime.UtcNow);
            }
        }

        public static double RealNow
        {
            get { return TimeSpanSinceReferenceDate(DateTime.UtcNow.Ticks).TotalSeconds; }
        }

        public static int BeginOfNextDay
        {
            get
            {
                return SecondsSinceReferenceTicks(DateTime.UtcNow.Date.AddDays(1).Ticks);
            }
        }

        public static int BeginOfDay
        {
            get
            {
                return SecondsSinceReferenceTicks(DateTime.UtcNow.Date.Ticks);
            }
        }

        public static int EndOfDay
        {
            get
            {
                // Last whole second before the next UTC midnight.
                return BeginOfNextDay - 1;
            }
        }

        public static int Days
        {
            get
            {
                // Counts days from DateTime.MinValue, not from the reference instant, because the
                // span is built from raw ticks.
                return new TimeSpan(DateTime.UtcNow.Date.Ticks).Days;
            }
        }

        public static int Weeks
        {
            get
            {
                var date = DateTime.UtcNow;
                var weeks = CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(date, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
                // Multiplies the week number by the year, e.g. week 3 gives three times the year.
                return weeks * date.Year;
            }
        }

        public static int Month
        {
            get
            {
                var date = DateTime.UtcNow;
                return date.Month * date.Year;
            }
        }

        public static Int32 SecondsSinceReferenceDate(DateTime date)
        {
            return SecondsSinceReferenceTicks(date.Ticks);
        }

        public static int SecondsSinceReferenceTicks(long ticks)
        {
            return (int)TimeSpanSinceReferenceDate(ticks).TotalSeconds;
        }

        private static TimeSpan TimeSpanSinceReferenceDate(long ticks)
        {
            // timeShift is in milliseconds, so it is scaled to ticks at 10,000 per millisecond;
            // with timeShift 2000, a time 10 s after the reference yields 12 s.
            return new TimeSpan(ticks - StartDateTime.Ticks + (timeShift * TimeSpan.TicksPerMillisecond));
        }

        public static DateTime DateTimeFromSeconds(Int32 seconds)
        {
            // Subtracts the shift before adding the seconds, so with timeShift 2000 the value 12
            // maps back to 10 s after the reference instant.
            return StartDateTime.AddMilliseconds(-timeShift).AddSeconds(seconds);
        }
    }
}
