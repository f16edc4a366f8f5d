/*
 * Names a task unit, with a fresh identifier and creation, update and deletion timestamps
 * defaulting to DateTime.MinValue.
 */
using System;

namespace time.track.logic.Dtos
{
	public class TaskManagementUnitDto
	{
		public Guid IdTaskManagementUnits { get; set; } = Guid.NewGuid();
		public string Name { get; set; } = string.Empty;

		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
	}
}
