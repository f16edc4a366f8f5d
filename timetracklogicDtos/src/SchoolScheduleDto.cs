/*
 * Describes one school timetable entry for a cost center: number, name, course number and course,
 * academic group, Matter, class section and model as text, with start and end times.
 */
using System;

namespace time.track.logic.Dtos
{
	public class SchoolScheduleDto
	{
		public Guid IdSchoolSchedules { get; set; } = Guid.NewGuid();
		public Guid IdCostCenter { get; set; } = Guid.Empty;
		public string Number { get; set; } = "";
		public string Name { get; set; } = "";
		public string CourseNumber { get; set; } = "";
		public string Course { get; set; } = "";
		public string AcademicGroup { get; set; } = "";
		public string Matter { get; set; } = "";
		/// <summary>
		/// StartTime and EndTime default to DateTime.MinValue, so an entry with no times set
		/// carries that value rather than null.
		/// </summary>
		public DateTime StartTime { get; set; } = DateTime.MinValue;
		public DateTime EndTime { get; set; } = DateTime.MinValue;
		public string ClassSection { get; set; } = "";
		public string Model { get; set; } = "";
		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
	}
}
