/*
 * Music box page listing the songs saved by the signed-in user. On the first request it adds the
 * song whose id is in the query string, if there is one, and then binds DataList1 from the user's
 * saved list. Anonymous visitors are redirected home. The delete button collects the values of the
 * checked boxes across the list rows and removes them all in one call.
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
	/// UserMusicBox 的摘要说明。
	/// </summary>
	public class UserMusicBox : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button Button1;
		Controls ctrl=new Controls();
		MusicUser_MusicList MUMUsers=new MusicUser_MusicList();
		MusicList MList=new MusicList();
		protected System.Web.UI.WebControls.DataList DataList1;
		protected System.Web.UI.WebControls.Button btnDel;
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
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				// Adding before BindGrid makes the new song appear in the list shown by this same
				// request.
				if(UserInfo.GetUserName!=null)
				{
					if(QueryString.GetId!=null)
						MUMUsers.Add_UserMusic(QueryString.GetId,UserInfo.GetUserName);

					BindGrid();
					strUserName=UserInfo.GetUserName;
				}
				else
					Response.Redirect("../Default.aspx");
			}
		}
		
		private void BindGrid()
		{
			ctrl.BindDataList(DataList1,MUMUsers.Dv_V_UserMusic(UserInfo.GetUserName));
		}

		private void MyDG_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			String id = e.Item.Cells[0].Text;
			MUMUsers.Del_UserMusic(id);
			BindGrid();
		}
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			string del=string.Empty;
			// Builds a string with a leading comma. For example, checked values 3 and 7 give
			// ",3,7".
			for(int i=0;i<DataList1.Items.Count;i++)
			{
				// Each DataList item template must hold an HtmlInputCheckBox with id ckb;
				// otherwise the cast or the ckb.Checked read fails.
				HtmlInputCheckBox ckb=(HtmlInputCheckBox)DataList1.Items[i].FindControl("ckb");
				if(ckb.Checked)
					del+=","+ckb.Value;
			}

			if(del.Length==0)
			{
				JScript.Alert("请至少选择一首歌曲！");
				return;
			}
			else
			{
				// Remove(0,1) drops the leading comma, so ",3,7" becomes "3,7" for Del_UserMusic.
				// BindGrid then reloads the list so the deleted rows disappear.
				MUMUsers.Del_UserMusic(del.Remove(0,1));
				BindGrid();
			}


		}
	}

}
