/*
 * Runs SQL through the ADO.NET provider named by the ConnectionString entry of the application
 * configuration. GetDv, RunSqlReturn and RunProc each call Open, run one command and Close in a
 * finally block, so a connection lives for one call. The cn and factory fields hold the objects of
 * the latest Open, so two overlapping calls on one instance would replace each other's.
 */
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Configuration;

namespace EvneTia.Db
{
    /// <summary>
    /// SqlDataBase 的摘要说明。
    /// </summary>
    public class SqlDataBase
    {
        //声明数据库链接对象
        private DbConnection cn;
        //声明数据库提供程序
        private DbProviderFactory factory;

        public SqlDataBase()
        {

        }

        #region  属性方法
        /// <summary>
        /// 打开数据库(Web.config 中名为 ConnectionString 的链接)
        /// </summary>
        public void Open()
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["ConnectionString"];
            // A missing ConnectionString entry leaves setting null and throws here.
            factory = DbProviderFactories.GetFactory(setting.ProviderName);
            cn = factory.CreateConnection();
            cn.ConnectionString = setting.ConnectionString;
            cn.Open();
        }

        /// <summary>
        /// 关闭数据库
        /// </summary>
        public void Close()
        {
            // The null check makes Close harmless before any Open.
            if (cn != null)
                cn.Close();
        }

        /// <summary>
        /// 取出DATAVIEW
        /// </summary>
        /// <param name="str_Sql">查询的SQL</param>
        /// <returns></returns>
        public DataView GetDv(string str_Sql)
        {
            Open();
            try
            {
                DbDataAdapter da = factory.CreateDataAdapter();
                da.SelectCommand = cn.CreateCommand();
                da.SelectCommand.CommandText = str_Sql;
                DataSet ds = new DataSet();
                da.Fill(ds);
                // Only the first result set is kept; the DataView stays usable after Close because
                // the DataSet holds the rows.
                return ds.Tables[0].DefaultView;
            }
            finally
            {
                Close();
            }
        }

        /// <summary>
        /// 返回一个值
        /// </summary>
        /// <param name="strSql">执行的SQL</param>
        /// <returns></returns>
        public string RunSqlReturn(string strSql)
        {
            Open();
            try
            {
                DbCommand cmd = cn.CreateCommand();
                cmd.CommandText = strSql;
                // ExecuteScalar gives null when no row comes back, and ToString then throws; a
                // DBNull value becomes an empty string.
                return cmd.ExecuteScalar().ToString();
            }
            finally
            {
                Close();
            }
        }

        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="procName">存储过程名</param>
        /// <param name="prams">参数</param>
        public void RunProc(string procName, SqlParameter[] prams)
        {
            Open();
            try
            {
                DbCommand cmd = cn.CreateCommand();
                cmd.CommandText = procName;
                cmd.CommandType = CommandType.StoredProcedure;
                foreach (SqlParameter parameter in prams)
                    cmd.Parameters.Add(parameter);
                cmd.ExecuteNonQuery();
            }
            finally
            {
                Close();
            }
        }

        /// <summary>
        /// 生成输入参数
        /// </summary>
        public SqlParameter MakeInParam(string ParamName, SqlDbType DbType, int Size, object Value)
        {
            SqlParameter param = new SqlParameter(ParamName, DbType, Size);
            param.Direction = ParameterDirection.Input;
            // Null becomes DBNull so the value goes as SQL NULL; SqlClient treats a null Value as
            // a parameter not supplied.
            param.Value = Value == null ? System.DBNull.Value : Value;
            return param;
        }
        #endregion
    }
}
