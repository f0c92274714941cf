/*
 * Special detail page. On the first request it looks up the special by the query-string id. Only
 * if the special exists does it raise the hit count, expose the class and name, bind MyDG to the
 * special's music and bind MyDL to the special row itself.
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
	/// SpecialInfo 的摘要说明。
	/// </summary>
	public class SpecialInfo : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid MyDG;
		protected System.Web.UI.WebControls.DataList MyDL;
		protected System.Web.UI.WebControls.Button Button1;
		
		public string strNClass;
		public string strName;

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
		MusicList MList=new MusicList();
		MusicSpecial MSpecial=new MusicSpecial();
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
				BindGrid();
		}
		private void BindGrid()
		{
			// Read once so that the lookup, the hit update and the music query all use the same
			// id.
			string txtid=QueryString.GetSpecialId;
			DataView dv=MSpecial.Dv_V_Special_Zj(txtid);
			if(dv.Count!=0)
			{
				// Counted only for an existing special and only on the first request, so postbacks
				// on this page do not add hits.
				MSpecial.Change_Special_hits(txtid);

				strNClass=dv[0]["NClass"].ToString();
				strName=dv[0]["name"].ToString();
				ctrl.BindDataGrid(MyDG,MList.Dv_V_MusicList(txtid));
				ctrl.BindDataList(MyDL,dv);
			}
		}
	}
}
