/*
 * Turns the date string and view name a scheduler client sends into an inclusive DateTime range,
 * which is used to filter programs by start time. The string overload of GetDatesRange parses the
 * date with ParseDate. It then hands off to the DateTime overload, which widens the date to a day,
 * week, work week or month. FirstWeekDate steps back to the week's Sunday. The class keeps no
 * state between calls.
 */
using System;
using System.Web;
using System.Text.RegularExpressions;
using System.Globalization;

using System.ComponentModel.DataAnnotations;


namespace SyncfusionTest.Scheduler.Models
{
    public class SyncfusionCalendarUtility {

        public DateTime ParseDate(string currentDate) {
            // Keeps the first four word-led tokens: "Tue Aug 15 2017 03:00:00" becomes "Tue Aug 15
            // 2017".
            Match dateMatch = Regex.Match(currentDate, "^(\\w+\\b.*?){4}");
            var dateStr = dateMatch.ToString();
            var format = "ddd MMM dd yyyy";

            DateTime newDate;

            try
            {
                newDate = DateTime.ParseExact(dateStr, format, CultureInfo.InvariantCulture); 
            } catch (FormatException) {
                // pad with 0 to normalize date format
                var standardizedDate = currentDate.Split(new [] {' '});
                // A one-digit day such as "Tue Aug 5 2017" fails the dd format. The input is then
                // split on single spaces and the day padded to "05". Fewer than four parts throws
                // IndexOutOfRangeException, and a second failed parse throws FormatException to
                // the caller.
                if (standardizedDate[2].Length == 1) {
                    standardizedDate[2] = "0" + standardizedDate[2];
                }
                dateStr = string.Format("{0} {1} {2} {3}", standardizedDate[0], standardizedDate[1], standardizedDate[2], standardizedDate[3]);
                newDate = DateTime.ParseExact(dateStr, format, CultureInfo.InvariantCulture); 
            }
            return newDate;
        }

        public Tuple<DateTime, DateTime> GetDatesRange(string currentDate, string currentView) {
            DateTime date = ParseDate(currentDate);
            return GetDatesRange(date, currentView);
        }

        /// <summary>
        /// Every range ends at 23:59:59 of its last day. For Wednesday 16 Aug 2017, "week" gives
        /// Sun 13 Aug 00:00 to Sun 20 Aug 23:59:59, and "workweek" ends Fri 18 Aug 23:59:59.
        /// </summary>
        public Tuple<DateTime, DateTime> GetDatesRange(DateTime currentDate, string currentView) {
            DateTime firstDate = DateTime.MinValue;
            DateTime lastDate = DateTime.MinValue;

            switch (currentView) 
            {
                case "day": 
                    firstDate = currentDate.Date;
                    lastDate = firstDate;
                    break;
                case "week": 
                    firstDate = FirstWeekDate(currentDate.Date);
                    lastDate = firstDate.AddDays(7);
                    break;
                case "workweek":
                    firstDate = FirstWeekDate(currentDate.Date);
                    lastDate = firstDate.AddDays(5);
                    break;
                case "month":
                    // Subtracting Day - 1 days lands on the 1st. For 17 Aug the range runs from 1
                    // Aug to 1 Sep 23:59:59.
                    firstDate = currentDate.Date.AddDays(-currentDate.Day + 1);
                    lastDate = firstDate.AddMonths(1);
                    break;
                // View names are matched case-sensitively, so "Week" or an empty string ends up
                // here.
                default: throw new NotImplementedException("Unknown calendar view");
            }
            lastDate = lastDate + new TimeSpan(23, 59, 59);
            return new Tuple<DateTime, DateTime>(firstDate, lastDate);
        }

        /// <summary>
        /// Subtracts the weekday's distance from Sunday: Thursday steps back 4 days, and a Sunday
        /// is returned unchanged with its time of day kept.
        /// </summary>
        private DateTime FirstWeekDate(DateTime CurrentDate) {
            DateTime FirstDate = CurrentDate;
            switch (FirstDate.DayOfWeek)
            {
                case DayOfWeek.Sunday: 
                    break;
                case DayOfWeek.Monday: 
                    FirstDate = FirstDate.AddDays(-1);
                    break;
                case DayOfWeek.Tuesday: 
                    FirstDate = FirstDate.AddDays(-2);
                    break;
                case DayOfWeek.Wednesday: 
                    FirstDate = FirstDate.AddDays(-3);
                    break;
                case DayOfWeek.Thursday: FirstDate = FirstDate.AddDays(-4);
                    break;
                case DayOfWeek.Friday: 
                    FirstDate = FirstDate.AddDays(-5);
                    break;
                case DayOfWeek.Saturday: 
                    FirstDate = FirstDate.AddDays(-6);
                    break;
            }
            return FirstDate;
        }
    }
}
