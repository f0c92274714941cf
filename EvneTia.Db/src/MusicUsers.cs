/*
 * Reads and maintains accounts in the Users table. Name lookups and the login check build SQL text
 * from SqlText-escaped values and run it through GetDv or RunSqlReturn. Adding, changing and
 * deleting users pass typed parameters to stored procedures via RunProc, and each turns any
 * exception into false. Dv_Users has three overloads whose result depends on the argument count:
 * the forms with no argument and with one argument return a DataView, and the form with two
 * arguments returns a match count.
 */
using System;
using System.Data;

namespace EvneTia.Db
{
	/// <summary>
    /// MusicUsers 的摘要说明。
	/// </summary>
	public class MusicUsers:SqlDataBase
	{
		public MusicUsers()
		{
		}

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="strValue">字符串</param>
        /// <returns></returns>
        private static string SqlText(string strValue)
        {
            // Doubles each single quote so the value fits inside a '...' literal; null stays null
            // and is concatenated as an empty string.
            return strValue == null ? null : strValue.Replace("'", "''");
        }

        /// <summary>
        /// 得到个人数据表
        /// </summary>
        /// <returns></returns>
        public System.Data.DataView Dv_Users()
        {
            // Every user, with the highest Id first.
            return GetDv("select * from Users order by Id desc");
        }


        /// <summary>
        /// 个人数据表搜索
        /// </summary>
        /// <param name="strusername">用户名</param>
        /// <returns></returns>
        public System.Data.DataView Dv_Users(string strusername)
        {
            // Exact username match, with the highest Id first.
            return GetDv("select * from Users where username='" + SqlText(strusername) + "' order by Id desc");
        }

        #region 验证用户名和密码
        /// <summary>
        /// 验证用户名和密码
        /// </summary>
        /// <param name="strUid">用户名</param>
        /// <param name="strPwd">密码</param>
        /// <returns></returns>
        public int Dv_Users(string strUid,string strPwd)
        {
            // Counts the rows whose username and password both match, so 0 means no match, and
            // duplicate usernames can give more than 1. The scalar text is read with int.Parse,
            // and there is no try, so a database or parse error reaches the caller.
            return int.Parse(RunSqlReturn("select count(id) from Users where username='" + SqlText(strUid) + "' and password='" + SqlText(strPwd) + "'"));
        } 
        #endregion

        /// <summary>
        /// 增加用户
        /// </summary>
        /// <param name="strUserName">用户名</param>
        /// <param name="strpassword">密码</param>
        /// <param name="strEmail">邮箱</param>
        /// <param name="strTel">电话</param>
        /// <param name="strSex">性别</param>
        /// <param name="strOicq">OICQ</param>
        /// <param name="strInfo">介绍</param>
        /// <returns></returns>
        public bool Add_User(string strUserName,string strpassword,string strEmail,string strTel,string strSex,string strOicq,string strInfo)
        {
            // All seven values, including the free-text Info, are declared VarChar with a length
            // of 50.
            System.Data.SqlClient.SqlParameter[] parameters =
			{
				MakeInParam("@UserName", SqlDbType.VarChar, 50 ,strUserName),
				MakeInParam("@password", SqlDbType.VarChar, 50 ,strpassword),
				MakeInParam("@Email", SqlDbType.VarChar, 50 ,strEmail),
				MakeInParam("@Tel", SqlDbType.VarChar, 50 ,strTel),
				MakeInParam("@Sex", SqlDbType.VarChar, 50 ,strSex),
				MakeInParam("@Oicq", SqlDbType.VarChar, 50 ,strOicq),
				MakeInParam("@Info", SqlDbType.VarChar, 50 ,strInfo)
			};
            try
            {
                RunProc("Up_Add_Users", parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 修改用户
        /// </summary>
        /// <param name="strUserName">用户名</param>
        /// <param name="strpassword">密码</param>
        /// <param name="strEmail">邮箱</param>
        /// <param name="strTel">电话</param>
        /// <param name="strSex">性别</param>
        /// <param name="strOicq">OICQ</param>
        /// <param name="strInfo">介绍</param>
        /// <returns></returns>
        public bool Change_Users(string strUserName, string strpassword, string strEmail, string strTel, string strSex, string strOicq, string strInfo)
        {
            // No id is passed, and the parameter shape matches Add_User, so Up_Change_Users
            // decides which row changes from these values.
            System.Data.SqlClient.SqlParameter[] parameters =
			{
				MakeInParam("@UserName", SqlDbType.VarChar, 50 ,strUserName),
				MakeInParam("@password", SqlDbType.VarChar, 50 ,strpassword),
				MakeInParam("@Email", SqlDbType.VarChar, 50 ,strEmail),
				MakeInParam("@Tel", SqlDbType.VarChar, 50 ,strTel),
				MakeInParam("@Sex", SqlDbType.VarChar, 50 ,strSex),
				MakeInParam("@Oicq", SqlDbType.VarChar, 50 ,strOicq),
				MakeInParam("@Info", SqlDbType.VarChar, 50 ,strInfo)
			};
            try
            {
                RunProc("Up_Change_Users", parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="strUserName">用户名</param>
        /// <returns></returns>
        public bool Del_Users(string strUserName)
        {
            // Deletion is keyed by user name alone.
            System.Data.SqlClient.SqlParameter[] parameters =
			{
				MakeInParam("@Username", SqlDbType.VarChar, 50 ,strUserName)
			};
            try
            {
                RunProc("Up_Del_Users", parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }
	}
}
