/*
 * Password change page for the signed-in user. Page_Load sends anonymous visitors to the home
 * page. BindGrid loads the user's row, shows the name and copies the other columns into public
 * fields. On submit, BindGrid runs again so the fields hold the stored values. If the validators
 * passed, the typed old password is compared with the stored one, and Change_Users writes the row
 * with the new password and the other values just read.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using EvneTia.COMP;
using EvneTia.Db;
namespace EvneTia.WebEvneTia.User
{
	/// <summary>
	/// UpPassword 的摘要说明。
	/// </summary>
	public class UpPassword : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox UserName;
		protected System.Web.UI.WebControls.TextBox oldPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator3;
		protected System.Web.UI.WebControls.TextBox password;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.TextBox password2;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
		protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
		protected System.Web.UI.WebControls.Button Button1;
		MusicUsers MUsers=new MusicUsers();
		public string strEmail="";
		public string strTel="";
		public string strOicq="";
		public string strsex="";
		public string strPassword="";
		public string strInfo="";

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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Response.Redirect ends the response here, so no binding runs for an anonymous
			// visitor.
			if(UserInfo.GetUserName==null)
				Response.Redirect("../Default.aspx");
			if(!IsPostBack)
				BindGrid();
		}

		private void BindGrid()
		{
			// The signed-in name must match a row, because dv[0] throws on an empty view.
			DataView dv=MUsers.Dv_Users(UserInfo.GetUserName);
			UserName.Text=dv[0]["username"].ToString();

			strEmail=dv[0]["Email"].ToString();
			strTel=dv[0]["tel"].ToString();
			strOicq=dv[0]["OICQ"].ToString();
			strsex=dv[0]["sex"].ToString();
			strPassword=dv[0]["password"].ToString();
			strInfo=dv[0]["Info"].GetHashCode().ToString();
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Fields set on the first request are not kept across the postback, so they are
			// reloaded before strPassword is compared.
			BindGrid();
			// Stops when any validator on the page fails, for example when a required box is left
			// empty.
			if(!IsValid)
				return;
			if(oldPassword.Text==strPassword)
				MUsers.Change_Users(UserName.Text,password.Text,strEmail,strTel,strsex,strOicq,strInfo);
			else
				JScript.Alert("原始密码错误");
		}
	}
}
