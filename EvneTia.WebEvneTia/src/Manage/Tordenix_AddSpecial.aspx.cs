/*
 * Adds a special under a class, subclass and singer class chosen from three cascading drop-down
 * lists. On the first request, Show preselects all three from the row named by the NClassId query
 * string. Changing the class or subclass rebinds the lists below it. btnOk saves the selections
 * and the text fields through MusicSpecial.Add_Special and shows an alert.
 */
namespace EvneTia.WebEvneTia.Manage
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using EvneTia.COMP;
    using EvneTia.Db;

    public class Tordenix_AddSpecial : Page {
        protected Button btnClear;
        protected Button btnOk;
        protected TextBox txtIntro;
        protected TextBox txtPic;
        protected TextBox txtTimes;
        protected TextBox txtGongSi;
        protected DropDownList ddlYY;
        protected TextBox txtName;
        protected DropDownList ddlNClass;
        protected DropDownList ddlSClass;
        protected DropDownList ddlClass;
        protected RequiredFieldValidator RequiredFieldValidator1;

        Controls ctrl = new Controls();
        MusicClass MClass = new MusicClass();
        MusicSClass MSClass = new MusicSClass();
        MusicNClass MNClass = new MusicNClass();
        MusicSpecial MSpecial = new MusicSpecial();

        private void Page_Load(object sender, EventArgs e) {
           
            if (!IsPostBack) {Show();}
        }
        private void Show() {
            // Only dv[0] is read, so the query string must name a class that yields at least one
            // row. Each lower list is filled from that row's ClassId and SClassId.
            DataView dv = MNClass.Dv_NClass_Info(QueryString.GetNClassId);
            //大类
            ctrl.BindDropDownList(ddlClass, MClass.Dv_Class(), "class", "classid", "");
            // Each SelectedValue is set after its list is bound, since the value must already be
            // among the list's items.
            ddlClass.SelectedValue = dv[0]["ClassId"].ToString();
            //小类
            ctrl.BindDropDownList(ddlSClass, MSClass.Dv_SSClass(dv[0]["ClassId"].ToString()), "SClass", "SClassid", "");
            ddlSClass.SelectedValue = dv[0]["SClassId"].ToString();
            //语种
            ctrl.BindDropDownList(ddlNClass, MNClass.Dv_NClass(dv[0]["ClassId"].ToString(), dv[0]["SClassId"].ToString()), "NClass", "NClassId", "");
            ddlNClass.SelectedValue = dv[0]["NClassId"].ToString();
        }

        protected override void OnInit(EventArgs e) {
             // CODEGEN: This call is required by the ASP.NET Web Form Designer.
             InitializeComponent();
             base.OnInit(e);
         }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {    
            this.ddlClass.SelectedIndexChanged += new System.EventHandler(this.ddlClass_SelectedIndexChanged);
            this.ddlSClass.SelectedIndexChanged += new System.EventHandler(this.ddlSClass_SelectedIndexChanged);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void ddlClass_SelectedIndexChanged(object sender, System.EventArgs e) {
            ctrl.BindDropDownList(ddlSClass, MSClass.Dv_SClass(ddlClass.SelectedValue), "SClass", "SClassid", "");
            // This reads ddlSClass after the line above rebound it, so the singer-class list
            // follows whatever subclass the new list starts on, not the previous choice.
            ctrl.BindDropDownList(ddlNClass, MNClass.Dv_NClass(ddlClass.SelectedValue, ddlSClass.SelectedValue), "NClass", "NClassId", "");
        }
        private void ddlSClass_SelectedIndexChanged(object sender, System.EventArgs e) {
             ctrl.BindDropDownList(ddlNClass, MNClass.Dv_NClass(ddlClass.SelectedValue, ddlSClass.SelectedValue), "NClass", "NClassId", "");
        }
        private void btnOk_Click(object sender, System.EventArgs e) {
            // Arguments follow Add_Special's parameter order; the text boxes keep their values
            // after the alert.
            MSpecial.Add_Special(ddlClass.SelectedValue,ddlSClass.SelectedValue,ddlNClass.SelectedValue,ctrl.GetText(txtName),ddlYY.SelectedValue,ctrl.GetText(txtGongSi),ctrl.GetText(txtPic),ctrl.GetText(txtIntro),ctrl.GetText(txtTimes));
            JScript.Alert("成功添加！");
        }

    }
}
