/*
 * Lists music entries in a DataGrid. With a search string in the query string it shows the search
 * results; otherwise it pages through V_MusicList 30 rows at a time. ItemCreated rewrites the
 * pager labels, ItemDataBound turns the lkbTj flag in column 4 into a clickable label, and
 * ItemCommand reads that label back to set the flag to true or false. Before each rebind, curPage
 * is copied from DataGrid1.CurrentPageIndex, so the paged query loads the page the grid shows.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using EvneTia.Db;
using EvneTia.COMP;

namespace EvneTia.WebEvneTia.Manage
{
	/// <summary>
	/// Tordenix_ManageMusic 的摘要说明。
	/// </summary>
	public class Tordenix_ManageMusic : System.Web.UI.Page
	{
		MusicList MList=new MusicList();
		Controls ctrl=new Controls();
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		/// <summary>
		/// Starts at 0 on each request; handlers copy CurrentPageIndex into it before BindGrid,
		/// otherwise the paged query would return page 0.
		/// </summary>
		private int curPage=0;
	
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
			// The search branch ignores curPage and binds the whole search result.
			if(QueryString.GetSearchContent!=null)
				ctrl.BindDataGrid(DataGrid1,MList.Dv_SerrchMusicList(QueryString.GetSearchContent));
			else
				ctrl.BindDataGrid(DataGrid1,"id","V_MusicList",curPage,30);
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
			this.DataGrid1.ItemCreated += new System.Web.UI.WebControls.DataGridItemEventHandler(this.DataGrid1_ItemCreated);
			this.DataGrid1.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_ItemCommand);
			this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
			this.DataGrid1.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGrid1_DeleteCommand);
			this.DataGrid1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.DataGrid1_ItemDataBound);
			this.DataGrid1.SelectedIndexChanged += new System.EventHandler(this.DataGrid1_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void DataGrid1_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Runs for every created item, not only the pager, and matches controls by their full
			// type name. In the numeric pager the current page is a Label and the other pages are
			// DataGridLinkButtons. A Label 3 becomes 当前第[3]页, a link 4 becomes [4], and separator
			// literals become |.
			foreach(System.Web.UI.Control lb in e.Item.Cells[0].Controls)
			{
				switch (lb.GetType().ToString())
				{
					case "System.Web.UI.WebControls.Label":
						System.Web.UI.WebControls.Label pg=((System.Web.UI.WebControls.Label)lb);
						pg.Text= "当前第["+pg.Text+"]页";
						break;
					case "System.Web.UI.LiteralControl":
						System.Web.UI.LiteralControl lc=((System.Web.UI.LiteralControl)lb);
						lc.Text="|";
						break;
					case "System.Web.UI.WebControls.DataGridLinkButton":
						System.Web.UI.WebControls.LinkButton lkb=((System.Web.UI.WebControls.LinkButton)lb);
						// A ... link in the first position becomes the backward link and one in
						// the last position the forward link; a ... anywhere else is bracketed
						// like a number.
						if(e.Item.Cells[0].Controls.IndexOf(lb)==0 && lkb.Text=="...")
							lkb.Text="[向前翻页]";
						else if(e.Item.Cells[0].Controls.IndexOf(lb)==e.Item.Cells[0].Controls.Count-1 && lkb.Text=="...")
							lkb.Text="[向后翻页]";
						else
							lkb.Text="[" + lkb.Text + "]";
						break;
					default:
						break;
				}

			}
		}

		private void DataGrid1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Only normal and alternating rows get the hover colours, the delete prompt on column
			// 6 and the flag label; header, footer, pager and edit rows are skipped.
			if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
			{
				e.Item.Attributes.Add("onMouseMove", "javascript:this.bgColor='#E4EFFC';");
				e.Item.Attributes.Add("onMouseOut", "javascript:this.bgColor='#ffffff';");
				((LinkButton)e.Item.Cells[6].Controls[0]).Attributes.Add("onclick","return confirm('确认删除此项吗?');");
				// lkbTj is bound to a boolean whose text is False or True. It is swapped for the
				// label the user sees, and ItemCommand later compares against these same labels,
				// so both places must use identical strings.
				LinkButton lb=(LinkButton)e.Item.Cells[4].FindControl("lkbTj");
				if(lb.Text=="False")
				{
					lb.Text="推荐";
                    lb.ForeColor=System.Drawing.Color.Red;
				}
				else if(lb.Text=="True")
				{
					lb.Text="撤消";
					lb.ForeColor=System.Drawing.Color.Blue;
				}
			}

		}

		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// The grid does not change pages by itself; setting CurrentPageIndex and rebinding
			// with the new curPage loads the requested page.
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			curPage=DataGrid1.CurrentPageIndex;
			BindGrid();
		}
		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string id=e.Item.Cells[0].Text;
			MList.DelMusicList(id);
			// Keeps the current page after deleting. If the last row of the last page is removed,
			// the grid shows the page that is now last.
			curPage=DataGrid1.CurrentPageIndex;
			BindGrid();
		}

		private void DataGrid1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// ItemCommand also fires for other commands, such as Delete; only Tj is handled here.
			if(e.CommandName=="Tj")
			{
				LinkButton lb=(LinkButton)e.Item.Cells[4].FindControl("lkbTj");
				// 推荐 sets the flag to true and 撤消 sets it to false; any other text changes nothing
				// but still rebinds.
				if(lb.Text=="推荐")
					MList.ChangeMusicList(e.Item.Cells[0].Text,"true");
				else if(lb.Text=="撤消")
					MList.ChangeMusicList(e.Item.Cells[0].Text,"false");
				curPage=DataGrid1.CurrentPageIndex;
				BindGrid();
			}
		}

		private void DataGrid1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}
	}
}
