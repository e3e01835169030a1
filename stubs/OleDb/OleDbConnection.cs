// Stand-in for System.Data.OleDb (Windows only; Mono's throws NotImplementedException): the members this
// project calls, handing on to Npgsql and the local PostgreSQL. A Jet file (Microsoft.Jet.OLEDB.4.0,
// Data Source=<folder>\NAME.mdb) is the database `name` on PGHOST (default localhost) as PGUSER / PGPASSWORD;
// any other provider maps Data Source, Initial Catalog, User ID and Password to the server, database, user, password.
using System.Data.Common;
using System.IO;
using Npgsql;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection
    {
        private string connectionString = string.Empty;
        internal NpgsqlConnection Connection;

        public string ConnectionString
        {
            get { return connectionString; }
            // This stub replaces the Npgsql connection without any check and drops an open one
            // unclosed, whereas System.Data.OleDb throws InvalidOperationException when the string
            // is set on an open connection.
            set
            {
                connectionString = value;
                Connection = new NpgsqlConnection(ToNpgsql(value));
            }
        }

        public ConnectionState State
        {
            get { return Connection == null ? ConnectionState.Closed : Connection.State; }
        }

        public void Open()
        {
            if (Connection == null)
            {
                throw new InvalidOperationException("ConnectionString is not set.");
            }
            Connection.Open();
        }

        public void Close()
        {
            // With no ConnectionString ever set, this throws NullReferenceException, whereas
            // OleDbConnection.Close on a closed connection does nothing.
            Connection.Close();
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(Connection.BeginTransaction());
        }

        private static string ToNpgsql(string oleDbConnectionString)
        {
            DbConnectionStringBuilder source = new DbConnectionStringBuilder();
            source.ConnectionString = oleDbConnectionString;
            NpgsqlConnectionStringBuilder target = new NpgsqlConnectionStringBuilder();
            if (Value(source, "Provider").IndexOf("Jet", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                target.Host = Environment.GetEnvironmentVariable("PGHOST") ?? "localhost";
                target.Database = Path.GetFileNameWithoutExtension(Value(source, "Data Source").Replace('\\', '/')).ToLowerInvariant();
                target.Username = Environment.GetEnvironmentVariable("PGUSER");
                target.Password = Environment.GetEnvironmentVariable("PGPASSWORD");
            }
            else
            {
                target.Host = Value(source, "Data Source");
                target.Database = Value(source, "Initial Catalog");
                target.Username = Value(source, "User ID");
                target.Password = Value(source, "Password");
            }
            return target.ConnectionString;
        }

        private static string Value(DbConnectionStringBuilder builder, string keyword)
        {
            object value;
            return builder.TryGetValue(keyword, out value) ? value.ToString() : string.Empty;
        }
    }

    public sealed class OleDbTransaction
    {
        internal readonly NpgsqlTransaction Transaction;

        internal OleDbTransaction(NpgsqlTransaction transaction)
        {
            Transaction = transaction;
        }

        public void Commit()
        {
            Transaction.Commit();
        }

        public void Rollback()
        {
            Transaction.Rollback();
        }
    }
}
