/*
 * Assigns school timetables to an employee over a start and end date, holding one string for each
 * weekday from Monday to Sunday.
 */
using System;

namespace time.track.logic.Dtos
{
	public class SchoolScheduleScaleDto
	{
		public Guid IdSchoolSchedulesScales { get; set; } = Guid.NewGuid();
		public Guid IdEmployees { get; set; } = Guid.Empty;
		public DateTime StartDate { get; set; } = DateTime.MinValue;
		public DateTime EndDate { get; set; } = DateTime.MinValue;
		/// <summary>
		/// Each weekday field is free text that starts empty; nothing in this class checks or
		/// parses its content.
		/// </summary>
		public string MondaySchoolSchedules { get; set; } = "";
		public string TuesdaySchoolSchedules { get; set; } = "";
		public string WednesdaySchoolSchedules { get; set; } = "";
		public string ThursdaySchoolSchedules { get; set; } = "";
		public string FridaySchoolSchedules { get; set; } = "";
		public string SaturdaySchoolSchedules { get; set; } = "";
		public string SundaySchoolSchedules { get; set; } = "";
		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
	}
}
