/*
 * Records an employee's move from one schedule to another on a date, with comments and a status
 * starting at 1; Date and the separate Day, Month and Year fields are not kept in step here.
 */
using System;

namespace time.track.logic.Dtos
{
	public class ScheduleChangeDto
	{
		public Guid IdScheduleChange { get; set; } = Guid.NewGuid();
		public DateTime Date { get; set; } = DateTime.MinValue;
		public int Day { get; set; }
		public int Month { get; set; }
		public int Year { get; set; }
		public Guid IdEmployee { get; set; } = Guid.NewGuid();
		public Guid IdScheduleAfter { get; set; } = Guid.NewGuid();
		public Guid IdScheduleBefore { get; set; } = Guid.NewGuid();
		public string Comments { get; set; } = string.Empty;
		public int Status { get; set; } = 1;
	}
}
