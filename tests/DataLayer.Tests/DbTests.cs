using System;
using System.IO;
using System.Linq;
using Npgsql;
using NpgsqlTypes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataLayer.Tests
{
	/// <summary>
	/// Base of the tests: once, creates the database timetrack_tests on the server that TIMETRACK_DB names,
	/// loads the schema and points TIMETRACK_DB at it.
	/// </summary>
	public abstract class DbTests
	{
		protected readonly DataLayer Layer = new DataLayer();

		static DbTests()
		{
			var builder = new NpgsqlConnectionStringBuilder(Environment.GetEnvironmentVariable("TIMETRACK_DB"));
			Run(builder.ConnectionString, "DROP DATABASE IF EXISTS timetrack_tests WITH (FORCE)", "CREATE DATABASE timetrack_tests");
			builder.Database = "timetrack_tests";
			Environment.SetEnvironmentVariable("TIMETRACK_DB", builder.ConnectionString);
			var dir = new DirectoryInfo(AppContext.BaseDirectory);
			while (!File.Exists(Path.Combine(dir.FullName, "DataLayer/sql/schema.sql")))
			{
				dir = dir.Parent;
			}
			Run(builder.ConnectionString, File.ReadAllText(Path.Combine(dir.FullName, "DataLayer/sql/schema.sql")));
		}

		static void Run(string connectionString, params string[] commands)
		{
			using (var connection = new NpgsqlConnection(connectionString))
			{
				connection.Open();
				foreach (var sql in commands)
				{
					new NpgsqlCommand(sql, connection).ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Runs SQL with @name parameters taken from <paramref name="args"/> (strings go untyped, so an id string
		/// fills a uuid column) and returns the first value of the first row as text.
		/// </summary>
		protected static string Sql(string sql, object args = null)
		{
			using (var connection = new NpgsqlConnection(Environment.GetEnvironmentVariable("TIMETRACK_DB")))
			using (var command = new NpgsqlCommand(sql, connection))
			{
				foreach (var p in args?.GetType().GetProperties() ?? new System.Reflection.PropertyInfo[0])
				{
					var value = p.GetValue(args);
					command.Parameters.Add(value is string
						? new NpgsqlParameter(p.Name, NpgsqlDbType.Unknown) { Value = value }
						: new NpgsqlParameter(p.Name, value ?? DBNull.Value));
				}
				connection.Open();
				return command.ExecuteScalar()?.ToString();
			}
		}

		/// <summary>
		/// Inserts one row into <paramref name="table"/> with the columns and values of <paramref name="values"/>
		/// and returns its id (the first column).
		/// </summary>
		protected static string Insert(string table, object values)
		{
			var names = values.GetType().GetProperties().Select(p => p.Name).ToList();
			return Sql($"INSERT INTO {table} ({string.Join(", ", names)}) VALUES ({string.Join(", ", names.Select(n => "@" + n))}) RETURNING *", values);
		}
	}
}
