// Stand-in for System.Data.OleDb (see OleDbConnection.cs). A stored procedure runs as
// `select * from NAME(<Input parameters in order>)`; each Output / InputOutput parameter takes the first row's
// column of its name (leading @ and spaces dropped, case ignored), DBNull where NULL. `?` markers in Text
// commands are positional parameters. OleDbType maps to DbType and the value is converted to it.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text;
using Npgsql;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        SmallInt = 2,
        Integer = 3,
        Double = 5,
        Char = 129,
        VarChar = 200
    }

    public sealed class OleDbParameter
    {
        internal readonly string ParameterName;
        internal readonly OleDbType DataType;

        /// <summary>
        /// The size argument is ignored in this stub, unlike System.Data.OleDb, whose constructor
        /// stores it in the parameter's Size property.
        /// </summary>
        public OleDbParameter(string name, OleDbType dataType, int size)
        {
            ParameterName = name;
            DataType = dataType;
            Direction = ParameterDirection.Input;
        }

        public ParameterDirection Direction { get; set; }

        public object Value { get; set; }

        internal bool IsInput
        {
            get { return Direction == ParameterDirection.Input || Direction == ParameterDirection.InputOutput; }
        }

        internal NpgsqlParameter ToNpgsql(string name)
        {
            DbType dbType = DbType.String;
            Type type = typeof(string);
            switch (DataType)
            {
                case OleDbType.SmallInt: dbType = DbType.Int16; type = typeof(short); break;
                case OleDbType.Integer: dbType = DbType.Int32; type = typeof(int); break;
                case OleDbType.Double: dbType = DbType.Double; type = typeof(double); break;
            }
            NpgsqlParameter parameter = new NpgsqlParameter(name, dbType);
            parameter.Value = Value == null || Value is DBNull ? DBNull.Value : Convert.ChangeType(Value, type, CultureInfo.InvariantCulture);
            return parameter;
        }
    }

    /// <summary>
    /// This stub's collection is a plain generic list, unlike System.Data.OleDb, whose
    /// OleDbParameterCollection derives from DbParameterCollection.
    /// </summary>
    public sealed class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter Add(string name, OleDbType dataType, int size)
        {
            OleDbParameter parameter = new OleDbParameter(name, dataType, size);
            Add(parameter);
            return parameter;
        }
    }

    public sealed class OleDbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
            CommandType = CommandType.Text;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection) : this()
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public CommandType CommandType { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbTransaction Transaction { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public int ExecuteNonQuery()
        {
            if (CommandType != CommandType.StoredProcedure)
            {
                return Build().ExecuteNonQuery();
            }
            using (NpgsqlDataReader reader = Build().ExecuteReader())
            {
                FillOutputs(reader);
                return reader.RecordsAffected;
            }
        }

        public object ExecuteScalar()
        {
            if (CommandType != CommandType.StoredProcedure)
            {
                return Build().ExecuteScalar();
            }
            using (NpgsqlDataReader reader = Build().ExecuteReader())
            {
                return FillOutputs(reader) ? reader.GetValue(0) : null;
            }
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(Build().ExecuteReader(behavior));
        }

        internal NpgsqlCommand Build()
        {
            NpgsqlCommand command = new NpgsqlCommand();
            command.Connection = Connection == null ? null : Connection.Connection;
            command.Transaction = Transaction == null ? null : Transaction.Transaction;
            StringBuilder text = new StringBuilder();
            if (CommandType == CommandType.StoredProcedure)
            {
                List<string> names = new List<string>();
                foreach (OleDbParameter parameter in parameters)
                {
                    if (parameter.IsInput)
                    {
                        names.Add("@p" + command.Parameters.Count);
                        command.Parameters.Add(parameter.ToNpgsql("p" + command.Parameters.Count));
                    }
                }
                text.Append("select * from ").Append(CommandText).Append("(").Append(string.Join(", ", names)).Append(")");
            }
            else
            {
                bool quoted = false;
                foreach (char c in CommandText)
                {
                    quoted ^= c == '\'';
                    if (c == '?' && !quoted)
                    {
                        text.Append("@p").Append(command.Parameters.Count);
                        command.Parameters.Add(parameters[command.Parameters.Count].ToNpgsql("p" + command.Parameters.Count));
                    }
                    else
                    {
                        text.Append(c);
                    }
                }
            }
            command.CommandText = text.ToString();
            return command;
        }

        private bool FillOutputs(DbDataReader reader)
        {
            bool hasRow = reader.Read();
            foreach (OleDbParameter parameter in parameters)
            {
                if (parameter.Direction == ParameterDirection.Input)
                {
                    continue;
                }
                string name = parameter.ParameterName.Replace(" ", "").TrimStart('@');
                parameter.Value = DBNull.Value;
                for (int i = 0; hasRow && i < reader.FieldCount; i++)
                {
                    if (string.Equals(reader.GetName(i), name, StringComparison.OrdinalIgnoreCase))
                    {
                        parameter.Value = reader.GetValue(i);
                    }
                }
            }
            return hasRow;
        }
    }
}
