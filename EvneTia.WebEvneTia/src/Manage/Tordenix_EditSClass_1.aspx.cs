/*
 * Manages the subclasses under the class whose id comes from the query string, all in one
 * DataGrid. A text box and button add an entry, and the grid's edit, update, cancel and delete
 * commands change or remove rows. Every handler ends by calling BindGrid, which reloads the list
 * for that class id, so the grid shows the stored state after each change.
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
	/// Tordenix_EditSClass 的摘要说明。
	/// </summary>
	public class Tordenix_EditSClass_1 : System.Web.UI.Page
	{
		MusicSClass MSClass=new MusicSClass();
		Controls ctrl=new Controls();
		protected System.Web.UI.WebControls.DataGrid MyDG;
		protected System.Web.UI.WebControls.TextBox txtClass;
		protected System.Web.UI.WebControls.Button btnAdd;
	
	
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
			// The list is filtered by QueryString.GetClassId on every bind, so adds and updates
			// below stay within the same class.
			ctrl.BindDataGrid(MyDG,MSClass.Dv_SClass(QueryString.GetClassId));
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
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// An empty name is rejected with an alert, and the grid is not rebound.
			if(!"".Equals(ctrl.GetText(txtClass)))
			{
				MSClass.Add_SClass(ctrl.GetText(txtClass),QueryString.GetClassId);
				BindGrid();
			}
			else
			{
				JScript.Alert("请添加类别名称！");
			}
		}

		private void MyDG_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Puts the clicked row into edit mode; the rebind is needed for its editing text box
			// to appear.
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
			// Leaves edit mode before rebinding; e.Item is still the row created in edit mode, so
			// Cells[1] holds its TextBox as the first control.
			MyDG.EditItemIndex=-1;	
			// Column 0 is read as plain text, so it must stay a read-only column holding the
			// subclass id.
			string SClassId = e.Item.Cells[0].Text;
			string SClass = ((TextBox)e.Item.Cells[1].Controls[0]).Text;
			MSClass.Change_SClass(SClassId,SClass,QueryString.GetClassId);
			BindGrid();
		}

		private void MyDG_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string SClassId = e.Item.Cells[0].Text;
			MSClass.Del_SClass(SClassId);
			// The edit index is reset after a delete because an index kept from before would now
			// point at a different row.
			MyDG.EditItemIndex=-1;	
			BindGrid();
		}

		private void MyDG_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Only normal and alternating rows get hover colours and the delete prompt; header,
			// footer and the row in edit mode are skipped. Cells[3] must start with a LinkButton,
			// or the cast throws.
			if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
			{
				e.Item.Attributes.Add("onMouseMove", "javascript:this.bgColor='#E4EFFC';");
				e.Item.Attributes.Add("onMouseOut", "javascript:this.bgColor='#ffffff';");
				((LinkButton)e.Item.Cells[3].Controls[0]).Attributes.Add("onclick","return confirm('确认删除此项吗?');");
			}
		}

	}
}
