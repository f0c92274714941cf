/*
 * Edits one user album. On first load, Show reads the row for the Id query value, fills the class
 * and sub-class lists in dependency order and copies the text fields into the form. btnOk_Click
 * then writes the edited values back under the same id. Changing the class rebinds the sub-class
 * list so that its choices match the new class.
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
	/// Tordenix_MyManageSpecial_Amend 的摘要说明。
	/// </summary>
	public class Tordenix_MyManageSpecial_Amend : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DropDownList ddlClass;
		protected System.Web.UI.WebControls.DropDownList ddlSClass;
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.TextBox txtGongSi;
		protected System.Web.UI.WebControls.TextBox txtTimes;
		protected System.Web.UI.WebControls.TextBox txtPic;
		protected System.Web.UI.WebControls.TextBox txtIntro;
		protected System.Web.UI.WebControls.Button btnOk;
		protected System.Web.UI.WebControls.Button btnClear;
		private EvneTia.COMP.Controls ctrl=new EvneTia.COMP.Controls();
		/// <summary>
		/// Supplies both the row that Show displays and the update that btnOk_Click performs.
		/// </summary>
		private MusicUser_Special MUSpecial=new MusicUser_Special();
		private MusicClass MClass=new MusicClass();
		private MusicSClass MSClass=new MusicSClass();
		

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
				this.Show();
		}
		private void Show()
		{
			// Every dv[0] read below assumes that the Id query value matches at least one row.
			DataView dv=this.MUSpecial.Dv_SearchUserSpecial(QueryString.GetId);
			ctrl.BindDropDownList(ddlClass,MClass.Dv_Class(),"class","classid",""); 
			ddlClass.SelectedValue=dv[0]["ClassId"].ToString();

			// The sub-class list is filtered by the class just selected from the album row.
			ctrl.BindDropDownList(ddlSClass,MSClass.Dv_SSClass(ddlClass.SelectedValue),"SClass","SClassid","");
			ddlSClass.SelectedValue=dv[0]["SClassId"].ToString();

			txtName.Text=dv[0]["name"].ToString();
			txtGongSi.Text=dv[0]["Gongsi"].ToString();
			txtTimes.Text=dv[0]["Times"].ToString();
			txtPic.Text=dv[0]["pic"].ToString();
			txtIntro.Text=dv[0]["Intro"].ToString();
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
			this.ddlClass.SelectedIndexChanged += new System.EventHandler(this.ddlClass_SelectedIndexChanged);
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#region 保存
		/// <summary>
		/// The owner's user name is not a form field. It is read again from the stored row for the
		/// same id and passed through unchanged, which costs a second query on each save.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Only the sub-class and text fields are saved; the class list serves only to filter
			// the sub-class list, and txtGongSi and txtTimes are shown but never written.
			this.MUSpecial.Change_UserSpecial(QueryString.GetId,ddlSClass.SelectedValue,this.MUSpecial.Dv_SearchUserSpecial(QueryString.GetId)[0]["UserName"].ToString(),ctrl.GetText(txtName),ctrl.GetText(txtPic),ctrl.GetText(txtIntro));
			JScript.Alert("成功修改！");
		}
		#endregion

		/// <summary>
		/// Rebinds only the sub-class list. Because Show does not rerun on postback, the text boxes
		/// keep the user's edits.
		/// </summary>
		private void ddlClass_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ctrl.BindDropDownList(ddlSClass,MSClass.Dv_SClass(ddlClass.SelectedValue),"SClass","SClassid","");
		}
	}
}
