/*
 * Runs a combined search box and login box as a user control. On first load it shows the login
 * panel or the welcome panel, depending on whether a user name is available. A search opens
 * search.aspx in an 800 by 600 window, with the text and type in its query string. A successful
 * login writes a username cookie that lives for the chosen number of hours, then reloads the
 * current URL.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

// <history>
//		<auto>
//			<date>2002年11月28日 22:43 0.0</date>
//		</auto>
//	</history>
namespace EvneTia.WebEvneTia
{
	/// <summary>
	/// UCSearch 的摘要说明。
	/// </summary>
	public class UCSearch : System.Web.UI.UserControl
	{
		private EvneTia.COMP.Controls ctrl=new EvneTia.COMP.Controls();
		private EvneTia.COMP.UserInfo Uinfo=new EvneTia.COMP.UserInfo();


		protected System.Web.UI.WebControls.DropDownList ddlSearch;
		protected System.Web.UI.WebControls.ImageButton ibtnSearch;
		protected System.Web.UI.WebControls.ImageButton ibtnLogin;
		protected System.Web.UI.WebControls.TextBox txtUid;
		protected System.Web.UI.WebControls.TextBox txtPwd;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.HyperLink hlkLogin;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.TextBox txtSearch;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.HyperLink Hyperlink4;

		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// The whole if/else belongs to the IsPostBack check, so panel visibility is set only
			// on the first request and then kept through postbacks.
			if (!IsPostBack) //判断是否第一次调进这个页面
				if (Object.Equals(COMP.UserInfo.GetUserName,null))
					Panel2.Visible=false;//如果没有登陆,用户登陆界面显示，用户信息界面隐藏
				else
				{
					lblMessage.Text=COMP.UserInfo.GetUserName+" 欢迎您"; //如果已登陆，显示欢迎界面
					Panel1.Visible=false; //用户登陆界面隐藏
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
			this.ibtnLogin.Click += new System.Web.UI.ImageClickEventHandler(this.ibtnLogin_Click);
			this.ibtnSearch.Click += new System.Web.UI.ImageClickEventHandler(this.ibtnSearch_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void ibtnSearch_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			// Empty text does nothing; both values are URL-encoded so spaces, ampersands or
			// non-ASCII input cannot break the query string.
			if(ctrl.GetText(txtSearch)!="")  //为空判断
			{
				string strtxtSearch=Server.UrlEncode(ctrl.GetText(txtSearch));
				string ddltype=Server.UrlEncode(ddlSearch.SelectedValue);
				COMP.JScript.OpenWebFormSize("search.aspx?content="+strtxtSearch+"&type="+ddltype,"800","600"); //搜索
			}
		}

		private void ibtnLogin_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			if (Uinfo.ValidUser(ctrl.GetText(txtUid),ctrl.GetText(txtPwd))) //验证用户方法
			{
				// The selected value is read as a number of hours; for example 24 makes the cookie
				// expire one day from now.
				int i =System.Convert.ToInt32(DropDownList1.SelectedValue); //DropDownList控件,保存期限
				Response.Cookies.Add(new HttpCookie("username",ctrl.GetText(txtUid))); //写入cookies
				Response.Cookies["username"].Expires=DateTime.Now.AddHours(i);
				// Redirecting to the same raw URL starts a fresh request carrying the new cookie,
				// so the page is built again as a first load.
				Response.Redirect(Request.RawUrl); //刷新这个页面
			}
		}

	}
}
