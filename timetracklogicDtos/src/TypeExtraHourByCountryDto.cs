/*
 * Gives one country's code, description, factor and hour count for an extra-hour type; both
 * references start as Guid.Empty and Factor starts at 0.
 */
using System;

namespace time.track.logic.Dtos
{
	public class TypeExtraHourByCountryDto
	{
		public Guid IdTypeExtraHoursByCountry { get; set; } = Guid.NewGuid();
		public Guid IdTypeExtraHours { get; set; } = Guid.Empty;
		public Guid IdCountry { get; set; } = Guid.Empty;
		public string Code { get; set; } = "";
		public string Description { get; set; } = "";
		public decimal Factor { get; set; } = 0.0m;
		public int NumberHours { get; set; }
		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
	}
}
