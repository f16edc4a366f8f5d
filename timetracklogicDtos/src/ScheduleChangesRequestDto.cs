/*
 * Describes a request made by one employee that names two target employees and one schedule for
 * each, on a date, with its own status and a superior's status.
 */
using System;

namespace time.track.logic.Dtos
{
	public class ScheduleChangesRequestDto
	{
		public Guid Id { get; set; } = Guid.NewGuid();
		/// <summary>
		/// Every reference identifier starts as Guid.Empty, unlike Id, which gets a new GUID on
		/// each instance.
		/// </summary>
		public Guid IdEmployeesRequest { get; set; } = Guid.Empty;
		public Guid IdEmployeesTarget1 { get; set; } = Guid.Empty;
		public Guid IdEmployeesTarget2 { get; set; } = Guid.Empty;
		public Guid IdSchedulesEmployee1 { get; set; } = Guid.Empty;
		public Guid IdSchedulesEmployee2 { get; set; } = Guid.Empty;
		public DateTime Date { get; set; } = DateTime.MinValue;
		public int Status { get; set; }
		public int StatusSuperior { get; set; }
		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
	}
}
