/*
 * Links a sector to a machine through two identifiers that start as Guid.Empty, with creation,
 * update and deletion timestamps.
 */
using System;

namespace time.track.logic.Dtos
{
	public class SectorMachineDto
	{
		public Guid IdSectorsMachines { get; set; } = Guid.NewGuid();
		public Guid IdSectors { get; set; } = Guid.Empty;
		public Guid IdMachines { get; set; } = Guid.Empty;
		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
	}
}
