/*
 * Holds a task profile's name under a newly generated identifier.
 */
using System;

namespace time.track.logic.Dtos
{
	public class TaskManagementProfileDto
	{
		public Guid IdTaskManagementProfile { get; set; } = Guid.NewGuid();
		public string Name { get; set; } = string.Empty;
	}
}
