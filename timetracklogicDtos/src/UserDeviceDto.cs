/*
 * Links a user to a device; both references start as Guid.Empty and timestamps default to
 * DateTime.MinValue.
 */
using System;

namespace time.track.logic.Dtos
{
	public class UserDeviceDto
	{
		public Guid IdUsersDevice { get; set; } = Guid.NewGuid();
		public Guid IdUser { get; set; } = Guid.Empty;
		public Guid IdDevice { get; set; } = Guid.Empty;

		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
	}
}
