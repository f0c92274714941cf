/*
 * Download page. On the first request it reads the record for the id in the query string. It
 * exposes that record's class name, music name and wma field through public strings that the
 * markup prints.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using EvneTia.COMP;
using EvneTia.Db;

namespace EvneTia.WebEvneTia
{
	/// <summary>
	/// MusicDownLoads 的摘要说明。
	/// </summary>
	public class MusicDownLoads : System.Web.UI.Page
	{
		MusicList MList=new MusicList();
		public string strName;
		public string strURL;
		public string strNClass;
		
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

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
				BindGrid();
		}

		private void BindGrid()
		{
			DataView dv=MList.Dv_V_MusicList_Dq(QueryString.GetId);
			// With no matching row the three strings stay null, so the page renders empty values
			// instead of indexing dv[0] on an empty view.
			if(dv.Count!=0)
			{
				strNClass=dv[0]["NClassName"].ToString();
				strName=dv[0]["Musicname"].ToString();
				strURL=dv[0]["wma"].ToString();
			}
		}
	}
}
