/*
 * Defines an extra-hour type by code, description, hour count and a decimal factor starting at
 * zero.
 */
using System;

namespace time.track.logic.Dtos
{
	public class TypeExtraHourDto
	{
		public Guid IdTypeExtraHours { get; set; } = Guid.NewGuid();
		public string Code { get; set; } = string.Empty;
		public string Description { get; set; } = string.Empty;
		public int NumberHours { get; set; }
		public decimal Factor { get; set; } = 0.00000m;
	}
}
