/*
 * Shows search results for a type and content passed in the query string. Type "1" searches songs,
 * "2" albums and "3" singers. Each case reveals its own panel and grid, stores the search text in
 * strContent for the markup, and reports either a no-result message or the match count in
 * lblMessage. Any other type only shows a message. The three grids page by setting the new page
 * index and calling BindGrid again, which reruns the same query from the query string.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

// <history>
//		<auto>
//			<date>2002年12月3日 0:01 0.0</date>
//		</auto>
//	</history>
namespace EvneTia.WebEvneTia
{
	/// <summary>
	/// search 的摘要说明。
	/// </summary>
	public class search : System.Web.UI.Page
	{
		private EvneTia.Db.MusicList MList=new EvneTia.Db.MusicList(); //实例化添加方法到歌曲列表方法类数据库操作类
		private EvneTia.Db.MusicSpecial MSpecial=new EvneTia.Db.MusicSpecial(); //实例化添加方法到专辑方法数据库操作类
		private EvneTia.Db.MusicNClass MNclass=new EvneTia.Db.MusicNClass(); //实例化添加方法到歌手方法类数据库操作类

		protected System.Web.UI.WebControls.Panel Panel1; //对应html页中的panel1控件
		protected System.Web.UI.WebControls.Panel Panel2; //对应html页中的panel2控件
		protected System.Web.UI.WebControls.DataGrid dgMusic;//对应html页中的dgMusic控件
		protected System.Web.UI.WebControls.Label lblMessage;//对应html页中的lblMessage控件
		protected System.Web.UI.WebControls.Panel Panel3; //对应html页中的Panel3控件
		protected System.Web.UI.WebControls.DataGrid dgSpecial; //对应html页中的dgSpecial控件
		protected System.Web.UI.WebControls.DataGrid dgNClass; //对应html页中的dgNClass控件

		public string strContent;//公开定义一个字符串,在html页面中引用
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack) //判断是否第一次调进这个页面
				BindGrid();
		}

		private void BindGrid() //绑定datagrid
		{
			string st = COMP.QueryString.GetSearchType; //用QueryString获得类型
			System.Data.DataView dv;
			// The type is compared as a string, so only the exact values "1", "2" and "3" select a
			// search; for example "01" falls to default.
			switch (st) 
			{
				case "1": //如果是歌曲
					Panel1.Visible=true; //panel1显示出来
					dgMusic.Visible=true; //dgMusic显示出来
					strContent=COMP.QueryString.GetSearchContent; //用QueryString取得搜索的内容
					dv=MList.Dv_SerrchMusicList(strContent);//调用MList的Dv_SerrchMusicList方法返回dataview
					// With no matches the grid is left unbound and only the message is set.
					if(dv.Count==0) //如果没有搜索到记录
						lblMessage.Text="对不起！没有您要搜索的记录！";
					else
					{
						// The count is the total over all pages, not the rows on the current page;
						// for example 25 matches report 25 even when the grid shows 10 at a time.
						lblMessage.Text=" 您要搜索的歌曲信息共找到 "+dv.Count+" 条记录！";			
						dgMusic.DataSource=dv;
						dgMusic.DataBind(); //绑定dgMusic控件
					}
					break;
				case "2": //如果是专辑
					Panel2.Visible=true;//panel2显示出来
					dgSpecial.Visible=true;//dgSpecial显示出来
					strContent=COMP.QueryString.GetSearchContent; //用QueryString取得搜索的内容
					dv=MSpecial.Dv_SearchSpecial(strContent); //调用MSpecial的Dv_SearchSpecial方法返回dataview
					if(dv.Count==0) //如果没有搜索到记录
						lblMessage.Text="对不起!没有您要搜索的记录!";
					else
					{
						lblMessage.Text="您要搜索的专辑信息共找到 "+dv.Count+" 条记录!";
						dgSpecial.DataSource=dv;
						dgSpecial.DataBind();//绑定dgSpecial控件
					}
					break;
				case "3":  //如果是歌手
					Panel3.Visible=true;//panel3显示出来
					dgNClass.Visible=true;//dgNClass显示出来	
					strContent=COMP.QueryString.GetSearchContent; //用QueryString取得搜索的内容
					dv=MNclass.Dv_SerrchNClass(strContent);//调用MNclass的Dv_SerrchNClass方法返回dataview
					if(dv.Count==0) //如果没有搜索到记录
						lblMessage.Text="对不起!没有您要搜索的记录!";
					else
					{
						lblMessage.Text="您要搜索的歌手信息共找到 "+dv.Count+" 条记录!";
						dgNClass.DataSource=dv;
						dgNClass.DataBind();//绑定dgNClass控件
					}
					break;
				default:
					lblMessage.Text="没有您要搜索的内容！";
					break;
			}
		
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
			this.dgMusic.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgMusic_PageIndexChanged);
			this.dgSpecial.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgSpecial_PageIndexChanged);
			this.dgNClass.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgNClass_PageIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void dgMusic_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// The new index must be set before BindGrid rebinds, since the grid shows the page
			// that matches CurrentPageIndex in the freshly queried data.
			dgMusic.CurrentPageIndex=e.NewPageIndex; //绑定dgMusic控件
			BindGrid();
		}

		private void dgSpecial_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			dgSpecial.CurrentPageIndex=e.NewPageIndex; //绑定dgSpecial控件
			BindGrid();
		}

		private void dgNClass_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			dgNClass.CurrentPageIndex=e.NewPageIndex; //绑定dgNClass控件
			BindGrid();
		}
	}

}
