/*
 * Links a user to a cost center; both references start as Guid.Empty, with timestamps defaulting
 * to DateTime.MinValue.
 */
using System;

namespace time.track.logic.Dtos
{
	public class UserCostCenterDto
	{
		public Guid IdUsersCostCenter { get; set; } = Guid.NewGuid();
		public Guid IdUsers { get; set; } = Guid.Empty;
		public Guid IdCostCenter { get; set; } = Guid.Empty;
		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
	}
}
