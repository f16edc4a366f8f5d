/*
 * Holds the header of a schedule sequence: code, name, a day count and an Enable flag that starts
 * false.
 */
using System;

namespace time.track.logic.Dtos
{
	public class ScheduleSequenceDto
	{
		public Guid IdScheduleSequence { get; set; } = Guid.NewGuid();
		public string Code { get; set; } = string.Empty;
		public string Name { get; set; } = string.Empty;
		public int NumberDays { get; set; }
		public bool Enable { get; set; }
	}
}
