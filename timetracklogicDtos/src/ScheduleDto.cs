/*
 * Schedule carrier: id, name and description starting empty, entry and exit times, Enable starting
 * true.
 */
using System;

namespace time.track.logic.Dtos
{
	public class ScheduleDto
	{
		public Guid IdSchedules { get; set; }
		public string Name { get; set; } = string.Empty;
		public string Description { get; set; } = string.Empty;
		public DateTime EntryTime { get; set; }
		public DateTime ExitTime { get; set; }
		public bool Enable { get; set; } = true;
	}
}
