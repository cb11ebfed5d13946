/*
 * Tests how the calendar utility reads scheduler date strings and finds the first day of a view.
 */
using System;
using SyncfusionTest.Scheduler.Models;
using Xunit;

namespace SyncfusionTest.Scheduler.Tests
{
    public class SyncfusionCalendarUtilityTests
    {
        private readonly SyncfusionCalendarUtility _util = new SyncfusionCalendarUtility();

        /// <summary>
        /// Both the one-digit and two-digit day forms, with a trailing zone name, should parse to
        /// midnight.
        /// </summary>
        [Theory]
        [InlineData("Tue Aug 15 2017 00:00:00 GMT+0000 (Coordinated Universal Time)", 15)]
        [InlineData("Tue Aug 1 2017 00:00:00 GMT+0000 (Coordinated Universal Time)", 1)]
        public void ParseDateReadsTheScheduleDate(string currentDate, int day)
        {
            Assert.Equal(new DateTime(2017, 8, day), _util.ParseDate(currentDate));
        }

        /// <summary>
        /// For Tuesday 15 Aug 2017, week and workweek both start on Sunday the 13th, and month
        /// starts on the 1st.
        /// </summary>
        [Theory]
        [InlineData("week", 13)]
        [InlineData("workweek", 13)]
        [InlineData("month", 1)]
        public void GetDatesRangeStartsTheView(string currentView, int firstDay)
        {
            Assert.Equal(new DateTime(2017, 8, firstDay), _util.GetDatesRange("Tue Aug 15 2017", currentView).Item1);
        }

        [Fact]
        public void GetDatesRangeRejectsAnUnknownView()
        {
            // Any view other than these, such as agenda, throws NotImplementedException.
            Assert.Throws<NotImplementedException>(() => _util.GetDatesRange("Tue Aug 15 2017", "agenda"));
        }
    }
}
