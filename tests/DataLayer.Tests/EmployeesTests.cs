/*
 * Tests the DataLayer's employee-linked tables: documents types, cost centers and allocations,
 * travel allowance values with absences, dependency and sector lists, employee parameters,
 * absences and vacations in a date window, and deleting faults and exceptions. Most employee ids
 * are fresh Guids from Id() with no Employees row, so those queries work on the link tables alone.
 * Many tests put two listed employees beside an unlisted one, with dates in and out of the window,
 * so one assertion checks both the id-list and the date filter.
 */
using System;
using System.Data;
using System.Linq;
using time.track.logic.Dtos;
using Xunit;

namespace DataLayer.Tests
{
	public class EmployeesTests : DbTests
	{
		/// <summary>
		/// Base date, 1 April 2026, for every day offset below.
		/// </summary>
		static readonly DateTime D = new DateTime(2026, 4, 1);

		static string Id() => Guid.NewGuid().ToString();

		static string[] Col(DataTable table, string column) => table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();

		[Fact]
		public void EmployeesDocumentsTypes()
		{
			string emp = Id(), contract = Insert("DocumentsType", new { Name = "Contract " + emp }), cv = Insert("DocumentsType", new { Name = "Cv " + emp });
			string link = this.Layer.AddEmployeesDocumentsType(emp, contract);
			this.Layer.AddEmployeesDocumentsType(emp, cv);
			Assert.Equal(new[] { "Contract " + emp, "Cv " + emp }, Col(this.Layer.GetEmployeesDocumentsType(emp), "name"));
			// The ids come back comma-joined in an order not asserted, so both sides are sorted.
			Assert.Equal(new[] { contract, cv }.OrderBy(x => x), this.Layer.GetListOfIdsEmployeesDocumentsType(emp).Split(',').OrderBy(x => x));
			Assert.Equal(1, this.Layer.DeleteEmployeesDocumentsType(link));
			Assert.Equal(cv, this.Layer.GetListOfIdsEmployeesDocumentsType(emp));
			// A malformed employee id returns the string "0" instead of a link id.
			Assert.Equal("0", this.Layer.AddEmployeesDocumentsType("bad", cv));
		}

		[Fact]
		public void EmployeesCostCenters()
		{
			string emp = Id(), link = this.Layer.AddEmployeesCostCenter(emp, Insert("CostCenter", new { Name = "North" }));
			Assert.Equal(new[] { "North" }, Col(this.Layer.GetEmployeesCostCenter(emp), "name"));
			Assert.Equal(1, this.Layer.DeleteEmployeesCostCenter(link));
			Assert.Empty(Col(this.Layer.GetEmployeesCostCenter(emp), "name"));
		}

		[Fact]
		public void CostCenterAllocationsOverlappingDates()
		{
			string a = Id(), b = Id(), cc = Id(), list = a + "," + b;
			string id = this.Layer.AddEmployeesCostCenterAllocation(a, cc, D, D.AddDays(9), 60, false, false);
			this.Layer.AddEmployeesCostCenterAllocation(b, cc, D.AddDays(20), D.AddDays(30), 40, true, true);
			this.Layer.AddEmployeesCostCenterAllocation(Id(), cc, D, D.AddDays(30), 10, false, false);
			// a spans days 0 to 9, b days 20 to 30 and an unlisted employee days 0 to 30; only b's
			// range overlaps days 15 to 22, so 40 alone comes back.
			Assert.Equal(new[] { "40" }, Col(this.Layer.GetEmployeesCostCenterAllocation(list, D.AddDays(15), D.AddDays(22)), "percentage"));
			Assert.Equal(1, this.Layer.UpdateEmployeesCostCenterAllocation(id, a, cc, D, D.AddDays(25), 70, true, true));
			// Extending a to day 25 makes its 70 overlap the window too.
			Assert.Equal(new[] { "40", "70" }, Col(this.Layer.GetEmployeesCostCenterAllocation(list, D.AddDays(15), D.AddDays(22)), "percentage").OrderBy(x => x));
			Assert.Equal(1, this.Layer.DeleteEmployeesCostCenterAllocation(id));
			Assert.Equal(new[] { "40" }, Col(this.Layer.GetEmployeesCostCenterAllocation(list, D, D.AddDays(30)), "percentage"));
		}

		[Fact]
		public void TravelAllowanceValuesByDate()
		{
			string emp = Id();
			Insert("ContingentValuesTravelBreak", new { IdEmployees = emp, StartDate = D, EndDate = D.AddDays(9), Value = 12.0 });
			Insert("ContingentValuesTravelBreak", new { IdEmployees = emp, StartDate = D.AddDays(10), EndDate = D.AddDays(20), Value = 15.0 });
			string absence = Insert("Absences", new { IdEmployees = emp, StartDate = D.AddDays(12).AddHours(9), EndDate = D.AddDays(12).AddHours(13) });
			Insert("Absences", new { IdEmployees = emp, StartDate = D.AddDays(3), EndDate = D.AddDays(4) });

			// The first range ends at midnight of day 9, yet 15:00 that day still picks 12, so
			// times within the end day still match.
			Assert.Equal(new[] { "12" }, Col(this.Layer.GetEmployeeContingentValuesTravelBreakByDate(emp, D.AddDays(9).AddHours(15)), "value"));
			// The absence on day 12 comes back with the value of the range holding it, 15; the
			// absence on days 3 to 4 is left out.
			var row = Assert.Single(this.Layer.GetAbsencesEmployeeContingentValuesTravelBreakByDate(emp, D.AddDays(12).AddHours(18)).Rows.Cast<DataRow>());
			Assert.Equal(absence, row["idabsences"].ToString());
			Assert.Equal(15.0, row["value"]);
		}

		[Fact]
		public void EmployeeLists()
		{
			string dep = Insert("Departments", new { Name = "Ops" }), boss = Insert("Employees", new { Name = "Boss" });
			string ana = Insert("Employees", new { Name = "Ana", IdDepartment = dep }), rui = Insert("Employees", new { Name = "Rui", IdDepartment = dep });
			string eva = Insert("Employees", new { Name = "Eva", IdDepartment = Id() });
			Insert("EmployeesDependencies", new { IdEmployeesFather = boss, IdEmployeesChild = ana });
			Assert.Equal(new[] { "Boss" }, Col(this.Layer.GetEmployeesDependencies(ana), "name"));

			string sector = Insert("Sectors", new { Name = "S" }), task = Insert("TaskManagement", new { Name = "T" }), manager = Insert("Users", new { Name = "M" });
			Insert("TaskManagementSectors", new { IdTaskManagement = task, IdSectors = sector });
			Insert("UsersSectors", new { IdUsers = manager, IdSectors = sector });
			foreach (var (emp, hidden) in new[] { (ana, false), (rui, true), (eva, false) })
			{
				Insert("UsersSectors", new { IdUsers = Insert("Users", new { IdEmployees = emp, NotAppearOnSectorsAddMovements = hidden }), IdSectors = sector });
			}
			// Eva is dropped by the department filter while Rui's hidden flag plays no part;
			// passing Rui's id as the third argument narrows the list to him.
			Assert.Equal(new[] { "Ana", "Rui" }, Col(this.Layer.GetEmployeesByTask(task, dep, ""), "name"));
			Assert.Equal(new[] { "Rui" }, Col(this.Layer.GetEmployeesByTask(task, dep, rui), "name"));
			Assert.Equal(new[] { "Ana", "Eva", "Rui" }, Col(this.Layer.GetAllEmployeesByUserAndSector(manager, sector, false), "name"));
			// With true, users marked NotAppearOnSectorsAddMovements are hidden, so Rui drops out;
			// a user outside the sector sees nobody.
			Assert.Equal(new[] { "Ana", "Eva" }, Col(this.Layer.GetAllEmployeesByUserAndSector(manager, sector, true), "name"));
			Assert.Empty(Col(this.Layer.GetAllEmployeesByUserAndSector(Insert("Users", new { Name = "Out" }), sector, false), "name"));
		}

		[Fact]
		public void EmployeeParameterReplacesValue()
		{
			string emp = Id();
			Assert.Equal(1, this.Layer.UpdateEmployeeParameter(emp, "GmtTime", "+1"));
			Assert.Equal(1, this.Layer.UpdateEmployeeParameter(emp, "GmtTime", "+2"));
			Assert.Equal(1, this.Layer.UpdateEmployeeParameter(emp, "AllowDrag", "true"));
			// The second GmtTime call replaces the value instead of adding a row; ordering by
			// parameter name puts AllowDrag's true before GmtTime's +2.
			Assert.Equal("true,+2", Sql("SELECT string_agg(Value, ',' ORDER BY ParameterName) FROM EmployeesParameters WHERE IdEmployees = @emp", new { emp }));
		}

		[Fact]
		public void AbsencesAndVacationsOverlappingDates()
		{
			string a = Id(), b = Id(), list = a + "," + b;
			Insert("Absences", new { IdEmployees = a, StartDate = D, EndDate = D.AddDays(2), Approved = true });
			Insert("Absences", new { IdEmployees = b, StartDate = D.AddDays(1), EndDate = D.AddDays(1) });
			Insert("Absences", new { IdEmployees = a, StartDate = D.AddDays(10), EndDate = D.AddDays(11), Approved = true });
			Insert("Absences", new { IdEmployees = Id(), StartDate = D, EndDate = D, Approved = true });
			Assert.Equal(2, this.Layer.GetAllEmployeesAbsences(list, D.AddDays(1), D.AddDays(5), false).Rows.Count);
			// a's first absence and b's overlap days 1 to 5, a's later one does not; with true
			// only approved absences remain, so b's is dropped.
			Assert.Equal(new[] { a }, Col(this.Layer.GetAllEmployeesAbsences(list, D.AddDays(1), D.AddDays(5), true), "idemployees"));

			Insert("Vacations", new { IdEmployees = b, StartDate = D.AddDays(4), EndDate = D.AddDays(8), NumberDays = 2.5 });
			Insert("Vacations", new { IdEmployees = b, StartDate = D.AddDays(6), EndDate = D.AddDays(8), NumberDays = 1.0 });
			// Only the first vacation starts by day 5; Approved was not set and reads as false.
			var vacation = Assert.Single(SharedUtils.MapDataTableToList<VacationDto>(this.Layer.GetAllEmployeesVacations(list, D.AddDays(1), D.AddDays(5)), false));
			Assert.Equal(2.5, vacation.NumberDays);
			Assert.False(vacation.Approved);
		}

		[Fact]
		public void CleanUpsRemoveOnlyListedEmployeesBetweenDates()
		{
			string a = Id(), b = Id(), other = Id();
			foreach (var table in new[] { "SystemFaults", "Exceptions" })
			{
				foreach (var (emp, day) in new[] { (a, 1), (b, 2), (a, 9), (other, 1) })
				{
					Insert(table, new { IdEmployees = emp, Date = D.AddDays(day) });
				}
			}
			// Each table holds a on day 1, b on day 2, a on day 9 and an unlisted employee on day
			// 1; days 0 to 5 remove the first two, and the call returns 1 though two rows go.
			Assert.Equal(1, this.Layer.DeleteAllEmployeesSystemFaults(a + "," + b, D, D.AddDays(5)));
			Assert.Equal(1, this.Layer.DeleteExceptions(a + "," + b, D, D.AddDays(5)));
			foreach (var table in new[] { "SystemFaults", "Exceptions" })
			{
				// Two rows per table remain: a's day 9 row and the unlisted one.
				Assert.Equal("2", Sql($"SELECT count(*) FROM {table} WHERE IdEmployees IN (@a, @b, @other)", new { a, b, other }));
			}
		}
	}
}
