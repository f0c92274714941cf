/*
 * User control that shows a welcome line and a search box. The image button opens search.aspx in a
 * new 800 by 600 window, passing the typed text and the chosen dropdown value as query parameters.
 */
namespace EvneTia.WebEvneTia.User
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using EvneTia.COMP;

	/// <summary>
	///		UCSearch 的摘要说明。
	/// </summary>
	public class UCSearch : System.Web.UI.UserControl
	{
		private Controls ctrl=new Controls();
		UserInfo Uinfo=new UserInfo();
		protected System.Web.UI.WebControls.TextBox txtSearch;
		protected System.Web.UI.WebControls.DropDownList ddlSearch;
		protected System.Web.UI.WebControls.ImageButton ibtnSearch;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.HyperLink hlkLogin;
		protected System.Web.UI.WebControls.HyperLink HyperLink2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// The welcome text is set on the first load only; on postback the label keeps the text
			// it already had.
			if(!IsPostBack)
				lblMessage.Text=UserInfo.GetUserName+" 欢迎您" ;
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ibtnSearch.Click += new System.Web.UI.ImageClickEventHandler(this.ibtnSearch_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void ibtnSearch_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			// Empty search text does nothing. ctrl.GetText is called again below rather than
			// reused.
			if(ctrl.GetText(txtSearch)!="")
			{
				// Both values are URL-encoded so that spaces, ampersands or non-ASCII text cannot
				// break the query string built next. The ../ prefix points one level up from the
				// requesting page's folder.
				string strtxtSearch=Server.UrlEncode(ctrl.GetText(txtSearch));
					string ddltype=Server.UrlEncode(ddlSearch.SelectedValue);
				JScript.OpenWebFormSize("../search.aspx?content="+strtxtSearch+"&type="+ddltype+"","800","600");
			}
			
		}
	}
}
