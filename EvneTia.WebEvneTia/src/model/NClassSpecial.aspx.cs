/*
 * Page listing the specials in one class. On the first request it reads them by the class id in
 * the query string, shows the class name from the first row and the row count, and binds MyDL.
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
	/// NClassSpecial 的摘要说明。
	/// </summary>
	public class NClassSpecial : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataList MyDL;
		public string strNClass;
		public string strCount;
		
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		private Controls ctrl=new Controls();
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
				BindGrid();
		}
		MusicSpecial MSpecial=new MusicSpecial();
		private void BindGrid()
		{
			DataView dv=MSpecial.Dv_V_Special(QueryString.GetNClassId);
			// With no rows, MyDL stays unbound and strNClass and strCount stay null, so the markup
			// prints nothing for them. With three matching rows, strCount is "3".
			if(dv.Count!=0)
			{
				strNClass=dv[0]["NClass"].ToString();
				strCount=dv.Count.ToString();
				ctrl.BindDataList(MyDL,dv);
			}
		}
	}
}
