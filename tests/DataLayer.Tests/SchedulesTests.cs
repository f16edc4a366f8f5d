/*
 * Tests work-day, monthly schedule, service-scale and schedule-change methods of the data layer
 * against the database. Rows are inserted with Insert, changed through Layer methods and read back
 * through the Layer or raw SQL run by Sql. New Guid employee ids keep each test's rows apart, and
 * three consecutive February days mark the edges of the intervals queried.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace DataLayer.Tests
{
	public class SchedulesTests : DbTests
	{
		static readonly DateTime D1 = new DateTime(2026, 2, 1), D2 = new DateTime(2026, 2, 2), D3 = new DateTime(2026, 2, 3);

		static string NewId() => Guid.NewGuid().ToString();

		[Fact]
		public void WorkDayEdits()
		{
			string id = Insert("WorkResume", new { IdEmployee = NewId(), Date = D1 });
			Assert.Equal(1, this.Layer.ChangeWorkResumeEfectiveWorkHoursManual(id, true));
			Assert.Equal(1, this.Layer.ChangeWorkResumeObservations(id, "late bus"));
			// Only the time matters: the check below reads just hour and minute, giving 07:30.
			Assert.Equal(1, this.Layer.ChangeWorkResumeEfectiveWorkHoursManualValue(id, new DateTime(2000, 1, 1, 7, 30, 0)));
			Assert.Equal(1, this.Layer.ChangeWorkResumeDriveHour(id, true));
			Assert.Equal(1, this.Layer.ChangeWorkResumeValidatedForExport(id, true));
			// concat_ws joins the columns with '|'; PostgreSQL prints booleans as t.
			Assert.Equal("t|late bus|07:30|t|t", Sql(@"SELECT concat_ws('|', EfectiveWorkHoursManual, Observations, to_char(EfectiveWorkHoursManualValue, 'HH24:MI'),
				DriveHour, ValidatedForExport) FROM WorkResume WHERE IdWorkResume = @id", new { id }));
			// An unknown id must change no rows.
			Assert.Equal(0, this.Layer.ChangeWorkResumeDriveHour(NewId(), true));
		}

		[Fact]
		public void MealAllowanceTotals()
		{
			string a = NewId(), b = NewId();
			Insert("WorkResume", new { IdEmployee = a, Date = D1, Meal = 2 });
			Insert("WorkResume", new { IdEmployee = a, Date = D2, Meal = 3 });
			// D3 lies outside D1..D2, so a's total is 2 + 3 = 5 and the 50 is ignored.
			Insert("WorkResume", new { IdEmployee = a, Date = D3, Meal = 50 });
			Insert("WorkResume", new { IdEmployee = b, Date = D2, Meal = 4 });
			Insert("WorkResume", new { IdEmployee = NewId(), Date = D2, Meal = 9 });

			var rows = this.Layer.GetWorkResumeMealAllowanceTotal(a + "," + b, D1, D2).Rows.Cast<DataRow>();
			// Both sides are sorted because the query's row order is not part of the check.
			Assert.Equal(new[] { a + "=5", b + "=4" }.OrderBy(x => x), rows.Select(r => r["idemployee"] + "=" + r["mealallowancetotal"]).OrderBy(x => x));
		}

		[Fact]
		public void LockedDays()
		{
			string e = NewId();
			string day1 = Insert("WorkResume", new { IdEmployee = e, Date = D1, Closed = true });
			Insert("WorkResume", new { IdEmployee = e, Date = D2 });
			// Locked to employees only, not closed.
			Insert("WorkResume", new { IdEmployee = e, Date = D3, ClosedToEmployees = true });
			// The time of day is ignored: 10:00 on a closed day counts as locked.
			Assert.True(this.Layer.CheckIfDayIsLocked(e, D1.AddHours(10)));
			Assert.False(this.Layer.CheckIfDayIsLocked(e, D2));

			// Takes the WorkResume row id, unlike the date-based checks.
			Assert.Equal(1, this.Layer.ChangeWorkResumeClosedToEmployeesState(day1, true));
			Assert.True(this.Layer.CheckIfDayIsLockedToEmployees(e, D1));
			Assert.False(this.Layer.CheckIfDayIsLockedToEmployees(e, D2));

			// A one-day range D2..D2 touches only the D2 row.
			Assert.Equal(1, this.Layer.UpdateWorkResumeClosedToEmployeesStateByDate(e, true, D2, D2));
			Assert.True(this.Layer.CheckIfDayIsLockedToEmployees(e, D2));
			Assert.Equal(1, this.Layer.UpdateWorkResumeClosedToEmployeesStateByDate(e, false, D1, D2));
			Assert.False(this.Layer.CheckIfDayIsLockedToEmployees(e, D1));
			// D3 lies outside the D1..D2 reset, so it stays locked.
			Assert.True(this.Layer.CheckIfDayIsLockedToEmployees(e, D3));
		}

		[Fact]
		public void EmployeeSchedule()
		{
			string e = NewId(), other = NewId();
			string night = Insert("Schedules", new { Name = "Night" });
			string month = Insert("MonthSchedules", new { IdEmployee = e, Year = 2026, Month = 2 });
			Insert("MonthSchedules", new { IdEmployee = other, Year = 2026, Month = 2 });
			// The day goes in as text; 1 row changes for day 2.
			Assert.Equal(1, this.Layer.UpdateMonthSchedulesDay(month, "2", night));
			// Expected to change nothing for day 29, which February 2026 lacks, or for day 0.
			Assert.Equal(0, this.Layer.UpdateMonthSchedulesDay(month, "29", night));
			Assert.Equal(0, this.Layer.UpdateMonthSchedulesDay(month, "0", night));

			var days = this.Layer.GetEmployeeScheduleFromInterval(e, D1, D3).Rows;
			// One row per day from D1 to D3 inclusive, with an empty name where no schedule is
			// set.
			Assert.Equal(new[] { "1:", "2:Night", "3:" }, days.Cast<DataRow>().Select(r => ((DateTime)r["date"]).Day + ":" + r["name"]));
			// Two rows for 31 January and 1 February, though e has only a February month schedule.
			Assert.Equal(2, this.Layer.GetEmployeeScheduleFromInterval(e, new DateTime(2026, 1, 31), D1).Rows.Count);

			string scale = NewId();
			Insert("EmployeesServiceScale", new { IdEmployee = e, IdScalesServices = scale, Date = D2 });
			// Dated five days after D3, outside the interval queried below.
			Insert("EmployeesServiceScale", new { IdEmployee = e, IdScalesServices = NewId(), Date = D3.AddDays(5) });
			Insert("EmployeesServiceScale", new { IdEmployee = other, IdScalesServices = NewId(), Date = D2 });
			var scales = this.Layer.GetEmployeesServiceScale(e, D1, D3).Rows;
			Assert.Equal(scale, Assert.Single(scales.Cast<DataRow>())["idscalesservices"].ToString());
		}

		[Fact]
		public void ScheduleChangesReport()
		{
			string a = NewId(), b = NewId();
			Insert("SchedulesChanges", new { IdEmployee = a, Date = D1, Status = 1, Comments = "a1" });
			Insert("SchedulesChanges", new { IdEmployee = a, Date = D2, Status = 2, Comments = "a2" });
			Insert("SchedulesChanges", new { IdEmployee = b, Date = D2, Status = 1, Comments = "b1" });
			Insert("SchedulesChanges", new { IdEmployee = b, Date = D3.AddDays(1), Status = 1, Comments = "b late" });
			Insert("SchedulesChanges", new { IdEmployee = NewId(), Date = D2, Status = 1, Comments = "other" });

			// Status 1 keeps a1 and b1; "b late" falls after D3 and "other" is not in the list.
			Assert.Equal(new[] { "a1", "b1" }, this.Layer.GetSchedulesChanges(a + "," + b, D1, D3, 1).Rows.Cast<DataRow>().Select(r => (string)r["comments"]));
			Assert.Equal(new[] { "a2" }, this.Layer.GetSchedulesChanges(a + "," + b, D1, D3, 2).Rows.Cast<DataRow>().Select(r => (string)r["comments"]));
		}

		[Fact]
		public void ScheduleChangeRequests()
		{
			string asker = NewId(), t1 = NewId(), t2 = NewId(), s1 = NewId(), s2 = NewId();
			Assert.Equal(1, this.Layer.AddSchedulesChangesRequest(asker, t1, t2, s1, s2, D2, 0, 0));
			// Local query helper with the interval fixed to D1..D3.
			DataTable Get(string list, int status, int statusSuperior) => this.Layer.GetSchedulesChangesRequests(list, D1, D3, status, statusSuperior);
			var row = Assert.Single(Get(t2, 0, 0).Rows.Cast<DataRow>());
			string id = row["id"].ToString();
			Assert.Equal(s1, row["idschedulesemployee1"].ToString());
			// The asker also finds the request; an unrelated id finds nothing.
			Assert.Single(Get(asker, 0, 0).Rows);
			Assert.Empty(Get(NewId(), 0, 0).Rows);

			Assert.Equal(1, this.Layer.UpdateSchedulesChangesRequestStatus(id, 1));
			Assert.Empty(Get(t1, 0, 0).Rows);
			Assert.Equal(1, this.Layer.UpdateSchedulesChangesRequestStatusSuperior(id, 2));
			// Both the status and the superior status must match the filters.
			Assert.Single(Get(t1, 1, 2).Rows);
			Assert.Empty(Get(t1, 1, 0).Rows);

			string t3 = NewId();
			// Replaces t1 with t3, swaps the schedules and moves the date past D3, so the D1..D3
			// queries below find nothing.
			Assert.Equal(1, this.Layer.UpdateSchedulesChangesRequest(id, asker, t3, t2, s2, s1, D3.AddDays(1), 1, 2));
			Assert.Empty(Get(t1, 1, 2).Rows);
			Assert.Empty(Get(t3, 1, 2).Rows);
			// Widening the end date to D3 plus one day finds the edited request.
			row = Assert.Single(this.Layer.GetSchedulesChangesRequests(t3, D1, D3.AddDays(1), 1, 2).Rows.Cast<DataRow>());
			Assert.Equal(s2, row["idschedulesemployee1"].ToString());
			Assert.Equal(0, this.Layer.UpdateSchedulesChangesRequestStatus(NewId(), 1));
		}
	}
}
