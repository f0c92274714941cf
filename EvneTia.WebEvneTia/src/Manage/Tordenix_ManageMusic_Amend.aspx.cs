/*
 * Loads one music record, chosen by the query-string id, into text boxes and four dropdowns, and
 * saves the edited values back through MList.ChangeMusicList. The class, subclass and NClass
 * dropdowns form a cascade: each list is filtered by the values above it, so the handlers rebind
 * the lower lists when a higher one changes. Show runs only on first load, and later postbacks
 * keep the loaded values in the controls.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using EvneTia.Db;
using EvneTia.COMP;

namespace EvneTia.WebEvneTia.Manage
{
	/// <summary>
	/// Tordenix_ManageMusic_Amend 的摘要说明。
	/// </summary>
	public class Tordenix_ManageMusic_Amend : System.Web.UI.Page
	{
		Controls ctrl=new Controls();
		MusicList MList=new MusicList();
		protected System.Web.UI.WebControls.DropDownList ddlClass;
		protected System.Web.UI.WebControls.DropDownList ddlSClass;
		protected System.Web.UI.WebControls.DropDownList ddlNClass;
		protected System.Web.UI.WebControls.DropDownList ddlSpecial;
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.TextBox txtUrl;
		protected System.Web.UI.WebControls.Button btnOk;
		protected System.Web.UI.WebControls.Button btnClera;

		MusicClass MClass=new MusicClass();
		MusicSClass MSClass=new MusicSClass();
		MusicNClass MNClass=new MusicNClass();
		MusicSpecial MSpecial=new MusicSpecial();
		protected System.Web.UI.WebControls.TextBox txtWords;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
				Show();
		}

		void Show()
		{
			// dv must have at least one row; an id that matches nothing makes dv[0] fail.
			System.Data.DataView dv=MList.Dv_V_MusicList_Dq(QueryString.GetId);
			ctrl.BindDropDownList(ddlClass,MClass.Dv_Class(),"class","classid","");
			// Each list is bound before its SelectedValue is set, because the value must already
			// be among the list items. The stored ClassId and SClassId also filter the lists bound
			// after them.
			ddlClass.SelectedValue=dv[0]["ClassId"].ToString();
			ctrl.BindDropDownList(ddlSClass,MSClass.Dv_SSClass(dv[0]["ClassId"].ToString()),"SClass","SClassid","");
			ddlSClass.SelectedValue=dv[0]["SClassId"].ToString();
			ctrl.BindDropDownList(ddlNClass,MNClass.Dv_NClass(dv[0]["ClassId"].ToString(),dv[0]["SClassId"].ToString()),"NClass","NClassId","");
			ddlNClass.SelectedValue=dv[0]["NClassId"].ToString();
			// The special list is filtered by the record's own Specialid, not by the chosen class.
			ctrl.BindDropDownList(ddlSpecial,MSpecial.Dv_Special(dv[0]["Specialid"].ToString()),"name","SpecialId","");
			ddlSpecial.SelectedValue=dv[0]["SpecialId"].ToString();
			txtName.Text=dv[0]["MusicName"].ToString();
			txtUrl.Text=dv[0]["Wma"].ToString();
			txtWords.Text=dv[0]["SongWords"].ToString();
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
			this.ddlClass.SelectedIndexChanged += new System.EventHandler(this.ddlClass_SelectedIndexChanged);
			this.ddlSClass.SelectedIndexChanged += new System.EventHandler(this.ddlSClass_SelectedIndexChanged);
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void ddlClass_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// ddlNClass is bound after ddlSClass so it reads the subclass value left by that
			// rebind; swapping the two lines would filter by the old subclass.
			ctrl.BindDropDownList(ddlSClass,MSClass.Dv_SClass(ddlClass.SelectedValue),"SClass","SClassid","");
			ctrl.BindDropDownList(ddlNClass,MNClass.Dv_NClass(ddlClass.SelectedValue,ddlSClass.SelectedValue),"NClass","NClassId","");
		}

		private void ddlSClass_SelectedIndexChanged(object sender, System.EventArgs e)
		{
						
			// Only the NClass list depends on the subclass, so the class and subclass lists are
			// left as they are.
			ctrl.BindDropDownList(ddlNClass,MNClass.Dv_NClass(ddlClass.SelectedValue,ddlSClass.SelectedValue),"NClass","NClassId","");
		}


		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Sends every field, changed or not, together with the query-string id; the alert
			// appears whenever the call returns without throwing.
			MList.ChangeMusicList(QueryString.GetId,ctrl.GetText(txtUrl),ctrl.GetText(txtName),ddlClass.SelectedValue,ddlSClass.SelectedValue,ddlNClass.SelectedValue,ddlSpecial.SelectedValue,ctrl.GetText(txtWords));
			JScript.Alert("成功修改！");
		}
	}
}
