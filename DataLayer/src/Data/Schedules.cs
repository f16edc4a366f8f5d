using System;
using System.Data;

namespace DataLayer.Data
{
	/// <summary>
	/// Acesso aos dados de Schedules
	/// </summary>
	public class Schedules : DataAccess
	{
		/// <summary>
		/// Obtêm, por funcionário da lista, a soma das refeições (Meal) dos dias de trabalho entre as datas
		/// </summary>
		public DataTable GetWorkResumeMealAllowanceTotal(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			return this.Query(@"SELECT IdEmployee, SUM(Meal) AS MealAllowanceTotal FROM WorkResume
				WHERE IdEmployee = ANY(string_to_array(@listIdEmployees, ',')::uuid[]) AND Date BETWEEN @startDate AND @endDate
				GROUP BY IdEmployee ORDER BY IdEmployee", new { listIdEmployees, startDate, endDate });
		}

		/// <summary>
		/// Altera se as horas efetuadas do dia de trabalho são manuais; 0 caso o dia não exista
		/// </summary>
		public int ChangeWorkResumeEfectiveWorkHoursManual(string idWorkResume, bool efectiveWorkHoursManual)
		{
			return this.SetWorkResume(idWorkResume, "EfectiveWorkHoursManual", efectiveWorkHoursManual);
		}

		/// <summary>
		/// Altera a observação do dia de trabalho; 0 caso o dia não exista
		/// </summary>
		public int ChangeWorkResumeObservations(string idWorkResume, string observations)
		{
			return this.SetWorkResume(idWorkResume, "Observations", observations);
		}

		/// <summary>
		/// Altera o valor das horas efetuadas manuais do dia de trabalho; 0 caso o dia não exista
		/// </summary>
		public int ChangeWorkResumeEfectiveWorkHoursManualValue(string idWorkResume, DateTime efectiveWorkHoursManualValue)
		{
			return this.SetWorkResume(idWorkResume, "EfectiveWorkHoursManualValue", efectiveWorkHoursManualValue);
		}

		/// <summary>
		/// Altera se o dia de trabalho tem horas de condução; 0 caso o dia não exista
		/// </summary>
		public int ChangeWorkResumeDriveHour(string idWorkResume, bool driveHour)
		{
			return this.SetWorkResume(idWorkResume, "DriveHour", driveHour);
		}

		/// <summary>
		/// Altera o estado da validação para exportação do dia de trabalho; 0 caso o dia não exista
		/// </summary>
		public int ChangeWorkResumeValidatedForExport(string idWorkResume, bool validatedForExport)
		{
			return this.SetWorkResume(idWorkResume, "ValidatedForExport", validatedForExport);
		}

		/// <summary>
		/// Define o horário (id de Schedules) do dia (1 a 31) do horário mensal; 0 caso o dia não seja um dia do mês
		/// </summary>
		public int UpdateMonthSchedulesDay(string idMonthSchedules, string day, string daySchedule)
		{
			if (!int.TryParse(day, out int dayNumber))
			{
				return 0;
			}
			return this.Changed(@"UPDATE MonthSchedules SET Days[@dayNumber] = @daySchedule::uuid WHERE IdMonthSchedules = @idMonthSchedules::uuid
				AND @dayNumber BETWEEN 1 AND EXTRACT(DAY FROM make_date(Year, Month, 1) + interval '1 month' - interval '1 day')", new { idMonthSchedules, dayNumber, daySchedule });
		}

		/// <summary>
		/// Verifica se o dia de trabalho do funcionário na data está fechado
		/// </summary>
		public bool CheckIfDayIsLocked(string idEmployees, DateTime date)
		{
			return this.DayIs("Closed", idEmployees, date);
		}

		/// <summary>
		/// Altera se o dia de trabalho está fechado aos funcionários; 0 caso o dia não exista
		/// </summary>
		public int ChangeWorkResumeClosedToEmployeesState(string idWorkResume, bool closedToEmployeesState)
		{
			return this.SetWorkResume(idWorkResume, "ClosedToEmployees", closedToEmployeesState);
		}

		/// <summary>
		/// Verifica se o dia de trabalho do funcionário na data está fechado aos funcionários
		/// </summary>
		public bool CheckIfDayIsLockedToEmployees(string idEmployees, DateTime date)
		{
			return this.DayIs("ClosedToEmployees", idEmployees, date);
		}

		/// <summary>
		/// Altera se os dias de trabalho do funcionário entre as datas estão fechados aos funcionários
		/// </summary>
		public int UpdateWorkResumeClosedToEmployeesStateByDate(string idEmployees, bool closedState, DateTime startDate, DateTime endDate)
		{
			return this.Execute(@"UPDATE WorkResume SET ClosedToEmployees = @closedState
				WHERE IdEmployee = @idEmployees::uuid AND Date BETWEEN @startDate AND @endDate", new { idEmployees, closedState, startDate, endDate });
		}

		/// <summary>
		/// Obtêm uma linha por dia entre as datas com o horário do dia (colunas de Schedules) lido do horário mensal do funcionário
		/// </summary>
		public DataTable GetEmployeeScheduleFromInterval(string idEmployee, DateTime startDate, DateTime endDate)
		{
			return this.Query(@"SELECT d.Date, s.* FROM (SELECT (@startDate::date + n)::timestamp AS Date FROM generate_series(0, @endDate::date - @startDate::date) n) d
				LEFT JOIN MonthSchedules ms ON ms.IdEmployee = @idEmployee::uuid AND ms.Year = EXTRACT(YEAR FROM d.Date) AND ms.Month = EXTRACT(MONTH FROM d.Date)
				LEFT JOIN Schedules s ON s.IdSchedules = ms.Days[EXTRACT(DAY FROM d.Date)]
				ORDER BY d.Date", new { idEmployee, startDate, endDate });
		}

		/// <summary>
		/// Obtêm as alterações de horário dos funcionários da lista entre as datas com o estado indicado
		/// </summary>
		public DataTable GetSchedulesChanges(string listIdEmployees, DateTime startDate, DateTime endDate, int status)
		{
			return this.Query(@"SELECT * FROM SchedulesChanges WHERE IdEmployee = ANY(string_to_array(@listIdEmployees, ',')::uuid[])
				AND Date BETWEEN @startDate AND @endDate AND Status = @status ORDER BY Date", new { listIdEmployees, startDate, endDate, status });
		}

		/// <summary>
		/// Obtêm as escalas de serviço dos funcionários da lista entre as datas
		/// </summary>
		public DataTable GetEmployeesServiceScale(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			return this.Query(@"SELECT * FROM EmployeesServiceScale WHERE IdEmployee = ANY(string_to_array(@listIdEmployees, ',')::uuid[])
				AND Date BETWEEN @startDate AND @endDate ORDER BY IdEmployee, Date", new { listIdEmployees, startDate, endDate });
		}

		/// <summary>
		/// Altera o estado do pedido de alteração de horário; 0 caso o pedido não exista
		/// </summary>
		public int UpdateSchedulesChangesRequestStatus(string idSchedulesChangesRequest, int status)
		{
			return this.SetRequest(idSchedulesChangesRequest, "Status", status);
		}

		/// <summary>
		/// Altera o estado do superior do pedido de alteração de horário; 0 caso o pedido não exista
		/// </summary>
		public int UpdateSchedulesChangesRequestStatusSuperior(string idSchedulesChangesRequest, int statusSuperior)
		{
			return this.SetRequest(idSchedulesChangesRequest, "StatusSuperior", statusSuperior);
		}

		/// <summary>
		/// Adiciona um pedido de alteração de horário
		/// </summary>
		public int AddSchedulesChangesRequest(string idEmployeesRequest, string idEmployeesTarget1, string idEmployeesTarget2, string idSchedulesEmployee1, string idSchedulesEmployee2, DateTime date, int status, int statusSuperior)
		{
			return this.Execute(@"INSERT INTO SchedulesChangesRequest (IdEmployeesRequest, IdEmployeesTarget1, IdEmployeesTarget2, IdSchedulesEmployee1, IdSchedulesEmployee2, Date, Status, StatusSuperior)
				VALUES (@idEmployeesRequest::uuid, @idEmployeesTarget1::uuid, @idEmployeesTarget2::uuid, @idSchedulesEmployee1::uuid, @idSchedulesEmployee2::uuid, @date, @status, @statusSuperior)",
				new { idEmployeesRequest, idEmployeesTarget1, idEmployeesTarget2, idSchedulesEmployee1, idSchedulesEmployee2, date, status, statusSuperior });
		}

		/// <summary>
		/// Altera o pedido de alteração de horário; 0 caso o pedido não exista
		/// </summary>
		public int UpdateSchedulesChangesRequest(string id, string idEmployeesRequest, string idEmployeesTarget1, string idEmployeesTarget2, string idSchedulesEmployee1, string idSchedulesEmployee2, DateTime date, int status, int statusSuperior)
		{
			return this.Changed(@"UPDATE SchedulesChangesRequest SET IdEmployeesRequest = @idEmployeesRequest::uuid, IdEmployeesTarget1 = @idEmployeesTarget1::uuid,
				IdEmployeesTarget2 = @idEmployeesTarget2::uuid, IdSchedulesEmployee1 = @idSchedulesEmployee1::uuid, IdSchedulesEmployee2 = @idSchedulesEmployee2::uuid,
				Date = @date, Status = @status, StatusSuperior = @statusSuperior, UpdatedAt = now() WHERE Id = @id::uuid",
				new { id, idEmployeesRequest, idEmployeesTarget1, idEmployeesTarget2, idSchedulesEmployee1, idSchedulesEmployee2, date, status, statusSuperior });
		}

		/// <summary>
		/// Obtêm os pedidos de alteração de horário entre as datas, com os estados indicados, em que um funcionário da lista é o que pediu ou um dos alvos
		/// </summary>
		public DataTable GetSchedulesChangesRequests(string listIdEmployees, DateTime startDate, DateTime endDate, int status, int statusSuperior)
		{
			return this.Query(@"SELECT * FROM SchedulesChangesRequest
				WHERE ARRAY[IdEmployeesRequest, IdEmployeesTarget1, IdEmployeesTarget2] && string_to_array(@listIdEmployees, ',')::uuid[]
				AND Date BETWEEN @startDate AND @endDate AND Status = @status AND StatusSuperior = @statusSuperior ORDER BY Date",
				new { listIdEmployees, startDate, endDate, status, statusSuperior });
		}

		/// <summary>
		/// Obtêm o horário pelo id
		/// </summary>
		public DataTable GetSchedule(string idSchedules)
		{
			return this.Query("SELECT * FROM Schedules WHERE IdSchedules = @idSchedules::uuid", new { idSchedules });
		}

		/// <summary>
		/// Executa um UPDATE; 1 caso tenha alterado alguma linha, 0 caso nenhuma ou em erro
		/// </summary>
		private int Changed(string sql, object args)
		{
			return this.Scalar(sql + " RETURNING 1", args) == null ? 0 : 1;
		}

		/// <summary>
		/// Altera uma coluna do dia de trabalho pelo id
		/// </summary>
		private int SetWorkResume(string idWorkResume, string column, object value)
		{
			return this.Changed($"UPDATE WorkResume SET {column} = @value WHERE IdWorkResume = @idWorkResume::uuid", new { idWorkResume, value });
		}

		/// <summary>
		/// Altera uma coluna de estado do pedido de alteração de horário pelo id
		/// </summary>
		private int SetRequest(string id, string column, int value)
		{
			return this.Changed($"UPDATE SchedulesChangesRequest SET {column} = @value, UpdatedAt = now() WHERE Id = @id::uuid", new { id, value });
		}

		/// <summary>
		/// Verifica se a coluna booleana do dia de trabalho do funcionário na data é verdadeira
		/// </summary>
		private bool DayIs(string column, string idEmployees, DateTime date)
		{
			return this.Scalar($"SELECT 1 FROM WorkResume WHERE IdEmployee = @idEmployees::uuid AND Date::date = @date::date AND {column}", new { idEmployees, date }) != null;
		}
	}
}
