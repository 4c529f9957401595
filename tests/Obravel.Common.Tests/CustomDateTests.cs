/*
 * Checks CustomDate against values computed here from DateTime.UtcNow and a UTC reference start.
 * It covers the shifted clocks, the current day's bounds, the day, week and month keys, and the
 * seconds conversions. Tests that change the static timeShift restore it in finally, so a failed
 * assertion cannot leak the shift into other tests.
 */
using System;
using Obravel.Common;
using Xunit;

namespace Obravel.Common.Tests
{
    // The only class that sets CustomDate.timeShift; each test that sets it puts it back to 0.
    public class CustomDateTests
    {
        private static readonly DateTime Start = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        [Fact]
        public void NowAndRealNowAreSecondsSinceStartMovedByTimeShift()
        {
            try
            {
                CustomDate.timeShift = 3600000;
                // Now is read between two clock samples, so it must lie between them. The 3600 s
                // added matches the 3600000 shift. Now gets one second of slack because it is
                // whole seconds, while RealNow is fractional.
                double before = (DateTime.UtcNow - Start).TotalSeconds + 3600;
                int now = CustomDate.Now;
                double realNow = CustomDate.RealNow;
                double after = (DateTime.UtcNow - Start).TotalSeconds + 3600;

                Assert.InRange(now, (int)before - 1, (int)after + 1);
                Assert.InRange(realNow, before - 0.001, after + 0.001);
            }
            finally
            {
                CustomDate.timeShift = 0;
            }
        }

        [Fact]
        public void DayBoundsEncloseTheCurrentUtcDay()
        {
            int begin = (int)(DateTime.UtcNow.Date - Start).TotalSeconds;

            Assert.Equal(begin, CustomDate.BeginOfDay);
            Assert.Equal(begin + 86400, CustomDate.BeginOfNextDay);
            // EndOfDay is the last whole second of the day, one below BeginOfNextDay.
            Assert.Equal(begin + 86399, CustomDate.EndOfDay);
        }

        [Fact]
        public void PeriodKeysFollowTheCurrentUtcDate()
        {
            DateTime today = DateTime.UtcNow.Date;
            // Week 1 runs from 1 January to the first Sunday; weeks start on Monday.
            int daysBeforeFirstOfYearInItsWeek = ((int)new DateTime(today.Year, 1, 1).DayOfWeek + 6) % 7;
            // Example: a year starting on a Thursday gives (4 + 6) % 7 = 3, so the first Monday,
            // day 5, gets (5 - 1 + 3) / 7 + 1 = 2.
            int week = (today.DayOfYear - 1 + daysBeforeFirstOfYearInItsWeek) / 7 + 1;

            Assert.Equal((today - DateTime.MinValue).Days, CustomDate.Days);
            Assert.Equal(week * today.Year, CustomDate.Weeks);
            Assert.Equal(today.Month * today.Year, CustomDate.Month);
        }

        [Fact]
        public void ConversionsGiveWholeSecondsSinceStart()
        {
            DateTime date = new DateTime(2000, 1, 2, 0, 0, 1, 500, DateTimeKind.Utc);

            // One day plus one second is 86401; the extra 500 ms is dropped, not rounded up.
            Assert.Equal(86401, CustomDate.SecondsSinceReferenceDate(date));
            Assert.Equal(86401, CustomDate.SecondsSinceReferenceTicks(date.Ticks));
        }

        [Fact]
        public void DateRoundTripsThroughSecondsUnderTimeShift()
        {
            try
            {
                CustomDate.timeShift = 3600000;
                DateTime date = new DateTime(2026, 12, 13, 10, 0, 0, DateTimeKind.Utc);

                // The round trip must give back the same date while the shift is set, so any shift
                // the two conversions use must cancel out.
                Assert.Equal(date, CustomDate.DateTimeFromSeconds(CustomDate.SecondsSinceReferenceDate(date)));
            }
            finally
            {
                CustomDate.timeShift = 0;
            }
        }
    }
}
