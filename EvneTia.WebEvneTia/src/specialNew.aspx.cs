using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

// <history>
//		<auto>
//			<date>2002年11月26日 1:31 0.0</date>
//		</auto>
//	</history>
namespace EvneTia.WebEvneTia
{
	/// <summary>
	/// specialNew 的摘要说明。
	/// </summary>
	public class specialNew : System.Web.UI.Page
	{
		private EvneTia.COMP.Controls ctrl=new EvneTia.COMP.Controls();
		private EvneTia.Db.MusicSpecial MSpecial=new EvneTia.Db.MusicSpecial();

		protected System.Web.UI.WebControls.DataList MyDL;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack) //判断是否第一次调进这个页面
				BindGrid();
		}

		private void BindGrid()
			//绑定自定义方法Dv_Special_New，该方法在MusicSpecial类里面定义
		{
			// Binding runs only when the request is not a postback; the argument 100 is the same
			// one specialIsGood passes to Dv_Special_Tuijian.
			ctrl.BindDataList(MyDL,MSpecial.Dv_Special_New(100));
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
