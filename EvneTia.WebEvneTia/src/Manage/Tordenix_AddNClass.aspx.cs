/*
 * Shows singer classes in an outer DataList of groups, with a nested DataList per group and a link
 * per class that toggles its recommended flag. The outer list is bound only on the first request.
 * As each outer item is bound, that item's Label1 text selects the group's rows for its inner
 * list.
 */
namespace EvneTia.WebEvneTia.Manage
{
    using System;
    using System.Drawing;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using EvneTia.Db;
    using EvneTia.COMP;

    public class Tordenix_AddNClass : System.Web.UI.Page {
        protected System.Web.UI.WebControls.DataList DataList1;
        MusicList music = new MusicList();
        MusicNClass nclass = new MusicNClass();

        private void Page_Load(object sender, System.EventArgs e) {
            if (!IsPostBack) {
                BindList();
            }

        }
        private void BindList() {
            DataList1.DataSource = nclass.Dv_ABC();
            DataList1.DataBind();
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
            this.DataList1.ItemDataBound += new System.Web.UI.WebControls.DataListItemEventHandler(this.DataList1_ItemDataBound);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void DataList1_ItemDataBound(object sender, DataListItemEventArgs e) {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem) {
                DataList DataList2 = null;
                Label Label1 = null;
                DataList2 = (DataList)e.Item.FindControl("DataList2");
                Label1 = (Label)e.Item.FindControl("Label1");

               
                // Label1 already holds its bound text here, because an item's controls are
                // data-bound before ItemDataBound fires. That text, together with the SClassId
                // from the query string, filters the inner list.
                string txtBody=Label1.Text;
                
                DataList2.ItemDataBound += new DataListItemEventHandler(dl_ItemDataBound);
                DataList2.DataSource = nclass.Dv_NClassABC(QueryString.GetSClassId,txtBody);
                DataList2.DataBind();
            }
        }

        private void dl_ItemDataBound(object sender, DataListItemEventArgs e) {
            LinkButton lkbTj = (LinkButton)e.Item.FindControl("lkbTj");
            // The bound flag text becomes the action it offers: False shows 推荐 in red, True shows
            // 撤消 in blue, and any other text is left as is.
            if (lkbTj.Text == "False") {
                lkbTj.Text = "推荐";
                lkbTj.ForeColor = Color.Red;
            }
            else if(lkbTj.Text == "True"){
                lkbTj.Text = "撤消";
                lkbTj.ForeColor = Color.Blue;
            }
        }
        public void dl_ItemCommand(object source, DataListCommandEventArgs e) {
            if (e.CommandName == "Tj") {
                LinkButton lkbTj = (LinkButton)e.Item.FindControl("lkbTj");
                Label NClassId = (Label)e.Item.FindControl("NClassId");
                // On postback the link text is the only record of the state. 推荐 saves true and
                // switches the link to 撤消; 撤消 saves false and switches it back. Nothing is
                // rebound, so these assignments are what the user sees.
                if (lkbTj.Text == "推荐") {
                    lkbTj.Text = "撤消";
                    lkbTj.ForeColor = Color.Blue;
                    nclass.Change_NClass_Tj(NClassId.Text, "true");
                }
                else if (lkbTj.Text == "撤消") {
                    lkbTj.Text = "推荐";
                    lkbTj.ForeColor = Color.Red;
                    nclass.Change_NClass_Tj(NClassId.Text, "false");
                }
            }
        }
    }
}
