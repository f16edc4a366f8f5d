/*
 * Links a main sector to a secondary sector, both starting as Guid.Empty, with timestamps that
 * default to DateTime.MinValue.
 */
using System;

namespace time.track.logic.Dtos
{
	public class SectorDependentDto
	{
		public Guid IdSectorsDependent { get; set; } = Guid.NewGuid();
		public Guid IdSectorsMain { get; set; } = Guid.Empty;
		public Guid IdSectorsSecondary { get; set; } = Guid.Empty;
		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
	}
}
