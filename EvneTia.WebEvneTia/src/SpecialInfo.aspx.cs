/*
 * Shows one album whose id comes from the query string. It fills the album details list, fills the
 * song grid and adds one to the album's hit count. All of this runs only when the album lookup
 * returns a row, and only on the first request, so postbacks do not count again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using EvneTia.COMP;

// <history>
//		<auto>
//			<date>2002年11月26日 17:42 0.0</date>
//		</auto>
//	</history>
namespace EvneTia.WebEvneTia
{
	/// <summary>
	/// SpecialInfo 的摘要说明。
	/// </summary>
	public class SpecialInfo : System.Web.UI.Page
	{
		private Controls ctrl=new EvneTia.COMP.Controls();
		private EvneTia.Db.MusicList MList=new EvneTia.Db.MusicList();
		private EvneTia.Db.MusicSpecial MSpecial=new EvneTia.Db.MusicSpecial();
		
		public string strNClass; //公开定义一个字符串,在html页面中引用
		public string strName;//公开定义一个字符串,在html页面中引用

		protected System.Web.UI.WebControls.DataGrid MyDG; //对应html页中的MyDG控件
		protected System.Web.UI.WebControls.DataList MyDL; //对应html页中的MyDL控件
		protected System.Web.UI.WebControls.Button Button1; //对应html页中的Button1控件

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack) //判断是否第一次调进这个页面
				BindGrid();
		}

		private void BindGrid()
		{
			string id=COMP.QueryString.GetSpecialId; //用QueryString获得一个专辑编号
			System.Data.DataView dv=MSpecial.Dv_V_Special_Zj(id);
			// An unknown id leaves both controls unbound, the public strings null and the hit
			// count unchanged.
			if(dv.Count!=0)
			{
					MSpecial.Change_Special_hits(id);
					strNClass=dv[0]["NClass"].ToString();
					strName=dv[0]["name"].ToString();
                    // The song grid needs its own query by album id, while MyDL reuses the album
                    // view already loaded above.
                    ctrl.BindDataGrid(MyDG,MList.Dv_V_MusicList(id)); //绑定DataGrid控件
					ctrl.BindDataList(MyDL,dv); //绑定dataList控件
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
