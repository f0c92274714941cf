/*
 * Manages personal albums in the User_Special table and the song list kept in each album. Listing
 * methods build SQL text, pass ids through SqlId and names through SqlText before concatenating
 * them, and return a DataView from GetDv. The three top-N lists all require Info=1 and differ only
 * in their isgood filter and sort order. Dv_User_MusicList reads an album's music column, keeps
 * only its digits and commas, and uses the result as an IN list against v_user_musiclist. Changes
 * go through stored procedures via RunProc, and each one turns any exception into false.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;

namespace EvneTia.Db
{
	/// <summary>
    /// MusicUser_Special 的摘要说明。
	/// </summary>
	public class MusicUser_Special: SqlDataBase
	{
		public MusicUser_Special()
		{
		}

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="strValue">字符串</param>
        /// <returns></returns>
        private static string SqlText(string strValue)
        {
            // Doubles every single quote so the value can sit inside a '...' literal: O'Neil
            // becomes O''Neil. Null stays null, and C# concatenation turns null into an empty
            // string, so the query then compares against ''.
            return strValue == null ? null : strValue.Replace("'", "''");
        }

        /// <summary>
        /// 取得数字ID
        /// </summary>
        /// <param name="strValue">ID</param>
        /// <returns></returns>
        private static string SqlId(string strValue)
        {
            int intValue;
            // Returns the canonical int text or "0" for null, empty, non-numeric or overflowing
            // input, so the query always receives a plain integer.
            return int.TryParse(strValue, out intValue) ? intValue.ToString() : "0";
        }

        /// <summary>
        /// 得到个人专辑数据表(按时间排序)
        /// </summary>
        /// <returns></returns>
        public System.Data.DataView Dv_UserSpecial()
        {
            // Only albums with isgood=1 are listed, newest adddate first, with an extra intros
            // column that holds the first 200 characters of intro.
            return GetDv("select *,left(intro,200) as intros from User_Special where isgood =1 order by adddate desc");
        }
        
        /// <summary>
        /// 得到个人专辑数据表 用户名查询
        /// </summary>
        /// <param name="strUserName">用户名</param>
        /// <returns></returns>
        public System.Data.DataView Dv_UserSpecial(string strUserName)
        {
            // Exact username match, with the newest id first.
            return GetDv("select * from User_Special where username ='" + SqlText(strUserName) + "' order by id desc");
        }

        /// <summary>
        /// 得到个人专辑数据表 id查询
        /// </summary>
        /// <param name="strId">专辑ID</param>
        /// <returns></returns>
        public System.Data.DataView Dv_SearchUserSpecial(string strId)
        {
            // A non-numeric id becomes id=0 rather than an error.
            return GetDv("select * from User_Special where id =" + SqlId(strId));
        }

        /// <summary>
        /// 得到个人专辑数据表  热门 
        /// </summary>
        /// <param name="intTop">下载前数量</param>
        /// <returns></returns>
        public System.Data.DataView Dv_UserSpecial_ReMen(int intTop)
        {
            // intTop is an int, so only digits reach the SQL; 0 gives an empty view. Popular
            // albums are ranked by hits, which Change_UserSpecial_hits increases.
            return GetDv("select top " + intTop + " * from User_Special where Info=1 order by hits desc");
        }

        /// <summary>
        /// 得到个人专辑数据表  推荐 
        /// </summary>
        /// <param name="intTop">下载前数量</param>
        /// <returns></returns>
        public System.Data.DataView Dv_UserSpecial_TuiJian(int intTop)
        {
            // Recommended albums are isgood=1; the list below takes the isgood=0 rows, so the two
            // views never share an album.
            return GetDv("select top " + intTop + " * from User_Special where Info=1 and isgood=1 order by adddate desc");
        }

        /// <summary>
        /// 得到个人专辑数据表  更新 
        /// </summary>
        /// <param name="intTop">下载前数量</param>
        /// <returns></returns>
        public System.Data.DataView Dv_UserSpecial_GengXin(int intTop)
        {
            // Same Info=1 filter and adddate ordering as the recommended list, restricted to
            // albums not marked good.
            return GetDv("select top " + intTop + " * from User_Special where Info=1 and isgood=0 order by adddate desc");
        }

        /// <summary>
        /// 个人专辑歌曲表
        /// </summary>
        /// <param name="strSpecialId"></param>
        /// <returns></returns>
        public System.Data.DataView Dv_User_MusicList(string strSpecialId)
        {
            // The music column holds the album's song ids as text and is fetched as a single
            // value.
            string strSql = RunSqlReturn("select music from user_special where Id=" + SqlId(strSpecialId));
            // Every character that is not a digit or a comma is removed, so "12, 7;x,30" becomes
            // "12,7,30".
            strSql = Regex.Replace(strSql, "[^0-9,]", "");
            // An empty column would produce "in ()", which is not valid SQL; substituting 0 keeps
            // the query well formed.
            if (strSql.Length == 0) { strSql = "0"; }
            return GetDv("select * from v_user_musiclist where musicid in (" + strSql + ")");
        }


        /// <summary>
        /// 增加个人专辑表
        /// </summary>
        /// <param name="strSClassid">类别</param>
        /// <param name="strUserName">用户名</param>
        /// <param name="strName">专辑名</param>
        /// <param name="strPic">图片</param>
        /// <param name="strIntro">简介</param>
        /// <returns></returns>
        public bool Add_UserSpecial(string strSClassid, string strUserName, string strName, string strPic, string strIntro)
        {
            // SClassid is declared Int here, while Change_UserSpecial declares the same field as
            // VarChar of length 50.
            System.Data.SqlClient.SqlParameter[] parameters =
			{
				MakeInParam("@SClassid", SqlDbType.Int, 4 ,strSClassid),
				MakeInParam("@UserName", SqlDbType.VarChar, 50 ,strUserName),
				MakeInParam("@name", SqlDbType.VarChar, 100 ,strName),
				MakeInParam("@pic", SqlDbType.VarChar, (500) ,strPic),
				MakeInParam("@intro", SqlDbType.VarChar, 5000 ,strIntro)
			};
            // Any exception from RunProc becomes false; true only means the procedure call
            // returned.
            try
            {
                RunProc("Up_AddUser_Special", parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// 修改个人专辑表（普通）
        /// </summary>
        /// <param name="strId">id</param>
        /// <param name="strSClassid">类别</param>
        /// <param name="strUserName">用户名</param>
        /// <param name="strName">专辑名</param>
        /// <param name="strPic">图片</param>
        /// <param name="strIntro">简介</param>
        /// <returns></returns>
        public bool Change_UserSpecial(string strId, string strSClassid, string strUserName, string strName, string strPic, string strIntro)
        {
            // The album row is selected by @id; the other five values match the shape used by
            // Add_UserSpecial.
            System.Data.SqlClient.SqlParameter[] parameters =
			{
				MakeInParam("@id", SqlDbType.Int, 4 ,strId),
				MakeInParam("@SClassid", SqlDbType.VarChar, 50 ,strSClassid),
				MakeInParam("@UserName", SqlDbType.VarChar, 50 ,strUserName),
				MakeInParam("@name", SqlDbType.VarChar, 100 ,strName),
				MakeInParam("@pic", SqlDbType.VarChar, (500) ,strPic),
				MakeInParam("@intro", SqlDbType.VarChar, 5000 ,strIntro)
			};
            try
            {
                RunProc("Up_ChangeUser_Special", parameters);
                return true;
            }
            catch
            {
                return false;
            }

        }


        /// <summary>
        /// 修改个人专辑表（专辑中暂时加入歌曲ID）
        /// </summary>
        /// <param name="strMuisc">歌曲ID</param>
        /// <param name="strId">专辑ID</param>
        /// <returns></returns>
        public bool Change_UserSpecial_Zj(string strMuisc,string strId)
        {
            // @Music is the text that Dv_User_MusicList later reads back, keeping only its digits
            // and commas, with a limit of 1000 characters.
            System.Data.SqlClient.SqlParameter[] parameters =
			{
				MakeInParam("@Music", SqlDbType.VarChar, 1000 ,strMuisc),
				MakeInParam("@Id", SqlDbType.Int, 4 ,strId)
			};
            try
            {
                RunProc("Up_ChangeUser_Special_Zj", parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 增加个人专辑人气
        /// </summary>
        /// <param name="strSpecialId">专辑ID</param>
        /// <returns></returns>
        public bool Change_UserSpecial_hits(string strSpecialId)
        {
            // Only the album id is sent; the hits column it affects is the sort key of
            // Dv_UserSpecial_ReMen.
            System.Data.SqlClient.SqlParameter[] parameters =
			{
				MakeInParam("@Id", SqlDbType.Int, 4 ,strSpecialId)
			};
            try
            {
                RunProc("Up_ChangeUser_Special_hits", parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 修改个人专辑推荐
        /// </summary>
        /// <param name="strId">ID</param>
        /// <param name="strIsGood">是否推荐</param>
        /// <returns></returns>
        public bool Change_UserSpecial_Tj(string strId, string strIsGood)
        {
            // IsGood is a Bit, and it decides whether the album appears in Dv_UserSpecial and
            // Dv_UserSpecial_TuiJian or in Dv_UserSpecial_GengXin.
            System.Data.SqlClient.SqlParameter[] parameters =
			{
				MakeInParam("@Id", SqlDbType.Int, 4 ,strId),
				MakeInParam("@IsGood", SqlDbType.Bit, 1 ,strIsGood)
			};
            try
            {
                RunProc("Up_ChangeUser_Special_Tj", parameters);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// 修改个人专辑反馈
        /// </summary>
        /// <param name="strId">Id</param>
        /// <param name="strInfo">是否反馈</param>
        /// <returns></returns>
        public bool Change_UserSpecial_Fb(string strId, string strInfo)
        {
            // Info is a Bit; every top-N list filters on Info=1, so setting it to 0 removes the
            // album from all three.
            System.Data.SqlClient.SqlParameter[] parameters =
			{
				MakeInParam("@Id", SqlDbType.Int, 4 ,strId),
				MakeInParam("@Info", SqlDbType.Bit, 1 ,strInfo)
			};
            try
            {
                RunProc("Up_ChangeUser_Special_Fb", parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 删除个人专辑
        /// </summary>
        /// <param name="strId">ID</param>
        /// <returns></returns>
        public bool Del_UserSpecial(string strId)
        {
            // Deletion is keyed by the album id alone.
            System.Data.SqlClient.SqlParameter[] parameters =
			{
				MakeInParam("@Id", SqlDbType.Int, 4 ,strId)
			};
            try
            {
                RunProc("Up_DelUser_Special", parameters);
                return true;
            }
            catch
            {
                return false ;
            
            }
        }
	}
}
