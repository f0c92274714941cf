using System;

// <history>
//		<auto>
//			<date>2002年11月26日 1:33 0.0</date>
//		</auto>
//	</history>
namespace EvneTia.WebEvneTia
{
	/// <summary>
	/// NClassSpecial 的摘要说明。
	/// </summary>
	public class NClassSpecial : System.Web.UI.Page
	{
		/// <summary>
		/// Page listing the albums of the singer whose id is in the query string.
		/// </summary>
		protected System.Web.UI.WebControls.DataList MyDL; //对应html页中的MyDL控件
		private EvneTia.COMP.Controls ctrl=new EvneTia.COMP.Controls(); //自定义方法绑定
		private EvneTia.Db.MusicSpecial MSpecial=new EvneTia.Db.MusicSpecial(); //专辑数据表操作

		public string strNClass; //公开定义一个字符串,在html页面中引用
		public string strCount;//公开定义一个字符串,在html页面中引用
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack) //not pagepost判断是否第一次调进这个页面
				BindGrid();  //绑定MyDL控件
		}

		private void BindGrid() //绑定MyDL控件
		{
			System.Data.DataView dv = MSpecial.Dv_V_Special(COMP.QueryString.GetNClassId); //用QueryString取得歌手编号	
			// strNClass stays null when the singer has no albums.
			if(dv.Count!=0)
				strNClass=dv[0]["NClass"].ToString(); //歌手名字赋给strNClass
			// This is set even for an empty view, so it shows "0".
			strCount=dv.Count.ToString(); //专辑数量转成字符串赋给strCount
			// The list is bound even when empty and then renders no items.
			ctrl.BindDataList(MyDL,dv); //绑定MyDL控件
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
