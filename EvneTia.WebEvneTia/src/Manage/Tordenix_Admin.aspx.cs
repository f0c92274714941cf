namespace EvneTia.WebEvneTia.Manage
{
    using System;
    using System.Web.UI;

    /// <summary>
    /// Page with no logic of its own; Page_Load is wired but does nothing.
    /// </summary>
    public class Tordenix_Admin : System.Web.UI.Page {
        private void Page_Load(object sender, System.EventArgs e) { }

        protected override void OnInit(EventArgs e) {
             // CODEGEN: This call is required by the ASP.NET Web Form Designer.
             InitializeComponent();
             base.OnInit(e);
         }

        private void InitializeComponent() {
            this.Load += new System.EventHandler(this.Page_Load);
        }
    }
}
