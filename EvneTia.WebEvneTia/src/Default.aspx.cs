/*
 * Home page code-behind. On the first request only, it fills six DataList controls from the music
 * data classes, binding each one through Controls.BindDataList. A postback does not query again.
 * The data objects are created with each page instance as fields, and BindGrid is the one place
 * that reads them.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using EvneTia.COMP;
using EvneTia.Db;
namespace EvneTia.WebEvneTia
{
	/// <summary>
	/// _Default 的摘要说明。
	/// </summary>
	public class _Default : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataList DataList1;
		protected System.Web.UI.WebControls.DataList DataList2;
		protected System.Web.UI.WebControls.DataList DataList3;
		protected System.Web.UI.WebControls.DataList DataList4;
		protected System.Web.UI.WebControls.DataList DataList5;
		protected System.Web.UI.WebControls.DataList DataList6;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;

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
		/// <summary>
		/// Helper that BindGrid uses to attach each data view to its list.
		/// </summary>
		private Controls ctrl=new Controls();

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
				BindGrid();
		}
		
		MusicSpecial MSpecial=new MusicSpecial();
		MusicNClass MNClass=new MusicNClass();
		MusicList MList=new MusicList();
		private StringUtil SUtil=new StringUtil();
		/// <summary>
		/// The numeric arguments are passed to the data classes as they stand. The three Dv_NClass
		/// calls share the first argument and differ only in the second and third, so DataList2 to
		/// DataList4 each get their own result.
		/// </summary>
		private void BindGrid()
		{
			ctrl.BindDataList(DataList1,MSpecial.Dv_Special_Tuijian(25));
			ctrl.BindDataList(DataList2,MNClass.Dv_NClass(1,1,56));
			ctrl.BindDataList(DataList3,MNClass.Dv_NClass(1,2,42));
			ctrl.BindDataList(DataList4,MNClass.Dv_NClass(1,3,14));
			ctrl.BindDataList(DataList5,MList.Dv_MusicList_Tuijian(80));
			ctrl.BindDataList(DataList6,MList.Dv_MusicList_RMTuijian(80));
		}
	}
}
