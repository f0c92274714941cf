/*
 * Lists subclasses in a DataGrid and adds a singer class under the row whose Add command is
 * clicked.
 */
namespace EvneTia.WebEvneTia.Manage
{
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using EvneTia.COMP;
    using EvneTia.Db;

    public class Tordenix_EditNClass_1 : System.Web.UI.Page {
        protected DataGrid MyDG;

        MusicSClass MSClass = new MusicSClass();
        MusicNClass MNClass = new MusicNClass();
        Controls ctrl = new Controls();

        private void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                BindGrid();
            }
        }
        private void BindGrid() {
            ctrl.BindDataGrid(MyDG, MSClass.Dv_SClass());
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
            this.MyDG.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.MyDG_ItemCommand);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void MyDG_ItemCommand(object source, DataGridCommandEventArgs e) {
            // Class and subclass ids come from the text of cells 0 and 1, and the new name from
            // the txtName box in cell 3. An empty name stops here with an alert.
            if (e.CommandName == "Add") {
                string ClassId = e.Item.Cells[0].Text;
                string SClassId = e.Item.Cells[1].Text;
                string NClass = ((TextBox)e.Item.Cells[3].FindControl("txtName")).Text;
                if (NClass == "") {
                    JScript.Alert("请添加歌手名称！");
                    return;
                }
                // The id passed to Add_NClass comes from getSpells on the name's first character
                // only. A name starting with A gives getSpells("A"), so names sharing a first
                // character produce the same value here.
                string NClassId = StringUtil.getSpells(NClass.Substring(0, 1));
                MNClass.Add_NClass(NClass, ClassId, SClassId, NClassId);
            }
        }
    }
}
