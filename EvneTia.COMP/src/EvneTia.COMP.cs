/*
 * Helpers shared by Web Forms pages: binding DataViews to lists and grids, reading query-string
 * values and the login cookie, writing alert and window.open scripts, turning text into upper-case
 * initials, and saving static .htm pages from a template or a fetched URL. The paged grid binding
 * reads a whole table through SqlDataBase.GetDv and clamps the page index before handing the view
 * to the plain binder. Request, response and path access all go through HttpContext.Current, so
 * these members work only while a request is being served.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using EvneTia.Db;

namespace EvneTia.COMP
{
    // Controls 控件绑定
    public class Controls
    {
        public Controls()
        { }

        public void BindDataList(DataList dl, DataView dv)
        {
            dl.DataSource = dv;
            dl.DataBind();
        }

        public void BindDataGrid(DataGrid dg, DataView dv)
        {
            dg.DataSource = dv;
            dg.DataBind();
        }

        /// <summary>
        /// 按主键倒序绑定整张表，分页显示；页码超过最后一页时显示最后一页
        /// </summary>
        public void BindDataGrid(DataGrid dg, string strKey, string strTable, int intCurPage, int intPageSize)
        {
            // The whole table is read and the DataGrid pages it in memory; strTable and strKey go
            // into the SQL text as given.
            DataView dv = new SqlDataBase().GetDv("select * from " + strTable + " order by " + strKey + " desc");
            dg.AllowPaging = true;
            dg.PageSize = intPageSize;
            // Clamps to the last page that exists, so a grid left on a page whose rows were
            // deleted still binds. Example: 61 rows, size 30 give (61-1)/30 = 2, so page 5 becomes
            // 2; 0 rows give (0-1)/30 = 0 in C#, so page 0. intPageSize must be above zero.
            dg.CurrentPageIndex = Math.Min(intCurPage, Math.Max(0, (dv.Count - 1) / intPageSize));
            BindDataGrid(dg, dv);
        }

        public void BindDropDownList(DropDownList ddl, DataView dv, string strText, string strValue, string strSelected)
        {
            ddl.DataSource = dv;
            ddl.DataTextField = strText;
            ddl.DataValueField = strValue;
            // Bound first so the items exist when SelectedValue is set below; an empty strSelected
            // keeps the default selection.
            ddl.DataBind();
            if (strSelected != "")
                ddl.SelectedValue = strSelected;
        }

        public string GetText(TextBox txt)
        {
            return txt.Text.Trim();
        }
    }

    // QueryString 地址栏参数
    public class QueryString
    {
        private static string Get(string strName)
        {
            // Gives null when the parameter is absent, so each GetXxx property can return null.
            return HttpContext.Current.Request.QueryString[strName];
        }

        public static string GetId { get { return Get("Id"); } }
        public static string GetSpecialId { get { return Get("SpecialId"); } }
        public static string GetNClassId { get { return Get("NClassId"); } }
        public static string GetSClassId { get { return Get("SClassId"); } }
        public static string GetClassId { get { return Get("ClassId"); } }
        public static string GetSearchContent { get { return Get("content"); } }
        public static string GetSearchType { get { return Get("type"); } }
        public static string GetMusicFile { get { return Get("MusicFile"); } }
        public static string GetSpecialFile { get { return Get("SpecialFile"); } }
        public static string GetMusicPls { get { return Get("MusicPls"); } }
    }

    // UserInfo 用户验证
    public class UserInfo : MusicAdmin
    {
        public UserInfo()
        { }

        /// <summary>
        /// 登陆的会员名(cookie "username")，没有登陆为null
        /// </summary>
        public static string GetUserName
        {
            get
            {
                HttpCookie cookie = HttpContext.Current.Request.Cookies["username"];
                return cookie == null || cookie.Value == "" ? null : cookie.Value;
            }
        }

        public bool ValidUser(string strUid, string strPwd)
        {
            return new MusicUsers().Dv_Users(strUid, strPwd) > 0;
        }

        public bool ValidAdmin(string strUid, string strPwd)
        {
            // Dv_Admin is inherited from MusicAdmin; as in ValidUser, any result above zero counts
            // as a match.
            return Dv_Admin(strUid, strPwd) > 0;
        }
    }

    // JScript 客户端脚本
    public class JScript
    {
        public static void Alert(string strMessage)
        {
            HttpContext.Current.Response.Write("<script language=\"javascript\">alert('" + strMessage + "');</script>");
        }

        public static void OpenWebFormSize(string strUrl, string strWidth, string strHeight)
        {
            HttpContext.Current.Response.Write("<script language=\"javascript\">window.open('" + strUrl + "','','width=" + strWidth + ",height=" + strHeight + ",scrollbars=yes');</script>");
        }
    }

    // StringUtil 字符串和静态页
    public class StringUtil
    {
        public StringUtil()
        { }

        //GB2312 汉字区位码起点，对应拼音首字母
        private static readonly int[] SpellCodes = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
        private const string SpellLetters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// 取得首字母(大写)，汉字取拼音首字母
        /// </summary>
        public static string getSpells(string strText)
        {
            string strSpells = "";
            foreach (char c in strText)
            {
                byte[] b = Encoding.GetEncoding("gb2312").GetBytes(c.ToString());
                // Only characters that encode to two GB2312 bytes get a code (first byte × 256 +
                // second); one-byte characters such as ASCII get 0.
                int code = b.Length == 2 ? b[0] * 256 + b[1] : 0;
                // Walks down from the second-to-last start to the largest i with SpellCodes[i] <=
                // code; the last entry is only an upper bound, so 24 starts serve 23 letters. For
                // code 45300, i stops at 1 because 45253 <= 45300 < 45761, giving SpellLetters[1].
                int i = SpellCodes.Length - 2;
                while (i >= 0 && code < SpellCodes[i])
                    i--;
                // Codes below the first start leave i at -1, but the range test fails first so
                // SpellLetters is not indexed; those characters and any at or past the last entry
                // are kept, upper-cased.
                strSpells += code >= SpellCodes[0] && code < SpellCodes[SpellCodes.Length - 1] ? SpellLetters[i].ToString() : c.ToString().ToUpper();
            }
            return strSpells;
        }

        private static string MapPath(string strPath)
        {
            return HttpContext.Current.Server.MapPath(strPath);
        }

        private static void Save(string strFile, string strText)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(strFile));
            File.WriteAllText(strFile, strText, Encoding.UTF8);
        }

        /// <summary>
        /// 用模板生成静态页：strKeys 的每一项换成 strValues 的同位项，文件名为 strValues[0].htm
        /// </summary>
        public static void WriteFile(string strTemplate, string strOutputDir, string[] strKeys, string[] strValues)
        {
            string strText = File.ReadAllText(MapPath(strTemplate), Encoding.UTF8);
            // Keys are replaced in array order, so a later key can also match text an earlier
            // value put in; strValues needs at least as many items as strKeys, and values {"12",
            // ...} with output dir "html/" give html/12.htm.
            for (int i = 0; i < strKeys.Length; i++)
                strText = strText.Replace(strKeys[i], strValues[i]);
            Save(MapPath(strOutputDir + strValues[0] + ".htm"), strText);
        }

        /// <summary>
        /// 取得页面 strUrl 的内容，保存为 strName.htm
        /// </summary>
        public static void WriteFile(string strName, string strUrl, string strOutputDir)
        {
            WebClient wc = new WebClient();
            wc.Encoding = Encoding.UTF8;
            Save(MapPath(strOutputDir + strName + ".htm"), wc.DownloadString(strUrl));
        }
    }
}
