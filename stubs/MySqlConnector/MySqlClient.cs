// Stand-in for MySqlConnector 0.61 (assembly MySqlConnector, namespace MySql.Data.MySqlClient), which
// Pomelo.EntityFrameworkCore.MySql 3.1.1 was built against and which is not served (2.x renamed its
// namespace). Only the types and members Pomelo calls, plus the ADO.NET overrides EF Core needs; the
// work is handed on to Oracle's MySql.Data (served), referenced under the extern alias OracleMySql.
extern alias OracleMySql;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using O = OracleMySql::MySql.Data.MySqlClient;

namespace MySql.Data.MySqlClient
{
    /// <summary>
    /// Each wrapper class holds a MySql.Data counterpart, named Inner or inner, and forwards its
    /// members to it. Connection strings pass through ToOracle before they reach the inner
    /// connection. Calls that can reach the server go through MySqlConnection.Run, so MySql.Data's
    /// exceptions surface as this namespace's MySqlException carrying the innermost error number.
    /// MySqlCommand keeps its own parameter list and copies it into the inner command just before
    /// each Prepare or execution, so parameters added after that copy take effect only at the next
    /// call.
    /// </summary>
    public enum MySqlGuidFormat
    {
        Default = 0,
        None = 1,
        Char36 = 2,
        Char32 = 3,
        Binary16 = 4,
        TimeSwapBinary16 = 5,
        LittleEndianBinary16 = 6,
    }

    // The server error numbers Pomelo tests for.
    public enum MySqlErrorCode
    {
        CommandTimeoutExpired = -1,
        ConnectionCountError = 1040,
        UnableToConnectToHost = 1042,
        AccessDenied = 1045,
        UnknownDatabase = 1049,
        LockWaitTimeout = 1205,
        LockDeadlock = 1213,
        XARBDeadlock = 1614,
    }

    public sealed class MySqlConnectionStringBuilder : DbConnectionStringBuilder
    {
        public MySqlConnectionStringBuilder() { }

        public MySqlConnectionStringBuilder(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public bool AllowUserVariables { get => Get("AllowUserVariables", false); set => Set("AllowUserVariables", value); }
        public bool UseAffectedRows { get => Get("UseAffectedRows", false); set => Set("UseAffectedRows", value); }
        public MySqlGuidFormat GuidFormat { get => Get("GuidFormat", MySqlGuidFormat.Default); set => Set("GuidFormat", value); }
        public bool OldGuids { get => Get("OldGuids", false); set => Set("OldGuids", value); }
        public bool TreatTinyAsBoolean { get => Get("TreatTinyAsBoolean", true); set => Set("TreatTinyAsBoolean", value); }
        public string Database { get => Get("Database", "", "InitialCatalog"); set => Set("Database", string.IsNullOrEmpty(value) ? null : value, "InitialCatalog"); }
        public bool Pooling { get => Get("Pooling", true); set => Set("Pooling", value); }
        public uint DefaultCommandTimeout { get => Get("DefaultCommandTimeout", 30u); set => Set("DefaultCommandTimeout", value); }
        public bool NoBackslashEscapes { get => Get("NoBackslashEscapes", false); set => Set("NoBackslashEscapes", value); }

        // Keys match whatever their spacing and case ("default command timeout" is DefaultCommandTimeout).
        internal string Find(params string[] names) =>
            Keys.Cast<string>().FirstOrDefault(k => names.Any(n => string.Equals(k.Replace(" ", ""), n, StringComparison.OrdinalIgnoreCase)));

        T Get<T>(string name, T defaultValue, params string[] aliases)
        {
            var key = Find(new[] { name }.Concat(aliases).ToArray());
            if (key == null)
                return defaultValue;
            var value = Convert.ToString(this[key]).Trim();
            if (typeof(T) == typeof(bool))
                return (T)(object)(value.Equals("true", StringComparison.OrdinalIgnoreCase) || value.Equals("yes", StringComparison.OrdinalIgnoreCase) || value == "1");
            if (typeof(T).IsEnum)
                return (T)Enum.Parse(typeof(T), value, true);
            return (T)Convert.ChangeType(value, typeof(T));
        }

        void Set(string name, object value, params string[] aliases)
        {
            string key;
            while ((key = Find(new[] { name }.Concat(aliases).ToArray())) != null)
                Remove(key);
            if (value != null)
                this[name] = value;
        }

        // The same settings as a connection string for MySql.Data, which rejects the keys it doesn't
        // know and talks latin1 unless told the character set.
        internal static string ToOracle(string connectionString)
        {
            var builder = new MySqlConnectionStringBuilder(connectionString);
            var oracle = new O.MySqlConnectionStringBuilder();
            foreach (string key in builder.Keys)
            {
                var name = key.Replace(" ", "").ToLowerInvariant();
                // GuidFormat and NoBackslashEscapes can be read through this builder but never
                // reach the server connection, so GUID storage and backslash escaping follow
                // MySql.Data's own behaviour and its OldGuids key, where MySqlConnector applies
                // them.
                if (name != "guidformat" && name != "nobackslashescapes")
                    oracle[key] = builder[key];
            }
            if (builder.Find("CharacterSet", "Charset") == null)
                oracle.CharacterSet = "utf8mb4";
            return oracle.ConnectionString;
        }
    }

    public sealed class MySqlException : DbException
    {
        public MySqlException(string message, int number, Exception innerException)
            : base(message, innerException)
        {
            Number = number;
        }

        public int Number { get; }

        // MySql.Data wraps the server's error (for example 1049, unknown database) of a failed open
        // in an outer exception: the innermost error that has a number is the one that counts.
        internal static MySqlException From(O.MySqlException exception)
        {
            var source = exception;
            for (var inner = exception.InnerException; inner != null; inner = inner.InnerException)
            {
                if (inner is O.MySqlException oracle && oracle.Number != 0)
                    source = oracle;
            }
            return new MySqlException(source.Message, source.Number, exception);
        }
    }

    public sealed class MySqlConnection : DbConnection
    {
        string connectionString;
        internal readonly O.MySqlConnection Inner = new O.MySqlConnection();

        public MySqlConnection()
        {
            Inner.StateChange += (sender, e) => OnStateChange(e);
        }

        public MySqlConnection(string connectionString)
            : this()
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get => connectionString ?? "";
            set
            {
                Inner.ConnectionString = string.IsNullOrEmpty(value) ? "" : MySqlConnectionStringBuilder.ToOracle(value);
                connectionString = value;
            }
        }

        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;

        public static void ClearPool(MySqlConnection connection) => O.MySqlConnection.ClearPool(connection.Inner);
        public static void ClearAllPools() => O.MySqlConnection.ClearAllPools();

        public MySqlConnection CloneWith(string connectionString) => new MySqlConnection(connectionString);

        public override void ChangeDatabase(string databaseName) => Run(() => { Inner.ChangeDatabase(databaseName); return 0; });
        public override void Open() => Run(() => { Inner.Open(); return 0; });
        public override void Close() => Inner.Close();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) =>
            new MySqlTransaction(this, Run(() => isolationLevel == IsolationLevel.Unspecified ? Inner.BeginTransaction() : Inner.BeginTransaction(isolationLevel)));

        protected override DbCommand CreateDbCommand() => new MySqlCommand { Connection = this };

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }

        internal static T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (O.MySqlException e)
            {
                throw MySqlException.From(e);
            }
        }
    }

    public sealed class MySqlTransaction : DbTransaction
    {
        readonly MySqlConnection connection;
        internal readonly O.MySqlTransaction Inner;

        internal MySqlTransaction(MySqlConnection connection, O.MySqlTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection => connection;
        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;

        public override void Commit() => MySqlConnection.Run(() => { Inner.Commit(); return 0; });
        public override void Rollback() => MySqlConnection.Run(() => { Inner.Rollback(); return 0; });

        /// <summary>
        /// Both async methods run the commit or rollback synchronously on the caller's thread and
        /// check the token only once, before starting, unlike MySqlConnector, whose async
        /// transaction calls use asynchronous I/O; an exception comes back inside a faulted task
        /// rather than being thrown.
        /// </summary>
        public Task CommitAsync(CancellationToken cancellationToken = default) => AsTask(Commit, cancellationToken);
        public Task RollbackAsync(CancellationToken cancellationToken = default) => AsTask(Rollback, cancellationToken);

        static Task AsTask(Action action, CancellationToken cancellationToken)
        {
            if (cancellationToken.IsCancellationRequested)
                return Task.FromCanceled(cancellationToken);
            try
            {
                action();
                return Task.CompletedTask;
            }
            catch (Exception e)
            {
                return Task.FromException(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class MySqlCommand : DbCommand
    {
        readonly O.MySqlCommand inner = new O.MySqlCommand();
        readonly MySqlParameterCollection parameters = new MySqlParameterCollection();
        MySqlConnection connection;
        MySqlTransaction transaction;

        public override string CommandText { get => inner.CommandText; set => inner.CommandText = value; }
        public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
        public override CommandType CommandType { get => inner.CommandType; set => inner.CommandType = value; }
        public override UpdateRowSource UpdatedRowSource { get => inner.UpdatedRowSource; set => inner.UpdatedRowSource = value; }
        public override bool DesignTimeVisible { get; set; }

        protected override DbConnection DbConnection
        {
            get => connection;
            set { connection = (MySqlConnection)value; inner.Connection = connection?.Inner; }
        }

        protected override DbTransaction DbTransaction
        {
            get => transaction;
            set { transaction = (MySqlTransaction)value; inner.Transaction = transaction?.Inner; }
        }

        protected override DbParameterCollection DbParameterCollection => parameters;
        protected override DbParameter CreateDbParameter() => new MySqlParameter();

        public override void Cancel() => inner.Cancel();
        public override void Prepare() => MySqlConnection.Run(() => { CopyParameters(); inner.Prepare(); return 0; });

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => MySqlConnection.Run(() => { CopyParameters(); return inner.ExecuteReader(behavior); });
        public override int ExecuteNonQuery() => MySqlConnection.Run(() => { CopyParameters(); return inner.ExecuteNonQuery(); });
        public override object ExecuteScalar() => MySqlConnection.Run(() => { CopyParameters(); return inner.ExecuteScalar(); });

        // MySql.Data takes only its own parameter type.
        void CopyParameters()
        {
            inner.Parameters.Clear();
            foreach (DbParameter parameter in parameters)
            {
                var copy = new O.MySqlParameter { ParameterName = parameter.ParameterName, Value = parameter.Value ?? DBNull.Value, Direction = parameter.Direction };
                if (!(parameter is MySqlParameter own) || own.HasDbType)
                    copy.DbType = parameter.DbType;
                if (parameter.Size > 0)
                    copy.Size = parameter.Size;
                inner.Parameters.Add(copy);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class MySqlParameter : DbParameter
    {
        DbType? dbType;

        public MySqlParameter() { }

        public MySqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        internal bool HasDbType => dbType.HasValue;

        /// <summary>
        /// An unset DbType reads as Object here whatever the Value holds, and CopyParameters then
        /// leaves the MySql.Data parameter's type unset; MySqlConnector instead infers DbType from
        /// the type of the Value.
        /// </summary>
        public override DbType DbType { get => dbType ?? DbType.Object; set => dbType = value; }
        public override void ResetDbType() => dbType = null;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = "";
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override int Size { get; set; }
    }

    public sealed class MySqlParameterCollection : DbParameterCollection
    {
        readonly List<DbParameter> items = new List<DbParameter>();

        public override int Count => items.Count;
        public override object SyncRoot => ((ICollection)items).SyncRoot;

        public override int Add(object value)
        {
            items.Add((DbParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (var value in values)
                Add(value);
        }

        public override void Clear() => items.Clear();
        public override bool Contains(object value) => items.Contains((DbParameter)value);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => items.GetEnumerator();
        public override int IndexOf(object value) => items.IndexOf((DbParameter)value);
        public override int IndexOf(string parameterName) => items.FindIndex(p => Bare(p.ParameterName) == Bare(parameterName));
        public override void Insert(int index, object value) => items.Insert(index, (DbParameter)value);
        public override void Remove(object value) => items.Remove((DbParameter)value);
        public override void RemoveAt(int index) => items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => items.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => items[index];
        protected override DbParameter GetParameter(string parameterName) => items[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) => items[index] = value;
        protected override void SetParameter(string parameterName, DbParameter value) => items[IndexOf(parameterName)] = value;

        static string Bare(string name) => (name ?? "").TrimStart('@', '?').ToLowerInvariant();
    }
}
