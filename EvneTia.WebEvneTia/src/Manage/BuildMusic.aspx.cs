/*
 * Generates static HTML pages for the music site from an admin page with eight link buttons.
 * LinkButton1 fills a local template once for each song row. The other handlers pass
 * StringUtil.WriteFile a file name, a URL under /model/ on the current host and an output path,
 * either once per data row or once for a fixed page. Page_Load emits a client-side wait indicator:
 * each button's onclick starts it before the postback, and each handler writes a HideWait call
 * into its response to stop it.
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

    public class BuildMusic : System.Web.UI.Page {
        protected System.Web.UI.WebControls.LinkButton LinkButton1;
        protected System.Web.UI.WebControls.LinkButton LinkButton2;
        protected System.Web.UI.WebControls.LinkButton LinkButton3;
        protected System.Web.UI.WebControls.LinkButton LinkButton4;
        protected System.Web.UI.WebControls.LinkButton LinkButton5;
        protected System.Web.UI.WebControls.LinkButton LinkButton6;
        protected System.Web.UI.WebControls.LinkButton LinkButton7;
        protected System.Web.UI.WebControls.LinkButton LinkButton8;
        MusicSpecial MSpecial = new MusicSpecial();
        MusicSClass MSClass = new MusicSClass();
        MusicList MList = new MusicList();
        MusicNClass MNClass = new MusicNClass();
        
        private void Page_Load(object sender, System.EventArgs e) {
            // Placeholder div that the script below uses as the wait indicator; the next line's
            // script blanks its initial underscore straight away.
            Response.Write("<div id='mydiv' >");
            Response.Write("_");
            Response.Write("</div>");
            Response.Write("<script>mydiv.innerText = '';</script>");

            Response.Write("<script language=javascript>;");

            // ShowWait runs every 1000 ms. The dots counter goes 1, 2 … 9 and then back to 1,
            // because reaching dotmax (10) resets it, so the message is followed by one to nine
            // dots.
            Response.Write("var dots = 0;var dotmax = 10;var timer;function ShowWait()");
            Response.Write("{var output; output = '正在生成,请梢候';dots++;if(dots>=dotmax)dots=1;");
            Response.Write("for(var x = 0;x < dots;x++){output += '·';}mydiv.innerText =  output;}");
            Response.Write("function StartShowWait(){mydiv.style.visibility = 'visible'; ");
            Response.Write("window.clearInterval(timer);timer = window.setInterval('ShowWait()',1000);}");
            Response.Write("function HideWait(){mydiv.style.visibility = 'hidden';");
            Response.Write("window.clearInterval(timer);}");
            Response.Write("StartShowWait();</script>");
            // StartShowWait followed at once by HideWait leaves the indicator hidden and its timer
            // cleared on a plain page load; it only appears when a button's onclick starts it
            // again.
            Response.Write("<script>HideWait();</script>");
            

            // The client onclick hooks are added on the first request only; each one calls
            // StartShowWait before its LinkButton posts back.
            if (!IsPostBack) {
                LinkButton1.Attributes.Add("onclick", "StartShowWait();");
                LinkButton2.Attributes.Add("onclick", "StartShowWait();");
                LinkButton3.Attributes.Add("onclick", "StartShowWait();");
                LinkButton4.Attributes.Add("onclick", "StartShowWait();");
                LinkButton5.Attributes.Add("onclick", "StartShowWait();");
                LinkButton6.Attributes.Add("onclick", "StartShowWait();");
                LinkButton7.Attributes.Add("onclick", "StartShowWait();");
                LinkButton8.Attributes.Add("onclick", "StartShowWait();");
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
            this.LinkButton1.Click += new System.EventHandler(this.LinkButton1_Click);
            this.LinkButton2.Click += new System.EventHandler(this.LinkButton2_Click);
            this.LinkButton3.Click += new System.EventHandler(this.LinkButton3_Click);
            this.LinkButton4.Click += new System.EventHandler(this.LinkButton4_Click);
            this.LinkButton5.Click += new System.EventHandler(this.LinkButton5_Click);
            this.LinkButton6.Click += new System.EventHandler(this.LinkButton6_Click);
            this.LinkButton7.Click += new System.EventHandler(this.LinkButton7_Click);
            this.LinkButton8.Click += new System.EventHandler(this.LinkButton8_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void LinkButton1_Click(object sender, System.EventArgs e)
        {
            // Song pages: for each row of the music list view, the template path, the output
            // folder and the five placeholder names go to StringUtil.WriteFile together with that
            // row's values, matched to the names by position.
            string template = "../model/modelmusic.htm", outputDir = "../m/";
            string[] terminate = { "MusicId", "SongName", "Singer", "SongWord", "MusicPath" };
            // One value array is reused for every row; all five slots are overwritten on each
            // pass, so nothing carries over from the previous song.
            string[] terminateValue = new string[5];
            DataView dv = MList.Dv_V_MusicList();
            for (int i = 0; i < dv.Count; i++)
            {
                terminateValue[0] = dv[i]["id"].ToString();
                terminateValue[1] = dv[i]["MusicName"].ToString();
                terminateValue[2] = dv[i]["NClassName"].ToString();
                // Carriage returns become <br> so lyric line breaks show in HTML; line feeds stay,
                // so "a", CR, LF, "b" becomes "a<br>", LF, "b".
                terminateValue[3] = dv[i]["SongWords"].ToString().Replace("\r", "<br>");
                // The path value is the literal text "+url+" followed by the Wma column, so a Wma
                // of x.wma gives "+url+"x.wma.
                terminateValue[4] = "\"+url+\"" + dv[i]["Wma"].ToString();
               
                StringUtil.WriteFile(template,outputDir,terminate,terminateValue);
            }

            Response.Write("<script>HideWait();</script>");
        }
        private void LinkButton2_Click(object sender, System.EventArgs e) {
            string outputDir = "../musiclist/mmc_";
            DataView dv = MSpecial.Dv_Special();
            // One page per special, rendered from SpecialInfo.aspx on this host; the output path
            // ends in mmc_ rather than a slash. The two spellings of the id column reach the same
            // column, because DataView column lookup ignores case when there is no exact match. A
            // SpecialId of 7 gives a URL ending SpecialInfo.aspx?SpecialId=7.
            for (int i = 0; i < dv.Count; i++)
                StringUtil.WriteFile(dv[i]["Specialid"].ToString(),"http://"+Request.Url.Host+"/model/SpecialInfo.aspx?SpecialId="+dv[i]["SpecialId"].ToString(),outputDir);

            Response.Write("<script>HideWait();</script>");
        }
        private void LinkButton3_Click(object sender, System.EventArgs e) {
            string outputDir = "../music/";
            DataView dv = MSClass.Dv_SClass("1");
            for (int i = 0; i < dv.Count; i++)
                StringUtil.WriteFile(dv[i]["sclassid"].ToString(), "http://" + Request.Url.Host + "/model/SingerList.aspx?SClassId=" + dv[i]["SClassId"].ToString(), outputDir);

            Response.Write("<script>HideWait();</script>");
        }
        private void LinkButton4_Click(object sender, System.EventArgs e) {
            // One page per row of Dv_NClass, rendered from singermusiclist.aspx into ../s/;
            // LinkButton5 walks the same rows but renders nclassSpecial.aspx into ../special/ with
            // an msp_ prefix.
            string outputDir = "../s/";
            DataView dv = MNClass.Dv_NClass();
            for (int i = 0; i < dv.Count; i++)
                StringUtil.WriteFile(dv[i]["nclassid"].ToString(), "http://" + Request.Url.Host + "/model/singermusiclist.aspx?nclassid=" + dv[i]["NClassid"].ToString(), outputDir);

            Response.Write("<script>HideWait();</script>");
        }
        private void LinkButton5_Click(object sender, System.EventArgs e) {
            string outputDir = "../special/msp_";
            DataView dv = MNClass.Dv_NClass();
            for (int i = 0; i < dv.Count; i++)
                StringUtil.WriteFile(dv[i]["nclassid"].ToString(), "http://" + Request.Url.Host + "/model/nclassSpecial.aspx?nclassid=" + dv[i]["NClassid"].ToString(), outputDir);

            Response.Write("<script>HideWait();</script>");
        }
        private void LinkButton6_Click(object sender, System.EventArgs e) {
            string outputDir = "../music/";

            // LinkButtons 6 to 8 each render one fixed page under a fixed file name, with no data
            // lookup.
            StringUtil.WriteFile("Newzj", "http://" + Request.Url.Host + "/model/SpecialNew.aspx", outputDir);

            Response.Write("<script>HideWait();</script>");
        }
        private void LinkButton7_Click(object sender, System.EventArgs e) {
            string outputDir = "../music/";

            StringUtil.WriteFile("indexwo2", "http://" + Request.Url.Host + "/model/SpecialIsGood.aspx", outputDir);
            Response.Write("<script>HideWait();</script>");
        }
        private void LinkButton8_Click(object sender, System.EventArgs e) {
            string outputDir = "../";

            StringUtil.WriteFile("index", "http://" + Request.Url.Host + "/model/default.aspx", outputDir);

            Response.Write("<script>HideWait();</script>");
        }
    }
}
