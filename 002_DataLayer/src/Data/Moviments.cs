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
		/// GetTaskMovementsNotSentToEticadata
		/// </summary>
		public DataTable GetTaskMovementsNotSentToEticadata()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateMovimentsSentToEticadata
		/// </summary>
		public int UpdateMovimentsSentToEticadata(string listIdMoviments)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateMovementsZones
		/// </summary>
		public int UpdateMovementsZones(string idMoviments, string idZones)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetDriveMovements
		/// </summary>
		public DataTable GetDriveMovements(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetDeviceMovementsLocation
		/// </summary>
		public DataTable GetDeviceMovementsLocation(string idEmployees, DateTime startDate, DateTime endDate)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetEmployeesMovimentsFromInterval
		/// </summary>
		public DataTable GetEmployeesMovimentsFromInterval(string listIdEmployees, DateTime start, DateTime end)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetMovementsNotExported
		/// </summary>
		public DataTable GetMovementsNotExported(string listIdEmployees)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateMovimentsExported
		/// </summary>
		public int UpdateMovimentsExported(string listIdMoviments)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetTaskManagementMovements
		/// </summary>
		public DataTable GetTaskManagementMovements(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Remove as exceções dos funcionários da lista entre as datas
		/// </summary>
		public int DeleteExceptions(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			return this.Execute(@"DELETE FROM Exceptions WHERE IdEmployees = ANY(string_to_array(@listIdEmployees, ',')::uuid[])
				AND Date BETWEEN @startDate AND @endDate", new { listIdEmployees, startDate, endDate });
		}
	}
}
