/*
 * Places a task in a sector at position OrderSectors, with Done and IsAvailable flags that start
 * false and timestamps defaulting to DateTime.MinValue.
 */
using System;

namespace time.track.logic.Dtos
{
	public class TaskManagementSectorDto
	{
		public Guid IdTaskManagementSectors { get; set; } = Guid.NewGuid();
		public Guid IdTaskManagement { get; set; } = Guid.Empty;
		public Guid IdSectors { get; set; } = Guid.Empty;
		public int OrderSectors { get; set; } = 0;
		public bool Done { get; set; } = false;
		public bool IsAvailable { get; set; } = false;

		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
	}
}
