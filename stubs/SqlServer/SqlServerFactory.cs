// Stand-in for SQL Server: an ADO.NET provider registered in App.config under its own invariant
// name. It hands the program's T-SQL to MariaDB through MySqlConnector and rewrites only what
// MariaDB lacks (TOP n, [name], isnull(, + joining strings). The program does not know it is not
// SQL Server.
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace SqlServerReplacement
{
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        public override DbConnection CreateConnection() { return new Connection(); }
        public override DbCommand CreateCommand() { return new Command(); }
        /// <summary>
        /// This gives a MySqlParameter, not the SqlParameter that SqlClientFactory returns.
        /// </summary>
        public override DbParameter CreateParameter() { return new MySqlParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new DataAdapter(); }
        public override DbCommandBuilder CreateCommandBuilder() { return new CommandBuilder(); }
    }

    internal sealed class Connection : DbConnection
    {
        internal readonly MySqlConnection Inner = new MySqlConnection();

        public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        /// <summary>
        /// This reports the MariaDB server's version string, not a SQL Server version.
        /// </summary>
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Close() { Inner.Close(); }
        public override void Open() { Inner.Open(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new Command { Connection = this }; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    internal sealed class Command : DbCommand
    {
        private readonly MySqlCommand inner = new MySqlCommand();
        private Connection connection;

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = (Connection)value;
                inner.Connection = connection == null ? null : connection.Inner;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return inner.Transaction; }
            set { inner.Transaction = (MySqlTransaction)value; }
        }

        public override void Cancel() { inner.Cancel(); }
        /// <summary>
        /// This does nothing, while SqlCommand.Prepare creates a prepared version of the command on
        /// the server.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }
        public override int ExecuteNonQuery() { return Prepared().ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Prepared().ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Prepared().ExecuteReader(behavior); }

        private MySqlCommand Prepared()
        {
            inner.CommandText = CommandType == CommandType.Text ? TSql.Rewrite(CommandText) : CommandText;
            return inner;
        }
    }

    internal sealed class DataAdapter : DbDataAdapter
    {
        public event System.EventHandler<RowUpdatingEventArgs> RowUpdating;

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            RowUpdating?.Invoke(this, value);
        }
    }

    internal sealed class CommandBuilder : DbCommandBuilder
    {
        public CommandBuilder()
        {
            // Names are quoted with backticks, not with the [ and ] that SqlCommandBuilder uses.
            QuotePrefix = "`";
            QuoteSuffix = "`";
        }

        /// <summary>
        /// The body is empty, while SqlCommandBuilder copies the column's database type onto each
        /// generated parameter.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) { return "@p" + parameterOrdinal; }
        protected override string GetParameterName(string parameterName) { return "@" + parameterName; }
        protected override string GetParameterPlaceholder(int parameterOrdinal) { return "@p" + parameterOrdinal; }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            // Called with the old adapter while it is still set (to detach), and with the new one
            // before it is set (to attach).
            var replacement = (DataAdapter)adapter;
            if (adapter == DataAdapter)
                replacement.RowUpdating -= Updating;
            else
                replacement.RowUpdating += Updating;
        }

        private void Updating(object sender, RowUpdatingEventArgs e)
        {
            RowUpdatingHandler(e);
        }
    }
}
