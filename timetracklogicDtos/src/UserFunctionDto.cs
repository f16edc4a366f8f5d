/*
 * Links a user to a function; all three identifiers default to new GUIDs.
 */
using System;

namespace time.track.logic.Dtos
{
	public class UserFunctionDto
	{
		public Guid IdUserFunction { get; set; } = Guid.NewGuid();
		public Guid IdUser { get; set; } = Guid.NewGuid();
		public Guid IdFunction { get; set; } = Guid.NewGuid();
	}
}
