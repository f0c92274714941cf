namespace EvneTia.WebEvneTia.Manage
{
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using EvneTia.Db;
    using EvneTia.COMP;

    /// <summary>
    /// Shows MClass.Dv_Class rows in MyDG; only Load is wired, so no grid commands are handled.
    /// </summary>
    public class Tordenix_EditSClass : System.Web.UI.Page {
        protected System.Web.UI.WebControls.DataGrid MyDG;

        MusicClass MClass = new MusicClass();
        Controls ctrl = new Controls();

        private void Page_Load(object sender, System.EventArgs e) {
            // Bound on first load only; later postbacks reuse view state.
            if (!IsPostBack) {
                BindGrid();
            }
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
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void BindGrid() {
            ctrl.BindDataGrid(MyDG, MClass.Dv_Class());
        }
    }
}
