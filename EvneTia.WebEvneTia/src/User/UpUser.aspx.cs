/*
 * Profile edit page for the signed-in user. Anonymous visitors are redirected home. On the first
 * request, BindGrid fills the textboxes, the sex dropdown and the Info radio list from the user's
 * row. On submit, the edited values are read from the controls and the stored password is fetched
 * fresh. Change_Users then writes them all back, so the password stays as stored while the other
 * fields take the form's values.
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
	/// UpUser 的摘要说明。
	/// </summary>
	public class UpUser : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox UserName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.TextBox Email;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.WebControls.TextBox Tel;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator6;
		protected System.Web.UI.WebControls.DropDownList sex;
		protected System.Web.UI.WebControls.TextBox Oicq;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
		protected System.Web.UI.WebControls.RadioButtonList Info;
		protected System.Web.UI.WebControls.Button Button1;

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
		MusicUsers MUsers=new MusicUsers();
		/// <summary>
		/// Set by BindGrid and again in Button1_Click. Page fields do not survive a postback, so
		/// the click handler cannot rely on the earlier value.
		/// </summary>
		public string strPassword="";
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(UserInfo.GetUserName==null)
				Response.Redirect("../Default.aspx");
			if(!IsPostBack)
				BindGrid();
		}
		private void BindGrid()
		{
			DataView dv=MUsers.Dv_Users(UserInfo.GetUserName);
			Email.Text=dv[0]["Email"].ToString();
			Tel.Text=dv[0]["tel"].ToString();
			Oicq.Text=dv[0]["OICQ"].ToString();
			// Setting SelectedValue to a value that no list item has throws, so the stored sex
			// value must match a dropdown item.
			sex.SelectedValue=dv[0]["sex"].ToString();
			UserName.Text=dv[0]["username"].ToString();
			strPassword=dv[0]["password"].ToString();
			Info.SelectedValue=dv[0]["Info"].GetHashCode().ToString();
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// The user name comes from UserInfo, not from the UserName textbox, so editing that
			// box does not change which row is updated.
			string username=UserInfo.GetUserName;
			string email=Email.Text;
			string tel=Tel.Text;
			string sex1=sex.SelectedValue;
			string oicq=Oicq.Text;
			string info1=Info.SelectedValue;
			// The password is re-read rather than taken from the form, so Change_Users gets the
			// current value. This needs the user row to still exist.
			strPassword=MUsers.Dv_Users(UserInfo.GetUserName)[0]["password"].ToString();

			MUsers.Change_Users(username,strPassword,email,tel,sex1,oicq,info1);
		}
	}
}
