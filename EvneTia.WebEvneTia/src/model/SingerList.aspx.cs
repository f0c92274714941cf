/*
 * Page listing the entries of one SClass grouped by letter. BindList reads the SClass name for the
 * query-string id, then binds DataList1 to the letter list from Dv_ABC. For each item row,
 * DataList1_ItemDataBound binds the nested DataList2 to the entries for that SClass and letter.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using EvneTia.COMP;
using EvneTia.Db;
namespace EvneTia.WebEvneTia.model
{
	/// <summary>
	/// SingerList 的摘要说明。
	/// </summary>
	public class SingerList : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataList DataList1;
		MusicList music=new MusicList();
		MusicNClass nclass=new MusicNClass();
		MusicSClass MSClass=new MusicSClass();
 
		public string strSClass="";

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
			this.DataList1.ItemDataBound += new System.Web.UI.WebControls.DataListItemEventHandler( this.DataList1_ItemDataBound );
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
				BindList();
		}
		private void BindList()
		{
			DataView dv=MSClass.Dv_SClass_name(QueryString.GetSClassId);
			// The id must match at least one row, because dv[0] throws on an empty view.
			strSClass=dv[0]["SClass"].ToString();
			DataList1.DataSource = nclass.Dv_ABC();
			DataList1.DataBind();

		}

		private void DataList1_ItemDataBound(object sender, System.Web.UI.WebControls.DataListItemEventArgs e)
		{
			// Header, footer and separator rows have no nested list, so only item and alternating
			// rows are bound.
			if(e.Item.ItemType==ListItemType.Item|| e.Item.ItemType==ListItemType.AlternatingItem)
			{
				DataList DataList2 = null;
				Label lbl= null;
				DataList2 = (DataList)e.Item.FindControl("DataList2");
				lbl= (Label)e.Item.FindControl("Label1");
				// Label1 has already been bound from the row's data by this point, so its text is
				// used as the letter key for the nested query.
				string letter=lbl.Text;
				DataList2.DataSource= nclass.Dv_NClassABC(QueryString.GetSClassId,letter);
				DataList2.DataBind();
			}
		}

}
}
