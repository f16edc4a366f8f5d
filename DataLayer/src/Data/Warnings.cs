using System;
using System.Data;

namespace DataLayer.Data
{
	/// <summary>
	/// Acesso aos dados de Warnings
	/// </summary>
	public class Warnings : DataAccess
	{
		/// <summary>
		/// Marca o documento do aviso (linha id de WarningsDocumentsEmployees) como descarregado pelo funcionário, com a data
		/// </summary>
		public int UpdateWarningsDocumentsEmployeesDownload(string id)
		{
			return this.Execute("UPDATE WarningsDocumentsEmployees SET Download = true, DateDownload = now() WHERE Id = @id::uuid", new { id });
		}

		/// <summary>
		/// Marca o documento do aviso (linha id de WarningsDocumentsEmployees) como lido pelo funcionário, com a data
		/// </summary>
		public int UpdateWarningsDocumentsEmployeesReaded(string id)
		{
			return this.Execute("UPDATE WarningsDocumentsEmployees SET Readed = true, DateReaded = now() WHERE Id = @id::uuid", new { id });
		}

		/// <summary>
		/// Marca o aviso do funcionário (linha id de WarningsEmployees) como lido, com a data
		/// </summary>
		public int UpdateWarningsEmployeesReaded(string id)
		{
			return this.Execute("UPDATE WarningsEmployees SET Readed = true, DateReaded = now() WHERE IdWarningsEmployees = @id::uuid", new { id });
		}

		/// <summary>
		/// Obtêm o estado (descarregado, lido) do documento do aviso para o funcionário
		/// </summary>
		public DataTable GetWarningsDocumentsEmployees(string idWarningsDocuments, string idEmployees)
		{
			return this.Query("SELECT * FROM WarningsDocumentsEmployees WHERE IdWarningsDocuments = @idWarningsDocuments::uuid AND IdEmployees = @idEmployees::uuid",
				new { idWarningsDocuments, idEmployees });
		}

		/// <summary>
		/// Obtêm o estado dos documentos dos avisos da lista para os funcionários da lista (ids separados por vírgulas),
		/// com o aviso e o nome do documento, entregues ao funcionário (CreatedAt) entre as datas
		/// </summary>
		public DataTable GetWarningsDocumentsEmployeesByWarnings(string listIdWarnings, string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			return this.Query(@"SELECT de.*, d.IdWarnings, d.DocumentName FROM WarningsDocumentsEmployees de
				JOIN WarningsDocuments d ON d.IdWarningsDocuments = de.IdWarningsDocuments
				WHERE d.IdWarnings = ANY(string_to_array(@listIdWarnings, ',')::uuid[]) AND de.IdEmployees = ANY(string_to_array(@listIdEmployees, ',')::uuid[])
				AND de.CreatedAt BETWEEN @startDate AND @endDate ORDER BY d.IdWarnings, de.IdEmployees", new { listIdWarnings, listIdEmployees, startDate, endDate });
		}

		/// <summary>
		/// Obtêm os avisos do funcionário, com a linha de WarningsEmployees (id e estado de leitura), do mais recente para o mais antigo
		/// </summary>
		public DataTable GetWarningsByEmployee(string idEmployees)
		{
			return this.Query(@"SELECT w.*, we.IdWarningsEmployees, we.Readed, we.DateReaded FROM Warnings w
				JOIN WarningsEmployees we ON we.IdWarning = w.IdWarning WHERE we.IdEmployees = @idEmployees::uuid
				ORDER BY w.PublishDate DESC", new { idEmployees });
		}
	}
}
