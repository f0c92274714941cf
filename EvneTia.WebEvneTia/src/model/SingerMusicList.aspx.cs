/*
 * Page listing the music of one NClass. On the first request it binds MyDl with the music for the
 * query-string NClass id. It then reads that NClass row to expose its name and id to the markup.
 * The list is bound even when no NClass row is found.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using EvneTia.COMP;
using EvneTia.Db;
namespace EvneTia.WebEvneTia.model
{
	/// <summary>
	/// SingerMusicList 的摘要说明。
	/// </summary>
	public class SingerMusicList : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataList MyDl;
		protected System.Web.UI.WebControls.Button Button1;

		public string strNClass="";
		public string strNClassid="";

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
		private Controls ctrl=new Controls();
		MusicList MList=new MusicList();
		MusicNClass MNClass=new MusicNClass();
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
				BindGrid();
		}
		private void BindGrid()
		{
			ctrl.BindDataList(MyDl,MList.Dv_MusicList_NClass(QueryString.GetNClassId));

			DataView dv=MNClass.Dv_NClass(QueryString.GetNClassId);
			// Both fields start as empty strings, so an unknown id renders blank text rather than
			// failing.
			if(dv.Count!=0)
			{
				strNClass=dv[0]["NClass"].ToString();
				strNClassid=dv[0]["NClassid"].ToString();
			}
		}

	}
}
