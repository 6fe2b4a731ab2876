/*
 * Checks DateFunctions' day arithmetic, month lengths, expiry-date formats and day validity, and
 * the twelve-character month mask from WMCommonMethods, one character per month from January to
 * December.
 */
using System;
using Bralerio.Shared.VMGold.WM;
using Xunit;

namespace WM.Tests
{
    public class DateTests
    {
        [Fact]
        public void DateDiffCountsWholeDays()
        {
            // The start is at noon, so 47 hours later is one day and 23 hours. It counts as 1, and
            // 47 hours earlier as -1, so part days are dropped toward zero in both directions.
            DateTime start = new DateTime(2026, 1, 10, 12, 0, 0);
            Assert.Equal(1, DateFunctions.DateDiffInDays(start, start.AddHours(47)));
            Assert.Equal(-1, DateFunctions.DateDiffInDays(start, start.AddHours(-47)));
        }

        [Fact]
        public void EndOfMonthFollowsLeapYears()
        {
            Assert.Equal(31, DateFunctions.GetEndOfMonth(1, 2026));
            Assert.Equal(30, DateFunctions.GetEndOfMonth(4, 2026));
            Assert.Equal(29, DateFunctions.GetEndOfMonth(2, 2024));
            // The two February cases pin the full leap rule: a year divisible by four has 29 days,
            // but a century year not divisible by 400 has 28.
            Assert.Equal(28, DateFunctions.GetEndOfMonth(2, 2100));
            // Month 13 gives 0 instead of throwing.
            Assert.Equal(0, DateFunctions.GetEndOfMonth(13, 2026));
        }

        [Fact]
        public void ExpiryDatesAreFormatted()
        {
            DateTime expiry = new DateTime(2026, 7, 31);
            // The control format is month and year digits with no separator; the grid format puts
            // a slash between them.
            Assert.Equal("072026", DateFunctions.GetExpiryDateForamtForControl(expiry));
            Assert.Equal("07/2026", DateFunctions.GetExpiryDateForamtForGrid(expiry));
        }

        [Fact]
        public void DayExistsOnlyWithinItsMonth()
        {
            Assert.True(DateFunctions.IsDayExistInMonth(29, 2, 2024));
            Assert.False(DateFunctions.IsDayExistInMonth(29, 2, 2023));
            Assert.True(DateFunctions.IsDayExistInMonth(31, 12, 2026));
            Assert.False(DateFunctions.IsDayExistInMonth(31, 4, 2026));
            // An out-of-range month gives false instead of throwing.
            Assert.False(DateFunctions.IsDayExistInMonth(1, 13, 2026));
        }

        [Fact]
        public void InvestmentMonthsAreMarkedFromTheMonthAfterTheStep()
        {
            // A February start puts '*' at index 1. Q then marks every third month (indices 1, 4,
            // 7, 10), H every sixth (1, 7), Y only the start month and M all twelve. S and an
            // unknown mode mark none.
            DateTime start = new DateTime(2026, 2, 15);
            Assert.Equal(" *  *  *  * ", WMCommonMethods.GetInvestmentMonthString(start, "Q"));
            Assert.Equal(" *          ", WMCommonMethods.GetInvestmentMonthString(start, "Y"));
            Assert.Equal(" *     *    ", WMCommonMethods.GetInvestmentMonthString(start, "H"));
            Assert.Equal("************", WMCommonMethods.GetInvestmentMonthString(start, "M"));
            Assert.Equal("            ", WMCommonMethods.GetInvestmentMonthString(start, "S"));
            Assert.Equal("            ", WMCommonMethods.GetInvestmentMonthString(start, "W"));
        }
    }
}
