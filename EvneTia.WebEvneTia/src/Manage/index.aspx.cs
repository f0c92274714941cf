/*
 * Admin login page. The login button checks the user id and password with UserInfo.ValidAdmin and,
 * on success, signs the user in with forms authentication. The reset button clears both boxes.
 */
namespace EvneTia.WebEvneTia.Manage
{
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.Security;
    using EvneTia.COMP;

    public class index : System.Web.UI.Page {
        protected System.Web.UI.WebControls.TextBox txtUid;
        protected System.Web.UI.WebControls.TextBox txtPwd;
        protected System.Web.UI.WebControls.ImageButton ibtnLogin;
        protected System.Web.UI.WebControls.ImageButton ibtnReset;

        private UserInfo Uinfo = new UserInfo();
        private Controls ctrl = new Controls();
        
        private void Page_Load(object sender, System.EventArgs e) { }
        
        protected override void OnInit(EventArgs e) {
             // CODEGEN: This call is required by the ASP.NET Web Form Designer.
             InitializeComponent();
             base.OnInit(e);
         }
        
        private void InitializeComponent() {    
            this.ibtnLogin.Click += new System.Web.UI.ImageClickEventHandler(this.ibtnLogin_Click);
            this.ibtnReset.Click += new System.Web.UI.ImageClickEventHandler(this.ibtnReset_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void ibtnReset_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
            txtUid.Text = "";
            txtPwd.Text = "";
        }
        private void ibtnLogin_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
            string uid = ctrl.GetText(txtUid);
            string pwd = ctrl.GetText(txtPwd);
            // A failed check redirects back to this page with no message shown.
            if (Uinfo.ValidAdmin(uid, pwd))
            {
                // The id is also stored in a ManageId cookie with no expiry set, so it lasts only
                // for the browser session. Passing false makes the forms ticket non-persistent as
                // well.
                HttpCookie users = new HttpCookie("ManageId", uid);
                Response.Cookies.Add(users);
                FormsAuthentication.RedirectFromLoginPage(uid, false);
                Response.Redirect("Tordenix_Admin.aspx");
            }
            else
                Response.Redirect("index.aspx");
        }
    }
}
