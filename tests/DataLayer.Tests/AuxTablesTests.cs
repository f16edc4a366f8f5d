/*
 * Exercises the DataLayer's auxiliary-table methods against the database that DbTests builds:
 * enabled users and logins, user scales, access zones with movements and people counts, sent
 * emails, material request options, hours package reasons, exception types and reason codes. Each
 * test seeds rows with Insert or the layer's own Add methods, calls the layer, then compares a
 * column of the returned DataTable or a row count. Names carry a fresh Guid so rows written by
 * other tests in the same database never match the filters.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace DataLayer.Tests
{
	public class AuxTablesTests : DbTests
	{
		/// <summary>
		/// Returns one column of every row as text in table order, so an assertion on it checks
		/// order as well as values.
		/// </summary>
		static string[] Col(DataTable t, string column) => t.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();

		/// <summary>
		/// Takes the first column, the id, of the first row whose name matches, and throws when no
		/// row matches.
		/// </summary>
		static string IdOf(DataTable t, string name) => t.Select($"name = '{name}'")[0][0].ToString();

		[Fact]
		public void UsersEnabledAndLogin()
		{
			string u = Guid.NewGuid().ToString("N");
			string a = Insert("Users", new { Name = "A" + u, Username = "a" + u });
			// This user is inactive; the next line expects only the first among this run's users,
			// so GetAllUsersEnable leaves out rows with Active false.
			Insert("Users", new { Name = "B" + u, Username = "b" + u, Active = false });
			Assert.Equal(new[] { "A" + u }, Col(this.Layer.GetAllUsersEnable(), "name").Where(n => n.EndsWith(u)));
			// Returns -10 because "b"+u is already the inactive user's username; a free name on
			// the next line returns 1.
			Assert.Equal(-10, this.Layer.UpdateUserLogin(a, "b" + u, "x"));
			Assert.Equal(1, this.Layer.UpdateUserLogin(a, "c" + u, "dom\\c"));
			Assert.Equal("dom\\c", this.Layer.GetUserDto(a).UsernameAD);
		}

		[Fact]
		public void UsersScales()
		{
			string user = Guid.NewGuid().ToString(), night = Insert("ScalesServices", new { Name = "Night" }), day = Insert("ScalesServices", new { Name = "Day" });
			Assert.Equal(1, this.Layer.AddUsersScales(user, night));
			Assert.Equal(1, this.Layer.AddUsersScales(user, day));
			// Night was added first, yet Day comes first, so the expected order follows the scale
			// names, not insertion.
			Assert.Equal(new[] { day, night }, Col(this.Layer.GetUsersScales(user), "idscalesservices"));
			// Returns 1 though both links go, so the result is not a row count.
			Assert.Equal(1, this.Layer.DeleteUsersScales(user));
			Assert.Equal(0, this.Layer.GetUsersScales(user).Rows.Count);
		}

		[Fact]
		public void AccessZones()
		{
			string name = "Z" + Guid.NewGuid(), z = Insert("AccessZones", new { Name = name });
			string e = Guid.NewGuid().ToString(), dev = Guid.NewGuid().ToString(), dev2 = Guid.NewGuid().ToString();
			var d = new DateTime(2031, 5, 4, 9, 0, 0);
			foreach (var m in new[] { Insert("Moviments", new { IdEmployee = e, Date = d }), Insert("Moviments", new { IdEmployee = e, Date = d.AddHours(1) }),
				Insert("Moviments", new { IdEmployee = Guid.NewGuid().ToString(), Date = d.AddDays(5) }) })
			{
				Assert.Equal(1, this.Layer.UpdateMovementsZones(m, z));
			}
			// The window from d.Date to the next day holds only e's two movements, and counting
			// distinct entries gives 1, not 2; the total comes back as a long.
			Assert.Equal(1L, this.Layer.GetTotalDistinctEntriesByZones(d.Date, d.AddDays(1)).Select($"name = '{name}'")[0]["total"]);
			Assert.Contains(name, Col(this.Layer.GetAllAcessZones(), "name"));

			Insert("AccessZonesDevices", new { IdAccessZones = z, IdDevices = dev });
			Assert.Equal(new[] { dev }, Col(this.Layer.GetAllAccessZonesDevices(z), "iddevices"));
			Insert("CountPeopleRegister", new { IdDevices = dev, Date = d, NumberOfPeople = 3 });
			Insert("CountPeopleRegister", new { IdDevices = dev, Date = d.AddHours(1), NumberOfPeople = 5 });
			Insert("CountPeopleRegister", new { IdDevices = dev2, Date = d, NumberOfPeople = 7 });
			Insert("CountPeopleRegister", new { IdDevices = Guid.NewGuid().ToString(), Date = d, NumberOfPeople = 9 });
			// Device dev read 3 then 5, dev2 read 7 and an unlisted device 9; only the latest
			// reading of each listed device is kept, giving 5 and 7, sorted since order across
			// devices is not asserted.
			Assert.Equal(new[] { "5", "7" }, Col(this.Layer.GetLastCountPeopleRegisterByDevices(dev + "," + dev2), "numberofpeople").OrderBy(n => n));
		}

		[Fact]
		public void EmailsSentByEmployeesAndDate()
		{
			string a = Guid.NewGuid().ToString(), b = Guid.NewGuid().ToString();
			Insert("EmailsSent", new { IdEmployees = a, Subject = "S1", Date = new DateTime(2031, 1, 10) });
			Insert("EmailsSent", new { IdEmployees = b, Subject = "S2", Date = new DateTime(2031, 1, 20) });
			Insert("EmailsSent", new { IdEmployees = a, Subject = "S3", Date = new DateTime(2031, 3, 1) });
			Insert("EmailsSent", new { IdEmployees = Guid.NewGuid().ToString(), Subject = "S4", Date = new DateTime(2031, 1, 10) });
			// S3 falls in March and S4 belongs to an unlisted employee, so only S1 and S2 come
			// back.
			Assert.Equal(new[] { "S1", "S2" }, Col(this.Layer.GetEmailsSentByEmployeesAndDate(a + "," + b, new DateTime(2031, 1, 1), new DateTime(2031, 1, 31)), "subject"));
		}

		[Fact]
		public void MaterialRequestOptions()
		{
			string n = Guid.NewGuid().ToString("N");
			Assert.Equal(1, this.Layer.AddMaterialRequestOptions("On" + n, true));
			Assert.Equal(1, this.Layer.AddMaterialRequestOptions("Off" + n, false));
			// A repeated name returns -10 whatever the enable flag.
			Assert.Equal(-10, this.Layer.AddMaterialRequestOptions("On" + n, false));
			var all = this.Layer.GetAllMaterialRequestOptions();
			string on = IdOf(all, "On" + n), off = IdOf(all, "Off" + n);
			// With false only enabled options among the listed ids come back; with true the
			// disabled one is included too.
			Assert.Equal(new[] { "On" + n }, Col(this.Layer.GetAllMaterialRequestOptions(on + "," + off, false), "name"));
			Assert.Equal(2, this.Layer.GetAllMaterialRequestOptions(on + "," + off, true).Rows.Count);

			// Renaming onto a name another option already holds returns -10.
			Assert.Equal(-10, this.Layer.UpdateMaterialRequestOptions(off, "On" + n, true));
			Assert.Equal(1, this.Layer.UpdateMaterialRequestOptions(off, "New" + n, true));
			var row = this.Layer.GetMaterialRequestOptions(off).Rows[0];
			Assert.Equal(("New" + n, true), ((string)row["name"], (bool)row["enable"]));
			Assert.Equal(1, this.Layer.DeleteMaterialRequestOptions(on));
			Assert.Equal(0, this.Layer.GetMaterialRequestOptions(on).Rows.Count);
		}

		[Fact]
		public void HoursPackageReasonsConfigurations()
		{
			string n = "P" + Guid.NewGuid();
			Assert.Equal(1, this.Layer.AddHoursPackageReasonsConfigurations(n, 60));
			Assert.Equal(-10, this.Layer.AddHoursPackageReasonsConfigurations(n, 30));
			string id = IdOf(this.Layer.GetAllHoursPackageReasonsConfigurations(), n);
			Assert.Equal(1, this.Layer.UpdateHoursPackageReasonsConfigurations(id, 90));
			// Compared with an int, so the minutes column must come back as a 32-bit integer.
			Assert.Equal(90, this.Layer.GetAllHoursPackageReasonsConfigurations().Select($"name = '{n}'")[0]["numberminutes"]);
			Assert.Equal(1, this.Layer.DeleteHoursPackageReasonsConfigurations(id));
			Assert.Empty(this.Layer.GetAllHoursPackageReasonsConfigurations().Select($"name = '{n}'"));
		}

		[Fact]
		public void ExceptionTypes()
		{
			string name = "E" + Guid.NewGuid();
			Insert("ExceptionTypes", new { Name = name });
			Assert.Contains(name, Col(this.Layer.GetAllExceptionType(), "name"));
		}

		[Fact]
		public void ReasonsCode()
		{
			string id = Insert("Reasons", new { Name = "Old", Code = "1" });
			Assert.Equal(1, this.Layer.UpdateReasonsCode(id, "Sick", "Doctor", "42", "S"));
			// concat_ws joins the four updated columns with '|' so one scalar checks every field
			// UpdateReasonsCode wrote.
			Assert.Equal("Sick|Doctor|42|S", Sql("SELECT concat_ws('|', Name, Description, Code, Abbreviation) FROM Reasons WHERE IdReasons = @id", new { id }));
		}
	}
}
