/*
 * Links a scale rule to a scale service by their identifiers, adding restriction text and text and
 * back colours; both links start as Guid.Empty until set.
 */
using System;

namespace time.track.logic.Dtos
{
	public class ScaleServiceRuleDto
	{
		public Guid IdScalesServicesRules { get; set; } = Guid.NewGuid();
		public Guid IdScalesRules { get; set; } = Guid.Empty;
		public Guid IdScalesServices { get; set; } = Guid.Empty;
		public string Restrictions { get; set; } = "";
		public string TextColor { get; set; } = "";
		public string BackColor { get; set; } = "";
		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
	}
}
