/*
 * Lists administrator accounts from MAdmin.Dv_Admin in a DataGrid. The UserName and Password boxes
 * add an account, and the grid commands change or delete one. Rows are identified by the user name
 * in column 1, which the update and delete handlers read as plain text before calling MAdmin, and
 * each handler reloads the whole list afterward.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using EvneTia.Db;
using EvneTia.COMP;

namespace EvneTia.WebEvneTia.Manage
{
	/// <summary>
	/// Tordenix_ManageAdmin 的摘要说明。
	/// </summary>
	public class Tordenix_ManageAdmin : System.Web.UI.Page
	{
		Controls ctrl=new Controls();
		MusicAdmin MAdmin=new MusicAdmin();
		protected System.Web.UI.WebControls.Button Button1;
	
	
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.TextBox UserName;
		protected System.Web.UI.WebControls.DataGrid MyDG;
		protected System.Web.UI.WebControls.TextBox Password;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!IsPostBack)
			{
				BindGrid();
			}
		}
		void BindGrid()
		{
			ctrl.BindDataGrid(MyDG,MAdmin.Dv_Admin());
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
			this.MyDG.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.MyDG_CancelCommand);
			this.MyDG.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.MyDG_EditCommand);
			this.MyDG.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.MyDG_UpdateCommand);
			this.MyDG.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.MyDG_DeleteCommand);
			this.MyDG.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.MyDG_ItemDataBound);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Both box values are passed on without an empty check, then the list is reloaded.
			MAdmin.Add_Admin(ctrl.GetText(UserName),ctrl.GetText(Password));
			BindGrid();
		}

		private void MyDG_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			MyDG.EditItemIndex=e.Item.ItemIndex;
			BindGrid();
		}

		private void MyDG_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			MyDG.EditItemIndex=-1;
			BindGrid();
		}

		private void MyDG_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			MyDG.EditItemIndex=-1;	
			// Column 1 stays plain text in edit mode and serves as the key; the new value comes
			// from the TextBox that the edit row puts first in column 2.
			string ogUserName = e.Item.Cells[1].Text;
			string oNG = ((TextBox)e.Item.Cells[2].Controls[0]).Text;
			MAdmin.Change_Admin(ogUserName,oNG);
			BindGrid();
		}

		private void MyDG_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Inside this method, this local hides the UserName TextBox field.
			string UserName = e.Item.Cells[1].Text;
			MAdmin.Del_Admin(UserName);
			// Clearing the edit index after a removal stops it from landing on the row that moves
			// up.
			MyDG.EditItemIndex=-1;	
			BindGrid();
		}

		private void MyDG_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Column 4 must hold the delete LinkButton as its first control; the confirm script
			// returns false on cancel, so the delete postback does not happen.
			if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
			{
				e.Item.Attributes.Add("onMouseMove", "javascript:this.bgColor='#E4EFFC';");
				e.Item.Attributes.Add("onMouseOut", "javascript:this.bgColor='#ffffff';");
				((LinkButton)e.Item.Cells[4].Controls[0]).Attributes.Add("onclick","return confirm('确认删除此项吗?');");
			}
			
		}

	}
}
