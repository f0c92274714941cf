// Stand-in for SQL Server: a command that rewrites the T-SQL the site sends into MariaDB's
// dialect and runs it through MySqlConnector. Stored procedure parameters come in as
// SqlParameters; each is bound by name with its value converted to its SqlDbType.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace EvneTia.Stubs.SqlServer
{
    public sealed class StandInCommand : DbCommand
    {
        private readonly MySqlCommand inner = new MySqlCommand();
        private readonly StandInParameters parameters = new StandInParameters();
        private StandInConnection connection;

        public StandInCommand(StandInConnection connection) { this.connection = connection; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get { return connection; } set { connection = (StandInConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        /// <summary>
        /// The transaction set here is kept but never handed to the inner MySqlCommand, unlike
        /// SqlCommand, which runs under the transaction it is given.
        /// </summary>
        protected override DbTransaction DbTransaction { get; set; }
        public override void Cancel() { inner.Cancel(); }
        /// <summary>
        /// Does nothing, while SqlCommand prepares the statement on the server.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new SqlParameter(); }

        public override int ExecuteNonQuery() { return Ready().ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Ready().ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Ready().ExecuteReader(behavior); }

        /// <summary>"select top N ..." becomes "select ... limit N"; "dbo." is dropped.</summary>
        public static string ToMariaDb(string sql)
        {
            sql = Regex.Replace(sql, @"\bdbo\.", "", RegexOptions.IgnoreCase);
            Match top = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return top.Success ? "select " + top.Groups[2].Value + " limit " + top.Groups[1].Value : sql;
        }

        private MySqlCommand Ready()
        {
            inner.Connection = connection.Inner;
            inner.CommandType = CommandType;
            // Text commands are rewritten by ToMariaDb before running; SqlCommand sends
            // CommandText unchanged.
            inner.CommandText = CommandType == CommandType.StoredProcedure ? CommandText : ToMariaDb(CommandText);
            inner.Parameters.Clear();
            foreach (SqlParameter p in parameters)
                inner.Parameters.AddWithValue(p.ParameterName, Convert(p));
            return inner;
        }

        private static object Convert(SqlParameter p)
        {
            object value = p.Value;
            if (value == null || value == DBNull.Value)
                return DBNull.Value;
            // Only Int and Bit keep a typed value and every other SqlDbType goes as a string,
            // whereas SqlClient sends the value as its SqlDbType.
            switch (p.SqlDbType)
            {
                case SqlDbType.Int: return System.Convert.ToInt32(value);
                case SqlDbType.Bit: return System.Convert.ToBoolean(value);
                default: return System.Convert.ToString(value);
            }
        }

        /// <summary>The command's SqlParameters, in the order they were added.</summary>
        private sealed class StandInParameters : DbParameterCollection
        {
            private readonly List<DbParameter> list = new List<DbParameter>();

            public override int Count { get { return list.Count; } }
            public override object SyncRoot { get { return list; } }
            public override int Add(object value) { list.Add((DbParameter)value); return list.Count - 1; }
            public override void AddRange(Array values) { foreach (object v in values) Add(v); }
            public override void Clear() { list.Clear(); }
            public override bool Contains(object value) { return list.Contains((DbParameter)value); }
            public override bool Contains(string value) { return IndexOf(value) >= 0; }
            public override void CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }
            public override IEnumerator GetEnumerator() { return list.GetEnumerator(); }
            public override int IndexOf(object value) { return list.IndexOf((DbParameter)value); }
            public override int IndexOf(string name) { return list.FindIndex(p => p.ParameterName == name); }
            public override void Insert(int index, object value) { list.Insert(index, (DbParameter)value); }
            public override void Remove(object value) { list.Remove((DbParameter)value); }
            public override void RemoveAt(int index) { list.RemoveAt(index); }
            public override void RemoveAt(string name) { list.RemoveAt(IndexOf(name)); }
            protected override DbParameter GetParameter(int index) { return list[index]; }
            protected override DbParameter GetParameter(string name) { return list[IndexOf(name)]; }
            protected override void SetParameter(int index, DbParameter value) { list[index] = value; }
            protected override void SetParameter(string name, DbParameter value) { list[IndexOf(name)] = value; }
        }
    }
}
