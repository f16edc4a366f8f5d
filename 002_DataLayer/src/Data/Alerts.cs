using System;
using System.Data;

namespace DataLayer.Data
{
	/// <summary>
	/// Acesso aos dados de Alerts
	/// </summary>
	public class Alerts : DataAccess
	{
		/// <summary>
		/// GetAlertsEmailByAlert
		/// </summary>
		public DataTable GetAlertsEmailByAlert(string idAlerts)
		{
			throw new NotImplementedException();
		}
	}
}
