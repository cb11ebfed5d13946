/*
 * Defines the seven StatusType values that Index turns into scheduler resources, and CalendarVM,
 * which carries the program list and those resources to the view.
 */
using System.Collections.Generic;
using System.Web;

using System.ComponentModel.DataAnnotations;

namespace SyncfusionTest.Scheduler.Models
{
    public enum StatusType {
        Draft,
        Opened,
        WaitingForQuotation,
        Approved,
        InProgress,
        Cancelled,
        Completed
    }
    public class CalendarVM
    {
        public List<ScheduleData> Items { get; set; }
        public List<Syncfusion.JavaScript.Models.ResourceFields> Resources { get; set; }
    }
}
