/*
 * Records one stretch of work on a task by an employee or machine in a sector, with who started
 * and finished it, start and end dates, normal, extra, break and drive hours, and done, approved
 * and on-break flags.
 */
using System;

namespace time.track.logic.Dtos
{
	public class TaskManagementEmployeeOrMachineMovementDto
	{
		public Guid IdTaskManagementEmployeesOrMachinesMovements { get; set; } = Guid.NewGuid();
		public Guid IdTaskManagement { get; set; } = Guid.Empty;
		public Guid IdEmployees { get; set; } = Guid.Empty;
		public Guid IdMachines { get; set; } = Guid.Empty;
		public Guid IdSectors { get; set; } = Guid.Empty;
		public Guid IdEmployeesThatStarted { get; set; } = Guid.Empty;
		public Guid IdEmployeesThatFinished { get; set; } = Guid.Empty;
		public DateTime StartDate { get; set; } = DateTime.MinValue;
		public DateTime EndDate { get; set; } = DateTime.MinValue;
		public bool Done { get; set; }
		/// <summary>
		/// Approved starts true, so a new movement counts as approved unless set otherwise.
		/// </summary>
		public bool Approved { get; set; } = true;
		/// <summary>
		/// NormalHours defaults to DateTime.MinValue while the other hour fields default to
		/// midnight on 2000-01-01, so a check for an unset hour must use the value matching that
		/// field.
		/// </summary>
		public DateTime NormalHours { get; set; } = DateTime.MinValue;
		public DateTime ExtraHours { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
		public DateTime BreakHours { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
		public bool OnBreak { get; set; }
		public DateTime DriveHours { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
		public string Observations { get; set; } = "";
		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
	}
}
