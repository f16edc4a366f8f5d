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
		/// GetWorkResumeMealAllowanceTotal
		/// </summary>
		public DataTable GetWorkResumeMealAllowanceTotal(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// ChangeWorkResumeEfectiveWorkHoursManual
		/// </summary>
		public int ChangeWorkResumeEfectiveWorkHoursManual(string idWorkResume, bool efectiveWorkHoursManual)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// ChangeWorkResumeObservations
		/// </summary>
		public int ChangeWorkResumeObservations(string idWorkResume, string observations)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// ChangeWorkResumeEfectiveWorkHoursManualValue
		/// </summary>
		public int ChangeWorkResumeEfectiveWorkHoursManualValue(string idWorkResume, DateTime efectiveWorkHoursManualValue)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// ChangeWorkResumeDriveHour
		/// </summary>
		public int ChangeWorkResumeDriveHour(string idWorkResume, bool driveHour)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// ChangeWorkResumeValidatedForExport
		/// </summary>
		public int ChangeWorkResumeValidatedForExport(string idWorkResume, bool validatedForExport)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateMonthSchedulesDay
		/// </summary>
		public int UpdateMonthSchedulesDay(string idMonthSchedules, string day, string daySchedule)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// CheckIfDayIsLocked
		/// </summary>
		public bool CheckIfDayIsLocked(string idEmployees, DateTime date)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// ChangeWorkResumeClosedToEmployeesState
		/// </summary>
		public int ChangeWorkResumeClosedToEmployeesState(string idWorkResume, bool closeclosedToEmployeesStateState)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// CheckIfDayIsLockedToEmployees
		/// </summary>
		public bool CheckIfDayIsLockedToEmployees(string idEmployees, DateTime date)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateWorkResumeClosedToEmployeesStateByDate
		/// </summary>
		public int UpdateWorkResumeClosedToEmployeesStateByDate(string idEmployees, bool closedState, DateTime startDate, DateTime endDate)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetEmployeeScheduleFromInterval
		/// </summary>
		public DataTable GetEmployeeScheduleFromInterval(string idEmployee, DateTime startDate, DateTime endDate)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetSchedulesChanges
		/// </summary>
		public DataTable GetSchedulesChanges(string listIdEmployees, DateTime startDate, DateTime endDate, int status)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetEmployeesServiceScale
		/// </summary>
		public DataTable GetEmployeesServiceScale(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateSchedulesChangesRequestStatus
		/// </summary>
		public int UpdateSchedulesChangesRequestStatus(string idSchedulesChangesRequest, int status)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateSchedulesChangesRequestStatusSuperior
		/// </summary>
		public int UpdateSchedulesChangesRequestStatusSuperior(string idSchedulesChangesRequest, int statusSuperior)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// AddSchedulesChangesRequest
		/// </summary>
		public int AddSchedulesChangesRequest(string idEmployeesRequest, string idEmployeesTarget1, string idEmployeesTarget2, string idSchedulesEmployee1, string idSchedulesEmployee2, DateTime date, int status, int statusSuperior)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateSchedulesChangesRequest
		/// </summary>
		public int UpdateSchedulesChangesRequest(string id, string idEmployeesRequest, string idEmployeesTarget1, string idEmployeesTarget2, string idSchedulesEmployee1, string idSchedulesEmployee2, DateTime date, int status, int statusSuperior)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetSchedulesChangesRequests
		/// </summary>
		public DataTable GetSchedulesChangesRequests(string listIdEmployees, DateTime startDate, DateTime endDate, int status, int statusSuperior)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Obtêm o horário pelo id
		/// </summary>
		public DataTable GetSchedule(string idSchedules)
		{
			return this.Query("SELECT * FROM Schedules WHERE IdSchedules = @idSchedules::uuid", new { idSchedules });
		}
	}
}
