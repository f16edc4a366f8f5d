/*
 * Links a schedule to a schedule sequence with a Number; all three identifiers default to new
 * GUIDs.
 */
using System;

namespace time.track.logic.Dtos
{
	public class SsElementDto
	{
		public Guid IdSsElement { get; set; } = Guid.NewGuid();
		public Guid IdScheduleSequence { get; set; } = Guid.NewGuid();
		public Guid IdSchedule { get; set; } = Guid.NewGuid();
		public int Number { get; set; }
	}
}
