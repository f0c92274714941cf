/*
 * Page listing the specials saved by the signed-in user. For a signed-in user, every load rebinds
 * MyDL. On the first request, an id in the query string is first added with the flag "0", the same
 * value used when reading the list. Row commands named del delete the row whose id sits in the
 * item's Label1, then rebind.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using EvneTia.COMP;
using EvneTia.Db;

namespace EvneTia.WebEvneTia.User
{
	/// <summary>
	/// UserMusicSpecial 的摘要说明。
	/// </summary>
	public class UserMusicSpecial : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataList MyDL;
		Controls ctrl=new Controls();
		MusicUser_MusicSpecial MUMSpecial=new MusicUser_MusicSpecial();
		MusicList MList=new MusicList();
		public string strUserName;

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
			this.MyDL.ItemCommand += new System.Web.UI.WebControls.DataListCommandEventHandler(this.MyDL_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Binding runs on every load, postbacks included, so MyDL holds fresh data each
			// request. The delete handler rebinds again after removing a row.
			if(UserInfo.GetUserName!=null)
			{
				if(QueryString.GetId!=null && !IsPostBack)
					MUMSpecial.Add_UserSpecial(QueryString.GetId,UserInfo.GetUserName,"0");
				BindGrid();
				strUserName=UserInfo.GetUserName;
			}
			else
				Response.Redirect("../Default.aspx");
		}
		
		private void BindGrid()
		{
			ctrl.BindDataList(MyDL,MUMSpecial.Dv_V_UserMusicSpecial(UserInfo.GetUserName,"0"));
		}

		private void MyDL_ItemCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
		{
			// Label1 in the item template carries the record id. Any command other than del is
			// ignored.
			Label id=(Label)e.Item.FindControl("Label1");
			if(e.CommandName=="del")
			{
				MUMSpecial.Del_UserMusicSpecial(id.Text);
				BindGrid();
			}
		}
	}
}
