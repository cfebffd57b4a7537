/*
 * Checks the date helpers against one fixed time, Wednesday 11 Aug 2021 at 15:30:20.
 */
using System;
using Xunit;
using Dt = UtilFs.DateTime;
using SysDt = System.DateTime;

namespace UtilFs.Tests
{
    public class DateTimeTests
    {
        // A Wednesday afternoon.
        private static readonly SysDt wednesday = new SysDt(2021, 8, 11, 15, 30, 20);

        [Fact]
        public void TryParseDateTimeReadsTheExactFormatOnly()
        {
            // Both the direct call and the reusable parser built from the format read the same
            // input to midnight on that day.
            Assert.Equal(new SysDt(2021, 8, 8), Dt.tryParseDateTime("yyyyMMdd", "20210808").Value);
            Assert.Equal(new SysDt(2021, 8, 8), Dt.CreateTryParseDateTime("yyyyMMdd").Invoke("20210808").Value);
            // Separators that the format lacks, or a string one digit short, give null, which is
            // None.
            Assert.Null(Dt.tryParseDateTime("yyyyMMdd", "2021-08-08"));
            Assert.Null(Dt.CreateTryParseDateTime("yyyyMMdd").Invoke("2021080"));
        }

        [Fact]
        public void StartsOfWeekMonthAndYear()
        {
            // The week starts on Sunday, three days before this Wednesday.
            Assert.Equal(new SysDt(2021, 8, 8), Dt.StartOfWeek(wednesday));
            Assert.Equal(new SysDt(2021, 8, 1), Dt.StartOfMonth(wednesday));
            Assert.Equal(new SysDt(2021, 1, 1), Dt.StartOfYear(wednesday));
        }

        [Fact]
        public void MinuteOfDayAndOfWeek()
        {
            // The minute of day is 15 * 60 + 30 = 930; the 20 seconds are ignored.
            Assert.Equal(930, Dt.MinuteOfDay(wednesday));
            Assert.Equal(3 * 1440 + 930, Dt.MinuteOfWeek(wednesday));
        }

        [Fact]
        public void WithHourAndWithMinuteKeepTheRest()
        {
            Assert.Equal(new SysDt(2021, 8, 11, 9, 30, 20), Dt.WithHour(wednesday, 9));
            Assert.Equal(new SysDt(2021, 8, 11, 15, 5, 20), Dt.WithMinute(wednesday, 5));
            // Hour 24 is outside 0 to 23, so DateTime raises the exception instead of moving the
            // time into the next day.
            Assert.Throws<ArgumentOutOfRangeException>(() => Dt.WithHour(wednesday, 24));
        }
    }
}
