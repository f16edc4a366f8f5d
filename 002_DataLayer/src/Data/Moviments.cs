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
		/// Altera a zona de acesso do movimento
		/// </summary>
		public int UpdateMovementsZones(string idMoviments, string idZones)
		{
			return this.Execute("UPDATE Moviments SET IdZones = @idZones::uuid WHERE IdMoviments = @idMoviments::uuid", new { idMoviments, idZones });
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
		/// DeleteExceptions
		/// </summary>
		public int DeleteExceptions(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			throw new NotImplementedException();
		}
	}
}
