using System;
using System.Data;

namespace DataLayer.Data
{
	/// <summary>
	/// Acesso aos dados de TaskManagement
	/// </summary>
	public class TaskManagement : DataAccess
	{
		/// <summary>
		/// Altera o IgnoreToSgm da tarefa
		/// </summary>
		public int UpdateTaskManagementIgnoreToSgm(string idTaskManagement, bool ignoreToSgm)
		{
			return this.Update("TaskManagement", "IgnoreToSgm = @ignoreToSgm", new { id = idTaskManagement, ignoreToSgm });
		}

		/// <summary>
		/// Obtêm as tarefas dos setores da lista (ids separados por vírgulas) com os registos de trabalho nesse setor iniciados entre as datas
		/// (só os do funcionário <paramref name="idEmployees"/>; vazio = todos); sem <paramref name="showAllTasks"/> só as tarefas com registos
		/// </summary>
		public DataTable GetSectorsTasksAndMovements(string listIdSectors, DateTime startDate, DateTime endDate, bool showAllTasks, string idEmployees)
		{
			return this.Query(@"SELECT ts.IdSectors, s.Name AS SectorName, ts.IdTaskManagement, t.Code, t.Name AS TaskName,
				m.IdTaskManagementEmployeesOrMachinesMovements, m.IdEmployees, m.IdMachines, m.StartDate, m.EndDate, m.OnBreak, m.Approved
				FROM TaskManagementSectors ts JOIN Sectors s ON s.IdSectors = ts.IdSectors
				JOIN TaskManagement t ON t.IdTaskManagement = ts.IdTaskManagement
				LEFT JOIN TaskManagementEmployeesOrMachinesMovements m ON m.IdTaskManagement = ts.IdTaskManagement AND m.IdSectors = ts.IdSectors
					AND m.StartDate BETWEEN @startDate AND @endDate AND (@idEmployees = '' OR m.IdEmployees = NULLIF(@idEmployees, '')::uuid)
				WHERE ts.IdSectors = ANY(string_to_array(@listIdSectors, ',')::uuid[])
					AND (@showAllTasks OR m.IdTaskManagementEmployeesOrMachinesMovements IS NOT NULL)
				ORDER BY s.Name, t.Name, m.StartDate", new { listIdSectors, startDate, endDate, showAllTasks, idEmployees });
		}

		/// <summary>
		/// Obtêm os registos de trabalho do funcionário, máquina, tarefa e setor; um id vazio significa qualquer um
		/// </summary>
		public DataTable GetTaskManagementEmployeesOrMachinesMovements(string idEmployees, string idMachines, string idTaskManagement, string idSectors)
		{
			return this.Movements(@"(@idEmployees = '' OR m.IdEmployees = NULLIF(@idEmployees, '')::uuid)
				AND (@idMachines = '' OR m.IdMachines = NULLIF(@idMachines, '')::uuid)
				AND (@idTaskManagement = '' OR m.IdTaskManagement = NULLIF(@idTaskManagement, '')::uuid)
				AND (@idSectors = '' OR m.IdSectors = NULLIF(@idSectors, '')::uuid)", new { idEmployees, idMachines, idTaskManagement, idSectors });
		}

		/// <summary>
		/// Coloca ou tira o registo de trabalho de pausa
		/// </summary>
		public int UpdateTaskManagementEmployeesOrMachinesMovementsOnBreak(string idTaskManagementEmployeesOrMachinesMovements, bool onBreak)
		{
			return this.Update("TaskManagementEmployeesOrMachinesMovements", "OnBreak = @onBreak", new { id = idTaskManagementEmployeesOrMachinesMovements, onBreak });
		}

		/// <summary>
		/// Obtêm os registos de máquinas a decorrer e em pausa que o funcionário iniciou na tarefa e setor
		/// </summary>
		public DataTable GetMachinesOnBreakByEmployees(string idEmployees, string idTaskManagement, string idSectors)
		{
			return this.MachinesStartedBy(idEmployees, idTaskManagement, idSectors, true);
		}

		/// <summary>
		/// Obtêm os registos de máquinas a decorrer (sem pausa) que o funcionário iniciou na tarefa e setor
		/// </summary>
		public DataTable GetMachinesStartedByEmployees(string idEmployees, string idTaskManagement, string idSectors)
		{
			return this.MachinesStartedBy(idEmployees, idTaskManagement, idSectors, false);
		}

		/// <summary>
		/// Remove o registo de trabalho
		/// </summary>
		public int DeleteTaskManagementEmployeesOrMachinesMovementsById(string idTaskManagementEmployeesOrMachinesMovements)
		{
			return this.DeleteById("TaskManagementEmployeesOrMachinesMovements", idTaskManagementEmployeesOrMachinesMovements);
		}

		/// <summary>
		/// Obtêm os registos de trabalho do funcionário a decorrer (sem data de fim), com a tarefa
		/// </summary>
		public DataTable GetTasksInProgressByEmployee(string idEmployee)
		{
			return this.Movements("m.IdEmployees = @idEmployee::uuid AND m.EndDate IS NULL", new { idEmployee });
		}

		/// <summary>
		/// Obtêm os setores da tarefa que o utilizador pode usar (UsersSectors), pela ordem da tarefa
		/// </summary>
		public DataTable GetSectorsByUserAndTask(string idUsers, string idTaskManagement)
		{
			return this.Query(@"SELECT s.*, ts.OrderSectors FROM TaskManagementSectors ts JOIN Sectors s ON s.IdSectors = ts.IdSectors
				WHERE ts.IdTaskManagement = @idTaskManagement::uuid
					AND EXISTS (SELECT 1 FROM UsersSectors us WHERE us.IdUsers = @idUsers::uuid AND us.IdSectors = ts.IdSectors)
				ORDER BY ts.OrderSectors", new { idUsers, idTaskManagement });
		}

		/// <summary>
		/// Aprova ou desaprova o registo de trabalho
		/// </summary>
		public int UpdateTaskManagementEmployeesOrMachinesMovementsApproved(string idTaskManagementEmployeesOrMachinesMovements, bool approved)
		{
			return this.Update("TaskManagementEmployeesOrMachinesMovements", "Approved = @approved", new { id = idTaskManagementEmployeesOrMachinesMovements, approved });
		}

		/// <summary>
		/// Obtêm os registos de trabalho do funcionário iniciados no dia indicado e ainda não aprovados
		/// </summary>
		public DataTable GetTaskManagementMovementsToApprove(string idEmployees, DateTime date)
		{
			return this.Movements("m.IdEmployees = @idEmployees::uuid AND m.StartDate::date = @date::date AND NOT m.Approved", new { idEmployees, date });
		}

		/// <summary>
		/// Altera o nome e o funcionário (IdEmployees) da tarefa
		/// </summary>
		public int UpdateTaskManagementName(string idTaskManagement, string name, string idEmployees)
		{
			return this.Update("TaskManagement", "Name = @name, IdEmployees = @idEmployees::uuid", new { id = idTaskManagement, name, idEmployees });
		}

		/// <summary>
		/// Obtêm os registos a decorrer (sem data de fim) que o funcionário tem de fechar: os dele e os que ele iniciou
		/// </summary>
		public DataTable GetEmployeesOrMachinesRunningByEmployeeToClose(string idEmployees)
		{
			return this.Movements("m.EndDate IS NULL AND @idEmployees::uuid IN (m.IdEmployees, m.IdEmployeesThatStarted)", new { idEmployees });
		}

		/// <summary>
		/// Ativa ou desativa as tarefas criadas antes da data
		/// </summary>
		public int UpdateTaskManagementActiveByCreatedAt(bool active, DateTime date)
		{
			return this.Execute("UPDATE TaskManagement SET Active = @active::int WHERE CreatedAt < @date", new { active, date });
		}

		/// <summary>
		/// Obtêm, por funcionário, as horas (EndDate - StartDate, em horas) dos seus registos terminados na tarefa, somadas
		/// </summary>
		public DataTable GetTaskEmployeesHours(string idTaskManagement)
		{
			return this.Query(@"SELECT m.IdEmployees, e.Name, SUM(EXTRACT(EPOCH FROM m.EndDate - m.StartDate))::double precision / 3600 AS Hours
				FROM TaskManagementEmployeesOrMachinesMovements m LEFT JOIN Employees e ON e.IdEmployees = m.IdEmployees
				WHERE m.IdTaskManagement = @idTaskManagement::uuid AND m.IdEmployees IS NOT NULL AND m.EndDate IS NOT NULL
				GROUP BY m.IdEmployees, e.Name ORDER BY e.Name", new { idTaskManagement });
		}

		/// <summary>
		/// Altera as datas do registo de trabalho; uma data de fim até à data mínima fica sem fim (a decorrer)
		/// </summary>
		public int UpdateTaskManagementEmployeesOrMachinesMovementsDates(string idTaskManagementEmployeesOrMachinesMovements, DateTime startDate, DateTime endDate)
		{
			return this.Update("TaskManagementEmployeesOrMachinesMovements", "StartDate = @startDate, EndDate = @endDate", new { id = idTaskManagementEmployeesOrMachinesMovements, startDate, endDate = this.EndOrNull(endDate) });
		}

		/// <summary>
		/// Altera o nome e o nome no dispositivo da tarefa
		/// </summary>
		public int UpdateTaskManagementNameAndDevice(string idTaskManagement, string name, string nameDevice)
		{
			return this.Update("TaskManagement", "Name = @name, NameDevice = @nameDevice", new { id = idTaskManagement, name, nameDevice });
		}

		/// <summary>
		/// Obtêm as tarefas do setor
		/// </summary>
		public DataTable GetTasksInSector(string idSectors)
		{
			return this.Query(@"SELECT t.*, ts.OrderSectors FROM TaskManagementSectors ts JOIN TaskManagement t ON t.IdTaskManagement = ts.IdTaskManagement
				WHERE ts.IdSectors = @idSectors::uuid ORDER BY t.Name", new { idSectors });
		}

		/// <summary>
		/// Obtêm os registos de trabalho das tarefas da lista (ids separados por vírgulas) iniciados entre as datas
		/// </summary>
		public DataTable GetTaskManagementEmployeesOrMachinesMovements(string idTaskManagementList, DateTime startDate, DateTime endDate)
		{
			return this.Movements("m.IdTaskManagement = ANY(string_to_array(@idTaskManagementList, ',')::uuid[]) AND m.StartDate BETWEEN @startDate AND @endDate", new { idTaskManagementList, startDate, endDate });
		}

		/// <summary>
		/// Obtêm os registos de trabalho da tarefa iniciados entre as datas: com <paramref name="showAll"/> todos,
		/// senão só os aprovados (<paramref name="showApproved"/>) ou só os por aprovar
		/// </summary>
		public DataTable GetTaskManagementEmployeesOrMachinesMovements(string idTaskManagement, bool showApproved, bool showAll, DateTime startDate, DateTime endDate)
		{
			return this.Movements(@"m.IdTaskManagement = @idTaskManagement::uuid AND m.StartDate BETWEEN @startDate AND @endDate
				AND (@showAll OR m.Approved = @showApproved)", new { idTaskManagement, showApproved, showAll, startDate, endDate });
		}

		/// <summary>
		/// Insere um registo de trabalho de um funcionário ou de uma máquina (o outro id vazio); <paramref name="done"/> é o texto
		/// do Done (true/false, 1/0); uma data de fim até à data mínima fica sem fim (a decorrer)
		/// </summary>
		public int InsertTaskManagementEmployeesOrMachinesMovements(string idTaskManagement, string idEmployees, string idMachines, string idSectors, string idEmployeesThatStarted, string idEmployeesThatFinished, DateTime startDate, DateTime endDate, string done, bool onBreak, bool approved, DateTime extraHours, DateTime breakHours, DateTime driveHours, string observations)
		{
			return this.Execute(@"INSERT INTO TaskManagementEmployeesOrMachinesMovements (IdTaskManagement, IdEmployees, IdMachines, IdSectors,
				IdEmployeesThatStarted, IdEmployeesThatFinished, StartDate, EndDate, Done, OnBreak, Approved, ExtraHours, BreakHours, DriveHours, Observations)
				VALUES (@idTaskManagement::uuid, NULLIF(@idEmployees, '')::uuid, NULLIF(@idMachines, '')::uuid, @idSectors::uuid,
				NULLIF(@idEmployeesThatStarted, '')::uuid, NULLIF(@idEmployeesThatFinished, '')::uuid, @startDate, @endDate, @done::bool, @onBreak, @approved,
				@extraHours, @breakHours, @driveHours, @observations)", new { idTaskManagement, idEmployees, idMachines, idSectors, idEmployeesThatStarted,
				idEmployeesThatFinished, startDate, endDate = this.EndOrNull(endDate), done, onBreak, approved, extraHours, breakHours, driveHours, observations });
		}

		/// <summary>
		/// Obtêm, por setor, o número (Movements) dos seus registos de trabalho para validação: com <paramref name="showAll"/> todos,
		/// senão só os aprovados (<paramref name="showApproved"/>) ou só os por aprovar
		/// </summary>
		public DataTable GetTaskManagementSectorsValidation(bool showApproved, bool showAll)
		{
			return this.Query(@"SELECT s.*, COUNT(*) AS Movements FROM TaskManagementEmployeesOrMachinesMovements m JOIN Sectors s ON s.IdSectors = m.IdSectors
				WHERE @showAll OR m.Approved = @showApproved GROUP BY s.IdSectors ORDER BY s.Name", new { showApproved, showAll });
		}

		/// <summary>
		/// Altera as horas normais do registo de trabalho
		/// </summary>
		public int UpdateTaskManagementEmployeesOrMachinesMovementsNormalHours(string idTaskManagementEmployeesOrMachinesMovements, DateTime normalHours)
		{
			return this.Update("TaskManagementEmployeesOrMachinesMovements", "NormalHours = @normalHours", new { id = idTaskManagementEmployeesOrMachinesMovements, normalHours });
		}

		/// <summary>
		/// Altera os dados validados do registo de trabalho; uma data de fim até à data mínima fica sem fim (a decorrer)
		/// </summary>
		public int UpdateTaskManagementEmployeesOrMachinesMovementsValidation(string idTaskManagementEmployeesOrMachinesMovements, DateTime startDate, DateTime endDate, DateTime normalHours, DateTime extraHours, DateTime breakHours, DateTime driveHours, string observations, bool approved)
		{
			return this.Update("TaskManagementEmployeesOrMachinesMovements", @"StartDate = @startDate, EndDate = @endDate, NormalHours = @normalHours,
				ExtraHours = @extraHours, BreakHours = @breakHours, DriveHours = @driveHours, Observations = @observations, Approved = @approved",
				new { id = idTaskManagementEmployeesOrMachinesMovements, startDate, endDate = this.EndOrNull(endDate), normalHours, extraHours, breakHours, driveHours, observations, approved });
		}

		private int Update(string table, string set, object args)
		{
			return this.Execute($"UPDATE {table} SET {set} WHERE Id{table} = @id::uuid", args);
		}

		private DataTable Movements(string condition, object args)
		{
			return this.Query(@"SELECT m.*, t.Code, t.Name AS TaskName, s.Name AS SectorName, e.Name AS EmployeeName, ma.Name AS MachineName
				FROM TaskManagementEmployeesOrMachinesMovements m
				LEFT JOIN TaskManagement t ON t.IdTaskManagement = m.IdTaskManagement LEFT JOIN Sectors s ON s.IdSectors = m.IdSectors
				LEFT JOIN Employees e ON e.IdEmployees = m.IdEmployees LEFT JOIN Machines ma ON ma.IdMachines = m.IdMachines
				WHERE " + condition + " ORDER BY m.StartDate", args);
		}

		private DataTable MachinesStartedBy(string idEmployees, string idTaskManagement, string idSectors, bool onBreak)
		{
			return this.Movements(@"m.IdMachines IS NOT NULL AND m.IdEmployeesThatStarted = @idEmployees::uuid AND m.IdTaskManagement = @idTaskManagement::uuid
				AND m.IdSectors = @idSectors::uuid AND m.EndDate IS NULL AND m.OnBreak = @onBreak", new { idEmployees, idTaskManagement, idSectors, onBreak });
		}

		private object EndOrNull(DateTime endDate)
		{
			return endDate > time.track.logic.Dtos.SharedUtils.GetMinimunDate() ? (object)endDate : null;
		}
	}
}
