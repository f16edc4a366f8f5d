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
		/// UpdateWarningsDocumentsEmployeesDownload
		/// </summary>
		public int UpdateWarningsDocumentsEmployeesDownload(string id)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateWarningsDocumentsEmployeesReaded
		/// </summary>
		public int UpdateWarningsDocumentsEmployeesReaded(string id)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateWarningsEmployeesReaded
		/// </summary>
		public int UpdateWarningsEmployeesReaded(string id)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetWarningsDocumentsEmployees
		/// </summary>
		public DataTable GetWarningsDocumentsEmployees(string idWarningsDocuments, string idEmployees)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetWarningsDocumentsEmployeesByWarnings
		/// </summary>
		public DataTable GetWarningsDocumentsEmployeesByWarnings(string listIdWarnings, string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetWarningsByEmployee
		/// </summary>
		public DataTable GetWarningsByEmployee(string idEmployees)
		{
			throw new NotImplementedException();
		}
	}
}
