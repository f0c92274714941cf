/*
 * Shows the users table in an editable DataGrid. The edit, cancel, update and delete handlers each
 * set the grid's edit row, copy the grid's current page into curPage and rebind, so the grid stays
 * on the page being worked on.
 */
using System;
using System.Data; //Ado.net包
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using EvneTia.COMP;//标准类组件
using EvneTia.Db;//数据类组件

namespace EvneTia.WebEvneTia.Manage
{
	/// <summary>
	/// Tordenix_ManageUsers 的摘要说明。
	/// </summary>
	public class Tordenix_ManageUsers : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid MyDG;
		EvneTia.COMP.Controls ctrl=new EvneTia.COMP.Controls();
		MusicUsers MUsers=new MusicUsers();
		/// <summary>
		/// A new page object is created for each request, so this starts at 0 every time and only
		/// has meaning after a handler copies CurrentPageIndex into it.
		/// </summary>
		int curPage=0;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				BindGrid();
			}
		}

		private	void BindGrid()
		{
			ctrl.BindDataGrid(this.MyDG,"id","Users",curPage,30);
		}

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
			this.MyDG.ItemCreated += new System.Web.UI.WebControls.DataGridItemEventHandler(this.MyDG_ItemCreated);
			this.MyDG.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.MyDG_ItemCommand);
			this.MyDG.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.MyDG_CancelCommand);
			this.MyDG.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.MyDG_EditCommand);
			this.MyDG.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.MyDG_UpdateCommand);
			this.MyDG.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.MyDG_DeleteCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}


		#region DataGrid事件绑定
		private void MyDG_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			MyDG.EditItemIndex = e.Item.ItemIndex;
			curPage=MyDG.CurrentPageIndex;
			BindGrid();
		}
		private void MyDG_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			MyDG.EditItemIndex = -1;
			curPage=MyDG.CurrentPageIndex;
			BindGrid();
		}

		private void MyDG_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// In this grid cell 1 holds the user name, unlike the id in cell 0 of the song grids.
			string strUserName=e.Item.Cells[1].Text;
			MUsers.Del_Users(strUserName);
			MyDG.EditItemIndex = -1;
			curPage=MyDG.CurrentPageIndex;
			BindGrid();
		}

		private void MyDG_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// The edit row is cleared before the values are read. This works because they come
			// from e.Item, the row that was posted back, and the rebind comes last.
			MyDG.EditItemIndex = -1; 
			string strUserName=e.Item.Cells[1].Text;
			// Cells 2 to 7 are in edit mode, so each holds a TextBox as its first control.
			string strPassword=((TextBox)e.Item.Cells[2].Controls[0]).Text;
			string strSex=((TextBox)e.Item.Cells[3].Controls[0]).Text;
			string strEmail=((TextBox)e.Item.Cells[4].Controls[0]).Text;
			string strTel=((TextBox)e.Item.Cells[5].Controls[0]).Text;
			string strOicq=((TextBox)e.Item.Cells[6].Controls[0]).Text;
			string strInfo=((TextBox)e.Item.Cells[7].Controls[0]).Text;

            // The arguments follow the parameter order of Change_Users rather than the cell order,
            // so sex from cell 3 is passed fifth, after e-mail and phone.
            MUsers.Change_Users(strUserName,strPassword,strEmail,strTel,strSex,strOicq,strInfo);
			curPage=MyDG.CurrentPageIndex;
			BindGrid();
		}
		private void MyDG_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
		}

		/// <summary>
		/// Only ordinary rows get the hover colours and the delete confirmation on cell 9. A row in
		/// edit mode has the type EditItem and is skipped.
		/// </summary>
		private void MyDG_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			if((e.Item.ItemType==ListItemType.Item)||(e.Item.ItemType==ListItemType.AlternatingItem))
			{
				//栏目随鼠标变化而变化
				e.Item.Attributes["onMouseMove"]="javascript:this.bgColor='#E4EFFC';";
				e.Item.Attributes["onMouseOut"]="javascript:this.bgColor='#ffffff';";
				((LinkButton)e.Item.Cells[9].Controls[0]).Attributes.Add("onclick","return confirm('确认删除此项吗?');");    
                

			}
		}
		#endregion

	}

}
