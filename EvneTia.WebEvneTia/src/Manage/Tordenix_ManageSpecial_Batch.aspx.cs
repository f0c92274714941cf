/*
 * Queues songs for the special given in the query string and then registers them all at once. Each
 * Add click checks the three text boxes, appends "name|file" to the list box and moves the file
 * name on to the next number. The list box keeps this queue across postbacks. Save reads the
 * special's category ids, then adds a music record for each queued entry and writes a page from
 * the HTML template with that song's values.
 */
using System;
using System.Data; //Ado.net包
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using EvneTia.COMP;//标准类组件
using EvneTia.Db;//数据类组件
namespace EvneTia.WebEvneTia.Manage
{
	/// <summary>
	/// Tordenix_ManageSpecial_Batch 的摘要说明。
	/// </summary>
	public class Tordenix_ManageSpecial_Batch : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox txtUrl;
		protected System.Web.UI.WebControls.Button btnOk;
		protected System.Web.UI.WebControls.Button btnClear;
		protected System.Web.UI.WebControls.Button btnTj;
		protected System.Web.UI.WebControls.TextBox txtMusicName;
		protected System.Web.UI.WebControls.TextBox txtFileName;
		protected System.Web.UI.WebControls.ListBox lbMusic;
		private EvneTia.COMP.Controls ctrl=new EvneTia.COMP.Controls();
		private MusicSpecial MSpecial=new MusicSpecial();
		private MusicList MList=new MusicList();
		

		private void Page_Load(object sender, System.EventArgs e)
		{
			
		}

		// 此调用是 Web 窗体设计器所必需的
		//
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();         
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.btnTj.Click += new System.EventHandler(this.btnTj_Click);
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#region 数据验证
		/// <summary>
		/// All three checks run before returning, so each blank field raises its own alert, and the
		/// result is false if any field is blank after trimming.
		/// </summary>
		private bool Yz()
		{
			bool blYz=true;
			if(txtUrl.Text.Trim()=="")
			{
				blYz=false;
				JScript.Alert("公用地址不能为空！");
			}
			if(txtMusicName.Text.Trim()=="")
			{
				blYz=false;
				JScript.Alert("歌曲名称不能为空！");
			}
			if(txtFileName.Text.Trim()=="")
			{
				blYz=false;
				JScript.Alert("文件名称不能为空！");
			}
			return blYz;
		}
		#endregion
		#region 添加
		private void btnTj_Click(object sender, System.EventArgs e)
		{
			if(Yz())
			{
				this.lbMusic.Items.Add(ctrl.GetText(txtMusicName)+"|"+ctrl.GetText(txtFileName));
				this.txtMusicName.Text="";
				try
				{
					string strFileName=ctrl.GetText(txtFileName);
					// Adds one to the number before the first dot and keeps the dot plus the next
					// three characters, so "07.mp3" becomes 7 + 1, giving "8.mp3". If there is no
					// dot, the prefix is not a number, or fewer than four characters follow from
					// the dot, the exception is swallowed and the file name stays as typed.
					int intNewFileName=int.Parse(strFileName.Substring(0,strFileName.IndexOf('.')))+1;
					txtFileName.Text=intNewFileName.ToString()+strFileName.Substring(strFileName.IndexOf('.'),4);
				}
				catch{}
			}
		}
		#endregion
		#region 清空
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			this.lbMusic.Items.Clear();
		}
		#endregion

		#region 保存
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if(this.lbMusic.Items.Count==0)
				JScript.Alert("请先添加歌曲在进行此操作！");
			else
			{
				string strMusicId="";
				DataView dv=this.MSpecial.Dv_Special(QueryString.GetSpecialId);
				string strClassId=dv[0]["ClassId"].ToString();
				string strSClassId=dv[0]["SClassId"].ToString();
				string strNClassId=dv[0]["NClassId"].ToString();
				string strNClass=dv[0]["NClass"].ToString();
				string strSpec=QueryString.GetSpecialId;//专辑
				string strMusicName;
				string strMusicUrl;
				string strSavePath="../model/modelmusic.htm";//生成一般文件的模板
				string strHtmlPath="../m/";
				// These placeholder names pair by index with terminateValue, and that one array is
				// overwritten for every song.
				string[] terminate={"MusicId","SongName","Singer","SongWord","MusicPath"};
				string[] terminateValue=new string[5];
				string strMpUrl=ctrl.GetText(txtUrl);
				for(int i=0;i<this.lbMusic.Items.Count;i++)
				{
					string[] strTemp=this.lbMusic.Items[i].Text.Split('|');
					strMusicName=strTemp[0];
					// The common address and the file name are joined with no separator added
					// between them.
					strMusicUrl=strMpUrl+strTemp[1];
					strMusicId=MList.AddMusicList(strMusicUrl,strMusicName,strClassId,strSClassId,strNClassId,strSpec);
					terminateValue[0]=strMusicId;
					terminateValue[1]=strMusicName;
					// Slot 2 gets the third-level class name, slot 3 a fixed no-lyrics text, and
					// slot 4 a fixed prefix followed by the song URL.
					terminateValue[2]=strNClass;
					terminateValue[3]="暂无歌词";
					terminateValue[4]="\"+url+\""+strMusicUrl;
					StringUtil.WriteFile(strSavePath,strHtmlPath,terminate,terminateValue);
					
				}
				JScript.Alert("添加成功！");
			}
		}
		#endregion
	}
}
