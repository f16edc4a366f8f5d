/*
 * Role carrier: Guid id, name starting empty, admin flag.
 */
using System;

namespace time.track.logic.Dtos
{
	public class RoleDto
	{
		public Guid IdRoles { get; set; }
		public string Name { get; set; } = string.Empty;
		public bool IsAdmin { get; set; }
	}
}
