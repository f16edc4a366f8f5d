/*
 * Records one audit event: the user, its audit type, the app, the date and a description in
 * Portuguese, English, French and Spanish.
 */
using System;

namespace time.track.logic.Dtos
{
	public class SystemAuditDto
	{
		public Guid IdSystemAudit { get; set; } = Guid.NewGuid();
		public Guid IdUsers { get; set; } = Guid.Empty;
		public Guid IdSystemAuditType { get; set; } = Guid.Empty;
		public string App { get; set; } = "";
		public DateTime Date { get; set; } = DateTime.MinValue;
		public string DescriptionPT { get; set; } = "";
		public string DescriptionEN { get; set; } = "";
		public string DescriptionFR { get; set; } = "";
		public string DescriptionES { get; set; } = "";
		/// <summary>
		/// Each timestamp pairs with a user id for who created, updated or deleted the row; unset
		/// values stay DateTime.MinValue and Guid.Empty.
		/// </summary>
		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public Guid CreatedBy { get; set; } = Guid.Empty;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public Guid UpdatedBy { get; set; } = Guid.Empty;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
		public Guid DeletedBy { get; set; } = Guid.Empty;
	}
}
