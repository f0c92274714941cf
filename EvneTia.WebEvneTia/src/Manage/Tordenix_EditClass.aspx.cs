/*
 * Maintains the top-level class list in an editable DataGrid, with adding from a text box,
 * in-place editing, update and delete. The grid is bound only on the first request, so each change
 * is followed by BindGrid, which reloads every class.
 */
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

    public class Tordenix_EditClass : System.Web.UI.Page {
        protected System.Web.UI.WebControls.TextBox txtClass;
        protected System.Web.UI.WebControls.Button btnAdd;
        protected System.Web.UI.WebControls.DataGrid MyDG;

        MusicClass MClass = new MusicClass();
        Controls ctrl = new Controls();

        private void Page_Load(object sender, System.EventArgs e) {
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
            this.MyDG.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.MyDG_CancelCommand);
            this.MyDG.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.MyDG_EditCommand);
            this.MyDG.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.MyDG_UpdateCommand);
            this.MyDG.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.MyDG_DeleteCommand);
            this.MyDG.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.MyDG_ItemDataBound);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void BindGrid() {
            ctrl.BindDataGrid(MyDG, MClass.Dv_Class());
        }

        private void btnAdd_Click(object sender, System.EventArgs e) {
            MyDG.EditItemIndex = -1;
            // An empty name is refused with an alert and no rebind. EditItemIndex is reset first
            // either way, so any open edit row closes on the next bind.
            if (ctrl.GetText(txtClass) != "")
            {
                MClass.Add_Class(ctrl.GetText(txtClass));
                BindGrid();
            }
            else
            {
                JScript.Alert("请添加大类名称！");
            }
        }

        private void MyDG_EditCommand(object source, DataGridCommandEventArgs e) {
            MyDG.EditItemIndex = e.Item.ItemIndex;
            BindGrid();
        }
        private void MyDG_CancelCommand(object source, DataGridCommandEventArgs e) {
            MyDG.EditItemIndex = -1;
            BindGrid();
        }
        private void MyDG_UpdateCommand(object source, DataGridCommandEventArgs e) {
            MyDG.EditItemIndex = -1;

            // Cell 0 holds the id as plain text, and cell 1's first control is the edit TextBox.
            // Both are read from the old item before BindGrid replaces the rows.
            string id = e.Item.Cells[0].Text;
            string Kw = ((TextBox)e.Item.Cells[1].Controls[0]).Text;

            MClass.Change_Class(id, Kw);
            BindGrid();
        }
        private void MyDG_DeleteCommand(object source, DataGridCommandEventArgs e) {
            string id = e.Item.Cells[0].Text;
            MClass.Del_Class(id);
            MyDG.EditItemIndex = -1;
            BindGrid();
        }
        
        private void MyDG_ItemDataBound(object sender, DataGridItemEventArgs e) {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem) {
                e.Item.Attributes["onMouseMove"] = "javascript:this.bgColor='#E4EFFC';";
                e.Item.Attributes["onMouseOut"] = "javascript:this.bgColor='#ffffff';";
                // Only normal and alternating rows get hover colours and the confirm prompt, so
                // the header and the row in edit mode are skipped. Cell 3's first control is the
                // delete link, and a false answer to confirm cancels its postback.
                LinkButton lkbtnDel = (LinkButton)e.Item.Cells[3].Controls[0];
                lkbtnDel.Attributes.Add("onclick", "return confirm('确认删除此项吗?');");
            }
        }
    }
}
