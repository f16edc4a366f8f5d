/*
 * Pairs a schedule with a break; all three identifiers default to new random GUIDs rather than
 * Guid.Empty.
 */
using System;

namespace time.track.logic.Dtos
{
	public class ScheduleBreakDto
	{
		public Guid IdScheduleBreak { get; set; } = Guid.NewGuid();
		public Guid IdSchedule { get; set; } = Guid.NewGuid();
		public Guid IdBreak { get; set; } = Guid.NewGuid();
	}
}
