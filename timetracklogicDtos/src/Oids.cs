using System;

namespace time.track.logic
{
	/// <summary>
	/// Ids fixos que o sistema partilha.
	/// </summary>
	public static class Oids
	{
		/// <summary>
		/// Role de administrador.
		/// </summary>
		public static readonly Guid idRolesAdmin = Guid.Parse("d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d");

		/// <summary>
		/// Funcionário por omissão dos DTOs.
		/// </summary>
		public static readonly Guid idEmployee = Guid.Parse("2f890c23-f934-4b95-ad6d-8a7cbda52b22");

		/// <summary>
		/// Tipo de férias por omissão: dia de férias.
		/// </summary>
		public static readonly Guid idVacationsDay = Guid.Parse("8c0f2e1a-6b1d-4a55-9d0e-3f7c2a9b5e61");
	}
}
