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
		/// Obtêm os funcionários cujo utilizador está no setor, desde que o utilizador <paramref name="idUser"/> também esteja nesse setor;
		/// com <paramref name="filterEmployees"/> deixa de fora os utilizadores marcados com NotAppearOnSectorsAddMovements
		/// </summary>
		public DataTable GetAllEmployeesByUserAndSector(string idUser, string idSectors, bool filterEmployees)
		{
			return this.Query(@"SELECT e.* FROM Employees e JOIN Users u ON u.IdEmployees = e.IdEmployees
				JOIN UsersSectors us ON us.IdUsers = u.IdUsers AND us.IdSectors = @idSectors::uuid
				WHERE NOT (@filterEmployees AND u.NotAppearOnSectorsAddMovements)
				AND EXISTS (SELECT 1 FROM UsersSectors s WHERE s.IdUsers = @idUser::uuid AND s.IdSectors = @idSectors::uuid)
				ORDER BY e.Name", new { idUser, idSectors, filterEmployees });
		}

		/// <summary>
		/// Guarda o valor do parâmetro do funcionário com esse nome, substituindo o valor anterior
		/// </summary>
		public int UpdateEmployeeParameter(string idEmployees, string parameterName, string value)
		{
			return this.Execute(@"INSERT INTO EmployeesParameters (IdEmployees, ParameterName, Value) VALUES (@idEmployees::uuid, @parameterName, @value)
				ON CONFLICT (IdEmployees, ParameterName) DO UPDATE SET Value = EXCLUDED.Value", new { idEmployees, parameterName, value });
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
		/// Associa o documents type ao funcionário; devolve o id novo, ou "0" caso ocorra um erro
		/// </summary>
		public string AddEmployeesDocumentsType(string idEmployees, string idDocumentsType)
		{
			return this.AddEmployeesLink("DocumentsType", idEmployees, idDocumentsType);
		}

		/// <summary>
		/// Remove a associação do documents type ao funcionário
		/// </summary>
		public int DeleteEmployeesDocumentsType(string id)
		{
			return this.DeleteById("EmployeesDocumentsType", id);
		}

		/// <summary>
		/// Obtêm os documents types do funcionário, com o nome
		/// </summary>
		public DataTable GetEmployeesDocumentsType(string idEmployees)
		{
			return this.GetEmployeesLinks("DocumentsType", idEmployees);
		}

		/// <summary>
		/// Obtêm os ids dos documents types do funcionário separados por vírgulas ("" se não houver)
		/// </summary>
		public string GetListOfIdsEmployeesDocumentsType(string idEmployees)
		{
			return Convert.ToString(this.Scalar("SELECT string_agg(IdDocumentsType::text, ',') FROM EmployeesDocumentsType WHERE IdEmployees = @idEmployees::uuid", new { idEmployees }));
		}

		/// <summary>
		/// Associa o centro de custos ao funcionário; devolve o id novo, ou "0" caso ocorra um erro
		/// </summary>
		public string AddEmployeesCostCenter(string idEmployees, string idCostCenter)
		{
			return this.AddEmployeesLink("CostCenter", idEmployees, idCostCenter);
		}

		/// <summary>
		/// Remove a associação do centro de custos ao funcionário
		/// </summary>
		public int DeleteEmployeesCostCenter(string id)
		{
			return this.DeleteById("EmployeesCostCenter", id);
		}

		/// <summary>
		/// Obtêm os centros de custos do funcionário, com o nome
		/// </summary>
		public DataTable GetEmployeesCostCenter(string idEmployees)
		{
			return this.GetEmployeesLinks("CostCenter", idEmployees);
		}

		/// <summary>
		/// Obtêm os valores de ajudas de custo do funcionário em vigor no dia <paramref name="date"/>
		/// </summary>
		public DataTable GetEmployeeContingentValuesTravelBreakByDate(string idEmployee, DateTime date)
		{
			return this.TravelBreakByDate("v.*", "", idEmployee, date);
		}

		/// <summary>
		/// Obtêm as ausências do funcionário no dia <paramref name="date"/>, cada uma com o valor de ajudas de custo em vigor nesse dia
		/// </summary>
		public DataTable GetAbsencesEmployeeContingentValuesTravelBreakByDate(string idEmployee, DateTime date)
		{
			return this.TravelBreakByDate("a.*, v.IdContingentValuesTravelBreak, v.Value", "JOIN Absences a ON a.IdEmployees = v.IdEmployees AND @date::date BETWEEN a.StartDate::date AND a.EndDate::date", idEmployee, date);
		}

		/// <summary>
		/// Obtêm os funcionários de quem o funcionário <paramref name="idEmployeesChild"/> depende
		/// </summary>
		public DataTable GetEmployeesDependencies(string idEmployeesChild)
		{
			return this.Query(@"SELECT e.* FROM EmployeesDependencies d JOIN Employees e ON e.IdEmployees = d.IdEmployeesFather
				WHERE d.IdEmployeesChild = @idEmployeesChild::uuid ORDER BY e.Name", new { idEmployeesChild });
		}

		/// <summary>
		/// Obtêm os funcionários cujo utilizador está num setor da tarefa, dos departamentos da lista (ids separados por vírgulas);
		/// com <paramref name="idEmployees"/> preenchido só esse funcionário
		/// </summary>
		public DataTable GetEmployeesByTask(string idTaskManagement, string listDepartments, string idEmployees)
		{
			return this.Query(@"SELECT DISTINCT e.* FROM TaskManagementSectors ts JOIN UsersSectors us ON us.IdSectors = ts.IdSectors
				JOIN Users u ON u.IdUsers = us.IdUsers JOIN Employees e ON e.IdEmployees = u.IdEmployees
				WHERE ts.IdTaskManagement = @idTaskManagement::uuid AND e.IdDepartment = ANY(string_to_array(@listDepartments, ',')::uuid[])
				AND (@idEmployees = '' OR e.IdEmployees = NULLIF(@idEmployees, '')::uuid) ORDER BY e.Name", new { idTaskManagement, listDepartments, idEmployees });
		}

		/// <summary>
		/// Obtêm as ausências dos funcionários da lista que se sobrepõem às datas; com <paramref name="onlyApproved"/> só as aprovadas
		/// </summary>
		public DataTable GetAllEmployeesAbsences(string listIdEmployees, DateTime startDate, DateTime endDate, bool onlyApproved)
		{
			return this.GetOverlapping("Absences", listIdEmployees, startDate, endDate, onlyApproved);
		}

		/// <summary>
		/// Obtêm as férias dos funcionários da lista que se sobrepõem às datas
		/// </summary>
		public DataTable GetAllEmployeesVacations(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			return this.GetOverlapping("Vacations", listIdEmployees, startDate, endDate, false);
		}

		/// <summary>
		/// Obtêm os movimentos dos funcionários da lista (ids separados por vírgulas) entre as datas
		/// </summary>
		public DataTable GetAllEmployeesMovements(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			return new Moviments().GetEmployeesMovimentsFromInterval(listIdEmployees, startDate, endDate);
		}

		/// <summary>
		/// Remove as faltas do sistema dos funcionários da lista entre as datas
		/// </summary>
		public int DeleteAllEmployeesSystemFaults(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			return this.Execute(@"DELETE FROM SystemFaults WHERE IdEmployees = ANY(string_to_array(@listIdEmployees, ',')::uuid[])
				AND Date BETWEEN @startDate AND @endDate", new { listIdEmployees, startDate, endDate });
		}

		/// <summary>
		/// Adiciona uma alocação do funcionário ao centro de custos entre as datas; devolve o id novo, ou "0" caso ocorra um erro
		/// </summary>
		public string AddEmployeesCostCenterAllocation(string idEmployees, string idCostCenter, DateTime startDate, DateTime endDate, int percentage, bool manualChange, bool approved)
		{
			return this.Scalar(@"INSERT INTO EmployeesCostCenterAllocation (IdEmployees, IdCostCenter, StartDate, EndDate, Percentage, ManualChange, Approved)
				VALUES (@idEmployees::uuid, @idCostCenter::uuid, @startDate, @endDate, @percentage, @manualChange, @approved) RETURNING IdEmployeesCostCenterAllocation::text",
				new { idEmployees, idCostCenter, startDate, endDate, percentage, manualChange, approved }) as string ?? "0";
		}

		/// <summary>
		/// Altera a alocação ao centro de custos
		/// </summary>
		public int UpdateEmployeesCostCenterAllocation(string id, string idEmployees, string idCostCenter, DateTime startDate, DateTime endDate, int percentage, bool manualChange, bool approved)
		{
			return this.Execute(@"UPDATE EmployeesCostCenterAllocation SET IdEmployees = @idEmployees::uuid, IdCostCenter = @idCostCenter::uuid, StartDate = @startDate,
				EndDate = @endDate, Percentage = @percentage, ManualChange = @manualChange, Approved = @approved WHERE IdEmployeesCostCenterAllocation = @id::uuid",
				new { id, idEmployees, idCostCenter, startDate, endDate, percentage, manualChange, approved });
		}

		/// <summary>
		/// Remove a alocação ao centro de custos
		/// </summary>
		public int DeleteEmployeesCostCenterAllocation(string id)
		{
			return this.DeleteById("EmployeesCostCenterAllocation", id);
		}

		/// <summary>
		/// Obtêm as alocações a centros de custos dos funcionários da lista que se sobrepõem às datas
		/// </summary>
		public DataTable GetEmployeesCostCenterAllocation(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			return this.GetOverlapping("EmployeesCostCenterAllocation", listIdEmployees, startDate, endDate, false);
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
		/// Status, uma linha por período e funcionário com a sua última prova de vida válida feita até ao fim do período (maior DateProofOfLife
		/// igual ou anterior a PeriodEnd; as feitas depois não contam para ele) e o estado nesse período:
		/// 2 fora de prazo quando DateNextProofOfLife é anterior ao período, 1 em dia quando é posterior a ele, 3 a ser efetuada quando cai
		/// dentro dele, NULL sem prova de vida válida; 4 (todas) são os estados 1 a 3.
		/// </summary>
		private static string ProofOfLifeSql(string periods, string select)
		{
			return $@"WITH Periods AS (SELECT s::timestamp AS PeriodStart, e::timestamp AS PeriodEnd FROM ({periods}) p (s, e)),
				Staff AS (SELECT e.IdEmployees, e.Name, e.Number, e.IdDepartment, d.Name AS Department FROM Employees e
					LEFT JOIN Departments d ON d.IdDepartment = e.IdDepartment WHERE e.IdDepartment = ANY(string_to_array(@listDepartments, ',')::uuid[])),
				Status AS (SELECT p.PeriodStart, p.PeriodEnd, s.*, l.Id, l.DateProofOfLife, l.DateNextProofOfLife, l.DateRealProofOfLife, l.Notes,
					CASE WHEN l.DateNextProofOfLife::date < p.PeriodStart THEN 2 WHEN l.DateNextProofOfLife::date > p.PeriodEnd THEN 1
					WHEN l.Id IS NOT NULL THEN 3 END AS Status
					FROM Periods p CROSS JOIN Staff s LEFT JOIN LATERAL (SELECT * FROM EmployeesProofOfLife e WHERE e.Valid AND e.IdEmployees = s.IdEmployees
						AND e.DateProofOfLife::date <= p.PeriodEnd ORDER BY e.DateProofOfLife DESC LIMIT 1) l ON true)
				{select}";
		}

		/// <summary>
		/// Associa ao funcionário uma linha de <paramref name="type"/> (DocumentsType, CostCenter) na tabela Employees{type}; devolve o id novo ou "0"
		/// </summary>
		private string AddEmployeesLink(string type, string idEmployees, string idType)
		{
			return this.Scalar($"INSERT INTO Employees{type} (IdEmployees, Id{type}) VALUES (@idEmployees::uuid, @idType::uuid) RETURNING IdEmployees{type}::text",
				new { idEmployees, idType }) as string ?? "0";
		}

		/// <summary>
		/// Obtêm as linhas de Employees{type} do funcionário com o nome da linha de <paramref name="type"/>
		/// </summary>
		private DataTable GetEmployeesLinks(string type, string idEmployees)
		{
			return this.Query($@"SELECT l.*, t.Name FROM Employees{type} l JOIN {type} t ON t.Id{type} = l.Id{type}
				WHERE l.IdEmployees = @idEmployees::uuid ORDER BY t.Name", new { idEmployees });
		}

		/// <summary>
		/// Obtêm as linhas da tabela dos funcionários da lista que se sobrepõem às datas; com <paramref name="onlyApproved"/> só as aprovadas
		/// </summary>
		private DataTable GetOverlapping(string table, string listIdEmployees, DateTime startDate, DateTime endDate, bool onlyApproved)
		{
			return this.Query($@"SELECT * FROM {table} WHERE IdEmployees = ANY(string_to_array(@listIdEmployees, ',')::uuid[])
				AND StartDate <= @endDate AND EndDate >= @startDate AND (Approved OR NOT @onlyApproved) ORDER BY IdEmployees, StartDate",
				new { listIdEmployees, startDate, endDate, onlyApproved });
		}

		/// <summary>
		/// Obtêm <paramref name="columns"/> dos valores de ajudas de custo (v) do funcionário em vigor no dia, com <paramref name="join"/> acrescentado
		/// </summary>
		private DataTable TravelBreakByDate(string columns, string join, string idEmployee, DateTime date)
		{
			return this.Query($@"SELECT {columns} FROM ContingentValuesTravelBreak v {join}
				WHERE v.IdEmployees = @idEmployee::uuid AND @date::date BETWEEN v.StartDate::date AND v.EndDate::date", new { idEmployee, date });
		}
	}
}
