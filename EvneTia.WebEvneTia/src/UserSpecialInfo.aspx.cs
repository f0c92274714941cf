/*
 * Shows one user-made album whose id comes from the query string, with its header, song grid and
 * comment list. It also lets a logged-in visitor add a comment. BindGrid loads all three from the
 * same id and adds one hit on the first request. The comment button's handler calls BindGrid again
 * so the new comment appears.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using EvneTia.COMP;

// <history>
//		<auto>
//			<date>2002年11月26日 17:56 0.0</date>
//		</auto>
//	</history>
namespace EvneTia.WebEvneTia
{
	/// <summary>
	/// UserSpecialInfo 的摘要说明。
	/// </summary>
	public class UserSpecialInfo : System.Web.UI.Page
	{
		private Controls ctrl=new EvneTia.COMP.Controls();
		private EvneTia.Db.MusicUser_Special MSpecial=new EvneTia.Db.MusicUser_Special();
		private EvneTia.Db.MusicUser_MusicList MMList=new EvneTia.Db.MusicUser_MusicList();
		private EvneTia.Db.MusicList MList=new EvneTia.Db.MusicList();
		private EvneTia.Db.MusicUserVoice MUVoice=new EvneTia.Db.MusicUserVoice();
		
		public string strNClass;
		public string strName;

		protected System.Web.UI.WebControls.DataList MyDL;
		protected System.Web.UI.WebControls.DataGrid MyDG;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.DataList MyPingLun;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.Button Button2;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)  //not pagepost判断是否第一次调进这个页面
				BindGrid();
		}

		private void BindGrid()
		{
			string id=QueryString.GetSpecialId; //用QueryString得到专辑编号
			//点击率增加
			if(!IsPostBack)
				MSpecial.Change_UserSpecial_hits(id); 			
			System.Data.DataView dv=MSpecial.Dv_SearchUserSpecial(id);
			//绑定专辑名称
			strNClass=dv[0]["UserName"].ToString();
			strName=dv[0]["Name"].ToString();
		    //绑定Datalist1
			ctrl.BindDataList(MyDL,dv);
			//绑定datagrid1
			ctrl.BindDataGrid(MyDG,MSpecial.Dv_User_MusicList(id));
			//绑定评论
			ctrl.BindDataList(MyPingLun,MUVoice.Dv_Voice(QueryString.GetSpecialId));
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
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button2_Click(object sender, System.EventArgs e)
		{
			if (Object.Equals(EvneTia.COMP.UserInfo.GetUserName ,null))
				EvneTia.COMP.JScript.Alert("没有登陆！");
			else
				MUVoice.Add_Voice(EvneTia.COMP.UserInfo.GetUserName ,QueryString.GetSpecialId,TextBox1.Text);
			// Rebinding runs in both branches, so all three lists are refreshed after a comment is
			// added or after the not-logged-in alert.
			BindGrid();
		}
	}
}
