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
		/// Obtêm os endereços de e-mail do alerta
		/// </summary>
		public DataTable GetAlertsEmailByAlert(string idAlerts)
		{
			return this.Query("SELECT * FROM AlertsEmail WHERE IdAlerts = @idAlerts::uuid ORDER BY Email", new { idAlerts });
		}
	}
}
