using System;
using System.Data;

namespace DataLayer.Data
{
	/// <summary>
	/// Acesso aos dados de Moviments
	/// </summary>
	public class Moviments : DataAccess
	{
		/// <summary>
		/// Obtêm os movimentos feitos numa tarefa que ainda não foram enviados para o Eticadata
		/// </summary>
		public DataTable GetTaskMovementsNotSentToEticadata()
		{
			return this.Query("SELECT * FROM Moviments WHERE idTaskManagement IS NOT NULL AND NOT SentToEticadata ORDER BY Date");
		}

		/// <summary>
		/// Marca como enviados para o Eticadata os movimentos da lista (ids separados por vírgulas)
		/// </summary>
		public int UpdateMovimentsSentToEticadata(string listIdMoviments)
		{
			return this.Execute("UPDATE Moviments SET SentToEticadata = true WHERE IdMoviments = ANY(string_to_array(@listIdMoviments, ',')::uuid[])", new { listIdMoviments });
		}

		/// <summary>
		/// Altera a zona de acesso do movimento
		/// </summary>
		public int UpdateMovementsZones(string idMoviments, string idZones)
		{
			return this.Execute("UPDATE Moviments SET IdZones = @idZones::uuid WHERE IdMoviments = @idMoviments::uuid", new { idMoviments, idZones });
		}

		/// <summary>
		/// Obtêm os movimentos de condução dos funcionários da lista (ids separados por vírgulas) entre as datas
		/// </summary>
		public DataTable GetDriveMovements(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			return this.EmployeesMovements(listIdEmployees, startDate, endDate, " AND m.DriveMovement");
		}

		/// <summary>
		/// Obtêm os movimentos com posição (latitude e longitude) do funcionário idEmployees (ou da lista de ids separados por vírgulas) entre as datas
		/// </summary>
		public DataTable GetDeviceMovementsLocation(string idEmployees, DateTime startDate, DateTime endDate)
		{
			return this.EmployeesMovements(idEmployees, startDate, endDate, " AND m.Latitude IS NOT NULL AND m.Longitude IS NOT NULL");
		}

		/// <summary>
		/// Obtêm os movimentos dos funcionários da lista (ids separados por vírgulas) entre as datas start e end
		/// </summary>
		public DataTable GetEmployeesMovimentsFromInterval(string listIdEmployees, DateTime start, DateTime end)
		{
			return this.EmployeesMovements(listIdEmployees, start, end, "");
		}

		/// <summary>
		/// Obtêm os movimentos ainda não exportados dos funcionários da lista (ids separados por vírgulas)
		/// </summary>
		public DataTable GetMovementsNotExported(string listIdEmployees)
		{
			return this.Query(@"SELECT * FROM Moviments WHERE NOT Exported AND IdEmployee = ANY(string_to_array(@listIdEmployees, ',')::uuid[])
				ORDER BY IdEmployee, Date", new { listIdEmployees });
		}

		/// <summary>
		/// Marca como exportados os movimentos da lista (ids separados por vírgulas)
		/// </summary>
		public int UpdateMovimentsExported(string listIdMoviments)
		{
			return this.Execute("UPDATE Moviments SET Exported = true WHERE IdMoviments = ANY(string_to_array(@listIdMoviments, ',')::uuid[])", new { listIdMoviments });
		}

		/// <summary>
		/// Obtêm os movimentos feitos numa tarefa, com o nome da tarefa (TaskManagementName), dos funcionários da lista (ids separados por vírgulas) entre as datas
		/// </summary>
		public DataTable GetTaskManagementMovements(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			return this.EmployeesMovements(listIdEmployees, startDate, endDate, " AND m.idTaskManagement IS NOT NULL",
				", (SELECT t.Name FROM TaskManagement t WHERE t.IdTaskManagement = m.idTaskManagement) AS TaskManagementName");
		}

		/// <summary>
		/// Remove as exceções dos funcionários da lista entre as datas
		/// </summary>
		public int DeleteExceptions(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			return this.Execute(@"DELETE FROM Exceptions WHERE IdEmployees = ANY(string_to_array(@listIdEmployees, ',')::uuid[])
				AND Date BETWEEN @startDate AND @endDate", new { listIdEmployees, startDate, endDate });
		}

		/// <summary>
		/// Obtêm os movimentos dos funcionários da lista (ids separados por vírgulas) entre as datas que cumprem a condição,
		/// com as colunas extra indicadas
		/// </summary>
		private DataTable EmployeesMovements(string listIdEmployees, DateTime startDate, DateTime endDate, string condition, string columns = "")
		{
			return this.Query($@"SELECT m.*{columns} FROM Moviments m WHERE m.IdEmployee = ANY(string_to_array(@listIdEmployees, ',')::uuid[])
				AND m.Date BETWEEN @startDate AND @endDate{condition} ORDER BY m.Date", new { listIdEmployees, startDate, endDate });
		}
	}
}
