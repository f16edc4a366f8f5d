/*
 * Tests task-management methods against the database: tasks with their sectors and users, employee
 * or machine work records on tasks, and work still running. Tests insert rows with Insert or a
 * Layer method, then check Layer results with Col or raw SQL through Sql. Mov names the
 * work-record table used by both the raw inserts and the SQL checks.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace DataLayer.Tests
{
	public class TaskManagementTests : DbTests
	{
		static readonly DateTime Day = new DateTime(2026, 4, 6, 8, 0, 0);
		/// <summary>
		/// Work-record table name shared by raw inserts and SQL checks.
		/// </summary>
		const string Mov = "TaskManagementEmployeesOrMachinesMovements";

		/// <summary>
		/// Text of one column for every row, in table order.
		/// </summary>
		static string[] Col(DataTable table, string name)
		{
			return table.Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();
		}

		static string Id()
		{
			return Guid.NewGuid().ToString();
		}

		[Fact]
		public void Tasks()
		{
			// Created in 2001, before the 2002 cutoff used below, so that update deactivates it.
			string old = Insert("TaskManagement", new { Name = "A", CreatedAt = new DateTime(2001, 1, 1) });
			// No CreatedAt given; the checks below expect it to stay active.
			string idle = Insert("TaskManagement", new { Name = "B" });
			// Sector names start with A and B so their alphabetical order is fixed while the Guid
			// keeps them unique.
			string s1 = Insert("Sectors", new { Name = "A" + Id() }), s2 = Insert("Sectors", new { Name = "B" + Id() }), emp = Id(), user = Id();
			Insert("TaskManagementSectors", new { IdTaskManagement = old, IdSectors = s1 });
			Insert("TaskManagementSectors", new { IdTaskManagement = old, IdSectors = s2 });
			Insert("TaskManagementSectors", new { IdTaskManagement = idle, IdSectors = s1 });
			// The user is linked only to s2.
			Insert("UsersSectors", new { IdUsers = user, IdSectors = s2 });
			// One unapproved work record in s1 for emp.
			Insert(Mov, new { IdTaskManagement = old, IdSectors = s1, IdEmployees = emp, StartDate = Day, Approved = false });

			Assert.Equal(1, this.Layer.UpdateTaskManagementIgnoreToSgm(old, true));
			Assert.Equal(1, this.Layer.UpdateTaskManagementName(old, "Cut", emp));
			Assert.Equal(1, this.Layer.UpdateTaskManagementNameAndDevice(idle, "Weld", "W"));
			Assert.Equal(1, this.Layer.UpdateTaskManagementActiveByCreatedAt(false, new DateTime(2002, 1, 1)));
			// Expected: old renamed Cut with emp set, IgnoreToSgm true and Active 0 after the
			// cutoff; idle still Active 1 with device W.
			Assert.Equal($"Cut|{emp}|true|0|1|W", Sql(@"SELECT string_agg(v, '|') FROM (SELECT Name || '|' || IdEmployees || '|' || IgnoreToSgm || '|' || Active AS v
				FROM TaskManagement WHERE IdTaskManagement = @old::uuid UNION ALL SELECT Active || '|' || NameDevice FROM TaskManagement WHERE IdTaskManagement = @idle::uuid) x", new { old, idle }));

			Assert.Equal(new[] { "Cut", "Weld" }, Col(this.Layer.GetTasksInSector(s1), "name"));
			// The user belongs only to s2, so s1 is not returned.
			Assert.Equal(new[] { s2 }, Col(this.Layer.GetSectorsByUserAndTask(user, old), "idsectors"));
			Assert.Equal(new[] { emp }, Col(this.Layer.GetSectorsTasksAndMovements(s1 + "," + s2, Day.AddDays(-1), Day.AddDays(1), false, ""), "idemployees"));
			// With the flag true three rows come back, named Cut, Weld, Cut in that order.
			Assert.Equal(new[] { "Cut", "Weld", "Cut" }, Col(this.Layer.GetSectorsTasksAndMovements(s1 + "," + s2, Day.AddDays(-1), Day.AddDays(1), true, ""), "taskname"));
			// A non-empty last argument that matches nothing leaves the result empty.
			Assert.Empty(this.Layer.GetSectorsTasksAndMovements(s1, Day.AddDays(-1), Day.AddDays(1), false, Id()).Rows);

			// s1's single unapproved record shows as 1 in movements; the flag pairs below decide
			// whether s1 is listed at all.
			Assert.Equal("1", this.Layer.GetTaskManagementSectorsValidation(false, false).Select($"idsectors = '{s1}'")[0]["movements"].ToString());
			Assert.Empty(this.Layer.GetTaskManagementSectorsValidation(true, false).Select($"idsectors = '{s1}'"));
			Assert.Single(this.Layer.GetTaskManagementSectorsValidation(true, true).Select($"idsectors = '{s1}'"));
		}

		[Fact]
		public void WorkRecords()
		{
			string task = Insert("TaskManagement", new { Name = "Paint" }), sector = Id(), emp = Id(), machine = Id();
			// Only the 01:00 time is used, for the hour values.
			DateTime h = new DateTime(2000, 1, 1, 1, 0, 0);
			// Employee record with DateTime.MinValue as end; line below expects the end date to
			// read as DBNull.
			Assert.Equal(1, this.Layer.InsertTaskManagementEmployeesOrMachinesMovements(task, emp, "", sector, emp, "", Day, DateTime.MinValue, "false", false, false, h, h, h, "e"));
			// Machine record with done "true", ending two hours after start.
			Assert.Equal(1, this.Layer.InsertTaskManagementEmployeesOrMachinesMovements(task, "", machine, sector, emp, emp, Day, Day.AddHours(2), "true", false, true, h, h, h, "m"));

			// Filters are employee, machine, task and sector; an empty string leaves that filter
			// out, as the task-only query returning both records shows.
			var byEmployee = this.Layer.GetTaskManagementEmployeesOrMachinesMovements(emp, "", task, "");
			Assert.Equal(DBNull.Value, byEmployee.Rows[0]["enddate"]);
			Assert.Equal(new[] { "e" }, Col(byEmployee, "observations"));
			Assert.Equal(new[] { "e", "m" }, Col(this.Layer.GetTaskManagementEmployeesOrMachinesMovements("", "", task, ""), "observations").OrderBy(o => o));
			Assert.Equal(new[] { "True" }, Col(this.Layer.GetTaskManagementEmployeesOrMachinesMovements("", machine, "", sector), "done"));
			// The unknown task id in the list adds nothing; both records start on Day.
			Assert.Equal(2, this.Layer.GetTaskManagementEmployeesOrMachinesMovements(Id() + "," + task, Day, Day.AddDays(1)).Rows.Count);
			Assert.Empty(this.Layer.GetTaskManagementEmployeesOrMachinesMovements(task, Day.AddDays(1), Day.AddDays(2)).Rows);
			// The booleans pick the record kind: false,false gives the employee record, true,false
			// the machine one, true,true both.
			Assert.Equal(new[] { "e" }, Col(this.Layer.GetTaskManagementEmployeesOrMachinesMovements(task, false, false, Day, Day), "observations"));
			Assert.Equal(new[] { "m" }, Col(this.Layer.GetTaskManagementEmployeesOrMachinesMovements(task, true, false, Day, Day), "observations"));
			Assert.Equal(2, this.Layer.GetTaskManagementEmployeesOrMachinesMovements(task, true, true, Day, Day).Rows.Count);

			string id = Col(byEmployee, "idtaskmanagementemployeesormachinesmovements")[0];
			// The unapproved employee record is the one waiting for approval on that day.
			Assert.Single(this.Layer.GetTaskManagementMovementsToApprove(emp, Day.Date).Rows);
			Assert.Equal(1, this.Layer.UpdateTaskManagementEmployeesOrMachinesMovementsApproved(id, true));
			Assert.Empty(this.Layer.GetTaskManagementMovementsToApprove(emp, Day.Date).Rows);
			Assert.Equal(1, this.Layer.UpdateTaskManagementEmployeesOrMachinesMovementsOnBreak(id, true));
			Assert.Equal(1, this.Layer.UpdateTaskManagementEmployeesOrMachinesMovementsDates(id, Day, Day.AddHours(3)));
			Assert.Equal(1, this.Layer.UpdateTaskManagementEmployeesOrMachinesMovementsNormalHours(id, h.AddHours(2)));
			string row = $"SELECT OnBreak || '|' || EndDate || '|' || NormalHours || '|' || Approved || '|' || Observations FROM {Mov} WHERE IdTaskManagementEmployeesOrMachinesMovements = @id::uuid";
			// Trace: end 08:00 + 3h = 11:00, normal hours 01:00 + 2h = 03:00, approved true.
			Assert.Equal("true|2026-04-06 11:00:00|2000-01-01 03:00:00|true|e", Sql(row, new { id }));
			Assert.Equal(1, this.Layer.UpdateTaskManagementEmployeesOrMachinesMovementsValidation(id, Day, Day.AddHours(4), h, h, h, h, "ok", false));
			// Validation set end to 12:00, normal hours back to 01:00, approved false and
			// observations "ok"; OnBreak stays true.
			Assert.Equal("true|2026-04-06 12:00:00|2000-01-01 01:00:00|false|ok", Sql(row, new { id }));
			Assert.Equal(1, this.Layer.DeleteTaskManagementEmployeesOrMachinesMovementsById(id));
			Assert.Single(this.Layer.GetTaskManagementEmployeesOrMachinesMovements("", "", task, "").Rows);
		}

		[Fact]
		public void RunningWork()
		{
			string task = Insert("TaskManagement", new { Name = "Press" }), sector = Id(), emp = Id(), other = Id(), m1 = Id(), m2 = Id();
			// Only emp gets an Employees row, so other's hours come back with an empty name.
			Insert("Employees", new { IdEmployees = emp, Name = "Eva" });
			Insert("Machines", new { IdMachines = m1, Name = "Lathe" });
			// Adds a record on the same task and sector, started by emp; a null end marks it as
			// still running.
			Action<string, string, object, bool> rec = (e, m, end, onBreak) => Insert(Mov, new { IdTaskManagement = task, IdSectors = sector, IdEmployees = e, IdMachines = m, IdEmployeesThatStarted = emp, StartDate = Day, EndDate = end, OnBreak = onBreak });
			rec(null, m1, null, false);
			rec(null, m2, null, true);
			rec(null, Id(), Day.AddHours(1), false);
			rec(emp, null, null, false);
			rec(emp, null, Day.AddHours(1.5), false);
			rec(emp, null, Day.AddHours(2), false);
			rec(other, null, Day.AddHours(1), false);

			// m1 is running and off break; m2 is on break; the finished machine is excluded.
			Assert.Equal(new[] { "Lathe" }, Col(this.Layer.GetMachinesStartedByEmployees(emp, task, sector), "machinename"));
			Assert.Equal(new[] { m2 }, Col(this.Layer.GetMachinesOnBreakByEmployees(emp, task, sector), "idmachines"));
			Assert.Equal(new[] { "Press" }, Col(this.Layer.GetTasksInProgressByEmployee(emp), "taskname"));
			// Matches the three records without an end date: m1, m2 and emp's open record.
			Assert.Equal(3, this.Layer.GetEmployeesOrMachinesRunningByEmployeeToClose(emp).Rows.Count);
			var hours = this.Layer.GetTaskEmployeesHours(task);
			Assert.Equal(new[] { "Eva", "" }, Col(hours, "name"));
			// emp: 1.5 + 2 = 3.5 hours from finished records; other: 1.0.
			Assert.Equal(new[] { 3.5, 1.0 }, hours.Rows.Cast<DataRow>().Select(r => (double)r["hours"]));
		}
	}
}
