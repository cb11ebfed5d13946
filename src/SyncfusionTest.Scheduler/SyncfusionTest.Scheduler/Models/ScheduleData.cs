using System;

namespace SyncfusionTest.Scheduler.Models
{
    public class ScheduleData
    {
        /// <summary>
        /// ProgramId is the key that Update and Remove match on, and Remove receives it as a
        /// string.
        /// </summary>
        public int ProgramId { get; set; }
        public string ProgramName { get; set; }
        public string Comments { get; set; }
        public DateTime ProgramStartTime { get; set; }
        public DateTime ProgramEndTime { get; set; }
        public string OwnerId { get; set; }
        public string Categorize { get; set; }
    }

    // A program as the scheduler posts it to Add and Update.
    public class Appointment : ScheduleData
    {
    }
}
