/*
 * Lists specials in a DataGrid from one of three sources, chosen in BindGrid. These are the
 * specials for the NClass id in the query string, a search on the query-string search text, or
 * otherwise v_special at 30 rows per page. Column 0 holds the special id that the delete and Tj
 * commands pass to MSpecial. Column 4's lkbTj shows a boolean flag as a label that ItemCommand
 * reads back. Before each rebind, curPage is refreshed from CurrentPageIndex.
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
	/// Tordenix_ManageSpecial 的摘要说明。
	/// </summary>
	public class Tordenix_ManageSpecial : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		/// <summary>
		/// Reset to 0 on each request; it is set from DataGrid1.CurrentPageIndex before BindGrid so
		/// the paged branch loads the visible page.
		/// </summary>
		private int curPage=0;
		MusicSpecial MSpecial=new MusicSpecial();
		Controls ctrl=new Controls();
	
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
			// An NClass id wins over a search text when both are present; only the last branch
			// uses curPage.
			if(QueryString.GetNClassId!=null)
				ctrl.BindDataGrid(DataGrid1,MSpecial.Dv_V_Special(QueryString.GetNClassId));
			else if(QueryString.GetSearchContent!=null)
				ctrl.BindDataGrid(DataGrid1,MSpecial.Dv_SearchSpecial(QueryString.GetSearchContent));
			else
				ctrl.BindDataGrid(DataGrid1,"specialid","v_special",curPage,30);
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void DataGrid1_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Matches each control in the first cell by full type name. The current-page Label 2
			// becomes 当前第[2]页, page links become [n], and separator literals become |.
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
						// Only a ... link in the very first or last position is renamed to the
						// backward or forward link; other links get the bracket form.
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
			// Header, footer, pager and edit rows are skipped. The casts below assume that column
			// 6 starts with a LinkButton and that column 4 contains lkbTj.
			if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
			{
				e.Item.Attributes.Add("onMouseMove", "javascript:this.bgColor='#E4EFFC';");
				e.Item.Attributes.Add("onMouseOut", "javascript:this.bgColor='#ffffff';");
				((LinkButton)e.Item.Cells[6].Controls[0]).Attributes.Add("onclick","return confirm('确认删除此项吗?');");
				LinkButton lb=(LinkButton)e.Item.Cells[4].FindControl("lkbTj");
				// The bound text False becomes 推荐 in red and True becomes 撤消 in blue; any other
				// text is left as it is.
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

		private void DataGrid1_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			string SpecialId=e.Item.Cells[0].Text;
			MSpecial.Del_Special(SpecialId);
			// Keeps the grid on the same page once the delete is applied.
			curPage=DataGrid1.CurrentPageIndex;
			BindGrid();
		}

		private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// Setting CurrentPageIndex alone does not reload the data; the rebind with curPage
			// fetches the rows for that page.
			DataGrid1.CurrentPageIndex = e.NewPageIndex;
			curPage=DataGrid1.CurrentPageIndex;
			BindGrid();
					
		}

		private void DataGrid1_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Other commands also reach ItemCommand, but only Tj toggles the flag. It reads the
			// label set in ItemDataBound: 推荐 sends true and 撤消 sends false.
			if(e.CommandName=="Tj")
			{
				LinkButton lb=(LinkButton)e.Item.Cells[4].FindControl("lkbTj");
				if(lb.Text=="推荐")
					MSpecial.Change_Special_Tj(e.Item.Cells[0].Text,"true");
				else if(lb.Text=="撤消")
					MSpecial.Change_Special_Tj(e.Item.Cells[0].Text,"false");
				curPage=DataGrid1.CurrentPageIndex;
				BindGrid();
			}
		}
	}
}
