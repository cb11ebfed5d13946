/*
 * Serves a scheduler page and JSON endpoints over one in-memory list of ScheduleData that all
 * requests share through a static field. The constructor seeds that list the first time a
 * controller is built, and points each instance's _data at the same list. Add, Update and Remove
 * therefore change what later requests see, until the application restarts. Index turns the
 * StatusType values into coloured resources for the view. GetData and GetDataWithAdaptor let
 * SyncfusionCalendarUtility turn the client's date and view name into a range, then filter
 * programs by start time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Syncfusion.JavaScript.Models;
using System.Data.SqlClient;
using System.Data.OleDb;
using SyncfusionTest.Scheduler.Models;

namespace SyncfusionTest.Scheduler.Controllers
{
    public class HomeController : Controller
    {
        // The programs live as long as the application: the sample list below seeds them once.
        private static List<ScheduleData> _programs;
        /// <summary>
        /// Refers to the static list itself, not a copy, so every change made through it is kept in
        /// _programs.
        /// </summary>
        private List<ScheduleData> _data;

        public HomeController()
        {
            // The sample list is rebuilt on every construction but only kept while the static list
            // is still null; programs 3 to 9 share the same one-hour slot on 17 August.
            var data = new List<ScheduleData>
            {
                new ScheduleData { 
                    ProgramId = 1,
                    ProgramName = "Turtle Walk", 
                    Comments = "Night out with turtles",
                    ProgramStartTime = new DateTime(2017, 08, 15, 3, 0, 0), 
                    ProgramEndTime = new DateTime(2017, 08, 15, 5, 0, 0),
                    OwnerId = "1",
                    Categorize = "1",
                },
                new ScheduleData { 
                    ProgramId = 2,
                    ProgramName = "Winter Sleepers", 
                    Comments = "Long sleep during winter season",
                    ProgramStartTime = new DateTime(2017, 08, 16, 1, 0, 0), 
                    ProgramEndTime = new DateTime(2017, 08, 16, 2, 0, 0),
                    OwnerId = "1",
                    Categorize = "1"
                },
                new ScheduleData { 
                    ProgramId = 3,
                    ProgramName = "Deadman's Hand", 
                    Comments = "Sleeping in hot season",
                    ProgramStartTime = new DateTime(2017, 08, 17, 3, 0, 0), 
                    ProgramEndTime = new DateTime(2017, 08, 17, 4, 0, 0),
                    OwnerId = "3",
                    Categorize = "3"
                },
                new ScheduleData { 
                    ProgramId = 4,
                    ProgramName = "Deadman's Hand 2", 
                    Comments = "Sleeping in hot season",
                    ProgramStartTime = new DateTime(2017, 08, 17, 3, 0, 0), 
                    ProgramEndTime = new DateTime(2017, 08, 17, 4, 0, 0),
                    OwnerId = "3",
                    Categorize = "3"
                    },
                new ScheduleData { 
                    ProgramId = 5,
                    ProgramName = "Deadman's Hand 2", 
                    Comments = "Sleeping in hot season",
                    ProgramStartTime = new DateTime(2017, 08, 17, 3, 0, 0), 
                    ProgramEndTime = new DateTime(2017, 08, 17, 4, 0, 0),
                    OwnerId = "3",
                    Categorize = "3"
                    },
                new ScheduleData { 
                    ProgramId = 6,
                    ProgramName = "Deadman's Hand 2", 
                    Comments = "Sleeping in hot season",
                    ProgramStartTime = new DateTime(2017, 08, 17, 3, 0, 0), 
                    ProgramEndTime = new DateTime(2017, 08, 17, 4, 0, 0),
                    OwnerId = "3",
                    Categorize = "3"
                    },
                new ScheduleData { 
                    ProgramId = 7,
                    ProgramName = "Deadman's Hand 2", 
                    Comments = "Sleeping in hot season",
                    ProgramStartTime = new DateTime(2017, 08, 17, 3, 0, 0), 
                    ProgramEndTime = new DateTime(2017, 08, 17, 4, 0, 0),
                    OwnerId = "3",
                    Categorize = "3"
                    },
                new ScheduleData { 
                    ProgramId = 8,
                    ProgramName = "Deadman's Hand 2", 
                    Comments = "Sleeping in hot season",
                    ProgramStartTime = new DateTime(2017, 08, 17, 3, 0, 0), 
                    ProgramEndTime = new DateTime(2017, 08, 17, 4, 0, 0),
                    OwnerId = "3",
                    Categorize = "3"
                    },
                new ScheduleData { 
                    ProgramId = 9,
                    ProgramName = "Deadman's Hand 2", 
                    Comments = "Sleeping in hot season",
                    ProgramStartTime = new DateTime(2017, 08, 17, 3, 0, 0), 
                    ProgramEndTime = new DateTime(2017, 08, 17, 4, 0, 0),
                    OwnerId = "3",
                    Categorize = "3"
                    },
            };
            // Only the first controller instance seeds the list; later instances discard the
            // sample they just built.
            if (_programs == null) _programs = data;
            _data = _programs;
        }

        public ActionResult Index()
        {

            var resources = new List<ResourceFields>();
            // The order here sets each status's resource Id, and must match the colors list by
            // index.
            var type = new List<StatusType>(new [] { StatusType.Draft, StatusType.Opened, StatusType.WaitingForQuotation, StatusType.Approved, StatusType.InProgress, StatusType.Cancelled, StatusType.Completed});
            // There must be at least as many colours as statuses, seven here, or colors[i] throws.
            var colors = new List<string>(new [] { "#3366cc", "#dc3912", "#ff9900", "#109618", "#990099", "#dd4477", "#66aa00"});
            for (var i = 0; i < type.Count; i++) {
                // Id is the loop index as a string, so Draft gets "0" and Completed "6"; Text is
                // the enum name.
                resources.Add(new ResourceFields { Id = i.ToString(), Text = type[i].ToString(), Color = colors[i]});
            }
            CalendarVM viewModel = new CalendarVM
            {
                Items = this._data,
                Resources = resources
            };
            return View(viewModel);
        }
        
        public JsonResult GetData(string currentDate, string currentView, string currentAction) {
            var util = new SyncfusionCalendarUtility();
            // Throws NotImplementedException for an unknown view name, and a parse exception if
            // currentDate does not fit the expected format.
            var datesRange = util.GetDatesRange(currentDate, currentView);

            // Only ProgramStartTime is tested, inclusive on both bounds, so a program that starts
            // before the range is left out even if it runs into it.
            return Json(_data.Where(p => p.ProgramStartTime >= datesRange.Item1 && p.ProgramStartTime <= datesRange.Item2).ToList(), JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetDataWithAdaptor(string currentDate, string currentView, string currentAction, int? staffId) {
            var util = new SyncfusionCalendarUtility();
            var datesRange = util.GetDatesRange(currentDate, currentView);

            // A null staffId skips the owner test; otherwise the number is compared as text, so
            // staffId 3 matches OwnerId "3".
            return Json(_data.Where(p => p.ProgramStartTime >= datesRange.Item1 && p.ProgramStartTime <= datesRange.Item2
                && (staffId == null || p.OwnerId == staffId.ToString())).ToList(), JsonRequestBehavior.AllowGet);
        }

        public JsonResult Add(Appointment value) {
            // The value is appended as sent with no ProgramId check, so a repeated id leaves two
            // entries.
            _data.Add(value);
            return Json(_data, JsonRequestBehavior.AllowGet);
        }

        public JsonResult Update(Appointment value) { 
            // If no entry has this ProgramId, FindIndex gives -1 and the indexer throws
            // ArgumentOutOfRangeException; with duplicate ids only the first match is replaced.
            _data[_data.FindIndex(p => p.ProgramId == value.ProgramId)] = value;
       		return Json(_data, JsonRequestBehavior.AllowGet);
        }

        public JsonResult Remove(string key) { 
            // Matches on the id's text form, removes every entry with that id, and leaves the list
            // unchanged when none match.
            _data.RemoveAll(p => p.ProgramId.ToString() == key);
       		return Json(_data, JsonRequestBehavior.AllowGet);
       }
    }
}
