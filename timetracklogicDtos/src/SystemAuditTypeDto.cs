/*
 * Defines an audit type with a token, a display order, a description and a resources string, plus
 * who-and-when fields for creation, update and deletion that start as DateTime.MinValue and
 * Guid.Empty.
 */
using System;

namespace time.track.logic.Dtos
{
	public class SystemAuditTypeDto
	{
		public Guid IdSystemAuditType { get; set; } = Guid.NewGuid();
		public string Token { get; set; } = string.Empty;
		public int DisplayOrder { get; set; }
		public string Description { get; set; } = string.Empty;
		public string Resources { get; set; } = string.Empty;
		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public Guid CreatedBy { get; set; } = Guid.Empty;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public Guid UpdatedBy { get; set; } = Guid.Empty;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
		public Guid DeletedBy { get; set; } = Guid.Empty;
	}
}
