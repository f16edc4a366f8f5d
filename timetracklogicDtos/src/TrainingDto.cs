/*
 * Describes an employee's training with name, description, area, initiative, schedule, entity,
 * certification, theme, entity name and value, all held as text starting empty.
 */
using System;

namespace time.track.logic.Dtos
{
	public class TrainingDto
	{
		public Guid IdTraining { get; set; } = Guid.NewGuid();
		public string Name { get; set; } = string.Empty;
		public string Description { get; set; } = string.Empty;
		public Guid IdEmployee { get; set; } = Guid.NewGuid();
		public string Area { get; set; } = string.Empty;
		public string Initiative { get; set; } = string.Empty;
		public string Schedule { get; set; } = string.Empty;
		public string Entity { get; set; } = string.Empty;
		public string Certified { get; set; } = string.Empty;
		public string Theme { get; set; } = string.Empty;
		public string EntityName { get; set; } = string.Empty;
		public string ValueTraining { get; set; } = string.Empty;

		#region Não previstos

		/// <summary>
		/// These four fields are nullable, so null means no value given, while the text fields
		/// above start as empty strings instead.
		/// </summary>
		public DateTime? DateTraining { get; set; }
		public int? NumberOfHours { get; set; }
		public bool? Presence { get; set; }
		public int? Efficiency { get; set; }

		#endregion
	}
}
