// Stand-in for SQL Server: an ADO.NET provider, chosen in app.config under the invariant name
// "Stubs.SqlServer", that hands every command on to a SQLite file through Mono.Data.Sqlite,
// rewriting the few T-SQL forms that LINQ to SQL emits and SQLite lacks.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Stubs
{
	public sealed class SqlServerFactory : DbProviderFactory
	{
		public static readonly SqlServerFactory Instance = new SqlServerFactory();

		public override DbConnection CreateConnection()
		{
			return new SqlServerConnection();
		}

		/// <summary>
		/// The named connection of the app.config, over a new data file that holds the schema
		/// of the given script (a file beside the program).
		/// </summary>
		public static DbConnection CreateDatabase(string connectionName, string schemaFile)
		{
			var setting = ConfigurationManager.ConnectionStrings[connectionName];
			var connection = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection();
			connection.ConnectionString = setting.ConnectionString;
			File.Delete((string)new DbConnectionStringBuilder { ConnectionString = setting.ConnectionString }["Data Source"]);
			using (var command = connection.CreateCommand())
			{
				command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, schemaFile));
				connection.Open();
				command.ExecuteNonQuery();
				connection.Close();
			}
			return connection;
		}
	}

	public sealed class SqlServerConnection : DbConnection
	{
		internal readonly SqliteConnection Inner = new SqliteConnection();

		public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
		public override string Database { get { return Inner.Database; } }
		public override string DataSource { get { return Inner.DataSource; } }
		// LINQ to SQL picks its dialect from this: 10.x is SQL Server 2008.
		public override string ServerVersion { get { return "10.00.1600"; } }
		public override ConnectionState State { get { return Inner.State; } }

		public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
		public override void Open() { Inner.Open(); }
		public override void Close() { Inner.Close(); }

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return new SqlServerTransaction(this, Inner.BeginTransaction());
		}

		protected override DbCommand CreateDbCommand()
		{
			return new SqlServerCommand { Connection = this };
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Inner.Dispose();
			base.Dispose(disposing);
		}
	}

	public sealed class SqlServerTransaction : DbTransaction
	{
		readonly SqlServerConnection connection;
		internal readonly SqliteTransaction Inner;

		internal SqlServerTransaction(SqlServerConnection connection, SqliteTransaction inner)
		{
			this.connection = connection;
			Inner = inner;
		}

		protected override DbConnection DbConnection { get { return connection; } }
		public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
		public override void Commit() { Inner.Commit(); }
		public override void Rollback() { Inner.Rollback(); }
	}

	public sealed class SqlServerCommand : DbCommand
	{
		readonly SqliteCommand inner = new SqliteCommand();
		SqlServerConnection connection;
		SqlServerTransaction transaction;

		public override string CommandText { get; set; }
		public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
		public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }
		protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }

		protected override DbConnection DbConnection
		{
			get { return connection; }
			set
			{
				connection = (SqlServerConnection)value;
				inner.Connection = connection == null ? null : connection.Inner;
			}
		}

		protected override DbTransaction DbTransaction
		{
			get { return transaction; }
			set
			{
				transaction = (SqlServerTransaction)value;
				inner.Transaction = transaction == null ? null : transaction.Inner;
			}
		}

		public override void Cancel() { inner.Cancel(); }
		public override void Prepare() { }
		protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }
		public override int ExecuteNonQuery() { return Translated().ExecuteNonQuery(); }
		public override object ExecuteScalar() { return Translated().ExecuteScalar(); }
		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Translated().ExecuteReader(behavior); }

		SqliteCommand Translated()
		{
			inner.CommandText = ToSqlite(CommandText);
			return inner;
		}

		static string ToSqlite(string sql)
		{
			sql = sql.Replace("[dbo].", "").Replace("NEWID()", "random()")
				.Replace("SCOPE_IDENTITY()", "last_insert_rowid()");
			// LINQ to SQL puts the read-back of a new key behind a blank line.
			sql = Regex.Replace(sql, @"(\r?\n){2}SELECT", ";\nSELECT");
			sql = Regex.Replace(sql, @"CONVERT\(\w+(\([^)]*\))?,", "(");
			sql = Regex.Replace(sql, @"bigint IDENTITY\(1,1\)", "INTEGER", RegexOptions.IgnoreCase);
			// Mono.Data.Sqlite reads smalldatetime back as text.
			sql = Regex.Replace(sql, @"\bsmalldatetime\b", "datetime", RegexOptions.IgnoreCase);
			Match top;
			while ((top = Regex.Match(sql, @"SELECT TOP \(([^)]+)\) ")).Success)
			{
				// LIMIT goes where the TOP's own SELECT ends: the end of its brackets or of the text.
				int end = top.Index + top.Length, depth = 0;
				for (; end < sql.Length; end++)
				{
					if (sql[end] == '(') depth++;
					else if (sql[end] == ')' && depth-- == 0) break;
					else if (sql[end] == ';' && depth == 0) break;
				}
				sql = sql.Substring(0, end) + " LIMIT " + top.Groups[1].Value + sql.Substring(end);
				sql = sql.Remove(top.Index + 7, top.Length - 7);
			}
			return sql;
		}
	}
}
