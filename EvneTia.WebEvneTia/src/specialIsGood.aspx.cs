using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

// <history>
//		<auto>
//			<date>2002年11月26日 1:27 0.0</date>
//		</auto>
//	</history>
namespace EvneTia.WebEvneTia
{
	/// <summary>
	/// specialIsGood 的摘要说明。
	/// </summary>
	public class specialIsGood : System.Web.UI.Page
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
		{
			// The argument 100 is passed through unchanged; this page differs from specialNew only
			// in calling Dv_Special_Tuijian instead of Dv_Special_New.
			ctrl.BindDataList(MyDL,MSpecial.Dv_Special_Tuijian(100)); //自定义的方法绑定Date_List控件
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
