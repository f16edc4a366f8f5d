/*
 * Describes a sector with a name, an external code, a number and two flags, Active and LastSector,
 * both false on a new instance.
 */
using System;

namespace time.track.logic.Dtos
{
	public class SectorDto
	{
		public Guid IdSectors { get; set; } = Guid.NewGuid();
		public string Name { get; set; } = "";
		public string CodeEticadata { get; set; } = "";
		public int Number { get; set; }
		public bool Active { get; set; }
		public bool LastSector { get; set; }
		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
	}
}
