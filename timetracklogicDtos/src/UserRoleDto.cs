/*
 * Links a user to a role; all three identifiers default to new GUIDs.
 */
using System;

namespace time.track.logic.Dtos
{
	public class UserRoleDto
	{
		public Guid IdUserRole { get; set; } = Guid.NewGuid();
		public Guid IdUser { get; set; } = Guid.NewGuid();
		public Guid IdRole { get; set; } = Guid.NewGuid();
	}
}
