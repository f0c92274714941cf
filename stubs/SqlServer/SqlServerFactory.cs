// Stand-in for SQL Server: a DbProviderFactory that hands the site's ADO.NET calls on to
// MariaDB through MySqlConnector. It keeps the callers' SQL, turns the T-SQL forms the site
// uses ("select top N", "dbo.") into MariaDB's, and binds SqlParameters of stored procedures
// by name. Only what EvneTia.Db.SqlDataBase calls is here.
using System.Data.Common;

namespace EvneTia.Stubs.SqlServer
{
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        public override DbConnection CreateConnection() { return new StandInConnection(); }

        public override DbDataAdapter CreateDataAdapter() { return new StandInDataAdapter(); }
    }

    /// <summary>Fills a DataSet from a StandInCommand.</summary>
    public sealed class StandInDataAdapter : DbDataAdapter
    {
    }
}
