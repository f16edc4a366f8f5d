/*
 * Captures a task event as text card and task numbers, a date and an IP address, with an Imported
 * marker that starts at 0 and timestamps defaulting to DateTime.MinValue.
 */
using System;

namespace time.track.logic.Dtos
{
	public class TaskManagementMovimentDto
	{
		public Guid IdTaskManagementMoviments { get; set; } = Guid.NewGuid();
		public string CardNumber { get; set; } = "";
		public string TaskNumber { get; set; } = "";
		public DateTime Date { get; set; } = DateTime.MinValue;
		public string Ip { get; set; } = "";

		public int Imported { get; set; }

		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
	}
}
