/*
 * Drive the Manage/ admin area through Site: the login guard, the frame and menu pages, the top
 * search box, and in-place grid editing of admins, members, classes, sub-classes and singers,
 * checking each change against rows read back through the data classes. LogIn is also used by
 * AdminAlbumsTests. Grid edits follow one pattern: a row's first postback link enters edit mode,
 * the row is read again to find its text boxes, the first link posted with new box values saves,
 * then the second link deletes.
 */
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using EvneTia.Db;
using Xunit;

namespace EvneTia.Tests
{
    public class AdminTests
    {
        /// <summary>A Site logged in to Manage/ as admin/admin (it ends on Tordenix_Admin.aspx).</summary>
        public static Site LogIn()
        {
            // Needs an admin account admin/admin in the database; the URL check fails at once if
            // login did not land on the admin page.
            var site = new Site();
            site.Get("Manage/index.aspx");
            site.Click("ibtnLogin", Site.Fields("txtUid", "admin", "txtPwd", "admin"), "image");
            Assert.EndsWith("/Manage/Tordenix_Admin.aspx", site.Url);
            return site;
        }

        /// <summary>The n-th postback link target of a row.</summary>
        private static string Link(string row, int n)
        {
            // [^&]+ stops at the &#39; that closes the target; asking for an n beyond the links
            // present throws.
            return Regex.Matches(row, @"__doPostBack\(&#39;([^&]+)&#39;")[n].Groups[1].Value;
        }

        /// <summary>The n-th text box name of a row.</summary>
        private static string Box(string row, int n)
        {
            // Only inputs with type="text" written before name in the tag match; n counts them
            // left to right in the row.
            return Regex.Matches(row, @"<input[^>]*type=""text""[^>]*name=""([^""]+)""")[n].Groups[1].Value;
        }

        [Fact]
        public void LogInGuardsManageAndOpensFrames()
        {
            var anon = new Site();
            anon.Get("Manage/Tordenix_ManageAdmin.aspx");
            // The anonymous request ends up on the login page; Contains lets anything after the
            // path through.
            Assert.Contains("/Manage/index.aspx", anon.Url);
            // A wrong password keeps the visitor on the login page and still gives no access.
            anon.Click("ibtnLogin", Site.Fields("txtUid", "admin", "txtPwd", "wrong"), "image");
            Assert.EndsWith("/Manage/index.aspx", anon.Url);
            anon.Get("Manage/Tordenix_ManageAdmin.aspx");
            Assert.Contains("/Manage/index.aspx", anon.Url);
            // The reset button brings back txtUid rendered without a value attribute.
            anon.Click("ibtnReset", Site.Fields("txtUid", "admin", "txtPwd", "x"), "image");
            Assert.Contains("name=\"txtUid\" id=\"txtUid\" />", anon.Html);

            Site site = LogIn();
            // Each frame page must be named in the page returned after login.
            foreach (string frame in new[] { "Tordenix_Admin_Top.aspx", "Tordenix_left.aspx", "Tordenix_welcome.aspx", "bottom.aspx" })
                Assert.Contains(frame, site.Html);
            site.Get("Manage/Tordenix_left.aspx");
            foreach (string page in new[] { "ManageAdmin", "ManageUsers", "EditClass", "EditSClass", "EditNClass", "AddSClass", "ManageSpecial", "ManageMusic", "MyManageSpecial" })
                Assert.Contains("href=\"Tordenix_" + page + ".aspx\" target=\"main\"", site.Html);
            Assert.Contains("href=\"BuildMusic.aspx\" target=\"main\"", site.Html);
            site.Get("Manage/Tordenix_Admin_Top.aspx");
            // ddlType 1 sends the search to the album list and 2 to the song list, with the text
            // passed as content.
            site.Click("ibtnSearch", Site.Fields("txtName", "abc", "ddlType", "1"), "image");
            Assert.EndsWith("/Manage/Tordenix_ManageSpecial.aspx?content=abc", site.Url);
            site.Get("Manage/Tordenix_Admin_Top.aspx");
            site.Click("ibtnSearch", Site.Fields("txtName", "abc", "ddlType", "2"), "image");
            Assert.EndsWith("/Manage/Tordenix_ManageMusic.aspx?content=abc", site.Url);
        }

        [Fact]
        public void AdminAddsChangesAndDeletesAdmin()
        {
            Site site = LogIn();
            string name = Site.Unique("adm");
            site.Get("Manage/Tordenix_ManageAdmin.aspx");
            site.Click("Button1", Site.Fields("UserName", name, "Password", "p1"));
            Assert.Contains("<td>" + name + "</td><td>p1</td>", site.Html);
            // The row is read again after this click because edit mode renders text boxes and a
            // new first link.
            site.Click(Link(site.Row(name), 0), null, "link");
            string row = site.Row(name);
            site.Click(Link(row, 0), Site.Fields(Box(row, 0), "p2"), "link");
            Assert.Contains("<td>" + name + "</td><td>p2</td>", site.Html);
            // Back in display mode, the second link deletes.
            site.Click(Link(site.Row(name), 1), null, "link");
            Assert.DoesNotContain("<td>" + name + "</td>", site.Html);
            Assert.Empty(new MusicAdmin().Dv_Admin().Table.Select("username='" + name + "'"));
        }

        [Fact]
        public void AdminChangesAndDeletesMember()
        {
            string user = HomeTests.AddMember();
            Site site = LogIn();
            site.Get("Manage/Tordenix_ManageUsers.aspx");
            site.Click(Link(site.Row(user), 0), null, "link");
            string row = site.Row(user);
            // Box order is password, sex, email, tel, oicq, info; "False" in the last box reads
            // back from Info as the boolean false.
            site.Click(Link(row, 0), Site.Fields(Box(row, 0), "pw2", Box(row, 1), "女", Box(row, 2), "x@y.z", Box(row, 3), "999",
                Box(row, 4), "888", Box(row, 5), "False"), "link");
            DataRow u = new MusicUsers().Dv_Users(user)[0].Row;
            Assert.Equal(new object[] { "pw2", "女", "x@y.z", "999", "888", false },
                new[] { u["password"], u["Sex"], u["Email"], u["Tel"], u["Oicq"], u["Info"] });
            Assert.Contains("<td>" + user + "</td><td>pw2</td><td>女</td><td>x@y.z</td><td>999</td><td>888</td><td>False</td>", site.Html);
            site.Click(Link(site.Row(user), 1), null, "link");
            Assert.Equal(0, new MusicUsers().Dv_Users(user).Count);
        }

        [Fact]
        public void AdminEditsClasses()
        {
            Site site = LogIn();
            string name = Site.Unique("类"), renamed = Site.Unique("类");
            site.Get("Manage/Tordenix_EditClass.aspx");
            // A single space is rejected like an empty name.
            site.Click("btnAdd", Site.Fields("txtClass", " "));
            Assert.Contains("alert('请添加大类名称！')", site.Html);
            site.Click("btnAdd", Site.Fields("txtClass", name));
            site.Click(Link(site.Row(name), 0), null, "link");
            string row = site.Row(name);
            site.Click(Link(row, 0), Site.Fields(Box(row, 0), renamed), "link");
            Assert.Contains("<td>" + renamed + "</td>", site.Html);
            // The id is taken before deleting, since the name can no longer be looked up
            // afterwards, and the deletion is then checked by ClassId.
            string id = new MusicClass().Dv_Class().Table.Select("Class='" + renamed + "'")[0]["ClassId"].ToString();
            site.Click(Link(site.Row(renamed), 1), null, "link");
            Assert.DoesNotContain(renamed, site.Html);
            Assert.Empty(new MusicClass().Dv_Class().Table.Select("ClassId=" + id));
        }

        [Fact]
        public void AdminEditsSubClassesOfAClass()
        {
            string cls = Site.Unique("类"), name = Site.Unique("子"), renamed = Site.Unique("子");
            // The class is made directly through MusicClass and deleted at the end, giving the
            // sub-class pages a parent of their own.
            Assert.True(new MusicClass().Add_Class(cls));
            string cid = new MusicClass().Dv_Class().Table.Select("Class='" + cls + "'")[0]["ClassId"].ToString();
            Site site = LogIn();
            site.Get("Manage/Tordenix_EditSClass.aspx");
            Assert.Contains("href=\"Tordenix_EditSClass_1.aspx?ClassId=" + cid + "\">" + cls, site.Html);
            site.Get("Manage/Tordenix_EditSClass_1.aspx?ClassId=" + cid);
            site.Click("btnAdd", Site.Fields("txtClass", ""));
            Assert.Contains("alert('请添加类别名称！')", site.Html);
            site.Click("btnAdd", Site.Fields("txtClass", name));
            site.Click(Link(site.Row(name), 0), null, "link");
            string row = site.Row(name);
            site.Click(Link(row, 0), Site.Fields(Box(row, 0), renamed), "link");
            DataRow[] sub = new MusicSClass().Dv_SClass(cid).Table.Select("SClass='" + renamed + "'");
            Assert.Single(sub);
            site.Click(Link(site.Row(renamed), 1), null, "link");
            Assert.DoesNotContain(renamed, site.Html);
            // Deleting its only sub-class leaves the class with none.
            Assert.Equal(0, new MusicSClass().Dv_SClass(cid).Count);
            new MusicClass().Del_Class(cid);
        }

        [Fact]
        public void AdminAddsSingerToGroup()
        {
            // The leading 张 is what lets the lookup under letter "Z" below find the singer.
            string singer = "张" + Site.Unique("");
            Site site = LogIn();
            site.Get("Manage/Tordenix_EditNClass.aspx");
            Assert.Contains("href=\"Tordenix_EditNClass_1.aspx?ClassId=1\"", site.Html);
            site.Get("Manage/Tordenix_EditNClass_1.aspx?ClassId=1");
            // The row whose first two cells are 1 and 2 has its own text box and submit button;
            // the singer added through them is stored with ClassId 1 and found under "2".
            string row = site.Row("<td>1</td><td>2</td>");
            string button = Regex.Match(row, @"type=""submit"" name=""([^""]+)""").Groups[1].Value;
            site.Click(button, Site.Fields(Box(row, 0), ""));
            Assert.Contains("alert('请添加歌手名称！')", site.Html);
            site.Click(button, Site.Fields(Box(row, 0), singer));
            DataRow[] added = new MusicNClass().Dv_NClassABC("2", "Z").Table.Select("NClass='" + singer + "'");
            Assert.Single(added);
            // Equal with an int and an object compares boxed values, so ClassId must come back as
            // Int32.
            Assert.Equal(1, added[0]["ClassId"]);
        }

        [Fact]
        public void AdminTogglesSingerRecommendation()
        {
            string singer = Site.Unique("荐");
            var nclass = new MusicNClass();
            Assert.True(nclass.Add_NClass(singer, "1", "3", "Q"));
            // The id is looked up with the same "3" and "Q" passed to Add_NClass.
            string nid = nclass.Dv_NClassABC("3", "Q").Table.Select("NClass='" + singer + "'")[0]["NClassId"].ToString();
            Site site = LogIn();
            site.Get("Manage/Tordenix_AddSClass.aspx");
            Assert.Contains("href=\"Tordenix_AddNClass.aspx?SClassId=3\"", site.Html);
            site.Get("Manage/Tordenix_AddNClass.aspx?SClassId=3");
            // Captures the target of the 推荐 link that follows the span with the singer's id and
            // name.
            string item = Regex.Match(site.Html, ">" + nid + "</span>\\s*" + singer + @"\s*<a [^>]*__doPostBack\(&#39;([^&]+)&#39;[^>]*>推荐</a>").Groups[1].Value;
            Assert.Contains("Tordenix_AddSpecial.aspx?NClassId=" + nid, site.Html);
            Assert.Contains("Tordenix_ManageSpecial.aspx?NClassId=" + nid, site.Html);
            // The same target is clicked twice: the first sets IsGood and relabels the link 撤消,
            // the second clears it; IsGood must read back as a bool for Equal(true, ...) to pass.
            site.Click(item, null, "link");
            Assert.Equal(true, nclass.Dv_NClass_Info(nid)[0]["IsGood"]);
            Assert.Matches(singer + @"\s*<a [^>]*>撤消</a>", site.Html);
            site.Click(item, null, "link");
            Assert.Equal(false, nclass.Dv_NClass_Info(nid)[0]["IsGood"]);
        }
    }
}
