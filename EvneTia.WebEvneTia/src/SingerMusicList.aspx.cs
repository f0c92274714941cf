/*
 * Lists the songs of one singer whose id comes from the query string. It also exposes that
 * singer's name and id as public strings for the page markup. Both are loaded only on the first
 * request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using EvneTia.COMP;

// <history>
//		<auto>
//			<date>2002年11月27日 17:34 0.0</date>
//		</auto>
//	</history>
namespace EvneTia.WebEvneTia
{
	/// <summary>
	/// SingerMusicList 的摘要说明。
	/// </summary>
	public class SingerMusicList : System.Web.UI.Page
	{
        private Controls ctrl=new EvneTia.COMP.Controls();
		private EvneTia.Db.MusicList MList=new EvneTia.Db.MusicList();
		private EvneTia.Db.MusicNClass MNClass=new EvneTia.Db.MusicNClass();

		public string strNClass="";//公开定义一个字符串,在html页面中引用
		public string strNClassid=""; //公开定义一个字符串,在html页面中引用

		protected System.Web.UI.WebControls.DataList MyDl; //对应html页中的MyDl控件
		protected System.Web.UI.WebControls.Button Button1; //对应html页中的Button1控件

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)   //判断是否第一次调进这个页面
				BindGrid();
		}

		/// <summary>
		/// The song list and the singer details come from two separate queries on the same id, and
		/// the song list is bound even when the singer lookup finds nothing.
		/// </summary>
		private void BindGrid() //绑定MyDl
		{
			//调用自定义方法Dv_MusicList_NClass，用QueryString获得一个歌手编号，绑定MyDl
            ctrl.BindDataList(MyDl,MList.Dv_MusicList_NClass(QueryString.GetNClassId)); 
			// When no singer row is found, strNClass and strNClassid keep their empty initial
			// values, so the markup still renders with blanks.
			System.Data.DataView dv=MNClass.Dv_NClass(QueryString.GetNClassId);
			if(dv.Count!=0)
			{
				strNClass=dv[0]["NClass"].ToString();
				strNClassid=dv[0]["NClassid"].ToString();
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
