using System;
using System.Data;

namespace DataLayer.Data
{
	/// <summary>
	/// Acesso aos dados de Employees
	/// </summary>
	public class Employees : DataAccess
	{
		/// <summary>
		/// GetAllEmployeesByUserAndSector
		/// </summary>
		public DataTable GetAllEmployeesByUserAndSector(string idUser, string idSectors, bool filterEmployees)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateEmployeeParameter
		/// </summary>
		public int UpdateEmployeeParameter(string idEmployees, string parameterName, string value)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// AddEmployeesProofOfLife
		/// </summary>
		public int AddEmployeesProofOfLife(string idEmployees, DateTime dateProofOfLife, DateTime dateNextProofOfLife, DateTime dateRealProofOfLife, string notes, bool valid)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateEmployeesProofOfLife
		/// </summary>
		public int UpdateEmployeesProofOfLife(string id, DateTime dateProofOfLife, DateTime dateNextProofOfLife, DateTime dateRealProofOfLife, string notes, bool valid)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// DeleteEmployeesProofOfLife
		/// </summary>
		public int DeleteEmployeesProofOfLife(string id)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetEmployeesProofOfLife
		/// </summary>
		public DataTable GetEmployeesProofOfLife(string idEmployees)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetEmployeesProofOfLife
		/// </summary>
		public DataTable GetEmployeesProofOfLife(int status, DateTime startDate, DateTime endDate, string listDepartments)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetEmployeesProofOfLifeApprochingDate
		/// </summary>
		public DataTable GetEmployeesProofOfLifeApprochingDate(DateTime dateNextProofOfLife, string idEmployees)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetEmployeesProofOfLifeTotalByDay
		/// </summary>
		public DataTable GetEmployeesProofOfLifeTotalByDay(DateTime startDate, DateTime endDate, string listDepartments)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetEmployeesProofOfLifeByYear
		/// </summary>
		public DataTable GetEmployeesProofOfLifeByYear(string listDepartments)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetProofOfLifeReportStatistics
		/// </summary>
		public DataTable GetProofOfLifeReportStatistics(DateTime startDate, DateTime endDate, string listDepartments, bool groupByDay)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetProofOfLifeReport
		/// </summary>
		public DataTable GetProofOfLifeReport(DateTime startDate, DateTime endDate, string listDepartments)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetProofOfLifeReportEmployees
		/// </summary>
		public DataTable GetProofOfLifeReportEmployees(DateTime startDate, DateTime endDate, int status, string listDepartments, bool showNotDone)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// AddEmployeesDocumentsType
		/// </summary>
		public string AddEmployeesDocumentsType(string idEmployees, string idDocumentsType)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// DeleteEmployeesDocumentsType
		/// </summary>
		public int DeleteEmployeesDocumentsType(string id)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetEmployeesDocumentsType
		/// </summary>
		public DataTable GetEmployeesDocumentsType(string idEmployees)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetListOfIdsEmployeesDocumentsType
		/// </summary>
		public string GetListOfIdsEmployeesDocumentsType(string idEmployees)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// AddEmployeesCostCenter
		/// </summary>
		public string AddEmployeesCostCenter(string idEmployees, string idCostCenter)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// DeleteEmployeesCostCenter
		/// </summary>
		public int DeleteEmployeesCostCenter(string id)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetEmployeesCostCenter
		/// </summary>
		public DataTable GetEmployeesCostCenter(string idEmployees)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetEmployeeContingentValuesTravelBreakByDate
		/// </summary>
		public DataTable GetEmployeeContingentValuesTravelBreakByDate(string idEmployee, DateTime date)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetAbsencesEmployeeContingentValuesTravelBreakByDate
		/// </summary>
		public DataTable GetAbsencesEmployeeContingentValuesTravelBreakByDate(string idEmployee, DateTime date)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetEmployeesDependencies
		/// </summary>
		public DataTable GetEmployeesDependencies(string idEmployeesChild)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetEmployeesByTask
		/// </summary>
		public DataTable GetEmployeesByTask(string idTaskManagement, string listDepartments, string idEmployees)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetAllEmployeesAbsences
		/// </summary>
		public DataTable GetAllEmployeesAbsences(string listIdEmployees, DateTime startDate, DateTime endDate, bool onlyApproved)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetAllEmployeesVacations
		/// </summary>
		public DataTable GetAllEmployeesVacations(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Obtêm os movimentos dos funcionários da lista (ids separados por vírgulas) entre as datas
		/// </summary>
		public DataTable GetAllEmployeesMovements(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			return this.Query(@"SELECT * FROM Moviments WHERE IdEmployee = ANY(string_to_array(@listIdEmployees, ',')::uuid[])
				AND Date BETWEEN @startDate AND @endDate ORDER BY Date", new { listIdEmployees, startDate, endDate });
		}

		/// <summary>
		/// DeleteAllEmployeesSystemFaults
		/// </summary>
		public int DeleteAllEmployeesSystemFaults(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// AddEmployeesCostCenterAllocation
		/// </summary>
		public string AddEmployeesCostCenterAllocation(string idEmployees, string idCostCenter, DateTime startDate, DateTime endDate, int percentage, bool manualChange, bool approved)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateEmployeesCostCenterAllocation
		/// </summary>
		public int UpdateEmployeesCostCenterAllocation(string id, string idEmployees, string idCostCenter, DateTime startDate, DateTime endDate, int percentage, bool manualChange, bool approved)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// DeleteEmployeesCostCenterAllocation
		/// </summary>
		public int DeleteEmployeesCostCenterAllocation(string id)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetEmployeesCostCenterAllocation
		/// </summary>
		public DataTable GetEmployeesCostCenterAllocation(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Obtêm o funcionário pelo id; com <paramref name="onlyEnable"/> só o devolve se estiver ativo
		/// </summary>
		public DataTable getEmployee(string idEmployees, bool onlyEnable)
		{
			return this.Query("SELECT * FROM Employees WHERE IdEmployees = @idEmployees::uuid AND (Enable OR NOT @onlyEnable)", new { idEmployees, onlyEnable });
		}
	}
}
