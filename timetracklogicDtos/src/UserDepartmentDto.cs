/*
 * Links a user to a department; every identifier defaults to a new random GUID.
 */
using System;

namespace time.track.logic.Dtos
{
	public class UserDepartmentDto
	{
		public Guid IdUsersDepartment { get; set; } = Guid.NewGuid();
		public Guid IdUsers { get; set; } = Guid.NewGuid();
		public Guid IdDepartment { get; set; } = Guid.NewGuid();
	}
}
