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
		/// Adiciona uma prova de vida ao funcionário
		/// </summary>
		public int AddEmployeesProofOfLife(string idEmployees, DateTime dateProofOfLife, DateTime dateNextProofOfLife, DateTime dateRealProofOfLife, string notes, bool valid)
		{
			return this.Execute(@"INSERT INTO EmployeesProofOfLife (IdEmployees, DateProofOfLife, DateNextProofOfLife, DateRealProofOfLife, Notes, Valid)
				VALUES (@idEmployees::uuid, @dateProofOfLife, @dateNextProofOfLife, @dateRealProofOfLife, @notes, @valid)",
				new { idEmployees, dateProofOfLife, dateNextProofOfLife, dateRealProofOfLife, notes, valid });
		}

		/// <summary>
		/// Altera as datas, as notas e a validade da prova de vida
		/// </summary>
		public int UpdateEmployeesProofOfLife(string id, DateTime dateProofOfLife, DateTime dateNextProofOfLife, DateTime dateRealProofOfLife, string notes, bool valid)
		{
			return this.Execute(@"UPDATE EmployeesProofOfLife SET DateProofOfLife = @dateProofOfLife, DateNextProofOfLife = @dateNextProofOfLife,
				DateRealProofOfLife = @dateRealProofOfLife, Notes = @notes, Valid = @valid WHERE Id = @id::uuid",
				new { id, dateProofOfLife, dateNextProofOfLife, dateRealProofOfLife, notes, valid });
		}

		/// <summary>
		/// Remove a prova de vida
		/// </summary>
		public int DeleteEmployeesProofOfLife(string id)
		{
			return this.Execute("DELETE FROM EmployeesProofOfLife WHERE Id = @id::uuid", new { id });
		}

		/// <summary>
		/// Obtêm as provas de vida do funcionário, da mais recente para a mais antiga
		/// </summary>
		public DataTable GetEmployeesProofOfLife(string idEmployees)
		{
			return this.Query("SELECT * FROM EmployeesProofOfLife WHERE IdEmployees = @idEmployees::uuid ORDER BY DateProofOfLife DESC", new { idEmployees });
		}

		/// <summary>
		/// Obtêm os funcionários dos departamentos da lista no estado pedido entre as datas (1 em dia, 2 fora de prazo, 3 a ser efetuada, 4 todas; ver ProofOfLifeSql)
		/// </summary>
		public DataTable GetEmployeesProofOfLife(int status, DateTime startDate, DateTime endDate, string listDepartments)
		{
			return this.GetProofOfLifeReportEmployees(startDate, endDate, status, listDepartments, false);
		}

		/// <summary>
		/// Obtêm as provas de vida do funcionário cuja próxima data é igual ou anterior a <paramref name="dateNextProofOfLife"/>
		/// </summary>
		public DataTable GetEmployeesProofOfLifeApprochingDate(DateTime dateNextProofOfLife, string idEmployees)
		{
			return this.Query(@"SELECT * FROM EmployeesProofOfLife WHERE IdEmployees = @idEmployees::uuid AND DateNextProofOfLife <= @dateNextProofOfLife
				ORDER BY DateNextProofOfLife", new { dateNextProofOfLife, idEmployees });
		}

		/// <summary>
		/// Obtêm por dia entre as datas o número de funcionários dos departamentos em cada estado (ver GetProofOfLifeReportStatistics)
		/// </summary>
		public DataTable GetEmployeesProofOfLifeTotalByDay(DateTime startDate, DateTime endDate, string listDepartments)
		{
			return this.GetProofOfLifeReportStatistics(startDate, endDate, listDepartments, true);
		}

		/// <summary>
		/// Obtêm por mês do ano corrente o número de funcionários dos departamentos em cada estado (ver GetProofOfLifeReportStatistics)
		/// </summary>
		public DataTable GetEmployeesProofOfLifeByYear(string listDepartments)
		{
			return this.GetProofOfLifeReportStatistics(new DateTime(DateTime.Today.Year, 1, 1), new DateTime(DateTime.Today.Year, 12, 31), listDepartments, false);
		}

		/// <summary>
		/// Obtêm uma linha por dia (<paramref name="groupByDay"/>) ou por mês entre as datas, com Date (início do período) e o número de funcionários dos departamentos em cada estado nesse período: OnTime (1), Overdue (2), ToBeMade (3) e Total (4)
		/// </summary>
		public DataTable GetProofOfLifeReportStatistics(DateTime startDate, DateTime endDate, string listDepartments, bool groupByDay)
		{
			return this.Query(ProofOfLifeSql(@"SELECT GREATEST(g, @startDate)::date, LEAST(g + ('1 ' || @unit)::interval - interval '1 day', @endDate)::date
				FROM generate_series(date_trunc(@unit, @startDate), @endDate, ('1 ' || @unit)::interval) g",
				@"SELECT p.PeriodStart AS Date, count(*) FILTER (WHERE s.Status = 1) AS OnTime, count(*) FILTER (WHERE s.Status = 2) AS Overdue,
				count(*) FILTER (WHERE s.Status = 3) AS ToBeMade, count(s.Status) AS Total
				FROM Periods p LEFT JOIN Status s ON s.PeriodStart = p.PeriodStart GROUP BY p.PeriodStart ORDER BY p.PeriodStart"),
				new { startDate, endDate, listDepartments, unit = groupByDay ? "day" : "month" });
		}

		/// <summary>
		/// Obtêm as provas de vida efetuadas (DateRealProofOfLife) entre as datas pelos funcionários dos departamentos, com o nome, o número e o departamento do funcionário
		/// </summary>
		public DataTable GetProofOfLifeReport(DateTime startDate, DateTime endDate, string listDepartments)
		{
			return this.Query(ProofOfLifeSql(SinglePeriod, @"SELECT p.*, s.Name, s.Number, s.Department FROM EmployeesProofOfLife p JOIN Staff s ON s.IdEmployees = p.IdEmployees
				WHERE p.DateRealProofOfLife::date BETWEEN @startDate::date AND @endDate::date ORDER BY p.DateRealProofOfLife"), new { startDate, endDate, listDepartments });
		}

		/// <summary>
		/// Obtêm os funcionários dos departamentos no estado pedido entre as datas (1 em dia, 2 fora de prazo, 3 a ser efetuada, 4 todas) com a última prova de vida válida e o departamento; com <paramref name="showNotDone"/> também os que não têm nenhuma prova de vida válida
		/// </summary>
		public DataTable GetProofOfLifeReportEmployees(DateTime startDate, DateTime endDate, int status, string listDepartments, bool showNotDone)
		{
			return this.Query(ProofOfLifeSql(SinglePeriod, @"SELECT * FROM Status WHERE CASE WHEN Status IS NULL THEN @showNotDone ELSE @status IN (Status, 4) END ORDER BY Name"),
				new { startDate, endDate, status, listDepartments, showNotDone });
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

		private const string SinglePeriod = "SELECT @startDate::date, @endDate::date";

		/// <summary>
		/// Monta a consulta <paramref name="select"/> das provas de vida sobre os CTEs: Periods (PeriodStart, PeriodEnd) de <paramref name="periods"/>;
		/// Staff, os funcionários dos departamentos de @listDepartments (ids separados por vírgulas) com o nome do departamento (Department);
		/// Status, uma linha por período e funcionário com a sua última prova de vida válida (maior DateProofOfLife) e o estado nesse período:
		/// 2 fora de prazo quando DateNextProofOfLife é anterior ao período, 1 em dia quando é posterior a ele, 3 a ser efetuada quando cai
		/// dentro dele, NULL sem prova de vida válida; 4 (todas) são os estados 1 a 3.
		/// </summary>
		private static string ProofOfLifeSql(string periods, string select)
		{
			return $@"WITH Periods AS (SELECT s::timestamp AS PeriodStart, e::timestamp AS PeriodEnd FROM ({periods}) p (s, e)),
				Staff AS (SELECT e.IdEmployees, e.Name, e.Number, e.IdDepartment, d.Name AS Department FROM Employees e
					LEFT JOIN Departments d ON d.IdDepartment = e.IdDepartment WHERE e.IdDepartment = ANY(string_to_array(@listDepartments, ',')::uuid[])),
				Latest AS (SELECT DISTINCT ON (IdEmployees) * FROM EmployeesProofOfLife WHERE Valid ORDER BY IdEmployees, DateProofOfLife DESC),
				Status AS (SELECT p.PeriodStart, p.PeriodEnd, s.*, l.Id, l.DateProofOfLife, l.DateNextProofOfLife, l.DateRealProofOfLife, l.Notes,
					CASE WHEN l.DateNextProofOfLife::date < p.PeriodStart THEN 2 WHEN l.DateNextProofOfLife::date > p.PeriodEnd THEN 1
					WHEN l.Id IS NOT NULL THEN 3 END AS Status
					FROM Periods p CROSS JOIN Staff s LEFT JOIN Latest l ON l.IdEmployees = s.IdEmployees)
				{select}";
		}
	}
}
