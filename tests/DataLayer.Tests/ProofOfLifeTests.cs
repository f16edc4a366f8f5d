/*
 * Tests proof-of-life records and the status and count reports built from them. Seed creates a
 * fresh department whose four employees each fall into one status, and the tests compare names
 * joined by Names or compact per-day counts written by Counts. Dates come from D, so expectations
 * do not depend on the year the tests run.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace DataLayer.Tests
{
	public class ProofOfLifeTests : DbTests
	{
		/// <summary>
		/// Date in the current year, for example D(3, 15) is 15 March.
		/// </summary>
		static DateTime D(int month, int day) => new DateTime(DateTime.Today.Year, month, day);

		/// <summary>
		/// A fresh department with A (overdue in March: a newer invalid record and a renewal made in April are ignored), B (on time: its latest
		/// valid record wins over an older one), C (next date on 15 March: to be made) and N (no record).
		/// </summary>
		string Seed()
		{
			string dep = Insert("Departments", new { Name = "Dep" + Guid.NewGuid() });
			// Local helper that inserts an employee into the new department and returns its id.
			string E(string name) => Insert("Employees", new { Name = name, IdDepartment = dep });
			string a = E("A"), b = E("B"), c = E("C");
			E("N");
			this.Layer.AddEmployeesProofOfLife(a, D(1, 1), D(2, 10), D(1, 2), "", true);
			this.Layer.AddEmployeesProofOfLife(a, D(1, 20), D(12, 1), D(1, 20), "", false);
			this.Layer.AddEmployeesProofOfLife(a, D(4, 1), D(12, 1), D(4, 1), "", true);
			this.Layer.AddEmployeesProofOfLife(b, D(1, 3), D(2, 1), D(1, 3), "", true);
			this.Layer.AddEmployeesProofOfLife(b, D(1, 5), D(6, 1), D(1, 6), "", true);
			this.Layer.AddEmployeesProofOfLife(c, D(1, 4), D(3, 15), D(3, 20), "", true);
			return dep;
		}

		static string Names(DataTable t) => string.Concat(t.Rows.Cast<DataRow>().Select(r => r["name"]));

		/// <summary>
		/// Formats each row as MM-dd:ontime overdue tobemade total, so "03-15:1113" means one on
		/// time, one overdue, one to be made, three in all.
		/// </summary>
		static string Counts(DataTable t) => string.Join(" ", t.Rows.Cast<DataRow>()
			.Select(r => $"{(DateTime)r["date"]:MM-dd}:{r["ontime"]}{r["overdue"]}{r["tobemade"]}{r["total"]}"));

		[Fact]
		public void Records()
		{
			string idEmployee = Insert("Employees", new { Name = "Rita" });
			Assert.Equal(1, this.Layer.AddEmployeesProofOfLife(idEmployee, D(1, 1), D(4, 1), D(1, 2), "first", true));
			Assert.Equal(1, this.Layer.AddEmployeesProofOfLife(idEmployee, D(4, 1), D(9, 1), D(4, 2), "second", true));
			var rows = this.Layer.GetEmployeesProofOfLife(idEmployee);
			// The newest record comes first, so row 1 holds the "first" record.
			Assert.Equal("second", rows.Rows[0]["notes"]);
			string id = rows.Rows[1]["id"].ToString();

			Assert.Equal(1, this.Layer.UpdateEmployeesProofOfLife(id, D(1, 1), D(5, 1), D(1, 3), "fixed", false));
			// The update set the next date to 1 May and valid to false; the query for 30 June must
			// return that record alone.
			var approaching = this.Layer.GetEmployeesProofOfLifeApprochingDate(D(6, 30), idEmployee);
			Assert.Equal("fixed", approaching.Rows.Cast<DataRow>().Single()["notes"]);
			Assert.False((bool)approaching.Rows[0]["valid"]);
			Assert.Equal(D(5, 1), approaching.Rows[0]["datenextproofoflife"]);

			Assert.Equal(1, this.Layer.DeleteEmployeesProofOfLife(id));
			Assert.Equal(1, this.Layer.GetEmployeesProofOfLife(idEmployee).Rows.Count);

			Assert.Equal("AC", Names(this.Layer.GetEmployeesProofOfLife(2, D(3, 16), D(3, 31), this.Seed())));
		}

		[Theory]
		[InlineData(1, false, "B")]
		[InlineData(2, false, "A")]
		[InlineData(3, false, "C")]
		[InlineData(4, false, "ABC")]
		[InlineData(3, true, "CN")]
		public void EmployeesByStatus(int status, bool showNotDone, string expected)
		{
			// Per the data rows, statuses 1, 2 and 3 pick B, A and C, status 4 picks all three,
			// and showNotDone adds N, who has no record.
			var rows = this.Layer.GetProofOfLifeReportEmployees(D(3, 1), D(3, 31), status, this.Seed(), showNotDone);
			Assert.Equal(expected, Names(rows));
		}

		[Fact]
		public void Reports()
		{
			string dep = this.Seed();
			// C moves from on time on 14 March to to be made on 15 March and to overdue on 16
			// March.
			Assert.Equal("03-14:2103 03-15:1113 03-16:1203", Counts(this.Layer.GetEmployeesProofOfLifeTotalByDay(D(3, 14), D(3, 16), dep)));
			Assert.Equal("02-05:2013 03-01:2103", Counts(this.Layer.GetProofOfLifeReportStatistics(D(2, 5), D(3, 10), dep, false)));

			var year = this.Layer.GetEmployeesProofOfLifeByYear(dep);
			Assert.Equal(12, year.Rows.Count);
			// Twelve rows, one per month; slice 2..4 keeps March and April.
			Assert.Equal("03-01:1113 04-01:2103", string.Join(" ", Counts(year).Split(' ')[2..4]));

			var report = this.Layer.GetProofOfLifeReport(D(1, 2), D(1, 5), dep);
			Assert.Equal("AB", Names(report));
			Assert.StartsWith("Dep", report.Rows[0]["department"].ToString());
		}
	}
}
