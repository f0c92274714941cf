/*
 * Play page for one song. On the first request it raises the hit count for the query-string music
 * id and reads that song's row. It exposes the singer and song names, a path string built from the
 * wma column, and the lyrics for the markup to print.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using EvneTia.Db;
using EvneTia.COMP;
using System.Data.SqlClient;

namespace EvneTia.WebEvneTia
{
	/// <summary>
	/// music 的摘要说明。
	/// </summary>
	public class Music : System.Web.UI.Page
	{
		MusicList music=new MusicList();

		public string Singer="";
		public string SongName="";
		public string MusicPath="";
		public string SongWord="";
		public string strID="";
		
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
				Show();
		}
		public void Show()
		{
			string txtid=QueryString.GetMusicFile;
			
			// The hit is counted before the lookup, and it is counted even when no row matches the
			// id.
			music.ChangeMusicList_hits(txtid);
			DataView dv=music.Dv_V_MusicList_Dq(txtid);
			if(dv.Count!=0)
			{
				Singer=dv[0]["NClassName"].ToString();
				SongName=dv[0]["MusicName"].ToString();
				MusicPath="\"+url+\""+dv[0]["wma"].ToString();
				// Only carriage returns become <br>. The line feed of a CRLF pair stays in the
				// text, where HTML renders it as whitespace.
				SongWord=dv[0]["SongWords"].ToString().Replace("\r","<br>");
			}
			// Set outside the row check, so the id is echoed even when no song was found.
			strID=QueryString.GetMusicFile;
		}
	}
}
