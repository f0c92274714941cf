/*
 * Builds the data-access layer for a music catalogue, with one class per table or view: admins,
 * classes, sub-classes, NClass rows, songs, specials, and per-user song and special lists. Each
 * class derives from SqlDataBase and uses its GetDv, RunSqlReturn, RunProc and MakeInParam
 * helpers. Reads are inline SQL text passed to GetDv and come back as a DataView, with text values
 * first run through SqlText.Str and id values through SqlText.Ids. Writes call named stored
 * procedures with typed parameters, and most of them turn any exception into a false return. None
 * of the classes declares fields of its own.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
namespace EvneTia.Db
{
    /// <summary>
    /// Shapes caller input before it is pasted into the SQL strings built below: Str is for values
    /// placed inside quotes, and Ids is for values placed bare in numeric comparisons or IN lists.
    /// </summary>
    internal static class SqlText
    {
        /// <summary>
        /// Doubles every single quote so the value stays one literal inside '...', so "O'Neil"
        /// becomes "O''Neil". Null returns null, and C# concatenation then inserts nothing, so the
        /// query compares against ''.
        /// </summary>
        public static string Str(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Returns the input unchanged only when every character is a digit, comma, space or
        /// hyphen, and otherwise returns the text NULL. For example, "12, 15" passes as is and
        /// yields "id in (12, 15)", while "12;x" or "" yields "id in (NULL)" or "id=NULL", which
        /// under standard NULL comparison match no row.
        /// </summary>
        public static string Ids(string strValue)
        {
            // Empty or null input has no id to use, so the NULL token replaces it.
            if (string.IsNullOrEmpty(strValue))
                return "NULL";
            // One character outside the allowed set rejects the whole string; no partial cleanup
            // is attempted.
            foreach (char c in strValue)
            {
                if ((c < '0' || c > '9') && c != ',' && c != ' ' && c != '-')
                    return "NULL";
            }
            return strValue;
        }
    }

	 // MusicAdmin
	public class MusicAdmin : SqlDataBase 
	{
        /// <summary>
        /// Handles admin accounts in the admin table: listing uses inline SQL, while add, password
        /// change and delete go through stored procedures keyed by user name.
        /// </summary>
        public MusicAdmin()
		{  }
		
		public DataView Dv_Admin() 
		{
			// Rows come newest first because they are ordered by id descending.
			return this.GetDv("select * from admin order by id desc");
        }

        /// <summary>
        /// Counts admin rows whose username and password both equal the given text, so 0 means no
        /// match. It is protected, so only subclasses can call it.
        /// </summary>
        protected int Dv_Admin(string strUid, string strPwd)
        {
            // RunSqlReturn yields the count as text and int.Parse turns it into a number; a
            // non-numeric result throws here rather than returning 0.
            return int.Parse(this.RunSqlReturn("select count(id) from admin where username='" + SqlText.Str(strUid) + "' and password='" + SqlText.Str(strPwd) + "'"));
        }
		/// <summary>
		/// Returns true when Up_Add_admin runs without an exception and false on any exception,
		/// whatever its cause, so the caller never sees the error.
		/// </summary>
		public bool Add_Admin(string strUserName, string strPassWord)
        {
            // Both values go as VarChar parameters of size 50 rather than being pasted into SQL,
            // so no quote doubling is applied here.
            SqlParameter[] parm = new SqlParameter[2] { MakeInParam("@Username", SqlDbType.VarChar,50, strUserName), MakeInParam("@Password", SqlDbType.VarChar,50, strPassWord) };
            try
			{
                RunProc("Up_Add_admin", parm);
                return true;
			}
			catch
			{
                return false;
			}
        }

        /// <summary>
        /// Uses the same parameters and the same true/false contract as Add_Admin, sent to
        /// Up_Change_admin.
        /// </summary>
        public bool Change_Admin(string strUserName, string strPassWord)
        {
            SqlParameter[] parm = new SqlParameter[2] { MakeInParam("@Username", SqlDbType.VarChar,50, strUserName), MakeInParam("@Password", SqlDbType.VarChar,50, strPassWord) };
            try
            {
                RunProc("Up_Change_admin", parm);
                return true;
            }
            catch
            {
                return false;
            }
        }

		/// <summary>
		/// Sends only the user name to Up_Del_admin. True means the call raised no exception, which
		/// does not show that a row existed.
		/// </summary>
		public bool Del_Admin(string strUserName)
		{
			SqlParameter[] parm=new SqlParameter[1]
			{
				MakeInParam("@Username",SqlDbType.VarChar,50,strUserName)
			};
			
			try
			{
				RunProc("Up_Del_admin",parm);
                return true;
			}
			catch
			{
                return false ;
			}
		}





    }

    // MusicClass
    public class MusicClass : SqlDataBase
    {
        /// <summary>
        /// Handles top-level categories in the Class table: listing is ordered by classid
        /// descending, and add, rename and delete go through stored procedures.
        /// </summary>
        public MusicClass()
		{}
		public DataView Dv_Class()
		{
			return this.GetDv("select * from Class order by classid desc");
		}

        public bool Add_Class(string strClassName)
        {
            SqlParameter[] parm = new SqlParameter[1] { MakeInParam("@ClassName", SqlDbType.VarChar, 50, strClassName) };
            try
            {
                RunProc("Up_Add_Class", parm);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Change_Class(string strClassId, string strClassName)
        {
            // The id arrives as a string but is declared SqlDbType.Int with size 4, and it is
            // handed to the parameter helper as that string.
            SqlParameter[] parm = new SqlParameter[] { MakeInParam("@ClassId", SqlDbType.Int, 4, strClassId),MakeInParam("@ClassName", SqlDbType.VarChar, 50, strClassName) };
            try
            {
                RunProc("Up_Change_Class", parm);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Any exception from Up_Del_Class, whatever its cause, comes back as false.
        /// </summary>
        public bool Del_Class(string strClassId)
        {
            SqlParameter[] parm = new SqlParameter[1] { MakeInParam("@ClassId", SqlDbType.Int, 4, strClassId) };
            try
            {
                RunProc("Up_Del_Class", parm);
                return true;
            }
            catch
            {
                return false;
            }
        }

    }

    /// <summary>
    /// Handles songs in the MusicList table and the V_MusicList view. Most reads return newest
    /// first by id, and writes add, edit, flag, update hits and delete through stored procedures.
    /// </summary>
    public class MusicList : SqlDataBase
    {
        public MusicList()
		{}
		
		#region 音乐的一大类
		/// <summary>
		/// NClassId goes through SqlText.Ids, so an id like "7" gives "NClassId=7" and a
		/// non-numeric value gives "NClassId=NULL".
		/// </summary>
		public DataView Dv_MusicList_NClass(string strNClassId) 
		{
			return this.GetDv("select * from MusicList where NClassId="+SqlText.Ids(strNClassId)+" order by id desc");
        }
		#endregion
 
		/// <summary>
		/// str may be a comma list such as "3,8,21", giving "id in (3,8,21)"; results come from the
		/// V_MusicList view, not the table.
		/// </summary>
		public DataView Get_MusicList(string str) 
		{
			return this.GetDv("select * from V_MusicList where id in ("+SqlText.Ids(str)+") order by id desc");
        }

		public DataView Dv_MusicList() 
		{
			return this.GetDv("select * from MusicList order by id desc");
		}

        /// <summary>
        /// Reads one songwords value and replaces each "\r" with "&lt;br&gt;" so line breaks show
        /// in HTML, so "a\r\nb" becomes "a&lt;br&gt;\nb".
        /// </summary>
        public string GetSongWords(string strID)
        { 
            return this.RunSqlReturn("select songwords from musiclist where id=" + SqlText.Ids(strID)).Replace("\r", "<br>");
        }

		
		/// <summary>
		/// Reads one song by id from the view; an id rejected by Ids yields id=NULL and an empty
		/// view.
		/// </summary>
		public DataView Dv_V_MusicList_Dq(string strId) 
		{
			return this.GetDv("select * from V_MusicList where id="+SqlText.Ids(strId));
		}

        /// <summary>
        /// Matches a substring of MusicName, so "love" builds "like '%love%'". Str doubles quotes,
        /// but % and _ in the input still act as LIKE wildcards.
        /// </summary>
        public DataView Dv_SerrchMusicList(string strContent)
        {
            return this.GetDv("select * from V_MusicList where MusicName like '%"+SqlText.Str(strContent)+"%'");
        }

		
		/// <summary>
		/// This overload has no filter; the string overload below filters by SpecialId.
		/// </summary>
		public DataView Dv_V_MusicList() 
		{
			return this.GetDv("select * from V_MusicList order by id desc");
		}
        /// <summary>
        /// Returns the songs of one special, newest first.
        /// </summary>
        public DataView Dv_V_MusicList(string strSpecialId)
        {
            return this.GetDv("select * from V_MusicList where SpecialId="+SqlText.Ids(strSpecialId)+" order by id desc");
        }



        /// <summary>
        /// Runs the same IN-list lookup as Get_MusicList but on the MusicList table and with no
        /// ORDER BY, so row order is left to the database.
        /// </summary>
        public DataView GetMusicList(string strList)
        {
            return this.GetDv("select * from MusicList where id in (" + SqlText.Ids(strList) + ")");
        }


        /// <summary>
        /// intTop is an int and prints as digits, so 10 builds "select top 10". The extra name
        /// column holds the first 16 characters of MusicName, and only rows with IsGood=1 are
        /// returned, newest first.
        /// </summary>
        public DataView Dv_MusicList_Tuijian(int intTop)
        {
            return this.GetDv("select top " + intTop + " *,left(MusicName,16) as name from MusicList where IsGood=1 order by id desc");
        }

        /// <summary>
        /// Works like Dv_MusicList_Tuijian but orders by Hits descending, so the flagged songs with
        /// the highest Hits come first.
        /// </summary>
        public DataView Dv_MusicList_RMTuijian(int intTop)
        {
            return this.GetDv("select top " + intTop + " *,left(MusicName,16) as name from MusicList where IsGood=1 order by Hits desc");
        }

        /// <summary>
        /// Inserts through Up_Add_MusicList, then reads max(id) from musiclist and returns it as
        /// text. Neither call is inside a try, so unlike the bool methods an exception reaches the
        /// caller.
        /// </summary>
        public string AddMusicList(string strWma, string strMusicName, string strClassId, string strSClassId, string strNClassId, string strSpecialId)
        {
            SqlParameter[] parm ={
									MakeInParam("@Wma",SqlDbType.VarChar,1000,strWma),
									MakeInParam("@MusicName",SqlDbType.VarChar,200,strMusicName),
									MakeInParam("@ClassId",SqlDbType.Int,4,strClassId),
									MakeInParam("@SClassId",SqlDbType.Int,4,strSClassId),
									MakeInParam("@NClassId",SqlDbType.Int,4,strNClassId),
                                    MakeInParam("@SpecialId",SqlDbType.Int,4,strSpecialId)
                                    };
            RunProc("Up_Add_MusicList", parm);
            return this.RunSqlReturn("select max(id) from musiclist");

        }



        /// <summary>
        /// Edits every field of one song, including SongWords of up to 4000 characters; returns
        /// true only when Up_Change_MusicList raises no exception.
        /// </summary>
        public bool ChangeMusicList(string strID, string strWma, string strMusicName, string strClassId, string strSClassId, string strNClassId, string strSpecialId, string strSongWords)
        {
            SqlParameter[] parm ={
									MakeInParam("@ID",SqlDbType.Int,4,strID),
  									MakeInParam("@Wma",SqlDbType.VarChar,1000,strWma),
									MakeInParam("@MusicName",SqlDbType.VarChar,200,strMusicName),
									MakeInParam("@ClassId",SqlDbType.Int,4,strClassId),
									MakeInParam("@SClassId",SqlDbType.Int,4,strSClassId),
									MakeInParam("@NClassId",SqlDbType.Int,4,strNClassId),
                                    MakeInParam("@SpecialId",SqlDbType.Int,4,strSpecialId),
                                    MakeInParam("@SongWords",SqlDbType.VarChar,4000,strSongWords)
                                    };
            try
            {
                RunProc("Up_Change_MusicList", parm);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This two-string overload sets only the IsGood flag through Up_Change_MusicList_Tj,
        /// sending the passed string as a Bit parameter.
        /// </summary>
        public bool ChangeMusicList(string strId, string strIsGood)
        {
            SqlParameter[] parm ={
									MakeInParam("@Id",SqlDbType.Int,4,strId),
  									MakeInParam("@IsGood",SqlDbType.Bit,1,strIsGood)
                                };
            try
            {
                RunProc("Up_Change_MusicList_Tj", parm);
                return true;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Sends the song id to Up_Change_MusicList_hits; a failure is reported only as false.
        /// </summary>
        public bool ChangeMusicList_hits(string strId)
        {
            SqlParameter[] parm ={
									MakeInParam("@Id",SqlDbType.Int,4,strId)  									
                                };
            try
            {
                RunProc("Up_Change_MusicList_hits", parm);
                return true;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Deletes through Up_Del_MusicList and returns false on any exception.
        /// </summary>
        public bool DelMusicList(string strId)
        {
            SqlParameter[] parm ={
									MakeInParam("@Id",SqlDbType.Int,4,strId)
                                };
            try
            {
                RunProc("Up_Del_MusicList", parm);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    // MusicNClass
    public class MusicNClass : SqlDataBase
    {
        /// <summary>
        /// Handles NClass rows, which carry ClassId, SClassId, IsGood and Abcd columns; reads use
        /// inline SQL and writes use stored procedures.
        /// </summary>
        public MusicNClass()
		{}
		#region 音乐小类
		public DataView Dv_NClass() 
		{
			return this.GetDv("select * from NClass order by NClassId desc");
        }
        /// <summary>
        /// Runs a substring search on the nclass column, built the same way as Dv_SerrchMusicList.
        /// </summary>
        public DataView Dv_SerrchNClass(string strContent)
        {
            return this.GetDv("select * from NClass where nclass like '%" + SqlText.Str(strContent) + "%'");
        }

       /// <summary>
       /// Filters on NClassId, giving the NClass row for one id.
       /// </summary>
       public DataView Dv_NClass_Info(string strNClassId) 
		{
			return this.GetDv("select * from NClass where NClassId="+SqlText.Ids(strNClassId));
		}

         /// <summary>
         /// Despite the parameter name, this overload also filters on NClassId, so it returns the
         /// same rows as Dv_NClass_Info.
         /// </summary>
         public DataView Dv_NClass(string strClassId) 
		{
			return this.GetDv("select * from NClass where NClassId="+SqlText.Ids(strClassId));
		}

         /// <summary>
         /// Filters on both ClassId and SClassId; if Ids rejects either value, that test becomes
         /// =NULL and the view comes back empty.
         /// </summary>
         public DataView Dv_NClass(string strClassId,string strSClassId) 
		{
			return this.GetDv("select * from NClass where ClassId="+SqlText.Ids(strClassId)+" and SClassId="+SqlText.Ids(strSClassId));
		}

        /// <summary>
        /// Returns rows of one SClassId whose abcd equals the given text exactly, ordered by
        /// NClassId ascending rather than descending as elsewhere.
        /// </summary>
        public DataView Dv_NClassABC(string strSClassID, string strAbcd)
        {
            return this.GetDv("select * from NClass where SClassId=" + SqlText.Ids(strSClassID) + " and abcd ='" + SqlText.Str(strAbcd) + "' order by  NClassId asc"); 
        }

        /// <summary>
        /// Lists each distinct Abcd value once, sorted, from dbo.NClass.
        /// </summary>
        public DataView Dv_ABC()
        {
            return this.GetDv("select  distinct Abcd from dbo.NClass order by Abcd");
        }
		#endregion

        /// <summary>
        /// All three values are ints and print as digits, so (2, 5, 8) builds "top 8 ... ClassId=2
        /// and SClassId=5", limited to IsGood=1. There is no ORDER BY, so which rows fill the top
        /// is left to the database.
        /// </summary>
        public DataView Dv_NClass(int intClassId,int intSClassId,int intTop)
        {
            return this.GetDv("select top " + intTop + " * from NClass where IsGood=1 and ClassId=" + intClassId + " and SClassId=" + intSClassId);
        }

        /// <summary>
        /// Adds an NClass row through Up_Add_NClass with an Abcd value of up to 255 characters,
        /// returning false on any exception.
        /// </summary>
        public bool Add_NClass(string strNClass, string strClassId, string strSClassId, string strAbcd)
        {
            SqlParameter[] parm ={
									MakeInParam("@NClass",SqlDbType.VarChar,50,strNClass),
  									MakeInParam("@ClassId",SqlDbType.Int,4,strClassId),
									MakeInParam("@SClassId",SqlDbType.Int,4,strSClassId),
                                    MakeInParam("@Abcd",SqlDbType.VarChar,255,strAbcd)
                                };
            try
            {
                RunProc("Up_Add_NClass", parm);
                return true;
            }
            catch
            { return false; }
             
        }

        /// <summary>
        /// Takes the same fields as Add_NClass plus the NClassId of the row to change.
        /// </summary>
        public bool Change_NClass(string strNClassId, string strNClass, string strClassId, string strSClassId,string strAbcd)
        {
            SqlParameter[] parm ={
									MakeInParam("@NClassId",SqlDbType.Int,4,strNClassId),
									MakeInParam("@NClass",SqlDbType.VarChar,50,strNClass),
  									MakeInParam("@ClassId",SqlDbType.Int,4,strClassId),
									MakeInParam("@SClassId",SqlDbType.Int,4,strSClassId),
                                    MakeInParam("@Abcd",SqlDbType.VarChar,255,strAbcd)
                                };
            try
            {
                RunProc("Up_Change_NClass", parm);
                return true;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Sets IsGood for one NClass row as a Bit; Dv_NClass(int,int,int) returns only rows where
        /// IsGood=1.
        /// </summary>
        public bool Change_NClass_Tj(string strNClassId, string strIsGood)
        {
            SqlParameter[] parm ={
									MakeInParam("@NClassId",SqlDbType.Int,4,strNClassId),
									MakeInParam("@IsGood",SqlDbType.Bit,1,strIsGood)
                                };
            try
            {
                RunProc("Up_Change_NClass_Tj", parm);
                return true;
            }
            catch
            { return false; }
        }



        /// <summary>
        /// Deletes one NClass row and returns false on any exception.
        /// </summary>
        public bool Del_NClass(string strNClassId)
        {
            SqlParameter[] parm ={
									MakeInParam("@NClassId",SqlDbType.Int,4,strNClassId)
                                };
            try
            {
                RunProc("Up_Del_NClass", parm);
                return true;
            }
            catch
            { return false; }
        }
    }

    // MusicSClass
    public class MusicSClass : SqlDataBase
    {
        /// <summary>
        /// Handles SClass rows, which are selected by their Classid or SClassid.
        /// </summary>
        public MusicSClass()
		{}
		
		#region 音乐小类
		/// <summary>
		/// Always filters to classid 1, with the newest SClassId first.
		/// </summary>
		public DataView Dv_SClass() 
		{
			return this.GetDv("select * from SClass where classid =1 order by SClassId desc");
        }
        /// <summary>
        /// Despite the parameter name, the value is compared with Classid, so this returns the
        /// unsorted SClass rows of one class.
        /// </summary>
        public DataView Dv_SSClass(string strSClassId)
        {
            return this.GetDv("select * from SClass where Classid=" + SqlText.Ids(strSClassId));
        }
		/// <summary>
		/// Returns only the SClass column for one SClassid.
		/// </summary>
		public DataView Dv_SClass_name(string strSClassId) 
		{
            return this.GetDv("select SClass from SClass where SClassid=" + SqlText.Ids(strSClassId));
		}

        /// <summary>
        /// Uses the same filter as Dv_SSClass, ordered by SClassId descending.
        /// </summary>
        public DataView Dv_SClass(string strClassid)

        {
            return this.GetDv("select * from SClass where Classid=" + SqlText.Ids(strClassid) + " order by SClassId desc");
        }
		#endregion

        
        /// <summary>
        /// Adds an SClass under the given class id and returns false on any exception.
        /// </summary>
        public bool Add_SClass(string strSClass,string strClassId)
        {
            SqlParameter[] parm ={
									MakeInParam("@SClass",SqlDbType.VarChar,50,strSClass),
									MakeInParam("@ClassId",SqlDbType.Int,4,strClassId)
                                };
            try
            {
                RunProc("Up_Add_SClass", parm);
                return true;
            }
            catch
            {return false;}
        }

        /// <summary>
        /// Sends the SClassId with a new SClass name and ClassId to Up_Change_SClass.
        /// </summary>
        public bool Change_SClass(string strSClassId,string strSClass,string strClassId)
        {
            SqlParameter[] parm ={ 
									MakeInParam("@SClassId",SqlDbType.Int,4,strSClassId),
									MakeInParam("@SClass",SqlDbType.VarChar,50,strSClass),
									MakeInParam("@ClassId",SqlDbType.Int,4,strClassId) 
                                 };
            try
            {
                RunProc("Up_Change_SClass", parm);
                return true;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Deletes one SClass and returns false on any exception.
        /// </summary>
        public bool Del_SClass(string strSClassId)
        {
            SqlParameter[] parm ={
									MakeInParam("@SClassId",SqlDbType.Int,4,strSClassId)
                                 };
            try
            {
                RunProc("Up_Del_SClass", parm);
                return true;
            }
            catch
            { return false; }
        }
    }

    // MusicSpecial
    public class MusicSpecial : SqlDataBase
    {
        /// <summary>
        /// Handles specials in the Special table and the V_Special view, with search, IsGood flag
        /// and hits updates.
        /// </summary>
        public MusicSpecial()
		{}
		
		#region 音乐专辑
		/// <summary>
		/// Reads the table directly, while most other reads here use the V_Special view.
		/// </summary>
		public DataView Dv_Special() 
		{
			return this.GetDv("select * from Special order by SpecialId desc");
        }

        /// <summary>
        /// Reads one special by id from the view, unsorted.
        /// </summary>
        public DataView Dv_Special(string strSpecialid)
        {
            return this.GetDv("select * from V_Special where Specialid=" + SqlText.Ids(strSpecialid));
        }

        public DataView Dv_V_Special()
        {
            return this.GetDv("select * from V_Special order by SpecialId desc");
        }
		/// <summary>
		/// Uses the same filter as Dv_Special(string), plus ordering by SpecialId descending.
		/// </summary>
		public DataView Dv_V_Special_Zj(string strSpecial)
		{
			return this.GetDv("select * from V_Special where Specialid="+SqlText.Ids(strSpecial)+" order by SpecialId desc");
		}
        /// <summary>
        /// Returns the specials of one NClassId, newest first.
        /// </summary>
        public DataView Dv_V_Special(string strNClassId)
        {
            return this.GetDv("select * from V_Special where NClassId=" + SqlText.Ids(strNClassId) + " order by SpecialId desc");
        }

        /// <summary>
        /// Runs a substring search on name, so "rock" builds "name like '%rock%'".
        /// </summary>
        public DataView Dv_SearchSpecial(string strSpecial)
        {
            return this.GetDv("select * from V_Special where name like '%" + SqlText.Str(strSpecial) + "%'");
        }

        /// <summary>
        /// Reads flagged specials from the table with no row limit.
        /// </summary>
        public DataView Dv_Special_Tuijian()
        {
            return this.GetDv("select * from Special where IsGood=1 order by SpecialId desc");
        }

        /// <summary>
        /// Reads flagged specials from the view, capped at intTop rows, newest first.
        /// </summary>
        public DataView Dv_Special_Tuijian(int intTop)
        {
            return this.GetDv("select top " + intTop + " * from V_Special where IsGood=1 order by SpecialId desc");
        }

        /// <summary>
        /// Returns the latest intTop specials from the view regardless of IsGood.
        /// </summary>
        public DataView Dv_Special_New(int intTop)
        {
            return this.GetDv("select top " + intTop + " * from V_Special order by SpecialId desc");
        }
		#endregion
      

        public bool Add_Special(string strClassId,string strSClassId,string strNClassId,string strName,
            string strYuyan,string strGongsi,string strPic,string strIntro,string strTimes)
        {
            SqlParameter[] parm ={
									MakeInParam("@ClassId",SqlDbType.Int,4,strClassId),
									MakeInParam("@SClassId",SqlDbType.Int,4,strSClassId),
									MakeInParam("@NClassId",SqlDbType.Int,4,strNClassId),
									MakeInParam("@name",SqlDbType.VarChar,100,strName),
									MakeInParam("@Yuyan",SqlDbType.VarChar,100,strYuyan),
									MakeInParam("@Gongsi",SqlDbType.VarChar,100,strGongsi),
									MakeInParam("@Times",SqlDbType.VarChar,4000,strTimes),
									MakeInParam("@pic",SqlDbType.VarChar,500,strPic),
									MakeInParam("@intro",SqlDbType.VarChar,4000,strIntro)
                                 };
            try
            {
                RunProc("Up_Add_Special", parm);
                return true;
            }
            catch
            { return false; }
        }

        public bool Change_Special(string strSpecialId, string strClassId, string strSClassId, string strNClassId, string strName,
            string strYuyan, string strGongsi, string strPic, string strIntro,string strTimes)
        {
            SqlParameter[] parm ={
                                    MakeInParam("@SpecialId",SqlDbType.Int,4,strSpecialId),
									MakeInParam("@ClassId",SqlDbType.Int,4,strClassId),
									MakeInParam("@SClassId",SqlDbType.Int,4,strSClassId),
									MakeInParam("@NClassId",SqlDbType.Int,4,strNClassId),
									MakeInParam("@name",SqlDbType.VarChar,100,strName),
									MakeInParam("@Yuyan",SqlDbType.VarChar,100,strYuyan),
									MakeInParam("@Gongsi",SqlDbType.VarChar,100,strGongsi),
									MakeInParam("@Times",SqlDbType.VarChar,4000,strTimes),
									MakeInParam("@pic",SqlDbType.VarChar,500,strPic),
									MakeInParam("@intro",SqlDbType.VarChar,4000,strIntro)
                                 };
           try
            {
                RunProc("Up_Change_Special", parm);
                return true;
            }
            catch
            {return false;}
        }

        /// <summary>
        /// Sets IsGood as a Bit; Dv_Special_Tuijian reads only rows where IsGood=1.
        /// </summary>
        public bool Change_Special_Tj(string strSpecialId,string  strIsGood)
        {
            SqlParameter[] parm ={
                                    MakeInParam("@SpecialId",SqlDbType.Int,4,strSpecialId),
                                    MakeInParam("@IsGood",SqlDbType.Bit,1,strIsGood)
                                 };
            try
            {
                RunProc("Up_Change_Special_Tj", parm);
                return true;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Sends one special id to Up_Change_Special_hits and returns false on any exception.
        /// </summary>
        public bool Change_Special_hits(string strSpecialId)
        {
            SqlParameter[] parm ={
                                    MakeInParam("@SpecialId",SqlDbType.Int,4,strSpecialId) 									
                                 };
            try
            {
                RunProc("Up_Change_Special_hits", parm);
                return true;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Deletes one special and returns false on any exception.
        /// </summary>
        public bool Del_Special(string strSpecialId)
        {
            SqlParameter[] parm ={
									MakeInParam("@SpecialId",SqlDbType.Int,4,strSpecialId)
                                };
            try
            {
                RunProc("Up_Del_Special", parm);
                return true;
            }
            catch
            { return false; }
            
        }
    }

    // MusicUser_MusicList
    public class MusicUser_MusicList : SqlDataBase
    {
        /// <summary>
        /// Handles per-user song lists, read from the V_User_MusicList view.
        /// </summary>
        public MusicUser_MusicList()
		{}



        /// <summary>
        /// Links the song id to the user name through Up_AddUser_MusicList and returns false on any
        /// exception.
        /// </summary>
        public bool Add_UserMusic(string strMuisId, string strUserName)
        {
            SqlParameter[] parm ={
				MakeInParam("@MusicId",SqlDbType.Int,4,strMuisId),
				MakeInParam("@UserName",SqlDbType.VarChar,50,strUserName)
			};

            try
            {
                RunProc("Up_AddUser_MusicList", parm);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns all rows for one user name, with quotes doubled, newest Id first.
        /// </summary>
        public DataView Dv_V_UserMusic(string strUserName)
        {
            return this.GetDv("select * from V_User_MusicList where UserName='" + SqlText.Str(strUserName) + "' order by Id desc");
        }

        /// <summary>
        /// Keeps rows with specialId 0 as well as the given ids, so "4,9" builds "specialId
        /// in(0,4,9)". A rejected list builds "in(0,NULL)", which still matches the rows with 0.
        /// </summary>
        public DataView Dv_V_UserMusic(string strUserName,string strSpecial)
        {
            return this.GetDv("select * from V_User_MusicList where UserName='" + SqlText.Str(strUserName) + "' and specialId in(0," + SqlText.Ids(strSpecial) + ") order by Id desc");
        }

        /// <summary>
        /// Sends the id as a VarChar of up to 4000 characters, not as an Int as
        /// Del_UserMusicSpecial does; any exception gives false.
        /// </summary>
        public bool Del_UserMusic(string strId)
        {
            SqlParameter[] parm ={
				MakeInParam("@Id",SqlDbType.VarChar,4000,strId)	
			};
            try
            {
                RunProc("Up_DelUser_MusicList", parm);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    // MusicUser_MusicSpecial
    public class MusicUser_MusicSpecial : SqlDataBase
    {
        /// <summary>
        /// Handles user specials, read from two views chosen by the BS value.
        /// </summary>
        public MusicUser_MusicSpecial()
		{}

        /// <summary>
        /// Sends BS as an Int alongside the special id and user name.
        /// </summary>
        public bool Add_UserSpecial(string strSpecialId, string strUserName, string strBS)
        {
            SqlParameter[] parm ={
				MakeInParam("@SpecialId",SqlDbType.Int,4,strSpecialId),
				MakeInParam("@UserName",SqlDbType.VarChar,50,strUserName),
				MakeInParam("@BS",SqlDbType.Int,4,strBS)
			};
            try
            {
                RunProc("Up_AddUser_MusicSpecial", parm);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// When strBS is "0", this reads V_User_MusicSpecial by UserName ordered by Id; any other
        /// value, including null, reads V_UserBS_MusicSpecial by BSUserName ordered by BSId. Both
        /// branches compare BS as a quoted literal.
        /// </summary>
        public DataView Dv_V_UserMusicSpecial(string strUserName,string strBS)
        {
            if (strBS == "0")
            {
                return this.GetDv("select * from V_User_MusicSpecial where UserName='" + SqlText.Str(strUserName) + "' and BS='" + SqlText.Str(strBS) + "' order by Id desc");
            }
            else
            {
                return this.GetDv("select * from V_UserBS_MusicSpecial where BSUserName='" + SqlText.Str(strUserName) + "' and BS='" + SqlText.Str(strBS) + "' order by BSId desc");   
            }
        }


        /// <summary>
        /// Deletes one entry by Int id and returns false on any exception.
        /// </summary>
        public bool Del_UserMusicSpecial(string strId)
        {
            SqlParameter[] parm ={
				MakeInParam("@Id",SqlDbType.Int,4,strId)	
			};
            try
            {
                RunProc("Up_DelUser_MusicSpecial", parm);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
