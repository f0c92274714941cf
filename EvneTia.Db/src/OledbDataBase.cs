/*
 * Runs SQL against a Jet database file over OLE DB, opening a new connection for each call and
 * closing it in a finally block. The file path is the ConnectionString app setting mapped through
 * Server.MapPath of the current HttpContext, so calls need an active web request. The connection,
 * adapter, command and DataSet are instance fields that each call overwrites, so after a call they
 * hold that call's objects.
 */
using System.Data;
using System.Data.OleDb;
using System.Configuration;

namespace EvneTia.Db
{
    /// <summary>
    /// OledbDataBase 的摘要说明。
    /// </summary>
    public class OledbDataBase
    {
        //声明OLEDB链接对象
        private System.Data.OleDb.OleDbConnection cn;
        //声明Oledb数据适配器
        private OleDbDataAdapter oda;
        //声明Oledb执行命令
        private OleDbCommand cmd;
        //声明DataSet
        private DataSet ds;

        public OledbDataBase()
        {

        }

        #region  属性方法
       /// <summary>
        /// 打开数据库
        /// </summary>
        public void Open()
        {
            // MapPath turns the configured virtual path into a physical file path, which becomes
            // the Jet Data Source.
            string Connstr = System.Web.HttpContext.Current.Server.MapPath(ConfigurationSettings.AppSettings["ConnectionString"]);
            cn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Connstr + " ;user id=admin;password=");
            cn.Open();
        }

        /// <summary>
        /// 关闭数据库
        /// </summary>
        public void Close()
        {
            // The null check lets Close run before any Open has created a connection.
            if (cn != null)
                cn.Close();
        }

        /// <summary>
        /// 得到记录集
        /// </summary>
        /// <param name="str_Sql">查询的SQL</param>
        /// <returns></returns>
        public DataSet GetDs(string str_Sql)
        {
            // Open sits outside the try, so a failed open throws before Close runs; once the
            // connection is open, finally closes it even if Fill throws.
            Open();
            try
            {
                oda = new OleDbDataAdapter(str_Sql, cn);
                ds = new DataSet();
                oda.Fill(ds);
            }
            finally
            {
                Close();
            }
            // The DataSet is disconnected, so its data stays usable after the connection has
            // closed.
            return ds;
        }


        /// <summary>
        /// 取出DATAVIEW
        /// </summary>
        /// <param name="str_sql"></param>
        /// <returns></returns>
        public DataView mydv(string str_sql)
        {
            // Only the first result table is used.
            return GetDs(str_sql).Tables[0].DefaultView;
        }

       /// <summary>
        /// 执行一条SQL
        /// </summary>
        /// <param name="str_Sql">执行的SQL</param>
        public void RunSql(string str_Sql)
        {
            Open();
            try
            {
                // The statement runs on the connection just opened, and finally closes it whether
                // or not execution throws.
                cmd = new OleDbCommand(str_Sql, cn);
                cmd.ExecuteNonQuery();
            }
            finally
            {
                Close();
            }
        }

     
        /// <summary>
        /// 返回一个值
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public string RunSqlReturn(string strSql)
        {
            Open();
            string Sqlresult;
            try
            {
                cmd = new OleDbCommand(strSql, cn);
                // ExecuteScalar yields the first column of the first row; a DBNull value gives an
                // empty string after ToString.
                Sqlresult = (cmd.ExecuteScalar().ToString());
            }
            finally
            {
                Close();
            }
            return Sqlresult;
        }



        #endregion



    }
}
