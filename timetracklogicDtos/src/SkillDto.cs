/*
 * Holds a skill's name under a newly generated identifier per instance.
 */
using System;

namespace time.track.logic.Dtos
{
	public class SkillDto
	{
		public Guid IdSkill { get; set; } = Guid.NewGuid();
		public string Name { get; set; } = string.Empty;
	}
}
