using System;
using System.Collections;

// <history>
//		<auto>
//			<date>2002年11月26日 2:03 0.0</date>
//		</auto>
//	</history>
namespace EvneTia.WebEvneTia
{
	/// <summary>
	/// Musiclist 的摘要说明。
	/// </summary>
	public class Musiclist : System.Web.UI.Page
	{
		private Db.MusicList MList=new EvneTia.Db.MusicList();
		public ArrayList al=new ArrayList(); //添加ArrayList对象，在其中添加歌曲名称
		public string play; //定义一个字符串，在ASP.NET页中引用
		public string strurl; //定义一个字符串，在ASP.NET页中引用
		private void Page_Load(object sender, System.EventArgs e)
		{
			strurl=Request.Url.AbsoluteUri; //获得当前页面的地址
			if (!IsPostBack)  //not pagepost判断是否第一次调进这个页面
			{
				try
				{
					// Any exception from strPlay, such as an empty id, skips the loop below, so
					// play stays null and only the message is written.
					strPlay();
					play=""; //如果有数据，将其循环写入字符串中
					for(int i=0;i<al.Count;i++)
						play+=al[i].ToString();
				}
				catch 
				{   //如果没有数据，写入一条信息
					Response.Write("没有您要听的歌曲！");
				}
			}
		}

		public void strPlay() //播放方法
		{		
			string _id=COMP.QueryString.GetMusicPls; //获得一个id字符串
			// Remove(0,1) drops the leading character; an empty id throws here, and Page_Load
			// catches it.
			_id=_id.Remove(0,1); //移除该字符串第一位
			System.Data.DataView dv=MList.Get_MusicList(_id); //获得一个DataView，其中是要播放的歌曲列表
			for (int i=0;i<dv.Count;i++) 
			{
				// Each row gives one script line, with its five fields joined by '|'.
				al.Add("Insertsong(\""+dv[i]["Wma"].ToString()+"|"+dv[i]["MusicName"].ToString()+"|"+dv[i]["NClassName"].ToString()+"|SampleTunes|"+dv[i]["id"].ToString()+"\");\n");
			//将所有东西生成js脚本，Insertsong()带5个参数，分别是歌曲地址，歌曲名称，歌手名字，CD名字，歌曲编号，把这个脚本加入ArrayList对象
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
