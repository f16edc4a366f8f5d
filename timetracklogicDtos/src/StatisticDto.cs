/*
 * Holds one dated snapshot with a text field for each employee state, such as in, late, late out,
 * on break, vacation, absences or extra hours, plus connected devices.
 */
using System;

namespace time.track.logic.Dtos
{
	public class StatisticDto
	{
		public Guid IdStatistics { get; set; } = Guid.NewGuid();
		public DateTime Date { get; set; } = DateTime.MinValue;
		/// <summary>
		/// Every one of these fields is a string that starts empty, so any caller doing arithmetic
		/// must convert it first.
		/// </summary>
		public string EmployeesIn { get; set; } = string.Empty;
		public string EmployeesLate { get; set; } = string.Empty;
		public string EmployeesLateOut { get; set; } = string.Empty;
		public string EmployeesOnBreak { get; set; } = string.Empty;
		public string EmployeesFault { get; set; } = string.Empty;
		public string EmployeesVacation { get; set; } = string.Empty;
		public string EmployeesAbsences { get; set; } = string.Empty;
		public string EmployeesExtraHours { get; set; } = string.Empty;
		public string ConnectedDevices { get; set; } = string.Empty;
		public string EmployeesOthers { get; set; } = string.Empty;
	}
}
