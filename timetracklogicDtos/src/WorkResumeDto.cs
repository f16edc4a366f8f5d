/*
 * Holds the computed summary of one employee's work day: the links to employee, work information
 * and schedule, the day's hour amounts, and flags for vacation, absence, lateness, approval and
 * closing. The hour amounts are all DateTime values, and their defaults fall into three groups.
 * Some start at DateTime.MinValue, most start at midnight on 2000-01-01, and two start at midnight
 * on the day the object is built. Code that compares or subtracts these fields should know which
 * default each one has.
 */
using System;

namespace time.track.logic.Dtos
{
    public class WorkResumeDto
    {
        /// <summary>
        /// Only the row id is a fresh Guid; the three foreign ids start as Guid.Empty until they
        /// are assigned.
        /// </summary>
        public Guid IdWorkResume { get; set; } = Guid.NewGuid();
        public Guid IdEmployee { get; set; } = Guid.Empty;
        public Guid IdWorkInformation { get; set; } = Guid.Empty;
        public Guid IdSchedule { get; set; } = Guid.Empty;
        public DateTime MinWorkHours { get; set; } = DateTime.MinValue;
        public DateTime EfectiveWorkHours { get; set; } = DateTime.MinValue;
        public DateTime ExtraHours { get; set; } = DateTime.MinValue;
        public string Comments { get; set; } = string.Empty;
        /// <summary>
        /// Date is a full DateTime, and Day, Month and Year repeat its parts as separate ints, but
        /// nothing here keeps them in step.
        /// </summary>
        public DateTime Date { get; set; } = DateTime.MinValue;
        public DateTime LateTime { get; set; } = DateTime.MinValue;
        public int Day { get; set; }
        public int Month { get; set; }
        public int Year { get; set; }
        public bool IsOnVacancies { get; set; }
        public bool IsOnAbsences { get; set; }
        public bool ChangedSchedule { get; set; }
        public bool Isento { get; set; }
        public bool Late { get; set; }
        public bool Fault { get; set; }
        public bool NotTratedExceptions { get; set; }
        /// <summary>
        /// Absence time is kept as two separate ints, whole hours and leftover minutes, and not as
        /// one DateTime.
        /// </summary>
        public int AbsenceHours { get; set; }
        public int AbsenceMinutes { get; set; }
        public bool RemoveBreakHour { get; set; }
        /// <summary>
        /// DateTime.Parse on a string with only a time fills in the current date, so these two
        /// defaults carry the date on which the object is built.
        /// </summary>
        public DateTime ExpectedBreakHours { get; set; } = DateTime.Parse("00:00:00");
        public DateTime BreakHours { get; set; } = DateTime.Parse("00:00:00");
        public int AppLevel { get; set; }
        /// <summary>
        /// ScaleDayHasErrors, IsPackageHoursDay and HasExceptions are ints that start at 0, though
        /// the fields around them are bools.
        /// </summary>
        public int ScaleDayHasErrors { get; set; } = 0;
        public bool Closed { get; set; }
        public bool ExtraHoursAproved { get; set; }
        public int CompensatoryBreakSeconds { get; set; }
        public int Meal { get; set; }
        public int IsPackageHoursDay { get; set; } = 0;
        public int HasExceptions { get; set; } = 0;
        public bool ExtraHoursManual { get; set; } = false;
        public string ValidationObs { get; set; } = string.Empty;
        public string Compensation { get; set; } = string.Empty;
        public string Fundament { get; set; } = string.Empty;
        /// <summary>
        /// These four flags start false and are set separately for each type of pending approval on
        /// the day.
        /// </summary>
        public bool HasMovementsToApprove { get; set; } = false;
        public bool HasAbsencesToApprove { get; set; } = false;
        public bool HasVacationsToApprove { get; set; } = false;
        public bool HasHoursPackageToApprove { get; set; } = false;
        public bool IsHoliday { get; set; } = false;
        /// <summary>
        /// Parsing a fixed date-time string pins these defaults to midnight on 2000-01-01, unlike
        /// the time-only defaults above.
        /// </summary>
        public DateTime FullEfectiveWorkHours { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public string ExtraHoursToDisplay { get; set; } = string.Empty;
        public DateTime HoursPackage { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime M1 { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime M2 { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime M3 { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime M4 { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime M5 { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime M6 { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime M7 { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime M8 { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime M9 { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime M10 { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime ExtraDiurnal { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime ExtraStart { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime ExtraEnd { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime ExtraNight { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime ExtraNightStart { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime ExtraNightEnd { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime WeeklyComplementaryBreakUntil8h { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime WeeklyComplementaryBreakAfter8h { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime HolidayUntil8h { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime HolidayAfter8h { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime CompensatoryBreak { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime WeeklyRequiredBreakUntil8h { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime WeeklyRequiredBreakAfter8h { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public string TextColor { get; set; } = string.Empty;
        public string BackColor { get; set; } = string.Empty;
        public string AbsenceDescription { get; set; } = string.Empty;
        public string AbsenceDescriptionDetails { get; set; } = string.Empty;
        public string AbsenceDescriptionCode { get; set; } = string.Empty;
        public string AbsenceDescriptionOnlyName { get; set; } = string.Empty;
        public bool DriveHour { get; set; }
        public DateTime StartOfDay { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime EndOfDay { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime NightWork { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public bool ValidatedForExport { get; set; } = false;
        /// <summary>
        /// The original, manual and effective extra-hour values are separate properties, so setting
        /// one does not change the others.
        /// </summary>
        public DateTime ExtraHoursOriginalValue { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime ExtraHoursManualValue { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public DateTime EfectiveWorkHoursManualValue { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
        public string Observations { get; set; } = string.Empty;
        public bool EfectiveWorkHoursManual { get; set; }
        public bool ClosedToEmployees { get; set; }
    }
}
