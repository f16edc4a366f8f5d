/*
 * Pairs an integer code with a description under a new identifier.
 */
using System;

namespace time.track.logic.Dtos
{
	public class TypeHourPackageRealDto
	{
		public Guid IdTypeHourPackageReal { get; set; } = Guid.NewGuid();
		public int Code { get; set; }
		public string Description { get; set; } = "";
	}
}
