/*
 * Tests the data layer's movement, warning and alert-email queries against the database. Each test
 * inserts rows with the inherited Insert helper, calls Layer methods and compares one column of
 * the returned DataTable with the ids or values it expects. Every employee and alert id is a new
 * Guid, so rows left by other tests cannot match the filtered queries. Update methods are checked
 * for their affected-row count and then queried again to show the change took effect.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace DataLayer.Tests
{
	public class MovimentsWarningsTests : DbTests
	{
		/// <summary>
		/// Fixed 08:00 timestamp; tests add hours to stay inside its day or days to fall outside a
		/// queried interval.
		/// </summary>
		static readonly DateTime Day = new DateTime(2026, 4, 10, 8, 0, 0);

		/// <summary>
		/// Returns the column's text for every row in table order; when only is given, values
		/// outside it are dropped, so ["a","x","b"] with only {a,b} gives ["a","b"].
		/// </summary>
		static string[] Ids(DataTable table, string column, string[] only = null)
		{
			return table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).Where(id => only == null || only.Contains(id)).ToArray();
		}

		[Fact]
		public void TaskMovementsForEticadata()
		{
			string task = Insert("TaskManagement", new { Name = "Cut" }), emp = Guid.NewGuid().ToString();
			string a = Insert("Moviments", new { IdEmployee = emp, Date = Day, idTaskManagement = task });
			string b = Insert("Moviments", new { IdEmployee = emp, Date = Day.AddHours(1), idTaskManagement = task });
			string none = Insert("Moviments", new { IdEmployee = emp, Date = Day });
			// GetTaskMovementsNotSentToEticadata takes no employee filter, so results are narrowed
			// to this test's rows; the movement without a task is expected to be left out.
			var mine = new[] { a, b, none };

			Assert.Equal(new[] { a, b }, Ids(this.Layer.GetTaskMovementsNotSentToEticadata(), "idmoviments", mine));
			Assert.Equal(1, this.Layer.UpdateMovimentsSentToEticadata(a));
			Assert.Equal(new[] { b }, Ids(this.Layer.GetTaskMovementsNotSentToEticadata(), "idmoviments", mine));
		}

		[Fact]
		public void MovementsExport()
		{
			string e1 = Guid.NewGuid().ToString(), e2 = Guid.NewGuid().ToString(), other = Guid.NewGuid().ToString();
			string a = Insert("Moviments", new { IdEmployee = e1, Date = Day });
			string b = Insert("Moviments", new { IdEmployee = e1, Date = Day.AddHours(1) });
			// Belongs to an employee outside the list, so the export query must skip it.
			Insert("Moviments", new { IdEmployee = other, Date = Day });
			// Employee ids go in as one comma-separated string; e2 has no movements and adds no
			// rows.
			var list = e1 + "," + e2;

			Assert.Equal(new[] { a, b }, Ids(this.Layer.GetMovementsNotExported(list), "idmoviments"));
			// The count expected for this two-id list is 1; the next query shows neither movement
			// is returned any more.
			Assert.Equal(1, this.Layer.UpdateMovimentsExported(a + "," + b));
			Assert.Empty(Ids(this.Layer.GetMovementsNotExported(list), "idmoviments"));
		}

		[Fact]
		public void MovementQueries()
		{
			string task = Insert("TaskManagement", new { Name = "Weld" });
			string e1 = Guid.NewGuid().ToString(), e2 = Guid.NewGuid().ToString(), other = Guid.NewGuid().ToString();
			string drive = Insert("Moviments", new { IdEmployee = e1, Date = Day, DriveMovement = true, Latitude = 38.7, Longitude = -9.1 });
			string onTask = Insert("Moviments", new { IdEmployee = e1, Date = Day.AddHours(1), idTaskManagement = task });
			// Same employee thirty days later with every flag set, so every interval query below
			// must still exclude it.
			Insert("Moviments", new { IdEmployee = e1, Date = Day.AddDays(30), DriveMovement = true, idTaskManagement = task, Latitude = 1.0, Longitude = 1.0 });
			Insert("Moviments", new { IdEmployee = other, Date = Day, DriveMovement = true, idTaskManagement = task, Latitude = 1.0, Longitude = 1.0 });
			string list = e1 + "," + e2;
			// From midnight of Day to the next midnight.
			DateTime from = Day.Date, to = Day.Date.AddDays(1);

			Assert.Equal(new[] { drive }, Ids(this.Layer.GetDriveMovements(list, from, to), "idmoviments"));
			var located = this.Layer.GetDeviceMovementsLocation(e1, from, to);
			Assert.Equal(new[] { drive }, Ids(located, "idmoviments"));
			Assert.Equal(38.7, located.Rows[0]["latitude"]);
			// Both movements in the interval, in time order: the 08:00 drive before the 09:00 task
			// movement.
			Assert.Equal(new[] { drive, onTask }, Ids(this.Layer.GetEmployeesMovimentsFromInterval(list, from, to), "idmoviments"));
			var onTasks = this.Layer.GetTaskManagementMovements(list, from, to);
			Assert.Equal(new[] { onTask }, Ids(onTasks, "idmoviments"));
			// The task name is joined in from TaskManagement.
			Assert.Equal("Weld", onTasks.Rows[0]["taskmanagementname"]);
		}

		[Fact]
		public void Warnings()
		{
			string emp = Guid.NewGuid().ToString(), other = Guid.NewGuid().ToString();
			string w1 = Insert("Warnings", new { Title = "Old", PublishDate = Day });
			string w2 = Insert("Warnings", new { Title = "New", PublishDate = Day.AddDays(1) });
			string we = Insert("WarningsEmployees", new { IdWarning = w1, IdEmployees = emp });
			Insert("WarningsEmployees", new { IdWarning = w2, IdEmployees = emp });
			// other also receives w2, which checks that the query filters by employee.
			Insert("WarningsEmployees", new { IdWarning = w2, IdEmployees = other });

			// Newest PublishDate first, so "New" comes before "Old".
			Assert.Equal(new[] { "New", "Old" }, Ids(this.Layer.GetWarningsByEmployee(emp), "title"));
			// Takes the WarningsEmployees link id, not the warning id.
			Assert.Equal(1, this.Layer.UpdateWarningsEmployeesReaded(we));
			var read = this.Layer.GetWarningsByEmployee(emp).Select("title = 'Old'")[0];
			Assert.True((bool)read["readed"]);
			Assert.NotEqual(DBNull.Value, read["datereaded"]);

			string doc = Insert("WarningsDocuments", new { IdWarnings = w1, DocumentName = "rules.pdf" });
			string de = Insert("WarningsDocumentsEmployees", new { IdWarningsDocuments = doc, IdEmployees = emp, CreatedAt = Day });
			Insert("WarningsDocumentsEmployees", new { IdWarningsDocuments = doc, IdEmployees = other, CreatedAt = Day });
			// Same employee and document but thirty days later, outside the window queried below.
			Insert("WarningsDocumentsEmployees", new { IdWarningsDocuments = doc, IdEmployees = emp, CreatedAt = Day.AddDays(30) });
			Assert.Equal(1, this.Layer.UpdateWarningsDocumentsEmployeesDownload(de));
			Assert.Equal(1, this.Layer.UpdateWarningsDocumentsEmployeesReaded(de));

			// Only de qualifies: other's link fails the employee filter and the later link fails
			// the one-day window.
			var rows = this.Layer.GetWarningsDocumentsEmployeesByWarnings(w1 + "," + w2, emp, Day.Date, Day.Date.AddDays(1));
			Assert.Equal(new[] { de }, Ids(rows, "id"));
			Assert.Equal("rules.pdf", rows.Rows[0]["documentname"]);
			// This overload takes no dates, so de is picked out with a DataTable filter
			// expression.
			var row = this.Layer.GetWarningsDocumentsEmployees(doc, emp).Select($"id = '{de}'")[0];
			Assert.True((bool)row["download"] && (bool)row["readed"]);
			Assert.NotEqual(DBNull.Value, row["datedownload"]);
			Assert.NotEqual(DBNull.Value, row["datereaded"]);
		}

		[Fact]
		public void AlertEmails()
		{
			string alert = Guid.NewGuid().ToString();
			Insert("AlertsEmail", new { IdAlerts = alert, Email = "b@x.pt" });
			Insert("AlertsEmail", new { IdAlerts = alert, Email = "a@x.pt" });
			Insert("AlertsEmail", new { IdAlerts = Guid.NewGuid().ToString(), Email = "c@x.pt" });
			Assert.Equal(new[] { "a@x.pt", "b@x.pt" }, Ids(this.Layer.GetAlertsEmailByAlert(alert), "email"));
		}
	}
}
