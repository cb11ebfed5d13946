/*
 * Tests the home controller's calendar actions through their results: the view model Index builds,
 * the programs GetData and GetDataWithAdaptor return for a date, view and staff id, and whether
 * Add, Update and Remove edits persist. Each call uses a new controller, so the last test only
 * passes if stored programs live outside any one controller instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using SyncfusionTest.Scheduler.Controllers;
using SyncfusionTest.Scheduler.Models;
using Xunit;

namespace SyncfusionTest.Scheduler.Tests
{
    public class HomeControllerTests
    {
        [Fact]
        public void IndexGivesProgramsAndStatusResources()
        {
            // The double cast fails the test if Index stops returning a ViewResult whose model is
            // a CalendarVM.
            var model = (CalendarVM)((ViewResult)new HomeController().Index()).Model;
            Assert.Equal(9, model.Items.Count);
            // These assertions compare in order, so resource ids "0" to "6" line up by position
            // with the seven status texts and their colors.
            Assert.Equal(new[] { "0", "1", "2", "3", "4", "5", "6" }, model.Resources.Select(r => r.Id));
            Assert.Equal(new[] { "Draft", "Opened", "WaitingForQuotation", "Approved", "InProgress", "Cancelled", "Completed" }, model.Resources.Select(r => r.Text));
            Assert.Equal(new[] { "#3366cc", "#dc3912", "#ff9900", "#109618", "#990099", "#dd4477", "#66aa00" }, model.Resources.Select(r => r.Color));
        }

        [Fact]
        public void GetDataReturnsOnlyTheProgramsOfTheView()
        {
            // The date string keeps its time and zone suffix, and the day view of 16 Aug is
            // expected to hold only Winter Sleepers.
            var programs = (List<ScheduleData>)new HomeController().GetData("Wed Aug 16 2017 00:00:00 GMT+0000", "day", "Load").Data;
            Assert.Equal(new[] { "Winter Sleepers" }, programs.Select(p => p.ProgramName));
        }

        [Fact]
        public void GetDataWithAdaptorReturnsOnlyTheStaffsPrograms()
        {
            // Staff id 1 narrows the week holding 15 Aug to two programs, in this order.
            var programs = (List<ScheduleData>)new HomeController().GetDataWithAdaptor("Tue Aug 15 2017", "week", "Load", 1).Data;
            Assert.Equal(new[] { "Turtle Walk", "Winter Sleepers" }, programs.Select(p => p.ProgramName));
        }

        [Fact]
        public void EditsOutliveTheirRequest()
        {
            // The query builds a new controller on each call, so every assertion reads stored
            // state rather than a list captured earlier.
            Func<IEnumerable<string>> names = () => ((List<ScheduleData>)new HomeController().GetData("Fri Aug 18 2017", "day", "Load").Data).Select(p => p.ProgramName);
            var start = new DateTime(2017, 8, 18, 9, 0, 0);
            // ProgramId 10 links the three edits; Remove takes that id as a string.
            new HomeController().Add(new Appointment { ProgramId = 10, ProgramName = "Night Swim", ProgramStartTime = start });
            Assert.Equal(new[] { "Night Swim" }, names());
            new HomeController().Update(new Appointment { ProgramId = 10, ProgramName = "Dawn Swim", ProgramStartTime = start });
            Assert.Equal(new[] { "Dawn Swim" }, names());
            new HomeController().Remove("10");
            Assert.Empty(names());
        }
    }
}
