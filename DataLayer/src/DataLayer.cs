using System;
using System.Collections.Generic;
using System.Data;
using time.track.logic.Dtos;

namespace DataLayer
{
    public class DataLayer
    {
		readonly Data.Employees dbEmployees = new Data.Employees();
		readonly Data.AuxTables dbAuxTables = new Data.AuxTables();
		readonly Data.Schedules dbSchedules = new Data.Schedules();
		readonly Data.Moviments dbMoviments = new Data.Moviments();
		readonly Data.Warnings dbWarnings = new Data.Warnings();
		readonly Data.TaskManagement dbTaskManagement = new Data.TaskManagement();
		readonly Data.Alerts dbAlerts = new Data.Alerts();

		#region [CanteenMenuReservations]

		/// <summary>
		/// Reservas as refeiçoes do menu da cantina
		/// </summary>
		/// <returns>Retorna <see langword="1"/> caso ocorra sucesso.    
        /// <br/>Retorna <see langword="0"/> caso ocorra um erro.
        /// <br/>Retorna <see langword="-10"/> caso já tenha refeições reservadas para esta data.
        /// <br/>Retorna <see langword="-20"/> caso os periodos de reserva para esta semana já tenham passado.
        /// <br/>Retorna <see langword="-30"/> caso tenha refeições ja processadas para esta data.</returns>
		public int MakeCanteenMenuReservations(string idEmployees, string idCanteenMenuPlates, DateTime dateReservation, bool onlyOnePlateType, bool allowSelectIndividualPlates, bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation, int minNumberDaysToMakeReservation,DateTime startTime)
		{
			return this.dbAuxTables.MakeCanteenMenuReservations(idEmployees, idCanteenMenuPlates, dateReservation, onlyOnePlateType, allowSelectIndividualPlates, reservationsNeedToBeInWeekBefore,dayOfWeekUntilAllowReservation, minNumberDaysToMakeReservation, startTime);
		}

		/// <summary>
		/// Remove as reservas de refeições do menu da cantina
		/// </summary>
		public int DeleteCanteenMenuReservations(string listIds, DateTime dateReservation, bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation, int minNumberOfDaysToCancel, DateTime startTime)
		{
			return this.dbAuxTables.DeleteCanteenMenuReservations(listIds, dateReservation, reservationsNeedToBeInWeekBefore, dayOfWeekUntilAllowReservation, minNumberOfDaysToCancel, startTime);
		}

		/// <summary>
		/// Obtêm as reservas do menu da cantina por idCanteenMenu
		/// </summary>
		/// <returns>Retorna DataTable</returns>
		public DataTable GetListCanteenMenuReservations(string idCanteenMenu, DateTime startDate, DateTime endDate, int option)
		{
			return this.dbAuxTables.GetListCanteenMenuReservations(idCanteenMenu, startDate, endDate, option);
		}
		/// <summary>
		/// Confirma as reservas do menu da cantina
		/// </summary>
		public int ConfirmCanteenMenuReservations(string listIds)
		{
			return this.dbAuxTables.ConfirmCanteenMenuReservations(listIds);
		}
		/// <summary>
		/// Obtêm as reservas de refeições para o menu da cantina
		/// </summary>
		/// <returns>Retorna DataTable</returns>
		public DataTable GetCanteenMenuReservationsPlates(string idCanteenMenu, DateTime startDate, DateTime endDate, int option)
		{
			return this.dbAuxTables.GetCanteenMenuReservationsPlates(idCanteenMenu, startDate, endDate, option);
		}
		#endregion [CanteenMenuReservations]

		#region [TaskManagement]

		/// <summary>
		/// Atualiza o ignore to sgm do task management
		/// </summary>
		/// <param name="idTaskManagement"></param>
		/// <param name="ignoreToSgm"></param>
		/// <returns></returns>
		public int UpdateTaskManagementIgnoreToSgm(string idTaskManagement, bool ignoreToSgm)
        {
			return this.dbTaskManagement.UpdateTaskManagementIgnoreToSgm(idTaskManagement, ignoreToSgm);
		}

		public DataTable GetSectorsTasksAndMovements(string listIdSectors, DateTime startDate, DateTime endDate, bool showAllTasks, string idEmployees)
        {
			return this.dbTaskManagement.GetSectorsTasksAndMovements(listIdSectors, startDate, endDate, showAllTasks, idEmployees);
		}

		public DataTable GetTaskManagementEmployeesOrMachinesMovements(string idEmployees, string idMachines, string idTaskManagement, string idSectors)
		{
			return this.dbTaskManagement.GetTaskManagementEmployeesOrMachinesMovements(idEmployees, idMachines, idTaskManagement, idSectors);
		}

		public DataTable GetTaskMovementsNotSentToEticadata()
		{
			return this.dbMoviments.GetTaskMovementsNotSentToEticadata();
		}

		public int UpdateMovimentsSentToEticadata(string listIdMoviments)
		{
			return this.dbMoviments.UpdateMovimentsSentToEticadata(listIdMoviments);
		}

		public int UpdateTaskManagementEmployeesOrMachinesMovementsOnBreak(string idTaskManagementEmployeesOrMachinesMovements, bool onBreak)
		{
			return this.dbTaskManagement.UpdateTaskManagementEmployeesOrMachinesMovementsOnBreak(idTaskManagementEmployeesOrMachinesMovements, onBreak);
		}

		public DataTable GetMachinesOnBreakByEmployees(string idEmployees, string idTaskManagement, string idSectors)
		{
			return this.dbTaskManagement.GetMachinesOnBreakByEmployees(idEmployees, idTaskManagement, idSectors);
		}

		public DataTable GetMachinesStartedByEmployees(string idEmployees, string idTaskManagement, string idSectors)
		{
			return this.dbTaskManagement.GetMachinesStartedByEmployees(idEmployees, idTaskManagement, idSectors);
		}

		public int DeleteTaskManagementEmployeesOrMachinesMovementsById(string idTaskManagementEmployeesOrMachinesMovements)
		{
			return this.dbTaskManagement.DeleteTaskManagementEmployeesOrMachinesMovementsById(idTaskManagementEmployeesOrMachinesMovements);
		}

		public DataTable GetTasksInProgressByEmployee(string idEmployee)
		{
			return this.dbTaskManagement.GetTasksInProgressByEmployee(idEmployee);
		}

		public DataTable GetSectorsByUserAndTask(string idUsers, string idTaskManagement)
		{
			return this.dbTaskManagement.GetSectorsByUserAndTask(idUsers, idTaskManagement);
		}

		public DataTable GetAllEmployeesByUserAndSector(string idUser, string idSectors, bool filterEmployees)
		{
			return this.dbEmployees.GetAllEmployeesByUserAndSector(idUser, idSectors, filterEmployees);
		}

		public int UpdateTaskManagementEmployeesOrMachinesMovementsApproved(string idTaskManagementEmployeesOrMachinesMovements, bool approved)
		{
			return this.dbTaskManagement.UpdateTaskManagementEmployeesOrMachinesMovementsApproved(idTaskManagementEmployeesOrMachinesMovements, approved);
		}

		public DataTable GetTaskManagementMovementsToApprove(string idEmployees, DateTime date)
		{
			return this.dbTaskManagement.GetTaskManagementMovementsToApprove(idEmployees, date);
		}

		public DataTable GetAllUsersEnable()
		{
			return this.dbAuxTables.GetAllUsersEnable();
		}

		public DataTable GetWorkResumeMealAllowanceTotal(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			return this.dbSchedules.GetWorkResumeMealAllowanceTotal(listIdEmployees, startDate, endDate);
		}

		public int UpdateTaskManagementName(string idTaskManagement, string name, string idEmployees)
		{
			return this.dbTaskManagement.UpdateTaskManagementName(idTaskManagement, name, idEmployees);
		}

		public int UpdateEmployeeParameter(string idEmployees, string parameterName, string value)
		{
			return this.dbEmployees.UpdateEmployeeParameter(idEmployees, parameterName, value);
		}

		public DataTable GetEmployeesOrMachinesRunningByEmployeeToClose(string idEmployees)
		{
			return this.dbTaskManagement.GetEmployeesOrMachinesRunningByEmployeeToClose(idEmployees);
		}

		public int UpdateTaskManagementActiveByCreatedAt(bool active, DateTime date)
        {
			return this.dbTaskManagement.UpdateTaskManagementActiveByCreatedAt(active, date);
        }

		public DataTable GetTaskEmployeesHours(string idTaskManagement)
        {
			return this.dbTaskManagement.GetTaskEmployeesHours(idTaskManagement);
		}

		public int UpdateWarningsDocumentsEmployeesDownload(string id)
		{
			return this.dbWarnings.UpdateWarningsDocumentsEmployeesDownload(id);
		}

		public int UpdateWarningsDocumentsEmployeesReaded(string id)
		{
			return this.dbWarnings.UpdateWarningsDocumentsEmployeesReaded(id);
		}

		public int UpdateWarningsEmployeesReaded(string id)
		{
			return this.dbWarnings.UpdateWarningsEmployeesReaded(id);
		}

		public DataTable GetWarningsDocumentsEmployees(string idWarningsDocuments, string idEmployees)
		{
			return this.dbWarnings.GetWarningsDocumentsEmployees(idWarningsDocuments, idEmployees);
		}

		public DataTable GetWarningsDocumentsEmployeesByWarnings(string listIdWarnings, string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			return this.dbWarnings.GetWarningsDocumentsEmployeesByWarnings(listIdWarnings, listIdEmployees, startDate, endDate);
		}

        #endregion [TaskManagement]

        #region [ProofOfLife]

        /// <summary>
        /// Adiciona uma prova de vida ao employee
        /// </summary>
        /// <returns>Retorna <see langword="int"/> caso ocorra sucesso.    
        /// <br/>Retorna <see langword="0"/> caso ocorra um erro.
        public int AddEmployeesProofOfLife(string idEmployees, DateTime dateProofOfLife, DateTime dateNextProofOfLife, DateTime dateRealProofOfLife, string notes, bool valid)
        {
            return this.dbEmployees.AddEmployeesProofOfLife(idEmployees, dateProofOfLife, dateNextProofOfLife, dateRealProofOfLife, notes, valid);
        }

        public int UpdateEmployeesProofOfLife(string id, DateTime dateProofOfLife, DateTime dateNextProofOfLife, DateTime dateRealProofOfLife, string notes, bool valid)
        {
            return this.dbEmployees.UpdateEmployeesProofOfLife(id, dateProofOfLife, dateNextProofOfLife, dateRealProofOfLife, notes, valid);
        }

        public int DeleteEmployeesProofOfLife(string id)
        {
            return this.dbEmployees.DeleteEmployeesProofOfLife(id);
        }
        public DataTable GetEmployeesProofOfLife(string idEmployees)
        {
            return this.dbEmployees.GetEmployeesProofOfLife(idEmployees);
        }
        public DataTable GetEmployeesProofOfLife(int status, DateTime startDate, DateTime endDate, string listDepartments) //status 1-em dia 2-fora de prazo 3-a ser efetuada 4-todas
        {
            return this.dbEmployees.GetEmployeesProofOfLife(status, startDate, endDate, listDepartments);
        }
        public DataTable GetEmployeesProofOfLifeApprochingDate(DateTime dateNextProofOfLife, string idEmployees)
        {
            return this.dbEmployees.GetEmployeesProofOfLifeApprochingDate(dateNextProofOfLife, idEmployees);
        }
        public DataTable GetEmployeesProofOfLifeTotalByDay(DateTime startDate, DateTime endDate, string listDepartments) //status 1-em dia 2-fora de prazo 3-a ser efetuada 4-todas por dia
        {
            return this.dbEmployees.GetEmployeesProofOfLifeTotalByDay(startDate, endDate, listDepartments);
        }
        public DataTable GetEmployeesProofOfLifeByYear(string listDepartments) //status 1-em dia 2-fora de prazo 3-a ser efetuada 4-todas por mese
        {
            return this.dbEmployees.GetEmployeesProofOfLifeByYear(listDepartments);
        }

        public DataTable GetProofOfLifeReportStatistics(DateTime startDate, DateTime endDate, string listDepartments, bool groupByDay)
        {
            return this.dbEmployees.GetProofOfLifeReportStatistics(startDate, endDate, listDepartments, groupByDay);
        }
        public DataTable GetProofOfLifeReport(DateTime startDate, DateTime endDate, string listDepartments)
        {
            return this.dbEmployees.GetProofOfLifeReport(startDate, endDate, listDepartments);
        }
        public DataTable GetProofOfLifeReportEmployees(DateTime startDate, DateTime endDate, int status, string listDepartments, bool showNotDone)
        {
            return this.dbEmployees.GetProofOfLifeReportEmployees(startDate, endDate, status, listDepartments, showNotDone);
        }

        #endregion [ProofOfLife]

        #region [AccessZones]
        public int UpdateMovementsZones(string idMoviments, string idZones)
        {
            return this.dbMoviments.UpdateMovementsZones(idMoviments, idZones);
        }
        #endregion [AccessZones]

        #region [Work Hours]

        /// <summary>
        /// Atualiza se as horas efetuadas são manuais ou automáticas
        /// </summary>
        /// <param name="idWorkResume"></param>
        /// <param name="efectiveWorkHoursManual"></param>
        /// <returns></returns>
        public int ChangeWorkResumeEfectiveWorkHoursManual(string idWorkResume, bool efectiveWorkHoursManual)
        {
            return this.dbSchedules.ChangeWorkResumeEfectiveWorkHoursManual(idWorkResume, efectiveWorkHoursManual);
        }

        /// <summary>
        /// Altera a observação do employee wokrresume
        /// </summary>
        /// <returns>Retorna <see langword="1"/> caso ocorra sucesso.    
        /// <br/>Retorna <see langword="0"/> caso ocorra um erro.
        public int ChangeWorkResumeObservations(string idWorkResume, string observations)
        {
            return dbSchedules.ChangeWorkResumeObservations(idWorkResume, observations);
        }

        /// <summary>
        /// Altera o valor das horas efetuadas manuais
        /// </summary>
        /// <returns>Retorna <see langword="1"/> caso ocorra sucesso.    
        /// <br/>Retorna <see langword="0"/> caso ocorra um erro.
        public int ChangeWorkResumeEfectiveWorkHoursManualValue(string idWorkResume, DateTime efectiveWorkHoursManualValue)
        {
            return this.dbSchedules.ChangeWorkResumeEfectiveWorkHoursManualValue(idWorkResume, efectiveWorkHoursManualValue);
        }

        #endregion [Work Hours]

        #region [Drive Hours]

        /// <summary>
        /// Obter movimentos de condução
        /// </summary>
        /// <returns>Retorna datatable</returns>
        public DataTable GetDriveMovements(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return this.dbMoviments.GetDriveMovements(listIdEmployees, startDate, endDate);
        }

        /// <summary>
        /// Altera se o work resume tem horas de condução
        /// </summary>
        public int ChangeWorkResumeDriveHour(string idWorkResume, bool driveHour)
        {
            return this.dbSchedules.ChangeWorkResumeDriveHour(idWorkResume, driveHour);
        }

        #endregion [Drive Hours]

        #region [Exports]

        /// <summary>
        /// Altera o Estado da validação para export
        /// </summary>
        /// <returns>Retorna <see langword="1"/> caso ocorra sucesso.    
        /// <br/>Retorna <see langword="0"/> caso ocorra um erro.
        public int ChangeWorkResumeValidatedForExport(string idWorkResume, bool validatedForExport)
        {
            return dbSchedules.ChangeWorkResumeValidatedForExport(idWorkResume, validatedForExport);
        }

        #endregion [Exports]

        #region [DocumentsType]

        /// <summary>
        /// Obtêm a lista de Documents Types
        /// </summary>
        /// <returns>Retorna DataTable</returns>
        public DataTable GetAllDocumentsType(string listIdDocumentsType = "")
        {
            return this.dbAuxTables.GetAllDocumentsType(listIdDocumentsType);
        }

        /// <summary>
        /// Obtêm os dados de Documents
        /// </summary>
        /// <returns>Retorna DataTable</returns>
        public DataTable GetDocumentsType(string id)
        {
            return this.dbAuxTables.GetDocumentsType(id);
        }

        /// <summary>
        /// Adiciona um Documents
        /// </summary>
        /// <returns>Retorna <see langword="int"/> caso ocorra sucesso.    
        /// <br/>Retorna <see langword="0"/> caso ocorra um erro.
        /// <br/>Retorna <see langword="-10"/> caso o nome ja exista.
        public int AddDocumentsType(string name)
        {
            return this.dbAuxTables.AddDocumentsType(name);
        }

        /// <summary>
        /// Actualiza os dados de Documents
        /// </summary>
        /// <returns>Retorna <see langword="1"/> caso ocorra sucesso.    
        /// <br/>Retorna <see langword="0"/> caso ocorra um erro.
        /// <br/>Retorna <see langword="-10"/> caso o nome ja exista.
        public int UpdateDocumentsType(string id, string name)
        {
            return this.dbAuxTables.UpdateDocumentsType(id, name);
        }

        /// <summary>
        /// Remover Documents
        /// </summary>
        /// <returns>Retorna  <see langword="1"/> caso ocorra sucesso.
        ///<br/>Retorna  <see langword="0"/> caso tenha ocorrido um erro.</returns>
        public int DeleteDocumentsType(string id)
        {
            return this.dbAuxTables.DeleteDocumentsType(id);
        }
        #endregion [DocumentsType]

        #region [EmployeesDocumentsType]

        /// <summary>
        /// Adiciona um Documents ao employee
        /// </summary>
        /// <returns>Retorna <see langword="int"/> caso ocorra sucesso.    
        /// <br/>Retorna <see langword="0"/> caso ocorra um erro.
        public string AddEmployeesDocumentsType(string idEmployees, string idDocumentsType)
        {
            return this.dbEmployees.AddEmployeesDocumentsType(idEmployees, idDocumentsType);
        }


        /// <summary>
        /// Remover Documents Employees
        /// </summary>
        /// <returns>Retorna  <see langword="1"/> caso ocorra sucesso.
        ///<br/>Retorna  <see langword="0"/> caso tenha ocorrido um erro.</returns>
        public int DeleteEmployeesDocumentsType(string id)
        {
            return this.dbEmployees.DeleteEmployeesDocumentsType(id);
        }


        /// <summary>
        /// Obtêm a lista de Documents types do funcionario
        /// </summary>
        /// <returns>Retorna DataTable</returns>
        public DataTable GetEmployeesDocumentsType(string idEmployees)
        {
            return this.dbEmployees.GetEmployeesDocumentsType(idEmployees);
        }


        public string GetListOfIdsEmployeesDocumentsType(string idEmployees)
        {
            return this.dbEmployees.GetListOfIdsEmployeesDocumentsType(idEmployees);
        }

        #endregion [EmployeesDocumentsType]

        #region [User]

        /// <summary>
        /// Permite alterar o login, e o utilizador de acess a AD.
        /// </summary>
        /// <returns>Retorna  <see langword="1"/> caso ocorra sucesso.
        ///<br/>Retorna  <see langword="0"/> caso tenha ocorrido um erro.
        /// <br/>Retorna  <see langword="-10"/> caso o username ja exista.</returns>
        public int UpdateUserLogin(string idUser, string username, string usernameAD)
        {
            return this.dbAuxTables.UpdateUserLogin(idUser, username, usernameAD);
        }
        #endregion [User]

        #region [Centro de Custos]

        /// <summary>
        /// Adiciona um Centro de custos ao employee
        /// </summary>
        /// <returns>Retorna <see langword="int"/> caso ocorra sucesso.    
        /// <br/>Retorna <see langword="0"/> caso ocorra um erro.
        public string AddEmployeesCostCenter(string idEmployees, string idCostCenter)
        {
            return this.dbEmployees.AddEmployeesCostCenter(idEmployees, idCostCenter);
        }


        /// <summary>
        /// Remover Centro de custos de employee
        /// </summary>
        /// <returns>Retorna  <see langword="1"/> caso ocorra sucesso.
        ///<br/>Retorna  <see langword="0"/> caso tenha ocorrido um erro.</returns>
        public int DeleteEmployeesCostCenter(string id)
        {
            return this.dbEmployees.DeleteEmployeesCostCenter(id);
        }


        /// <summary>
        /// Obtêm os dados do Centro de Custos
        /// </summary>
        /// <returns>Retorna DataTable</returns>
        public DataTable GetEmployeesCostCenter(string idEmployees)
        {
            return this.dbEmployees.GetEmployeesCostCenter(idEmployees);
        }

        #endregion [Centro de Custos]

        /// <summary>
        /// Obter coordenadas dos movimentos
        /// </summary>
        /// <returns>Retorna datatable</returns>
        public DataTable GetDeviceMovementsLocation(string idEmployees, DateTime startDate, DateTime endDate)
        {
            return this.dbMoviments.GetDeviceMovementsLocation(idEmployees, startDate, endDate);
        }

        #region [UsersScales]

        /// <summary>
        /// Adiciona uma escala a um user
        /// </summary>
        /// <returns>Retorna 1 caso ocorra sucesso.    
        /// <br/>Retorna 0 caso tenha ocorrido um erro.</returns>
        public int AddUsersScales(string idUser, string id_ScalesServices)
        {
            return this.dbAuxTables.AddUsersScales(idUser, id_ScalesServices);
        }


        /// <summary>
        /// Apaga a escala de um user
        /// </summary>
        /// <returns>Retorna <see langword="1"/> caso ocorra sucesso.
        ///<br/>Retorna <see langword="0"/> caso tenha ocorrido um erro.</returns>
        public int DeleteUsersScales(string idUsers)
        {
            return this.dbAuxTables.DeleteUsersScales(idUsers);
        }

        /// <summary>
        /// Devolve a dataTable do UsersScales
        /// </summary>
        /// <returns>Retorna a dataTable com a lista da UsersScales do user</returns>
        public DataTable GetUsersScales(string idUsers)
        {
            return this.dbAuxTables.GetUsersScales(idUsers);
        }

        #endregion [UsersScales]

        #region [Phc]

        /// <summary>
        /// Permite obter os pratos da cantina pelo nome
        /// </summary>
        /// <returns>Retorna uma dataTable</returns>
        public DataTable GetCanteenPlatesByName(string name)
        {
            return this.dbAuxTables.GetCanteenPlatesByName(name);
        }


        /// <summary>
        /// Permite obter o menu da cantina pelo nome
        /// </summary>
        /// <returns>Retorna uma dataTable</returns>
        public DataTable GetCanteenMenuByName(string name)
        {
            return this.dbAuxTables.GetCanteenMenuByName(name);
        }

        /// <summary>
        /// Permite obter os pedidos de refeições para o phc
        /// </summary>
        /// <returns>Retorna uma dataTable</returns>
        public DataTable GetCanteenMenuReservationsToPhc(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return this.dbAuxTables.GetCanteenMenuReservationsToPhc(listIdEmployees, startDate, endDate);
        }

        /// <summary>
        /// Permite enviar as reservas para o phc
        /// </summary>
        /// <returns>Retorna <see langword="1"/> caso ocorra sucesso.
        ///<br/>Retorna <see langword="0"/> caso tenha ocorrido um erro.</returns>
        public int UpdateCanteenMenuReservationsSendToPhc(string id)
        {
            return this.dbAuxTables.UpdateCanteenMenuReservationsSendToPhc(id);
        }

        #endregion [Phc]

        #region [Travel Break Value]

        /// <summary>
        /// Obtêm os dados dos valores de ajudas de custo
        /// </summary>
        /// <returns>Retorna DataTable</returns>
        public DataTable GetEmployeeContingentValuesTravelBreakByDate(string idEmployee, DateTime date)
        {
            return this.dbEmployees.GetEmployeeContingentValuesTravelBreakByDate(idEmployee, date);
        }

        /// <summary>
        /// Obtêm os dados dos valores de ajudas de custo
        /// </summary>
        /// <returns>Retorna DataTable</returns>
        public DataTable GetAbsencesEmployeeContingentValuesTravelBreakByDate(string idEmployee, DateTime date)
        {
            return this.dbEmployees.GetAbsencesEmployeeContingentValuesTravelBreakByDate(idEmployee, date);
        }

        #endregion [Travel Break Value]

        #region [Tasks Management]

        public int UpdateTaskManagementEmployeesOrMachinesMovementsDates(string idTaskManagementEmployeesOrMachinesMovements, DateTime startDate, DateTime endDate)
        {
            return this.dbTaskManagement.UpdateTaskManagementEmployeesOrMachinesMovementsDates(idTaskManagementEmployeesOrMachinesMovements, startDate, endDate);
        }

        public int UpdateTaskManagementNameAndDevice(string idTaskManagement, string name, string nameDevice)
        {
            return this.dbTaskManagement.UpdateTaskManagementNameAndDevice(idTaskManagement, name, nameDevice);
        }

        #endregion

        #region [Employee Schedule]

        public int UpdateMonthSchedulesDay(string idMonthSchedules, string day, string daySchedule)
        {
            return this.dbSchedules.UpdateMonthSchedulesDay(idMonthSchedules, day, daySchedule);
        }

        #endregion [Employee Schedule]

        #region [Employees Moviments]
        public DataTable GetEmployeesMovimentsFromInterval(string listIdEmployees, DateTime start, DateTime end )
        {
            return this.dbMoviments.GetEmployeesMovimentsFromInterval(listIdEmployees, start, end);
        }
        #region [Exports Time Track]

        public DataTable GetMovementsNotExported(string listIdEmployees)
        {
            return this.dbMoviments.GetMovementsNotExported(listIdEmployees);
        }

        public int UpdateMovimentsExported(string listIdMoviments)
        {
            return this.dbMoviments.UpdateMovimentsExported(listIdMoviments);
        }

        #endregion
        #endregion [Employees Moviments]

        #region [Tasks Management]

        public DataTable GetTaskManagementMovements(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return this.dbMoviments.GetTaskManagementMovements(listIdEmployees, startDate, endDate);
        }

        #endregion [Tasks Management]

        #region [Warnings]

        public DataTable GetWarningsByEmployee(string idEmployees)
        {
            return this.dbWarnings.GetWarningsByEmployee(idEmployees);
        }

        #endregion [Warnings]

        #region [AccessZones]
        
        public DataTable GetTotalDistinctEntriesByZones(DateTime startDate, DateTime endDate)
        {
            return this.dbAuxTables.GetTotalDistinctEntriesByZones(startDate, endDate);
        }
        public DataTable GetAllAcessZones()
        {
            return this.dbAuxTables.GetAllAcessZones();
        }
        public DataTable GetAllAccessZonesDevices(string idAccessZones)
        {
            return this.dbAuxTables.GetAllAccessZonesDevices(idAccessZones);
        }
        public DataTable GetLastCountPeopleRegisterByDevices(string listIdDevices)
        {
            return this.dbAuxTables.GetLastCountPeopleRegisterByDevices(listIdDevices);
        }

        #endregion

        #region [EmailsServices]
        public DataTable GetEmailsSentByEmployeesAndDate(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return this.dbAuxTables.GetEmailsSentByEmployeesAndDate(listIdEmployees, startDate, endDate);
        }

        #endregion

        #region [Locked Day Service]

        /// <summary>
        /// Verifica se o dia esta bloqueado
        /// </summary>
        /// <param name="idEmployees"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public bool CheckIfDayIsLocked(string idEmployees, DateTime date)
        {
            return this.dbSchedules.CheckIfDayIsLocked(idEmployees, date);
        }

        #endregion

        #region [Alerts]

        public DataTable GetAlertsEmailByAlert(string idAlerts)
        {
            return this.dbAlerts.GetAlertsEmailByAlert(idAlerts);
        }

        #endregion [Alerts]

        #region [MaterialRequestOptions]

        /// <summary>
        /// Obtêm a lista material request options
        /// </summary>
        /// <returns>Retorna DataTable</returns>
        public DataTable GetAllMaterialRequestOptions(string listIdMaterialRequestOptions = "", bool all = true)
        {
            return this.dbAuxTables.GetAllMaterialRequestOptions(listIdMaterialRequestOptions,all);
        }

        /// <summary>
        /// Obtêm os dados da material request options por id
        /// </summary>
        /// <returns>Retorna DataTable</returns>
        public DataTable GetMaterialRequestOptions(string id)
        {
            return this.dbAuxTables.GetMaterialRequestOptions(id);
        }

        /// <summary>
        /// Adiciona um Material Request Options
        /// </summary>
        /// <returns>Retorna <see langword="int"/> caso ocorra sucesso.    
        /// <br/>Retorna <see langword="0"/> caso ocorra um erro.
        /// <br/>Retorna <see langword="-10"/> caso o nome ja exista.
        public int AddMaterialRequestOptions(string name, bool enable)
        {
            return this.dbAuxTables.AddMaterialRequestOptions(name, enable);
        }

        /// <summary>
        /// Actualiza os dados de Material Request Options
        /// </summary>
        /// <returns>Retorna <see langword="1"/> caso ocorra sucesso.    
        /// <br/>Retorna <see langword="0"/> caso ocorra um erro.
        /// <br/>Retorna <see langword="-10"/> caso o nome ja exista.
        public int UpdateMaterialRequestOptions(string id, string name, bool enable)
        {
            return this.dbAuxTables.UpdateMaterialRequestOptions(id, name, enable);
        }

        /// <summary>
        /// Remover Material Request Options
        /// </summary>
        /// <returns>Retorna  <see langword="1"/> caso ocorra sucesso.
        ///<br/>Retorna  <see langword="0"/> caso tenha ocorrido um erro.</returns>
        public int DeleteMaterialRequestOptions(string id)
        {
            return this.dbAuxTables.DeleteMaterialRequestOptions(id);
        }
        #endregion [MaterialRequestOptions]

        #region [HoursPackageReasonsConfigurations]

        /// <summary>
        /// Obtêm todas as atribuições de pacotes de horas às reasons
        /// </summary>
        /// <returns>Retorna DataTable</returns>
        public DataTable GetAllHoursPackageReasonsConfigurations()
        {
            return this.dbAuxTables.GetAllHoursPackageReasonsConfigurations();
        }

        /// <summary>
        /// Adiciona uma atribuição de um numero de horas a uma reason
        /// </summary>
        /// <returns>Retorna <see langword="int"/> caso ocorra sucesso.    
        /// <br/>Retorna <see langword="0"/> caso ocorra um erro.
        /// <br/>Retorna <see langword="-10"/> caso o nome ja exista.
        public int AddHoursPackageReasonsConfigurations(string name, int numberMinutes)
        {
            return this.dbAuxTables.AddHoursPackageReasonsConfigurations(name, numberMinutes);
        }

        /// <summary>
        /// Actualiza os dados de Hours Package Reasons Configurations
        /// </summary>
        /// <returns>Retorna <see langword="1"/> caso ocorra sucesso.    
        /// <br/>Retorna <see langword="0"/> caso ocorra um erro.
        public int UpdateHoursPackageReasonsConfigurations(string id, int numberMinutes)
        {
            return this.dbAuxTables.UpdateHoursPackageReasonsConfigurations(id, numberMinutes);
        }

        /// <summary>
        /// Remover Hours Package Reasons Configurations
        /// </summary>
        /// <returns>Retorna  <see langword="1"/> caso ocorra sucesso.
        ///<br/>Retorna  <see langword="0"/> caso tenha ocorrido um erro.</returns>
        public int DeleteHoursPackageReasonsConfigurations(string id)
        {
            return this.dbAuxTables.DeleteHoursPackageReasonsConfigurations(id);
        }
        #endregion [HoursPackageReasonsConfigurations]

        #region [Employees Dependencies]

        public DataTable GetEmployeesDependencies(string idEmployeesChild)
        {
            return this.dbEmployees.GetEmployeesDependencies(idEmployeesChild);
        }

        #endregion

        #region [Tasks]

        public DataTable GetTasksInSector(string idSectors)
        {
            return this.dbTaskManagement.GetTasksInSector(idSectors);
        }

        public DataTable GetEmployeesByTask(string idTaskManagement, string listDepartments, string idEmployees)
        {
            return this.dbEmployees.GetEmployeesByTask(idTaskManagement, listDepartments, idEmployees);
        }

        #endregion

        #region [Closed to employees]

        public int ChangeWorkResumeClosedToEmployeesState(string idWorkResume, bool closedToEmployeesState)
        {
            return this.dbSchedules.ChangeWorkResumeClosedToEmployeesState(idWorkResume, closedToEmployeesState);
        }
        
        public bool CheckIfDayIsLockedToEmployees(string idEmployees, DateTime date)
        {
            return this.dbSchedules.CheckIfDayIsLockedToEmployees(idEmployees, date);
        }

        public int UpdateWorkResumeClosedToEmployeesStateByDate(string idEmployees, bool closedState, DateTime startDate, DateTime endDate)
        {
            return this.dbSchedules.UpdateWorkResumeClosedToEmployeesStateByDate(idEmployees, closedState, startDate, endDate);
        }

        #endregion

        #region [TaskManagementEmployeesOrMachinesMovements]

        /// <summary>
        /// Obtêm os movimentos de um task management com base na data inicial e final, e a lista de task management
        /// </summary>
        /// <returns>Retorna DataTable</returns>
        public DataTable GetTaskManagementEmployeesOrMachinesMovements(string idTaskManagementList, DateTime startDate, DateTime endDate)
        {
            return this.dbTaskManagement.GetTaskManagementEmployeesOrMachinesMovements(idTaskManagementList, startDate, endDate);
        }

        /// <summary>
        /// Obtêm os movimentos de um task management com base na data inicial e final, e task management
        /// </summary>
        /// <returns>Retorna DataTable</returns>
        public DataTable GetTaskManagementEmployeesOrMachinesMovements(string idTaskManagement, bool showApproved, bool showAll, DateTime startDate, DateTime endDate)
        {
            return this.dbTaskManagement.GetTaskManagementEmployeesOrMachinesMovements(idTaskManagement, showApproved, showAll, startDate, endDate);
        }

        /// <summary>
        /// Insert task management employees ou machines moviments
        /// </summary>
        /// <returns>Retorna <see langword="1"/> caso ocorra sucesso.    
        /// <br/>Retorna <see langword="0"/> caso ocorra um erro.
        public int InsertTaskManagementEmployeesOrMachinesMovements(string idTaskManagement, string idEmployees, string idMachines, string idSectors, string idEmployeesThatStarted, string idEmployeesThatFinished, DateTime startDate, DateTime endDate, string done, bool onBreak, bool approved, DateTime extraHours, DateTime breakHours, DateTime driveHours, string observations)
        {
            return this.dbTaskManagement.InsertTaskManagementEmployeesOrMachinesMovements(idTaskManagement, idEmployees, idMachines, idSectors, idEmployeesThatStarted, idEmployeesThatFinished, startDate, endDate, done, onBreak, approved, extraHours, breakHours, driveHours, observations);
        }
        #endregion

        #region [ExceptionTypes]

        /// <summary>
        /// Obtêm a Exception Type
        /// </summary>
        /// <returns>Retorna DataTable</returns>
        public DataTable GetAllExceptionType()
        {
            return this.dbAuxTables.GetAllExceptionType();
        }

        #endregion [ExceptionTypes]

        #region [Tasks management validation]
        public DataTable GetTaskManagementSectorsValidation(bool showApproved, bool showAll)
        {
            return this.dbTaskManagement.GetTaskManagementSectorsValidation(showApproved, showAll);
        }

        public int UpdateTaskManagementEmployeesOrMachinesMovementsNormalHours(string idTaskManagementEmployeesOrMachinesMovements, DateTime normalHours)
        {
            return this.dbTaskManagement.UpdateTaskManagementEmployeesOrMachinesMovementsNormalHours(idTaskManagementEmployeesOrMachinesMovements, normalHours);
        }

        /// <summary>
        /// Actualiza os dados de um task management employee or machine moviment
        /// </summary>
        /// <returns>Retorna <see langword="1"/> caso ocorra sucesso.    
        /// <br/>Retorna <see langword="0"/> caso ocorra um erro.
        public int UpdateTaskManagementEmployeesOrMachinesMovementsValidation(string idTaskManagementEmployeesOrMachinesMovements, DateTime startDate, DateTime endDate, DateTime normalHours, DateTime extraHours, DateTime breakHours, DateTime driveHours, string observations, bool approved)
        {
            return this.dbTaskManagement.UpdateTaskManagementEmployeesOrMachinesMovementsValidation(idTaskManagementEmployeesOrMachinesMovements, startDate, endDate, normalHours, extraHours, breakHours, driveHours, observations, approved);
        }

        #endregion

        #region [Schedules]

        public DataTable GetEmployeeScheduleFromInterval(string idEmployee, DateTime startDate, DateTime endDate)
        {
            return dbSchedules.GetEmployeeScheduleFromInterval(idEmployee, startDate, endDate);
        }

        #endregion [Schedules]

        #region [Reports]

        #region [Schedule Changes]

        public DataTable GetSchedulesChanges(string listIdEmployees, DateTime startDate, DateTime endDate, int status)
        {
            return this.dbSchedules.GetSchedulesChanges(listIdEmployees, startDate, endDate, status);
        }

        #endregion [Schedule Changes]

        #region [Employee Service Scale]

        /// <summary>
        /// Obtêm os dados das escalas dos funcionarios
        /// </summary>
        /// <returns>Retorna DataTable</returns>
        public DataTable GetEmployeesServiceScale(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return this.dbSchedules.GetEmployeesServiceScale(listIdEmployees, startDate, endDate);
        }
        #endregion

        #region [Absences]

        /// <summary>
        /// Obtêm os dados das ausências por id de funcionario e entre datas
        /// </summary>
        /// <returns>Retorna DataTable</returns>
        public DataTable GetAllEmployeesAbsences(string listIdEmployees, DateTime startDate, DateTime endDate, bool onlyApproved)
        {
            return this.dbEmployees.GetAllEmployeesAbsences(listIdEmployees, startDate, endDate, onlyApproved);
        }

        /// <summary>
        /// Obtêm os dados das férias por id de funcionario e entre datas
        /// </summary>
        /// <returns>Retorna DataTable</returns>
        public DataTable GetAllEmployeesVacations(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return this.dbEmployees.GetAllEmployeesVacations(listIdEmployees, startDate, endDate);
        }
        #endregion

        #region [Movements]

        /// <summary>
        /// Obtêm os movimentos
        /// </summary>
        /// <returns>Retorna DataTable</returns>
        public DataTable GetAllEmployeesMovements(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return this.dbEmployees.GetAllEmployeesMovements(listIdEmployees, startDate, endDate);
        }

        #endregion

        #region [Exceptions]


        public int DeleteExceptions(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return this.dbMoviments.DeleteExceptions(listIdEmployees, startDate, endDate);
        }
        #endregion


        #region [SystemFaults]

        public int DeleteAllEmployeesSystemFaults(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return this.dbEmployees.DeleteAllEmployeesSystemFaults(listIdEmployees, startDate, endDate);
        }
        #endregion


        #region [Reasons Code]

        public int UpdateReasonsCode(string idReasons, string name, string description, string code, string abbreviation)
        {
            return this.dbAuxTables.UpdateReasonsCode(idReasons, name, description, code, abbreviation);
        }
        #endregion


        #region [Centro de Custos Allocations]

        public string AddEmployeesCostCenterAllocation(string idEmployees, string idCostCenter, DateTime startDate, DateTime endDate, int percentage, bool manualChange, bool approved)
        {
            return this.dbEmployees.AddEmployeesCostCenterAllocation(idEmployees, idCostCenter, startDate, endDate, percentage, manualChange, approved);
        }

        public int UpdateEmployeesCostCenterAllocation(string id, string idEmployees, string idCostCenter, DateTime startDate, DateTime endDate, int percentage, bool manualChange, bool approved)
        {
            return this.dbEmployees.UpdateEmployeesCostCenterAllocation(id, idEmployees, idCostCenter, startDate, endDate, percentage, manualChange, approved);
        }
        public int DeleteEmployeesCostCenterAllocation(string id)
        {
            return dbEmployees.DeleteEmployeesCostCenterAllocation(id);
        }
        public DataTable GetEmployeesCostCenterAllocation(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return this.dbEmployees.GetEmployeesCostCenterAllocation(listIdEmployees, startDate, endDate);
        }
        #endregion

        #region [Schedules Changes Requests]

        public int UpdateSchedulesChangesRequestStatus(string idSchedulesChangesRequest, int status)
        {
            return this.dbSchedules.UpdateSchedulesChangesRequestStatus(idSchedulesChangesRequest, status);
        }

        public int UpdateSchedulesChangesRequestStatusSuperior(string idSchedulesChangesRequest, int statusSuperior)
        {
            return this.dbSchedules.UpdateSchedulesChangesRequestStatusSuperior(idSchedulesChangesRequest, statusSuperior);
        }

        public int AddSchedulesChangesRequest(string idEmployeesRequest, string idEmployeesTarget1, string idEmployeesTarget2, string idSchedulesEmployee1, string idSchedulesEmployee2, DateTime date, int status, int statusSuperior)
        {
            return this.dbSchedules.AddSchedulesChangesRequest(idEmployeesRequest, idEmployeesTarget1, idEmployeesTarget2, idSchedulesEmployee1, idSchedulesEmployee2, date, status, statusSuperior);
        }

        public int UpdateSchedulesChangesRequest(string id, string idEmployeesRequest, string idEmployeesTarget1, string idEmployeesTarget2, string idSchedulesEmployee1, string idSchedulesEmployee2, DateTime date, int status, int statusSuperior)
        {
            return this.dbSchedules.UpdateSchedulesChangesRequest(id, idEmployeesRequest, idEmployeesTarget1, idEmployeesTarget2, idSchedulesEmployee1, idSchedulesEmployee2, date, status, statusSuperior);
        }

        public DataTable GetSchedulesChangesRequests(string listIdEmployees, DateTime startDate, DateTime endDate, int status, int statusSuperior)
        {
            return dbSchedules.GetSchedulesChangesRequests(listIdEmployees, startDate, endDate, status, statusSuperior);
        }
        #endregion

        #endregion [Reports]

        #region [DTOs]
        /// <summary>
        /// Obtem um dto para o Employee através do id
        /// </summary>
        /// <param name="idEmployees">Guid Id do funcionario</param>
        /// <returns>Retorna <see langword="EmployeeDetailsDto"/> caso ocorra sucesso</returns>
        public EmployeeDetailsDto GetEmployeeDetailsDto(string idEmployees)
        {
            var dt = this.dbEmployees.getEmployee(idEmployees, false);

            

            if (dt?.Rows.Count > 0)
            {
                var employeeDetailsDto = new EmployeeDetailsDto
                {
                    Employee = SharedUtils.MapDataRowToObject<EmployeeDto>(dt.Rows[0], true),
                    EmployeeTable = dt
                };

                employeeDetailsDto.Department = this.GetDepartmentDto(employeeDetailsDto.Employee.IdDepartment.ToString("D"));

                return employeeDetailsDto;
            }

            return null;
        }

        /// <summary>
        /// Obtém o departamento através do seu id.
        /// </summary>
        /// <param name="idDepartment">Id do departamento</param>
        private DepartmentDto GetDepartmentDto(string idDepartment)
        {
            DataTable dt = this.dbAuxTables.GetDepartmentsDetails(idDepartment);
            if (dt?.Rows.Count > 0)
            {
                return SharedUtils.MapDataRowToObject<DepartmentDto>(dt.Rows[0], false);
            }

            return null;
        }

        public UserDto GetUserDto(string idUsers = "", string login = "", string password = "")
        {
            DataTable dt = this.dbAuxTables.GetUserData(idUsers, login, password);

            if (dt?.Rows.Count > 0)
            {
                return SharedUtils.MapDataRowToObject<UserDto>(dt.Rows[0], false);
            }

            return null;
        }

        public ScheduleDto GetScheduleDto(string idSchedules)
        {
            DataTable dt = this.dbSchedules.GetSchedule(idSchedules);

            if (dt != null && dt.Rows.Count > 0)
            {
                return SharedUtils.MapDataRowToObject<ScheduleDto>(dt.Rows[0], false);
            }

            return null;
        }

        public List<MovementDto> GetAllEmployeesMovementsDto(string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            DataTable dt = this.dbEmployees.GetAllEmployeesMovements(listIdEmployees, startDate, endDate);

            if (dt != null && dt.Rows.Count > 0)
            {
                return SharedUtils.MapDataTableToList<MovementDto>(dt, false);
            }

            return null;
        }

        public RoleDto GetUserRoleDto(string idUsers)
        {
            DataTable dt = this.dbAuxTables.GetUserRoles(idUsers);

            if (dt != null && dt.Rows.Count > 0)
            {
                RoleDto roleDto = SharedUtils.MapDataRowToObject<RoleDto>(dt.Rows[0], false);
                roleDto.IsAdmin = (roleDto.IdRoles == time.track.logic.Oids.idRolesAdmin);

                return roleDto;
            }

            return null;
        }

        public List<FunctionDto> GetFunctionsDto(string idRoles)
        {
            DataTable dt;

            if (idRoles == time.track.logic.Oids.idRolesAdmin.ToString())
            {
                dt = this.dbAuxTables.GetAllFunctions();
            }
            else
            {
                dt = this.dbAuxTables.getRoleFunctions(idRoles);
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                return SharedUtils.MapDataTableToList<FunctionDto>(dt, false);
            }

            return null;
        }

        #endregion
    }
}
