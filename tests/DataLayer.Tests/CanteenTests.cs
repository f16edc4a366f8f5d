/*
 * Tests canteen menu reservations: reserving plates for a day, listing and counting them,
 * confirming, deleting under a deadline, and reading confirmed ones through the ToPhc methods.
 * Menu builds a fresh menu per test and Make fixes the reservation options, so each case varies
 * only the employee, the plates, the clock and the minimum days. Expected results are 1 on
 * success, 0 for a rejected plate choice, -10 for a second reservation that day, -20 outside the
 * reservation period and -30 once confirmed.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace DataLayer.Tests
{
	public class CanteenTests : DbTests
	{
		/// <summary>
		/// Counted back from this day, Thursday of the week before is 5 March and two days before
		/// is 9 March.
		/// </summary>
		static readonly DateTime Day = new DateTime(2026, 3, 11); // a Wednesday

		// A menu on Day with soup, meat and fish (meat and fish of one plate type): the menu's id, then the three menu plates.
		static string[] Menu(string name)
		{
			string soup = Insert("CanteenPlatesType", new { Name = "Soup" }), main = Insert("CanteenPlatesType", new { Name = "Main" });
			string menu = Insert("CanteenMenu", new { Name = name });
			// Meat and fish share the Main type, and the fish name carries the menu name so a
			// lookup by plate name finds one row; the result is the menu id, then soup, meat and
			// fish.
			return new[] { menu }.Concat(new[] { (soup, "Soup"), (main, "Meat"), (main, "Fish " + name) }.Select(p => Insert("CanteenMenuPlates",
				new { IdCanteenMenu = menu, IdCanteenPlates = Insert("CanteenPlates", new { IdCanteenPlatesType = p.Item1, Name = p.Item2 }), Date = Day }))).ToArray();
		}

		// Only one plate per type, a full meal; until Thursday of the week before, or minDays days before.
		int Make(string idEmployee, string plates, bool weekBefore = false, DateTime? now = null, int minDays = 0, bool individual = false)
		{
			// 4 is DayOfWeek.Thursday, the day the comment above names; without now the clock is
			// Day itself.
			return this.Layer.MakeCanteenMenuReservations(idEmployee, plates, Day, true, individual, weekBefore, 4, minDays, now ?? Day);
		}

		static string[] Ids(DataTable table, string idEmployee, string column = "idcanteenmenureservations")
		{
			return table.Rows.Cast<DataRow>().Where(r => r["idemployees"].ToString() == idEmployee).Select(r => r[column].ToString()).ToArray();
		}

		[Fact]
		public void ReserveListConfirmAndDelete()
		{
			var m = Menu("Menu " + Guid.NewGuid());
			string ana = Insert("Employees", new { Name = "Ana" }), rui = Insert("Employees", new { Name = "Rui" });
			// Rejected with 0: three plates give two of the Main type, soup alone is not a full
			// meal, an empty list has no plates, and an unknown plate id fails even as individual.
			Assert.Equal(0, Make(ana, m[1] + "," + m[2] + "," + m[3]));
			Assert.Equal(0, Make(ana, m[1]));
			Assert.Equal(0, Make(ana, ""));
			Assert.Equal(0, Make(ana, Guid.NewGuid().ToString(), individual: true));
			// Individual lifts the full-meal rule, so Rui's soup alone is accepted.
			Assert.Equal(1, Make(rui, m[1], individual: true));
			Assert.Equal(1, Make(ana, m[1] + "," + m[2]));
			Assert.Equal(-10, Make(ana, m[3]));

			// The last argument picks the state: 0 all, 1 confirmed, 2 not confirmed, as the later
			// calls show.
			var all = this.Layer.GetListCanteenMenuReservations(m[0], Day, Day, 0);
			Assert.Equal(new[] { "Soup", "Meat" }, Ids(all, ana, "platename").OrderByDescending(n => n));
			Assert.Equal(new[] { "Rui" }, Ids(all, rui, "employeename"));
			var plates = this.Layer.GetCanteenMenuReservationsPlates(m[0], Day, Day, 0);
			// Soup counts Ana's and Rui's, Meat only Ana's.
			Assert.Equal("Soup:2 Meat:1", string.Join(" ", plates.Rows.Cast<DataRow>().OrderByDescending(r => r["name"]).Select(r => $"{r["name"]}:{r["total"]}")));

			Assert.Equal(1, this.Layer.ConfirmCanteenMenuReservations(string.Join(",", Ids(all, ana))));
			// Once Ana's reservation is confirmed, a new attempt gives -30 instead of -10.
			Assert.Equal(-30, Make(ana, m[3]));
			Assert.Equal(2, Ids(this.Layer.GetListCanteenMenuReservations(m[0], Day, Day, 1), ana).Length);
			var open = this.Layer.GetListCanteenMenuReservations(m[0], Day, Day, 2);
			Assert.Equal(new[] { rui }, open.Rows.Cast<DataRow>().Select(r => r["idemployees"].ToString()));
			Assert.Equal("1", this.Layer.GetCanteenMenuReservationsPlates(m[0], Day, Day, 1).Select("name = 'Soup'")[0]["total"].ToString());

			Assert.Equal(1, this.Layer.DeleteCanteenMenuReservations(string.Join(",", Ids(open, rui)), Day, false, 4, 0, Day));
			Assert.Equal(0, this.Layer.GetListCanteenMenuReservations(m[0], Day, Day, 2).Rows.Count);
		}

		[Fact]
		public void ReservationPeriodRule()
		{
			var m = Menu("Period " + Guid.NewGuid());
			string plates = m[1] + "," + m[2], id = Guid.NewGuid().ToString();
			// At 23:00 on 5 March, still Thursday of the week before, the reservation passes; from
			// Friday 6 March it gives -20. With two minimum days, 9 March at 23:00 passes and 10
			// March does not.
			Assert.Equal(1, Make(id, plates, true, new DateTime(2026, 3, 5, 23, 0, 0)));
			Assert.Equal(-20, Make(Guid.NewGuid().ToString(), plates, true, new DateTime(2026, 3, 6)));
			Assert.Equal(-20, Make(Guid.NewGuid().ToString(), plates, true, new DateTime(2026, 3, 9)));
			Assert.Equal(1, Make(Guid.NewGuid().ToString(), plates, false, new DateTime(2026, 3, 9, 23, 0, 0), 2));
			Assert.Equal(-20, Make(Guid.NewGuid().ToString(), plates, false, new DateTime(2026, 3, 10), 2));

			string ids = string.Join(",", Ids(this.Layer.GetListCanteenMenuReservations(m[0], Day, Day, 0), id));
			// Deleting keeps the same deadlines: too late on 6 March by the week rule and on 10
			// March by two days, allowed on 9 March.
			Assert.Equal(-20, this.Layer.DeleteCanteenMenuReservations(ids, Day, true, 4, 0, new DateTime(2026, 3, 6)));
			Assert.Equal(-20, this.Layer.DeleteCanteenMenuReservations(ids, Day, false, 4, 2, new DateTime(2026, 3, 10)));
			Assert.Equal(1, this.Layer.DeleteCanteenMenuReservations(ids, Day, false, 4, 2, new DateTime(2026, 3, 9)));
			Assert.Empty(Ids(this.Layer.GetListCanteenMenuReservations(m[0], Day, Day, 0), id));
		}

		[Fact]
		public void ConfirmedReservationsToPhc()
		{
			string name = "Phc " + Guid.NewGuid();
			var m = Menu(name);
			Assert.Equal(m[0], this.Layer.GetCanteenMenuByName(name).Rows.Cast<DataRow>().Single()["idcanteenmenu"].ToString());
			Assert.Single(this.Layer.GetCanteenPlatesByName("Fish " + name).Rows);
			string ana = Insert("Employees", new { Name = "Ana", Number = 5 }), rui = Guid.NewGuid().ToString();
			Assert.Equal(1, Make(ana, m[1] + "," + m[3]));
			Assert.Equal(1, Make(rui, m[1] + "," + m[2]));
			this.Layer.ConfirmCanteenMenuReservations(string.Join(",", Ids(this.Layer.GetListCanteenMenuReservations(m[0], Day, Day, 0), ana)));

			var phc = this.Layer.GetCanteenMenuReservationsToPhc(ana + "," + rui, Day, Day);
			// Only Ana's confirmed plates appear, as employee number, plate and menu name; Rui's
			// reservations, unconfirmed and with no Employees row, are absent.
			Assert.Equal(new[] { "5:Fish " + name + ":" + name, "5:Soup:" + name }, phc.Rows.Cast<DataRow>()
				.Select(r => $"{r["employeenumber"]}:{r["platename"]}:{r["menuname"]}").OrderBy(s => s));
			Assert.Equal(0, this.Layer.GetCanteenMenuReservationsToPhc(ana, Day.AddDays(1), Day.AddDays(7)).Rows.Count);
			string sent = phc.Rows[0]["idcanteenmenureservations"].ToString();
			Assert.Equal(1, this.Layer.UpdateCanteenMenuReservationsSendToPhc(sent));
			// Marking one row sent drops it from later reads, leaving Ana's other plate.
			Assert.Equal(Ids(phc, ana).Where(i => i != sent), Ids(this.Layer.GetCanteenMenuReservationsToPhc(ana, Day, Day), ana));
		}
	}
}
