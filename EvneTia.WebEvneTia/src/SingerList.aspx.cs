/*
 * Builds a singer index for one singer category taken from the query string. The category name
 * goes to strSClass for the markup, and the outer list is bound to letter groups. As each outer
 * item is bound, its handler fills an inner list with that category's singers under that letter.
 * Binding happens only on the first request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

// <history>
//		<auto>
//			<date>2002年11月28日 22:50 0.0</date>
//		</auto>
//	</history>
namespace EvneTia.WebEvneTia
{
	/// <summary>
	/// SingerList 的摘要说明。
	/// </summary>
	public class SingerList : System.Web.UI.Page
	{
		private EvneTia.Db.MusicList music=new EvneTia.Db.MusicList();
		private EvneTia.Db.MusicNClass nclass=new EvneTia.Db.MusicNClass();
		private EvneTia.Db.MusicSClass MSClass=new EvneTia.Db.MusicSClass();
		public string strSClass=""; //定义一个字符串公开
		protected System.Web.UI.WebControls.DataList DataList1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)  //not pagepost判断是否第一次调进这个页面
				BindList();
		}

		private void BindList()
		{
			System.Data.DataView dv1=MSClass.Dv_SClass_name(COMP.QueryString.GetSClassId); //使用Queustring得到歌手分类的编号
			// Row 0 is read without a count check, so the category id must match a row.
			strSClass=dv1[0]["SClass"].ToString(); //分类名称赋给strSClass字符串
			DataList1.DataSource=nclass.Dv_ABC(); //得到歌手按ABC的分类
			DataList1.DataBind();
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
			this.DataList1.ItemDataBound += new System.Web.UI.WebControls.DataListItemEventHandler(this.DataList1_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void DataList1_ItemDataBound(object sender, System.Web.UI.WebControls.DataListItemEventArgs e)
		{
			// Only item and alternating item rows are filled; header, footer and other item types
			// are skipped.
			if (e.Item.ItemType==ListItemType.Item||e.Item.ItemType==ListItemType.AlternatingItem)
				//判断选择的项目是否为项或者交替项，是则往下做
			{
				DataList dl=null;
				Label lbl=null;
				dl=(DataList)e.Item.FindControl("DataList2");//得到DataList2控件
				lbl=(Label)e.Item.FindControl("Label1");//得到Label1控件	
				// The letter in the item's label is passed with the same category id to the inner
				// query, so the A item lists only this category's singers under A.
				string letter=lbl.Text; //取得当前的字母
				dl.DataSource=nclass.Dv_NClassABC(COMP.QueryString.GetSClassId,letter); //DataList2绑定方法Dv_NClassABC的结果
				dl.DataBind();
			}

		}


	
	
	
	}
}
