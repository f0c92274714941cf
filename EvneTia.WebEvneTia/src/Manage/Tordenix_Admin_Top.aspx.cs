namespace EvneTia.WebEvneTia.Manage
{
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using EvneTia.COMP;

    public class Tordenix_Admin_Top : System.Web.UI.Page {
        protected System.Web.UI.WebControls.TextBox txtName;
        protected System.Web.UI.WebControls.ImageButton ibtnSearch;
        protected System.Web.UI.WebControls.DropDownList ddlType;
        Controls ctrl = new Controls();
        private void Page_Load(object sender, System.EventArgs e) { }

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
            this.ibtnSearch.Click += new System.Web.UI.ImageClickEventHandler(this.ibtnSearch_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void ibtnSearch_Click(object sender, ImageClickEventArgs e) {
            string Kw = Server.UrlEncode(ctrl.GetText(txtName));
            if (ddlType.SelectedValue == "1")
                Response.Redirect("Tordenix_ManageSpecial.aspx?content=" + Kw + "");
            else
                Response.Redirect("Tordenix_ManageMusic.aspx?content=" + Kw + "");
        }
    }
}
