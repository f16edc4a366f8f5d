/*
 * Associates a schedule with a department through two identifiers, both Guid.Empty until set, plus
 * creation, update and deletion timestamps defaulting to DateTime.MinValue.
 */
using System;

namespace time.track.logic.Dtos
{
	public class ScheduleDepartmentDto
	{
		public Guid IdSchedulesDepartments { get; set; } = Guid.NewGuid();
		public Guid IdSchedules { get; set; } = Guid.Empty;
		public Guid IdDepartment { get; set; } = Guid.Empty;
		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
	}
}
