/*
 * Checks the DataLayer's DTO lookups against seeded rows: login by AD name and password, a user's
 * role and its functions, employee details with department, schedules, movements of listed
 * employees between dates, and the add, rename and delete rules for documents types.
 */
using System;
using System.Globalization;
using System.Linq;
using Xunit;

namespace DataLayer.Tests
{
	public class CoreTests : DbTests
	{
		[Fact]
		public void LoginRoleAndPermissions()
		{
			string idUser = Insert("Users", new { Name = "Ana", Username = "ana", UsernameAD = "dom\\ana", Password = "pw" });
			string idRole = Insert("Roles", new { Name = "Clerk" });
			Insert("UsersRoles", new { IdUser = idUser, IdRole = idRole });
			string idOwn = Insert("Functions", new { Name = "Own" });
			Insert("Functions", new { Name = "Other" });
			Insert("RolesFunctions", new { IdRoles = idRole, IdFunctions = idOwn });

			Assert.Equal("Ana", this.Layer.GetUserDto(idUser).Name);
			// Login matches UsernameAD and password even with an empty first argument; a wrong
			// password returns null rather than throwing.
			Assert.Equal(idUser, this.Layer.GetUserDto("", "dom\\ana", "pw").IdUsers.ToString());
			Assert.Null(this.Layer.GetUserDto("", "ana", "wrong"));

			var role = this.Layer.GetUserRoleDto(idUser);
			Assert.Equal(idRole, role.IdRoles.ToString());
			Assert.False(role.IsAdmin);
			// Only functions linked to the role through RolesFunctions come back, so Other is left
			// out.
			Assert.Equal(new[] { "Own" }, this.Layer.GetFunctionsDto(idRole).Select(f => f.Name));

			// A role with this fixed id counts as admin: after moving the user to it, IsAdmin is
			// true and GetFunctionsDto lists functions never linked to it, such as Other. The
			// fixed id can be inserted once per run because DbTests recreates the database.
			string idAdmin = Insert("Roles", new { IdRoles = "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d", Name = "Admin" });
			Sql("UPDATE UsersRoles SET IdRole = @idAdmin WHERE IdUser = @idUser", new { idAdmin, idUser });
			Assert.True(this.Layer.GetUserRoleDto(idUser).IsAdmin);
			Assert.Contains("Other", this.Layer.GetFunctionsDto(idAdmin).Select(f => f.Name));
		}

		[Fact]
		public void EmployeeDetailsWithDepartment()
		{
			string idDepartment = Insert("Departments", new { Name = "Sales" });
			string idEmployee = Insert("Employees", new { Name = "Rui", Number = 7, IdDepartment = idDepartment, JoinDate = new DateTime(2020, 3, 25) });

			var culture = CultureInfo.CurrentCulture;
			CultureInfo.CurrentCulture = new CultureInfo("pt-PT");
			// JoinDate comes back as text; pt-PT is set for both the call and DateTime.Parse so
			// they read the date alike, and the old culture is restored before the asserts.
			var details = this.Layer.GetEmployeeDetailsDto(idEmployee);
			DateTime joinDate = DateTime.Parse(details.Employee.JoinDate);
			CultureInfo.CurrentCulture = culture;
			Assert.Equal(7, details.Employee.Number);
			Assert.Equal(new DateTime(2020, 3, 25), joinDate);
			Assert.Equal("Sales", details.Department.Name);
			// An unknown employee id gives null.
			Assert.Null(this.Layer.GetEmployeeDetailsDto(Guid.NewGuid().ToString()));
		}

		[Fact]
		public void ScheduleDetails()
		{
			string id = Insert("Schedules", new { Name = "Day", EntryTime = new DateTime(2000, 1, 1, 9, 0, 0) });
			var schedule = this.Layer.GetScheduleDto(id);
			Assert.Equal("Day", schedule.Name);
			Assert.Equal(9, schedule.EntryTime.Hour);
		}

		[Fact]
		public void MovementsOfListedEmployeesBetweenDates()
		{
			string a = Guid.NewGuid().ToString(), b = Guid.NewGuid().ToString(), other = Guid.NewGuid().ToString();
			Insert("Moviments", new { IdEmployee = a, Date = new DateTime(2026, 2, 1, 8, 0, 0), Latitude = 38.7 });
			Insert("Moviments", new { IdEmployee = b, Date = new DateTime(2026, 2, 2, 8, 0, 0) });
			Insert("Moviments", new { IdEmployee = a, Date = new DateTime(2026, 3, 1, 8, 0, 0) });
			Insert("Moviments", new { IdEmployee = other, Date = new DateTime(2026, 2, 1, 9, 0, 0) });

			// Movements of a on 1 February and b on 2 February are inside the window; a's March
			// one and the unlisted employee's are not, and a comes before b.
			var list = this.Layer.GetAllEmployeesMovementsDto(a + "," + b, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28));
			Assert.Equal(new[] { a, b }, list.Select(m => m.IdEmployee.ToString()));
			Assert.Equal(38.7, list[0].Latitude);
			Assert.Equal(2, this.Layer.GetAllEmployeesMovements(a + "," + b, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28)).Rows.Count);
		}

		[Fact]
		public void DocumentsTypes()
		{
			Assert.Equal(1, this.Layer.AddDocumentsType("Contract"));
			Assert.Equal(1, this.Layer.AddDocumentsType("Passport"));
			Assert.Equal(-10, this.Layer.AddDocumentsType("Contract"));
			var all = this.Layer.GetAllDocumentsType();
			string idContract = all.Select("name = 'Contract'")[0]["iddocumentstype"].ToString();
			string idPassport = all.Select("name = 'Passport'")[0]["iddocumentstype"].ToString();
			// Only the caller's in-memory table changes; the asserts below read fresh tables from
			// the layer.
			all.Rows[0]["name"] = "Edited by the caller";

			// Renaming onto an existing name returns -10, as adding a duplicate does.
			Assert.Equal(-10, this.Layer.UpdateDocumentsType(idPassport, "Contract"));
			Assert.Equal(1, this.Layer.UpdateDocumentsType(idPassport, "Id card"));
			Assert.Equal("Id card", this.Layer.GetDocumentsType(idPassport).Rows[0]["name"]);
			Assert.Equal(1, this.Layer.GetAllDocumentsType(idContract).Rows.Count);
			Assert.Equal(1, this.Layer.DeleteDocumentsType(idContract));
			Assert.Equal(0, this.Layer.GetDocumentsType(idContract).Rows.Count);
		}
	}
}
