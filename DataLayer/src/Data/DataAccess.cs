using System;
using System.Data;
using Npgsql;

namespace DataLayer.Data
{
	/// <summary>
	/// Base das classes de acesso aos dados: a ligação ao PostgreSQL indicada pela variável de ambiente TIMETRACK_DB
	/// e as consultas com parâmetros.
	/// </summary>
	public abstract class DataAccess
	{
		/// <summary>
		/// Executa uma consulta. Cada propriedade de <paramref name="args"/> é o parâmetro @nome do mesmo nome.
		/// </summary>
		/// <returns>Retorna as linhas, com as colunas editáveis, ou <see langword="null"/> caso ocorra um erro.</returns>
		protected DataTable Query(string sql, object args = null)
		{
			return this.Run(sql, args, command =>
			{
				var dataSet = new DataSet { EnforceConstraints = false };
				var dataTable = dataSet.Tables.Add();
				using (var reader = command.ExecuteReader())
				{
					dataTable.Load(reader);
				}
				foreach (DataColumn column in dataTable.Columns)
				{
					column.ReadOnly = false;
				}
				return dataTable;
			});
		}

		/// <summary>
		/// Executa um comando sem resultado.
		/// </summary>
		/// <returns>Retorna <see langword="1"/> caso ocorra sucesso.
		/// <br/>Retorna <see langword="0"/> caso ocorra um erro.</returns>
		protected int Execute(string sql, object args = null)
		{
			return this.Run(sql, args, command => { command.ExecuteNonQuery(); return 1; });
		}

		/// <summary>
		/// Executa uma consulta e devolve o primeiro valor da primeira linha.
		/// </summary>
		/// <returns>Retorna o valor, ou <see langword="null"/> caso não haja linhas ou ocorra um erro.</returns>
		protected object Scalar(string sql, object args = null)
		{
			return this.Run(sql, args, command => command.ExecuteScalar() is object value && value != DBNull.Value ? value : null);
		}

		/// <summary>
		/// Remove a linha da tabela pelo id (coluna Id{table}).
		/// </summary>
		protected int DeleteById(string table, string id)
		{
			return this.Execute($"DELETE FROM {table} WHERE Id{table} = @id::uuid", new { id });
		}

		private T Run<T>(string sql, object args, Func<NpgsqlCommand, T> action)
		{
			try
			{
				using (var connection = new NpgsqlConnection(Environment.GetEnvironmentVariable("TIMETRACK_DB")))
				using (var command = new NpgsqlCommand(sql, connection))
				{
					foreach (var property in args?.GetType().GetProperties() ?? Array.Empty<System.Reflection.PropertyInfo>())
					{
						command.Parameters.AddWithValue(property.Name, property.GetValue(args) ?? DBNull.Value);
					}
					connection.Open();
					return action(command);
				}
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex.Message);
				return default(T);
			}
		}
	}
}
