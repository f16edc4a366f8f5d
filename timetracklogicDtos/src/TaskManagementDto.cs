/*
 * Describes a task with its profile, cost center, employee, parent, machine and unit references,
 * codes and barcode, staffing limits, expected hours, an index type and value, source document
 * fields, export and pause flags, and a device icon.
 */
using System;

namespace time.track.logic.Dtos
{
	public class TaskManagementDto
	{
		public Guid IdTaskManagement { get; set; } = Guid.NewGuid();
		public Guid IdTaskManagementProfile { get; set; } = Guid.Empty;
		/// <summary>
		/// Unlike the other references, which start as Guid.Empty, IdCostCenter starts as one fixed
		/// GUID, so a new task already points at that cost center until changed.
		/// </summary>
		public Guid IdCostCenter { get; set; } = Guid.Parse("623e6c22-5f51-469d-851e-818b95d5bf32");
		public Guid IdEmployees { get; set; } = Guid.Empty;
		public string Code { get; set; } = "";
		public string CodeAuxiliar { get; set; } = "";
		public string Name { get; set; } = "";
		public string BarcodeNumber { get; set; } = "";
		public int Active { get; set; }
		/// <summary>
		/// A new task has no parent: IdParent stays Guid.Empty until set.
		/// </summary>
		public Guid IdParent { get; set; } = Guid.Empty;
		public Guid IdMachine { get; set; } = Guid.Empty;
		public int MinNumberEmployees { get; set; }
		public int MaxNumberEmployees { get; set; }
		public Guid IdTaskManagementUnits { get; set; } = Guid.Empty;
		public string NameDevice { get; set; } = "";
		public string Observations { get; set; } = "";
		/// <summary>
		/// ExpectedHours defaults to midnight on 2000-01-01, parsed under the current culture, not
		/// to DateTime.MinValue like the timestamps elsewhere.
		/// </summary>
		public DateTime ExpectedHours { get; set; } = DateTime.Parse("2000-01-01 00:00:00");
		public int TaskManagementIndexType { get; set; }
		public float TaskManagementIndexValue { get; set; }

		// INFORMAÇÃO DOCUMENTO SOURCE
		public string Card { get; set; } = "";
		public string CodSeccao { get; set; } = "";
		public string CodExercicio { get; set; } = "";
		public string NumDoc { get; set; } = "";
		public string TipoDoc { get; set; } = "";
		public string CodSeccaoEncomenda { get; set; } = "";
		public string CodExercicioEncomenda { get; set; } = "";
		public string NumDocEncomenda { get; set; } = "";
		public string TipoDocEncomenda { get; set; } = "";

		// ESTADO DA TASK PARA EXPORT ETICADATA
		public bool SendedEticadata { get; set; }

		// ESTADO DA TASK PARA EXPORT EXTERNAL TOOLS
		public bool OnPause { get; set; }

		// IS FATHER IS CLOSED ON SGM
		public bool ClosedOnSgm { get; set; }

		public bool IgnoreToSgm { get; set; }

		// TASK MANAGEMENT DEVICE ICON
		public string IconName { get; set; } = "";
		/// <summary>
		/// IconBytes starts as an empty array rather than null, so reading its Length is possible
		/// on a new instance.
		/// </summary>
		public byte[] IconBytes { get; set; } = new byte[0];
	}
}
