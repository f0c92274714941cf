/*
 * Loads the special record named by the query-string id, fills three chained category lists and
 * the text fields from it, and sends every field back through Change_Special when OK is clicked.
 * The MusicClass, MusicSClass and MusicNClass helpers each supply one level of the chain. A lower
 * level is always queried with the values chosen above it, so on a postback the lists are rebound
 * from the top down.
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
	/// Tordenix_ManageSpecial_Amend 的摘要说明。
	/// </summary>
	public class Tordenix_ManageSpecial_Amend : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DropDownList ddlClass;
		protected System.Web.UI.WebControls.DropDownList ddlSClass;
		protected System.Web.UI.WebControls.DropDownList ddlNClass;
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.DropDownList ddlYY;
		protected System.Web.UI.WebControls.TextBox txtGongSi;
		protected System.Web.UI.WebControls.TextBox txtTimes;
		protected System.Web.UI.WebControls.TextBox txtPic;
		protected System.Web.UI.WebControls.TextBox txtIntro;
		protected System.Web.UI.WebControls.Button btnOk;
		protected System.Web.UI.WebControls.Button btnClear;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		private EvneTia.COMP.Controls ctrl=new EvneTia.COMP.Controls();
		private MusicClass MClass=new MusicClass();
		private MusicSClass MSClass=new MusicSClass();
		private MusicNClass MNClass=new MusicNClass();
		private MusicSpecial MSpecial=new MusicSpecial();

		/// <summary>
		/// Fields are filled only on the first request, because refilling on a postback would
		/// overwrite the user's edits, which the controls keep through view state.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
				Show();
		}
		
		/// <summary>
		/// Only row 0 of the view is read, so the id must match a record. Each list is bound before
		/// its SelectedValue is set, so the stored id can be matched to an item. The lower levels
		/// are queried with the record's ids: ClassId 3 and SClassId 12 give Dv_NClass("3","12").
		/// </summary>
		private void Show()
		{
			DataView dv=this.MSpecial.Dv_Special(QueryString.GetSpecialId);
			ctrl.BindDropDownList(ddlClass,MClass.Dv_Class(),"class","classid",""); 
			ddlClass.SelectedValue=dv[0]["ClassId"].ToString();

			ctrl.BindDropDownList(ddlSClass,MSClass.Dv_SSClass(dv[0]["ClassId"].ToString()),"SClass","SClassid","");
			ddlSClass.SelectedValue=dv[0]["SClassId"].ToString();

			ctrl.BindDropDownList(ddlNClass,MNClass.Dv_NClass(dv[0]["ClassId"].ToString(),dv[0]["SClassId"].ToString()),"NClass","NClassId",""); 
			ddlNClass.SelectedValue=dv[0]["NClassId"].ToString();

			txtName.Text=dv[0]["name"].ToString();
			ddlYY.SelectedValue=dv[0]["Yuyan"].ToString();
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
			this.ddlSClass.SelectedIndexChanged += new System.EventHandler(this.ddlSClass_SelectedIndexChanged);
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		/// <summary>
		/// The third level is queried with ddlSClass.SelectedValue as it stands after the subclass
		/// list is rebound, so these two calls must stay in this order.
		/// </summary>
		private void ddlClass_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ctrl.BindDropDownList(ddlSClass,MSClass.Dv_SClass(ddlClass.SelectedValue),"SClass","SClassid","");
			ctrl.BindDropDownList(ddlNClass,MNClass.Dv_NClass(ddlClass.SelectedValue,ddlSClass.SelectedValue),"NClass","NClassId","");
		}

		private void ddlSClass_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ctrl.BindDropDownList(ddlNClass,MNClass.Dv_NClass(ddlClass.SelectedValue,ddlSClass.SelectedValue),"NClass","NClassId","");
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// The text arguments go in the order pic, intro, times, which differs from the order
			// of the text boxes; it has to match the parameters of Change_Special.
			MSpecial.Change_Special(QueryString.GetSpecialId,ddlClass.SelectedValue,ddlSClass.SelectedValue,ddlNClass.SelectedValue,ctrl.GetText(txtName),ddlYY.SelectedValue,ctrl.GetText(txtGongSi),ctrl.GetText(txtPic),ctrl.GetText(txtIntro),ctrl.GetText(txtTimes));
			JScript.Alert("成功修改！");
		}
	}
}
