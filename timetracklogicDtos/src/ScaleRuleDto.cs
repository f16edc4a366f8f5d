/*
 * Carries a named scale rule with its own identifier and creation, update and deletion timestamps,
 * all defaulting to DateTime.MinValue.
 */
using System;

namespace time.track.logic.Dtos
{
	public class ScaleRuleDto
	{
		public Guid IdScalesRules { get; set; } = Guid.NewGuid();
		public string Name { get; set; } = "";
		public DateTime CreatedAt { get; set; } = DateTime.MinValue;
		public DateTime UpdatedAt { get; set; } = DateTime.MinValue;
		public DateTime DeletedAt { get; set; } = DateTime.MinValue;
	}
}
