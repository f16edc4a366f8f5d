using System;
using System.Data;

namespace DataLayer.Data
{
	/// <summary>
	/// Acesso aos dados de AuxTables
	/// </summary>
	public class AuxTables : DataAccess
	{
		/// <summary>
		/// Reserva para o funcionário, na data, cada prato do menu da lista idCanteenMenuPlates (ids separados por vírgulas).
		/// Com onlyOnePlateType só aceita um prato de cada tipo de prato; sem allowSelectIndividualPlates os pratos têm de cobrir
		/// todos os tipos de prato que o menu oferece nessa data (refeição completa); caso contrário, ou com a lista vazia ou um id que não
		/// seja um prato do menu, retorna 0.
		/// -10 caso já tenha reservas nessa data, -20 caso o período de reserva tenha passado (ver ReservationPeriodAllows),
		/// -30 caso tenha reservas já processadas nessa data.
		/// </summary>
		public int MakeCanteenMenuReservations(string idEmployees, string idCanteenMenuPlates, DateTime dateReservation, bool onlyOnePlateType, bool allowSelectIndividualPlates, bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation, int minNumberDaysToMakeReservation, DateTime startTime)
		{
			object processed = this.Scalar("SELECT bool_or(Processed) FROM CanteenMenuReservations WHERE IdEmployees = @idEmployees::uuid AND DateReservation = @dateReservation::date", new { idEmployees, dateReservation });
			if (processed != null)
			{
				return (bool)processed ? -30 : -10;
			}
			if (!this.ReservationPeriodAllows(dateReservation, reservationsNeedToBeInWeekBefore, dayOfWeekUntilAllowReservation, minNumberDaysToMakeReservation, startTime))
			{
				return -20;
			}
			var args = new { idEmployees, idCanteenMenuPlates, dateReservation, onlyOnePlateType, allowSelectIndividualPlates };
			if (this.Scalar(@"SELECT count(*) > 0 AND count(*) = cardinality(string_to_array(@idCanteenMenuPlates, ','))
					AND (NOT @onlyOnePlateType OR count(*) = count(DISTINCT p.IdCanteenPlatesType))
					AND (@allowSelectIndividualPlates OR count(DISTINCT p.IdCanteenPlatesType) = (SELECT count(DISTINCT p2.IdCanteenPlatesType)
						FROM CanteenMenuPlates m2 JOIN CanteenPlates p2 ON p2.IdCanteenPlates = m2.IdCanteenPlates WHERE m2.Date = @dateReservation::date
						AND m2.IdCanteenMenu IN (SELECT IdCanteenMenu FROM CanteenMenuPlates WHERE IdCanteenMenuPlates = ANY(string_to_array(@idCanteenMenuPlates, ',')::uuid[]))))
				FROM CanteenMenuPlates mp JOIN CanteenPlates p ON p.IdCanteenPlates = mp.IdCanteenPlates
				WHERE mp.IdCanteenMenuPlates = ANY(string_to_array(@idCanteenMenuPlates, ',')::uuid[])", args) is not true)
			{
				return 0;
			}
			return this.Execute(@"INSERT INTO CanteenMenuReservations (IdEmployees, IdCanteenMenuPlates, DateReservation)
				SELECT @idEmployees::uuid, unnest(string_to_array(@idCanteenMenuPlates, ',')::uuid[]), @dateReservation::date", args);
		}

		/// <summary>
		/// Remove as reservas da lista de ids separados por vírgulas; -20 caso o período de reserva, com minNumberOfDaysToCancel
		/// como número de dias, já tenha passado (ver ReservationPeriodAllows)
		/// </summary>
		public int DeleteCanteenMenuReservations(string listIds, DateTime dateReservation, bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation, int minNumberOfDaysToCancel, DateTime startTime)
		{
			return this.ReservationPeriodAllows(dateReservation, reservationsNeedToBeInWeekBefore, dayOfWeekUntilAllowReservation, minNumberOfDaysToCancel, startTime)
				? this.Execute("DELETE FROM CanteenMenuReservations WHERE IdCanteenMenuReservations = ANY(string_to_array(@listIds, ',')::uuid[])", new { listIds })
				: -20;
		}

		/// <summary>
		/// Obtêm as reservas do menu entre as datas, com o funcionário e o prato; option: 0 todas, 1 só as processadas, 2 só as não processadas
		/// </summary>
		public DataTable GetListCanteenMenuReservations(string idCanteenMenu, DateTime startDate, DateTime endDate, int option)
		{
			return this.GetCanteenMenuReservations("SELECT r.*, e.Name AS EmployeeName, e.Number AS EmployeeNumber, p.Name AS PlateName, t.Name AS PlateTypeName",
				"ORDER BY r.DateReservation, e.Name, t.Name", idCanteenMenu, startDate, endDate, option);
		}

		/// <summary>
		/// Marca como processadas as reservas da lista de ids separados por vírgulas
		/// </summary>
		public int ConfirmCanteenMenuReservations(string listIds)
		{
			return this.Execute("UPDATE CanteenMenuReservations SET Processed = true WHERE IdCanteenMenuReservations = ANY(string_to_array(@listIds, ',')::uuid[])", new { listIds });
		}

		/// <summary>
		/// Obtêm o número de reservas (Total) de cada prato do menu em cada dia entre as datas; option: 0 todas, 1 só as processadas, 2 só as não processadas
		/// </summary>
		public DataTable GetCanteenMenuReservationsPlates(string idCanteenMenu, DateTime startDate, DateTime endDate, int option)
		{
			return this.GetCanteenMenuReservations("SELECT r.DateReservation, p.IdCanteenPlates, p.Name, t.Name AS PlateTypeName, count(*) AS Total",
				"GROUP BY r.DateReservation, p.IdCanteenPlates, p.Name, t.Name ORDER BY r.DateReservation, t.Name, p.Name", idCanteenMenu, startDate, endDate, option);
		}

		/// <summary>
		/// Obtêm os utilizadores ativos
		/// </summary>
		public DataTable GetAllUsersEnable()
		{
			return this.Query("SELECT * FROM Users WHERE Active ORDER BY Name");
		}

		/// <summary>
		/// Obtêm os documents types da lista de ids separados por vírgulas; com a lista vazia obtêm todos
		/// </summary>
		public DataTable GetAllDocumentsType(string listIdDocumentsType)
		{
			return this.Query(@"SELECT * FROM DocumentsType
				WHERE @listIdDocumentsType = '' OR IdDocumentsType = ANY(string_to_array(@listIdDocumentsType, ',')::uuid[])
				ORDER BY Name", new { listIdDocumentsType });
		}

		/// <summary>
		/// Obtêm o documents type pelo id
		/// </summary>
		public DataTable GetDocumentsType(string id)
		{
			return this.Query("SELECT * FROM DocumentsType WHERE IdDocumentsType = @id::uuid", new { id });
		}

		/// <summary>
		/// Adiciona um documents type; -10 caso o nome ja exista
		/// </summary>
		public int AddDocumentsType(string name)
		{
			return this.ExecuteIfUnique("SELECT 1 FROM DocumentsType WHERE Name = @name", "INSERT INTO DocumentsType (Name) VALUES (@name)", new { name });
		}

		/// <summary>
		/// Altera o nome do documents type; -10 caso outro ja tenha esse nome
		/// </summary>
		public int UpdateDocumentsType(string id, string name)
		{
			return this.ExecuteIfUnique("SELECT 1 FROM DocumentsType WHERE Name = @name AND IdDocumentsType <> @id::uuid",
				"UPDATE DocumentsType SET Name = @name WHERE IdDocumentsType = @id::uuid", new { id, name });
		}

		/// <summary>
		/// Remove o documents type
		/// </summary>
		public int DeleteDocumentsType(string id)
		{
			return this.DeleteById("DocumentsType", id);
		}

		/// <summary>
		/// Altera o username e o utilizador da AD; -10 caso outro utilizador ja tenha esse username
		/// </summary>
		public int UpdateUserLogin(string idUser, string username, string usernameAD)
		{
			return this.ExecuteIfUnique("SELECT 1 FROM Users WHERE Username = @username AND IdUsers <> @idUser::uuid",
				"UPDATE Users SET Username = @username, UsernameAD = @usernameAD WHERE IdUsers = @idUser::uuid", new { idUser, username, usernameAD });
		}

		/// <summary>
		/// Associa a escala (ScalesServices) ao utilizador
		/// </summary>
		public int AddUsersScales(string idUser, string id_ScalesServices)
		{
			return this.Execute("INSERT INTO UsersScales (IdUsers, IdScalesServices) VALUES (@idUser::uuid, @id_ScalesServices::uuid)", new { idUser, id_ScalesServices });
		}

		/// <summary>
		/// Remove todas as escalas do utilizador
		/// </summary>
		public int DeleteUsersScales(string idUsers)
		{
			return this.Execute("DELETE FROM UsersScales WHERE IdUsers = @idUsers::uuid", new { idUsers });
		}

		/// <summary>
		/// Obtêm as escalas do utilizador, com o nome da escala
		/// </summary>
		public DataTable GetUsersScales(string idUsers)
		{
			return this.Query(@"SELECT us.*, s.Name FROM UsersScales us JOIN ScalesServices s ON s.IdScalesServices = us.IdScalesServices
				WHERE us.IdUsers = @idUsers::uuid ORDER BY s.Name", new { idUsers });
		}

		/// <summary>
		/// Obtêm os pratos da cantina com esse nome
		/// </summary>
		public DataTable GetCanteenPlatesByName(string name)
		{
			return this.Query("SELECT * FROM CanteenPlates WHERE Name = @name", new { name });
		}

		/// <summary>
		/// Obtêm os menus da cantina com esse nome
		/// </summary>
		public DataTable GetCanteenMenuByName(string name)
		{
			return this.Query("SELECT * FROM CanteenMenu WHERE Name = @name", new { name });
		}

		/// <summary>
		/// Obtêm as reservas processadas e ainda não enviadas para o PHC dos funcionários da lista (ids separados por vírgulas) entre as datas
		/// </summary>
		public DataTable GetCanteenMenuReservationsToPhc(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			return this.Query("SELECT r.*, e.Name AS EmployeeName, e.Number AS EmployeeNumber, p.Name AS PlateName, t.Name AS PlateTypeName, m.Name AS MenuName"
				+ CanteenReservationsFrom + @"r.IdEmployees = ANY(string_to_array(@listIdEmployees, ',')::uuid[]) AND r.Processed AND NOT r.SentToPhc
				ORDER BY r.DateReservation, e.Number", new { listIdEmployees, startDate, endDate });
		}

		/// <summary>
		/// Marca a reserva como enviada para o PHC
		/// </summary>
		public int UpdateCanteenMenuReservationsSendToPhc(string id)
		{
			return this.Execute("UPDATE CanteenMenuReservations SET SentToPhc = true WHERE IdCanteenMenuReservations = @id::uuid", new { id });
		}

		/// <summary>
		/// Obtêm, por zona de acesso, o número de funcionários distintos com movimentos nessa zona entre as datas (Total)
		/// </summary>
		public DataTable GetTotalDistinctEntriesByZones(DateTime startDate, DateTime endDate)
		{
			return this.Query(@"SELECT z.IdAccessZones, z.Name, COUNT(DISTINCT m.IdEmployee) AS Total FROM AccessZones z
				LEFT JOIN Moviments m ON m.IdZones = z.IdAccessZones AND m.Date BETWEEN @startDate AND @endDate
				GROUP BY z.IdAccessZones, z.Name ORDER BY z.Name", new { startDate, endDate });
		}

		/// <summary>
		/// Obtêm todas as zonas de acesso
		/// </summary>
		public DataTable GetAllAcessZones()
		{
			return this.Query("SELECT * FROM AccessZones ORDER BY Name");
		}

		/// <summary>
		/// Obtêm os equipamentos da zona de acesso
		/// </summary>
		public DataTable GetAllAccessZonesDevices(string idAccessZones)
		{
			return this.Query("SELECT * FROM AccessZonesDevices WHERE IdAccessZones = @idAccessZones::uuid", new { idAccessZones });
		}

		/// <summary>
		/// Obtêm o último registo de contagem de pessoas de cada equipamento da lista de ids separados por vírgulas
		/// </summary>
		public DataTable GetLastCountPeopleRegisterByDevices(string listIdDevices)
		{
			return this.Query(@"SELECT DISTINCT ON (IdDevices) * FROM CountPeopleRegister
				WHERE IdDevices = ANY(string_to_array(@listIdDevices, ',')::uuid[]) ORDER BY IdDevices, Date DESC", new { listIdDevices });
		}

		/// <summary>
		/// Obtêm os emails enviados aos funcionários da lista de ids separados por vírgulas entre as datas
		/// </summary>
		public DataTable GetEmailsSentByEmployeesAndDate(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			return this.Query(@"SELECT * FROM EmailsSent WHERE IdEmployees = ANY(string_to_array(@listIdEmployees, ',')::uuid[])
				AND Date BETWEEN @startDate AND @endDate ORDER BY Date", new { listIdEmployees, startDate, endDate });
		}

		/// <summary>
		/// Obtêm as material request options da lista de ids separados por vírgulas (vazia: todas); com all a false só as ativas
		/// </summary>
		public DataTable GetAllMaterialRequestOptions(string listIdMaterialRequestOptions, bool all)
		{
			return this.Query(@"SELECT * FROM MaterialRequestOptions WHERE (@listIdMaterialRequestOptions = ''
				OR IdMaterialRequestOptions = ANY(string_to_array(@listIdMaterialRequestOptions, ',')::uuid[])) AND (@all OR Enable)
				ORDER BY Name", new { listIdMaterialRequestOptions, all });
		}

		/// <summary>
		/// Obtêm a material request option pelo id
		/// </summary>
		public DataTable GetMaterialRequestOptions(string id)
		{
			return this.Query("SELECT * FROM MaterialRequestOptions WHERE IdMaterialRequestOptions = @id::uuid", new { id });
		}

		/// <summary>
		/// Adiciona uma material request option; -10 caso o nome ja exista
		/// </summary>
		public int AddMaterialRequestOptions(string name, bool enable)
		{
			return this.ExecuteIfUnique("SELECT 1 FROM MaterialRequestOptions WHERE Name = @name",
				"INSERT INTO MaterialRequestOptions (Name, Enable) VALUES (@name, @enable)", new { name, enable });
		}

		/// <summary>
		/// Altera o nome e o estado da material request option; -10 caso outra ja tenha esse nome
		/// </summary>
		public int UpdateMaterialRequestOptions(string id, string name, bool enable)
		{
			return this.ExecuteIfUnique("SELECT 1 FROM MaterialRequestOptions WHERE Name = @name AND IdMaterialRequestOptions <> @id::uuid",
				"UPDATE MaterialRequestOptions SET Name = @name, Enable = @enable WHERE IdMaterialRequestOptions = @id::uuid", new { id, name, enable });
		}

		/// <summary>
		/// Remove a material request option
		/// </summary>
		public int DeleteMaterialRequestOptions(string id)
		{
			return this.DeleteById("MaterialRequestOptions", id);
		}

		/// <summary>
		/// Obtêm todas as configurações de pacotes de horas das reasons
		/// </summary>
		public DataTable GetAllHoursPackageReasonsConfigurations()
		{
			return this.Query("SELECT * FROM HoursPackageReasonsConfigurations ORDER BY Name");
		}

		/// <summary>
		/// Adiciona uma configuração de pacote de horas com o número de minutos; -10 caso o nome ja exista
		/// </summary>
		public int AddHoursPackageReasonsConfigurations(string name, int numberMinutes)
		{
			return this.ExecuteIfUnique("SELECT 1 FROM HoursPackageReasonsConfigurations WHERE Name = @name",
				"INSERT INTO HoursPackageReasonsConfigurations (Name, NumberMinutes) VALUES (@name, @numberMinutes)", new { name, numberMinutes });
		}

		/// <summary>
		/// Altera o número de minutos da configuração de pacote de horas
		/// </summary>
		public int UpdateHoursPackageReasonsConfigurations(string id, int numberMinutes)
		{
			return this.Execute("UPDATE HoursPackageReasonsConfigurations SET NumberMinutes = @numberMinutes WHERE IdHoursPackageReasonsConfigurations = @id::uuid",
				new { id, numberMinutes });
		}

		/// <summary>
		/// Remove a configuração de pacote de horas
		/// </summary>
		public int DeleteHoursPackageReasonsConfigurations(string id)
		{
			return this.DeleteById("HoursPackageReasonsConfigurations", id);
		}

		/// <summary>
		/// Obtêm todos os tipos de exceção
		/// </summary>
		public DataTable GetAllExceptionType()
		{
			return this.Query("SELECT * FROM ExceptionTypes ORDER BY Name");
		}

		/// <summary>
		/// Altera o nome, a descrição, o código e a abreviatura da reason
		/// </summary>
		public int UpdateReasonsCode(string idReasons, string name, string description, string code, string abbreviation)
		{
			return this.Execute(@"UPDATE Reasons SET Name = @name, Description = @description, Code = @code, Abbreviation = @abbreviation
				WHERE IdReasons = @idReasons::uuid", new { idReasons, name, description, code, abbreviation });
		}

		/// <summary>
		/// Obtêm os dados do departamento
		/// </summary>
		public DataTable GetDepartmentsDetails(string idDepartment)
		{
			return this.Query("SELECT * FROM Departments WHERE IdDepartment = @idDepartment::uuid", new { idDepartment });
		}

		/// <summary>
		/// Obtêm o utilizador pelo id ou, com o id vazio, pelo login (Username ou UsernameAD) e password
		/// </summary>
		public DataTable GetUserData(string idUsers, string login, string password)
		{
			return this.Query(@"SELECT * FROM Users WHERE (@idUsers <> '' AND IdUsers = NULLIF(@idUsers, '')::uuid)
				OR (@idUsers = '' AND @login IN (Username, UsernameAD) AND Password = @password)", new { idUsers, login, password });
		}

		/// <summary>
		/// Obtêm as roles do utilizador
		/// </summary>
		public DataTable GetUserRoles(string idUsers)
		{
			return this.Query(@"SELECT r.* FROM UsersRoles ur JOIN Roles r ON r.IdRoles = ur.IdRole
				WHERE ur.IdUser = @idUsers::uuid ORDER BY r.Name", new { idUsers });
		}

		/// <summary>
		/// Obtêm todas as funções
		/// </summary>
		public DataTable GetAllFunctions()
		{
			return this.Query("SELECT * FROM Functions ORDER BY Name");
		}

		/// <summary>
		/// Obtêm as funções da role
		/// </summary>
		public DataTable getRoleFunctions(string idRoles)
		{
			return this.Query(@"SELECT f.* FROM RolesFunctions rf JOIN Functions f ON f.IdFunctions = rf.IdFunctions
				WHERE rf.IdRoles = @idRoles::uuid ORDER BY f.Name", new { idRoles });
		}

		/// <summary>
		/// Executa o comando caso a consulta de verificação não devolva linhas; -10 caso devolva (o valor ja existe)
		/// </summary>
		private int ExecuteIfUnique(string existsSql, string sql, object args)
		{
			return this.Scalar(existsSql, args) != null ? -10 : this.Execute(sql, args);
		}

		const string CanteenReservationsFrom = @" FROM CanteenMenuReservations r
			JOIN CanteenMenuPlates mp ON mp.IdCanteenMenuPlates = r.IdCanteenMenuPlates JOIN CanteenMenu m ON m.IdCanteenMenu = mp.IdCanteenMenu
			JOIN CanteenPlates p ON p.IdCanteenPlates = mp.IdCanteenPlates LEFT JOIN CanteenPlatesType t ON t.IdCanteenPlatesType = p.IdCanteenPlatesType
			LEFT JOIN Employees e ON e.IdEmployees = r.IdEmployees
			WHERE r.DateReservation BETWEEN @startDate::date AND @endDate::date AND ";

		/// <summary>
		/// Reservas do menu entre as datas; option: 0 todas, 1 só as processadas, 2 só as não processadas
		/// </summary>
		private DataTable GetCanteenMenuReservations(string select, string end, string idCanteenMenu, DateTime startDate, DateTime endDate, int option)
		{
			return this.Query(select + CanteenReservationsFrom + "mp.IdCanteenMenu = @idCanteenMenu::uuid AND (@option = 0 OR r.Processed = (@option = 1)) " + end,
				new { idCanteenMenu, startDate, endDate, option });
		}

		/// <summary>
		/// Regra do período de reserva (semanas de segunda a domingo). Com reservationsNeedToBeInWeekBefore, startTime tem de ser
		/// numa semana anterior à de dateReservation e, na semana imediatamente anterior, até ao dia dayOfWeekUntilAllowReservation
		/// (numerado como DayOfWeek: 0 domingo ... 6 sábado) inclusive; sem ela, dateReservation tem de ser pelo menos minNumberOfDays
		/// dias depois da data de startTime.
		/// </summary>
		private bool ReservationPeriodAllows(DateTime dateReservation, bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation, int minNumberOfDays, DateTime startTime)
		{
			DateTime week = dateReservation.Date.AddDays(-(((int)dateReservation.DayOfWeek + 6) % 7));
			return reservationsNeedToBeInWeekBefore
				? startTime < week.AddDays((dayOfWeekUntilAllowReservation + 6) % 7 - 6)
				: dateReservation.Date >= startTime.Date.AddDays(minNumberOfDays);
		}
	}
}
