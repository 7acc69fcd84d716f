// Stand-in for SQL Server: a DbConnection that runs the T-SQL LINQ to SQL sends on an in-memory
// SQLite database (Mono.Data.Sqlite), made from db/CarServer.sql. It rewrites only TOP (n),
// SCOPE_IDENTITY() and EXEC of a procedure, whose SELECT body it keeps from the schema file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public class StandInConnection : DbConnection
    {
        internal readonly SqliteConnection Sqlite = new SqliteConnection("Data Source=:memory:");
        internal readonly Dictionary<string, string> Procedures = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private ConnectionState state = ConnectionState.Closed;

        public StandInConnection(string schemaFile)
        {
            Sqlite.Open();
            new SqliteCommand("ATTACH DATABASE ':memory:' AS dbo", Sqlite).ExecuteNonQuery();
            foreach (string batch in Regex.Split(File.ReadAllText(schemaFile), @"^GO\r?$", RegexOptions.Multiline))
            {
                Match procedure = Regex.Match(batch, @"CREATE PROCEDURE \[dbo\]\.\[(\w+)\].*?\bAS\b(.*)", RegexOptions.Singleline);
                if (procedure.Success)
                    Procedures[procedure.Groups[1].Value] = procedure.Groups[2].Value;
                else if (batch.Trim().Length > 0)
                    new SqliteCommand(batch, Sqlite).ExecuteNonQuery();
            }
        }

        public override string ConnectionString { get; set; } = "Data Source=stand-in;Initial Catalog=CarServer";
        public override string Database => "CarServer";
        public override string DataSource => "stand-in";
        public override string ServerVersion => "10.00.1600";
        public override ConnectionState State => state;
        /// <summary>
        /// The name is ignored here, while SqlConnection.ChangeDatabase switches to the named
        /// database.
        /// </summary>
        public override void ChangeDatabase(string databaseName) { }
        /// <summary>
        /// Open and Close only set the reported state and the SQLite database stays open
        /// throughout, while SqlConnection.Open connects to the server and throws if already open.
        /// </summary>
        public override void Open() { state = ConnectionState.Open; }
        public override void Close() { state = ConnectionState.Closed; }
        protected override DbCommand CreateDbCommand() => new StandInCommand { Connection = this };
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => new StandInTransaction(this, Sqlite.BeginTransaction());
    }

    public class StandInTransaction : DbTransaction
    {
        private readonly StandInConnection connection;
        private readonly SqliteTransaction transaction;

        public StandInTransaction(StandInConnection connection, SqliteTransaction transaction)
        {
            this.connection = connection;
            this.transaction = transaction;
        }

        protected override DbConnection DbConnection => connection;
        public override IsolationLevel IsolationLevel => transaction.IsolationLevel;
        public override void Commit() { transaction.Commit(); }
        public override void Rollback() { transaction.Rollback(); }
    }

    public class StandInCommand : DbCommand
    {
        private readonly SqlParameterCollection parameters = new SqlCommand().Parameters;

        public override string CommandText { get; set; }
        /// <summary>
        /// Stored but never applied, unlike SqlCommand, whose default is 30 seconds.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection => parameters;
        protected override DbTransaction DbTransaction { get; set; }
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new SqlParameter();
        public override int ExecuteNonQuery() => ToSqlite().ExecuteNonQuery();
        public override object ExecuteScalar() => ToSqlite().ExecuteScalar();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => ToSqlite().ExecuteReader(behavior);

        private SqliteCommand ToSqlite()
        {
            StandInConnection connection = (StandInConnection)DbConnection;
            SqliteCommand command = new SqliteCommand(connection.Sqlite);
            // Only input parameters are passed on, so output and return-value parameters get no
            // value back, unlike with SqlCommand.
            foreach (SqlParameter parameter in parameters)
                if (parameter.Direction == ParameterDirection.Input)
                    command.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.Value));
            string text = CommandText.Replace("SELECT CONVERT(Int,SCOPE_IDENTITY())", "; SELECT last_insert_rowid()");
            Match top = Regex.Match(text, @"^SELECT TOP \((\d+)\)");
            if (top.Success)
                text = "SELECT" + text.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            Match exec = Regex.Match(text, @"^EXEC @RETURN_VALUE = \[dbo\]\.\[(\w+)\](.*)$", RegexOptions.Singleline);
            if (exec.Success)
            {
                text = connection.Procedures[exec.Groups[1].Value];
                foreach (Match argument in Regex.Matches(exec.Groups[2].Value, @"@(\w+) = (@\w+)"))
                    command.Parameters.Add(new SqliteParameter("@" + argument.Groups[1].Value, parameters[argument.Groups[2].Value].Value));
            }
            command.CommandText = text;
            return command;
        }
    }
}
