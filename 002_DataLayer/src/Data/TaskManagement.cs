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
		/// UpdateTaskManagementIgnoreToSgm
		/// </summary>
		public int UpdateTaskManagementIgnoreToSgm(string idTaskManagement, bool ignoreToSgm)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetSectorsTasksAndMovements
		/// </summary>
		public DataTable GetSectorsTasksAndMovements(string listIdSectors, DateTime startDate, DateTime endDate, bool showAllTasks, string idEmployees)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetTaskManagementEmployeesOrMachinesMovements
		/// </summary>
		public DataTable GetTaskManagementEmployeesOrMachinesMovements(string idEmployees, string idMachines, string idTaskManagement, string idSectors)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateTaskManagementEmployeesOrMachinesMovementsOnBreak
		/// </summary>
		public int UpdateTaskManagementEmployeesOrMachinesMovementsOnBreak(string idTaskManagementEmployeesOrMachinesMovements, bool onBreak)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetMachinesOnBreakByEmployees
		/// </summary>
		public DataTable GetMachinesOnBreakByEmployees(string idEmployees, string idTaskManagement, string idSectors)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetMachinesStartedByEmployees
		/// </summary>
		public DataTable GetMachinesStartedByEmployees(string idEmployees, string idTaskManagement, string idSectors)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// DeleteTaskManagementEmployeesOrMachinesMovementsById
		/// </summary>
		public int DeleteTaskManagementEmployeesOrMachinesMovementsById(string idTaskManagementEmployeesOrMachinesMovements)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetTasksInProgressByEmployee
		/// </summary>
		public DataTable GetTasksInProgressByEmployee(string idEmployee)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetSectorsByUserAndTask
		/// </summary>
		public DataTable GetSectorsByUserAndTask(string idUsers, string idTaskManagement)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateTaskManagementEmployeesOrMachinesMovementsApproved
		/// </summary>
		public int UpdateTaskManagementEmployeesOrMachinesMovementsApproved(string idTaskManagementEmployeesOrMachinesMovements, bool approved)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetTaskManagementMovementsToApprove
		/// </summary>
		public DataTable GetTaskManagementMovementsToApprove(string idEmployees, DateTime date)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateTaskManagementName
		/// </summary>
		public int UpdateTaskManagementName(string idTaskManagement, string name, string idEmployees)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetEmployeesOrMachinesRunningByEmployeeToClose
		/// </summary>
		public DataTable GetEmployeesOrMachinesRunningByEmployeeToClose(string idEmployees)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateTaskManagementActiveByCreatedAt
		/// </summary>
		public int UpdateTaskManagementActiveByCreatedAt(bool active, DateTime date)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetTaskEmployeesHours
		/// </summary>
		public DataTable GetTaskEmployeesHours(string idTaskManagement)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateTaskManagementEmployeesOrMachinesMovementsDates
		/// </summary>
		public int UpdateTaskManagementEmployeesOrMachinesMovementsDates(string idTaskManagementEmployeesOrMachinesMovements, DateTime startDate, DateTime endDate)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateTaskManagementNameAndDevice
		/// </summary>
		public int UpdateTaskManagementNameAndDevice(string idTaskManagement, string name, string nameDevice)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetTasksInSector
		/// </summary>
		public DataTable GetTasksInSector(string idSectors)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetTaskManagementEmployeesOrMachinesMovements
		/// </summary>
		public DataTable GetTaskManagementEmployeesOrMachinesMovements(string idTaskManagementList, DateTime startDate, DateTime endDate)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetTaskManagementEmployeesOrMachinesMovements
		/// </summary>
		public DataTable GetTaskManagementEmployeesOrMachinesMovements(string idTaskManagement, bool showApproved, bool showAll, DateTime startDate, DateTime endDate)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// InsertTaskManagementEmployeesOrMachinesMovements
		/// </summary>
		public int InsertTaskManagementEmployeesOrMachinesMovements(string idTaskManagement, string idEmployees, string idMachines, string idSectors, string idEmployeesThatStarted, string idEmployeesThatFinished, DateTime startDate, DateTime endDate, string done, bool onBreak, bool approved, DateTime extraHours, DateTime breakHours, DateTime driveHours, string observations)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetTaskManagementSectorsValidation
		/// </summary>
		public DataTable GetTaskManagementSectorsValidation(bool showApproved, bool showAll)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateTaskManagementEmployeesOrMachinesMovementsNormalHours
		/// </summary>
		public int UpdateTaskManagementEmployeesOrMachinesMovementsNormalHours(string idTaskManagementEmployeesOrMachinesMovements, DateTime normalHours)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateTaskManagementEmployeesOrMachinesMovementsValidation
		/// </summary>
		public int UpdateTaskManagementEmployeesOrMachinesMovementsValidation(string idTaskManagementEmployeesOrMachinesMovements, DateTime startDate, DateTime endDate, DateTime normalHours, DateTime extraHours, DateTime breakHours, DateTime driveHours, string observations, bool approved)
		{
			throw new NotImplementedException();
		}
	}
}
