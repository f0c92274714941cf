/*
 * Shows the lyrics of the song whose id comes from the query string, turned into HTML line breaks,
 * in a label on the first request.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

// <history>
//		<auto>
//			<date>2002年12月3日 20:44 0.0</date>
//		</auto>
//	</history>
namespace EvneTia.WebEvneTia
{
	/// <summary>
	/// SongWords 的摘要说明。
	/// </summary>
	public class SongWords : System.Web.UI.Page
	{
		private EvneTia.Db.MusicList MList=new EvneTia.Db.MusicList();
		protected System.Web.UI.WebControls.Label lblSongWords;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack) //判断是否第一次调进这个页面
				ShowWords();
		}
	private void ShowWords()
			//显示歌词方法
		{
			// Each carriage return becomes a br tag so the lines break in HTML; in CRLF text the
			// following line feed stays and only renders as whitespace.
			string SongTxt=MList.GetSongWords(COMP.QueryString.GetId).Replace("\r","<br>"); //调用GetSongWords方法,替换到\r符号
			lblSongWords.Text=SongTxt;
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
