/*
 * Reads and writes comment records in the UserVoice table, on top of the query and procedure
 * helpers inherited from SqlDataBase. Read methods build SQL text, run it through GetDv and return
 * a DataView sorted with the highest Id first. Write methods pack typed parameters with
 * MakeInParam and pass them, with a stored procedure name, to RunProc. Each write turns any
 * exception thrown inside its try into a false result, so callers learn whether it succeeded but
 * get no error detail.
 */
using System.Data;

namespace EvneTia.Db
{
	/// <summary>
    /// MusicUserVoice 的摘要说明。
	/// </summary>
	public class MusicUserVoice:SqlDataBase
	{
        public MusicUserVoice()
		{
		}

        /// <summary>
        /// 取得数字ID
        /// </summary>
        /// <param name="strValue">ID</param>
        /// <returns></returns>
        private static string SqlId(string strValue)
        {
            // Parses the text as an int and returns its canonical form, so " 12" becomes "12" and
            // "+7" becomes "7"; null, empty, non-numeric or out-of-range input such as
            // "99999999999" gives "0", so the concatenated query always receives a plain integer.
            int intValue;
            return int.TryParse(strValue, out intValue) ? intValue.ToString() : "0";
        }

        /// <summary>
        /// 取出评论
        /// </summary>
        /// <returns></returns>
        public System.Data.DataView Dv_Voice()
        {
            return GetDv("select * from UserVoice order by Id desc");
        }

        /// <summary>
        /// 取出评论
        /// </summary>
        /// <param name="strSpecialid">专辑ID</param>
        /// <returns></returns>
        public System.Data.DataView Dv_Voice(string strSpecialid)
        {
            // A non-numeric album id becomes Specialid=0, so the query returns only rows stored
            // under id 0 instead of failing.
            return GetDv("select * from UserVoice where Specialid="+SqlId(strSpecialid)+"  order by Id desc");
        }

        /// <summary>
        /// 增加评论
        /// </summary>
        /// <param name="strUserName">用户名</param>
        /// <param name="strSpecialid">专辑ID</param>
        /// <param name="strcontent">评论内容</param>
        /// <returns></returns>
        public bool Add_Voice(string strUserName, string strSpecialid, string strcontent)
        {
            // Unlike the read path, the album id is not run through SqlId and is handed over as
            // the raw string; the array is built before the try, so an exception from MakeInParam
            // reaches the caller instead of becoming false.
            System.Data.SqlClient.SqlParameter[] parameters =
			{
				MakeInParam("@UserName", SqlDbType.VarChar, 50 ,strUserName),
				MakeInParam("@Specialid", SqlDbType.Int, 4 ,strSpecialid),
				MakeInParam("@Content", SqlDbType.VarChar, 4000 ,strcontent)
			};
            // The catch has no filter, so true only means RunProc returned without throwing.
            try
            {
                RunProc("Up_Add_Voice", parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 修改评论
        /// </summary>
        /// <param name="strUserName">用户名</param>
        /// <param name="strSpecialid">专辑ID</param>
        /// <param name="strcontent">评论内容</param>
        /// <returns></returns>
        public bool Change_Voice(string strUserName, string strSpecialid, string strcontent)
        {
            // No comment id is passed, so which row changes is decided by Up_Change_Voice from the
            // user name and album id.
            System.Data.SqlClient.SqlParameter[] parameters =
			{
				MakeInParam("@UserName", SqlDbType.VarChar, 50 ,strUserName),
				MakeInParam("@Specialid", SqlDbType.Int, 4 ,strSpecialid),
				MakeInParam("@Content", SqlDbType.VarChar, 4000 ,strcontent)
			};
            try
            {
                RunProc("Up_Change_Voice", parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// 删除评论
        /// </summary>
        /// <param name="strid">评论ID</param>
        /// <returns></returns>
        public bool Del_Voice(string strid)
        {
            // Deletion is keyed by the comment id alone, passed as an Int parameter.
            System.Data.SqlClient.SqlParameter[] parameters =
			{
				MakeInParam("@id", SqlDbType.Int, 4 ,strid)
			};
            try
            {
                RunProc("Up_Del_Voice", parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }
	}
}
