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
		/// MakeCanteenMenuReservations
		/// </summary>
		public int MakeCanteenMenuReservations(string idEmployees, string idCanteenMenuPlates, DateTime dateReservation, bool onlyOnePlateType, bool allowSelectIndividualPlates, bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation, int minNumberDaysToMakeReservation, DateTime startTime)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// DeleteCanteenMenuReservations
		/// </summary>
		public int DeleteCanteenMenuReservations(string listIds, DateTime dateReservation, bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation, int minNumberOfDaysToCancel, DateTime startTime)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetListCanteenMenuReservations
		/// </summary>
		public DataTable GetListCanteenMenuReservations(string idCanteenMenu, DateTime startDate, DateTime endDate, int option)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// ConfirmCanteenMenuReservations
		/// </summary>
		public int ConfirmCanteenMenuReservations(string listIds)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetCanteenMenuReservationsPlates
		/// </summary>
		public DataTable GetCanteenMenuReservationsPlates(string idCanteenMenu, DateTime startDate, DateTime endDate, int option)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetAllUsersEnable
		/// </summary>
		public DataTable GetAllUsersEnable()
		{
			throw new NotImplementedException();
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
			if (this.Scalar("SELECT 1 FROM DocumentsType WHERE Name = @name", new { name }) != null)
			{
				return -10;
			}
			return this.Execute("INSERT INTO DocumentsType (Name) VALUES (@name)", new { name });
		}

		/// <summary>
		/// Altera o nome do documents type; -10 caso outro ja tenha esse nome
		/// </summary>
		public int UpdateDocumentsType(string id, string name)
		{
			if (this.Scalar("SELECT 1 FROM DocumentsType WHERE Name = @name AND IdDocumentsType <> @id::uuid", new { id, name }) != null)
			{
				return -10;
			}
			return this.Execute("UPDATE DocumentsType SET Name = @name WHERE IdDocumentsType = @id::uuid", new { id, name });
		}

		/// <summary>
		/// Remove o documents type
		/// </summary>
		public int DeleteDocumentsType(string id)
		{
			return this.Execute("DELETE FROM DocumentsType WHERE IdDocumentsType = @id::uuid", new { id });
		}

		/// <summary>
		/// UpdateUserLogin
		/// </summary>
		public int UpdateUserLogin(string idUser, string username, string usernameAD)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// AddUsersScales
		/// </summary>
		public int AddUsersScales(string idUser, string id_ScalesServices)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// DeleteUsersScales
		/// </summary>
		public int DeleteUsersScales(string idUsers)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetUsersScales
		/// </summary>
		public DataTable GetUsersScales(string idUsers)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetCanteenPlatesByName
		/// </summary>
		public DataTable GetCanteenPlatesByName(string name)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetCanteenMenuByName
		/// </summary>
		public DataTable GetCanteenMenuByName(string name)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetCanteenMenuReservationsToPhc
		/// </summary>
		public DataTable GetCanteenMenuReservationsToPhc(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateCanteenMenuReservationsSendToPhc
		/// </summary>
		public int UpdateCanteenMenuReservationsSendToPhc(string id)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetTotalDistinctEntriesByZones
		/// </summary>
		public DataTable GetTotalDistinctEntriesByZones(DateTime startDate, DateTime endDate)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetAllAcessZones
		/// </summary>
		public DataTable GetAllAcessZones()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetAllAccessZonesDevices
		/// </summary>
		public DataTable GetAllAccessZonesDevices(string idAccessZones)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetLastCountPeopleRegisterByDevices
		/// </summary>
		public DataTable GetLastCountPeopleRegisterByDevices(string listIdDevices)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetEmailsSentByEmployeesAndDate
		/// </summary>
		public DataTable GetEmailsSentByEmployeesAndDate(string listIdEmployees, DateTime startDate, DateTime endDate)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetAllMaterialRequestOptions
		/// </summary>
		public DataTable GetAllMaterialRequestOptions(string listIdMaterialRequestOptions, bool all)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetMaterialRequestOptions
		/// </summary>
		public DataTable GetMaterialRequestOptions(string id)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// AddMaterialRequestOptions
		/// </summary>
		public int AddMaterialRequestOptions(string name, bool enable)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateMaterialRequestOptions
		/// </summary>
		public int UpdateMaterialRequestOptions(string id, string name, bool enable)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// DeleteMaterialRequestOptions
		/// </summary>
		public int DeleteMaterialRequestOptions(string id)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetAllHoursPackageReasonsConfigurations
		/// </summary>
		public DataTable GetAllHoursPackageReasonsConfigurations()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// AddHoursPackageReasonsConfigurations
		/// </summary>
		public int AddHoursPackageReasonsConfigurations(string name, int numberMinutes)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateHoursPackageReasonsConfigurations
		/// </summary>
		public int UpdateHoursPackageReasonsConfigurations(string id, int numberMinutes)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// DeleteHoursPackageReasonsConfigurations
		/// </summary>
		public int DeleteHoursPackageReasonsConfigurations(string id)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// GetAllExceptionType
		/// </summary>
		public DataTable GetAllExceptionType()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// UpdateReasonsCode
		/// </summary>
		public int UpdateReasonsCode(string idReasons, string name, string description, string code, string abbreviation)
		{
			throw new NotImplementedException();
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
	}
}
