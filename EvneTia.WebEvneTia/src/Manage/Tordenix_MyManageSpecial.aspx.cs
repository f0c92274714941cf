/*
 * Lists user-submitted albums in a paged admin grid, with a delete button and a recommend toggle
 * on each row. Page_Load binds the grid only on the first request. After that, each command
 * handler does its work, copies DataGrid1.CurrentPageIndex into curPage and calls BindGrid, so the
 * change shows on the page being viewed. ItemCreated rewrites the pager text, and ItemDataBound
 * adds the hover colours, the delete confirmation and the recommend label that ItemCommand later
 * reads back.
 */
using System;
using System.Data; //Ado.net包
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using EvneTia.COMP;//标准类组件
using EvneTia.Db;//数据类组件

namespace EvneTia.WebEvneTia.Manage
{
	/// <summary>
	/// Tordenix_MyManageSpecial 的摘要说明。
	/// </summary>
	public class Tordenix_MyManageSpecial : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		/// <summary>
		/// Zero on every new request. Handlers set it from the grid's page index before calling
		/// BindGrid, so the paged query returns the page being viewed rather than page 0.
		/// </summary>
		private int curPage=0;
		private EvneTia.COMP.Controls ctrl=new EvneTia.COMP.Controls();
		private MusicUser_Special MUSpecial=new MusicUser_Special();
		

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
				BindGrid();			
		}
		private void BindGrid()
		{
			// With no NClassId in the query string, all user albums are listed 30 per page;
			// otherwise the view is filtered by the Id parameter.
			if(QueryString.GetNClassId==null)
			{
				// Passes the table name, key column, page index and page size of 30 to the shared
				// binder, which does the paging.
				ctrl.BindDataGrid(this.DataGrid1 ,"id","User_Special",curPage,30);
			}
			else
				ctrl.BindDataGrid(this.DataGrid1 ,MUSpecial.Dv_UserSpecial(QueryString.GetId)); 

		
			
			
		}
		// 此调用是 Web 窗体设计器所必需的
		//
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.DataGrid1.ItemCreated += new System.Web.UI.WebControls.DataGridItemEventHandler(this.DataGrid1_ItemCreated);
			this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_ItemCommand);
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.DataGrid1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.DataGrid1_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#region 绑定事件
		#region ...功能绑定
		/// <summary>
		/// Rewrites the pager cell. The current-page label becomes 当前第[n]页, spacer literals become
		/// '|', and numbered links get brackets. A '...' link in the first or last position becomes
		/// the previous or next button. For example, the controls ..., 11, label 12, 13, ... read
		/// [向前翻页]|[11]|当前第[12]页|[13]|[向后翻页].
		/// </summary>
		private void DataGrid1_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			foreach (Control i in e.Item.Cells[0].Controls)
			{
				switch(i.GetType().ToString())
				{
					case "System.Web.UI.WebControls.Label":
					{
						Label l=(Label)i;
						l.Text="当前第["+l.Text+"]页";
					}
						break;
					case "System.Web.UI.LiteralControl":
					{
						LiteralControl l=(LiteralControl)i;
						l.Text="|";
					}
						break;
					case "System.Web.UI.WebControls.DataGridLinkButton":
					{
						LinkButton l=(LinkButton)i;
						if((e.Item.Cells[0].Controls.IndexOf(i)==0)&&(l.Text=="..."))
							l.Text="[向前翻页]";
						else if((e.Item.Cells[0].Controls.IndexOf(i)==e.Item.Cells[0].Controls.Count-1)&&(l.Text=="..."))
							l.Text="[向后翻页]";
						else
							l.Text=("["+l.Text+"]");
					}
						break;
				}
			}
		}
		private void DataGrid1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{

			if((e.Item.ItemType==ListItemType.Item)||(e.Item.ItemType==ListItemType.AlternatingItem))
			{
				//栏目随鼠标变化而变化
				e.Item.Attributes["onMouseMove"]="javascript:this.bgColor='#E4EFFC';";
				e.Item.Attributes["onMouseOut"]="javascript:this.bgColor='#ffffff';";

				((LinkButton)e.Item.Cells[5].Controls[0]).Attributes.Add("onclick","return confirm('确认删除此项吗?');");    
                
				// Any flag text other than "True" or "False" leaves the button text as it is.
				// ItemCommand then changes nothing for that row and only rebinds.
				LinkButton lkb=(LinkButton)e.Item.Cells[4].FindControl("lkbTj");
				if(lkb.Text=="False")
				{
					lkb.Text="推荐";
					lkb.ForeColor=Color.Red;
				}
				else if(lkb.Text=="True")
				{
					lkb.Text="撤消";
					lkb.ForeColor=Color.Blue;
				}
			}
		}
		#endregion
		#region 删除
		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Cell 0 holds the album id, and the same cell supplies the id for the recommend
			// toggle.
			string strId=e.Item.Cells[0].Text;
			MUSpecial.Del_UserSpecial(strId);
			curPage=DataGrid1.CurrentPageIndex;
			BindGrid();
		}
		#endregion
		#region 查看和编辑

		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			// Copies the new page index into curPage because BindGrid pages by curPage rather than
			// by the grid's own index.
			curPage=DataGrid1.CurrentPageIndex;
			BindGrid();
		}
		#endregion
		#region 推荐

		private void DataGrid1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			switch(e.CommandName)
			{
				case "Tj":
				{
					LinkButton lkb=(LinkButton)e.Item.Cells[4].FindControl("lkbTj");
					// As on the song list page, the displayed label decides whether the flag is
					// set or cleared.
					if(lkb.Text=="推荐")
						MUSpecial.Change_UserSpecial_Tj(e.Item.Cells[0].Text,"true");
					else if(lkb.Text=="撤消")
						MUSpecial.Change_UserSpecial_Tj(e.Item.Cells[0].Text,"false");
							

					// The rebind reloads the flag, so the button label flips between 推荐 and 撤消.
					curPage=DataGrid1.CurrentPageIndex;
					BindGrid();
				}
				break;
				
			}
		}
	

	
		#endregion

		#endregion
	}
}
