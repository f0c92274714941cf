/*
 * Drive the admin album, song and member-album pages through Site after AdminTests.LogIn, then
 * check both the returned HTML and rows read back through the data classes.
 * HomeTests.AddSingerAlbumSong supplies the keys: ids[0] goes into NClassId, ids[1] into SpecialId
 * and ids[2] into a song's Id. Grid rows are found by a mark made of their leading cells, and
 * ToggleAndDelete runs the shared flip-then-delete sequence on them.
 */
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using EvneTia.Db;
using Xunit;

namespace EvneTia.Tests
{
    public class AdminAlbumsTests
    {
        /// <summary>The UniqueID of a link button in the row holding mark ("lkbTj", or "ctl00" for delete).</summary>
        static string Target(Site site, string mark, string id)
        {
            // Pulls the target out of the row's __doPostBack link, whose quotes are rendered as
            // &#39;; for DataGrid1$ctl05$lkbTj it returns that whole string, and an empty string
            // when the row has no such link.
            return Regex.Match(site.Row(mark), @"__doPostBack\(&#39;(DataGrid1\$\w+\$" + id + ")&#39;").Groups[1].Value;
        }

        /// <summary>Recommend toggles (撤消 -> 推荐, or 推荐 -> 撤消), then delete drops the row.</summary>
        static void ToggleAndDelete(Site site, string mark, string before, string after)
        {
            // Every click posts back and the grid renders again, so the row is looked up anew
            // before each check; once deleted, Row gives null.
            Assert.Contains(">" + before + "</a>", site.Row(mark));
            site.Click(Target(site, mark, "lkbTj"), null, "link");
            Assert.Contains(">" + after + "</a>", site.Row(mark));
            site.Click(Target(site, mark, "ctl00"), null, "link");
            Assert.Null(site.Row(mark));
        }

        [Fact]
        public void AddSpecialPresetsSingerCascadesAndAdds()
        {
            string singer = Site.Unique("歌手"), album = Site.Unique("专辑");
            string nid = HomeTests.AddSingerAlbumSong(singer, Site.Unique("专辑"), Site.Unique("歌"))[0];
            Site site = AdminTests.LogIn();
            site.Get("Manage/Tordenix_AddSpecial.aspx?NClassId=" + nid);
            Assert.Contains("<option selected=\"selected\" value=\"" + nid + "\">" + singer, site.Html);
            // Sub-class 2 reloads the singer list without the new singer and switching back to 1
            // restores it, so the list follows the chosen sub-class.
            site.Click("ddlSClass", Site.Fields("ddlSClass", "2"), "link");
            Assert.DoesNotContain(singer, site.Html);
            site.Click("ddlSClass", Site.Fields("ddlSClass", "1"), "link");
            Assert.Contains(singer, site.Html);
            site.Click("btnOk", Site.Fields("ddlNClass", nid, "txtName", album, "ddlYY", "粤语", "txtGongSi", "公司X", "txtTimes", "2007", "txtPic", "a.jpg", "txtIntro", "介绍"));
            Assert.Contains("成功添加！", site.Html);
            // Reads the saved album back from V_Special by its name under the singer.
            DataRow r = new MusicSpecial().Dv_V_Special(nid).Table.Select("name='" + album + "'")[0];
            Assert.Equal("粤语|公司X|2007|a.jpg|介绍", r["Yuyan"] + "|" + r["Gongsi"] + "|" + r["Times"] + "|" + r["pic"] + "|" + r["intro"]);
        }

        [Fact]
        public void ManageSpecialListsSearchesTogglesAndDeletes()
        {
            string album = Site.Unique("专辑");
            string[] ids = HomeTests.AddSingerAlbumSong(Site.Unique("歌手"), album, Site.Unique("歌"));
            Site site = AdminTests.LogIn();
            site.Get("Manage/Tordenix_ManageSpecial.aspx");
            // The id cell followed by the name cell picks out this album's row.
            string mark = "<td>" + ids[1] + "</td><td>" + album;
            Assert.NotNull(site.Row(mark));
            // The same row must show both when searching by name and when filtering by singer.
            site.Get("Manage/Tordenix_ManageSpecial.aspx?content=" + album);
            Assert.NotNull(site.Row(mark));
            site.Get("Manage/Tordenix_ManageSpecial.aspx?NClassId=" + ids[0]);
            // The quote after the id keeps a longer id that starts with the same digits from
            // matching.
            foreach (string page in new[] { "Amend", "List", "Batch" })
                Assert.Contains("Tordenix_ManageSpecial_" + page + ".aspx?SpecialId=" + ids[1] + "'", site.Row(mark));
            ToggleAndDelete(site, mark, "撤消", "推荐");
            Assert.Equal(0, new MusicSpecial().Dv_Special(ids[1]).Count);
        }

        [Fact]
        public void ManageSpecialAmendShowsAndSavesAlbum()
        {
            string album = Site.Unique("专辑");
            string[] ids = HomeTests.AddSingerAlbumSong(Site.Unique("歌手"), album, Site.Unique("歌"));
            Site site = AdminTests.LogIn();
            site.Get("Manage/Tordenix_ManageSpecial_Amend.aspx?SpecialId=" + ids[1]);
            Assert.Contains("value=\"" + album + "\"", site.Html);
            Assert.Contains("value=\"pic.jpg\"", site.Html);
            site.Click("btnOk", Site.Fields("txtName", album + "改", "ddlYY", "英语", "txtTimes", "2008", "txtPic", "b.jpg", "txtIntro", "新简介"));
            Assert.Contains("成功修改！", site.Html);
            DataRow r = new MusicSpecial().Dv_Special(ids[1])[0].Row;
            Assert.Equal(album + "改|英语|2008|b.jpg|新简介", r["name"] + "|" + r["Yuyan"] + "|" + r["Times"] + "|" + r["pic"] + "|" + r["intro"]);
        }

        [Fact]
        public void ManageSpecialListTogglesAndDeletesSongs()
        {
            string[] ids = HomeTests.AddSingerAlbumSong(Site.Unique("歌手"), Site.Unique("专辑"), Site.Unique("歌"));
            Site site = AdminTests.LogIn();
            site.Get("Manage/Tordenix_ManageSpecial_List.aspx?SpecialId=" + ids[1]);
            string mark = "<td>" + ids[2] + "</td>";
            Assert.Contains("Tordenix_ManageMusic_Amend.aspx?Id=" + ids[2] + "'", site.Row(mark));
            ToggleAndDelete(site, mark, "撤消", "推荐");
            Assert.Equal(0, new MusicList().Dv_V_MusicList_Dq(ids[2]).Count);
        }

        [Fact]
        public void ManageMusicListsSearchesTogglesAndDeletes()
        {
            string song = Site.Unique("歌");
            string[] ids = HomeTests.AddSingerAlbumSong(Site.Unique("歌手"), Site.Unique("专辑"), song);
            Site site = AdminTests.LogIn();
            string mark = "<td>" + ids[2] + "</td><td>" + song;
            site.Get("Manage/Tordenix_ManageMusic.aspx");
            Assert.Contains("Tordenix_ManageMusic_Amend.aspx?Id=" + ids[2] + "'", site.Row(mark));
            site.Get("Manage/Tordenix_ManageMusic.aspx?content=" + song);
            ToggleAndDelete(site, mark, "撤消", "推荐");
            Assert.Equal(0, new MusicList().Dv_V_MusicList_Dq(ids[2]).Count);

            // the song left alone on a page past the others is deleted: the grid shows a page that exists
            var list = new MusicList();
            string last = list.AddMusicList("w", song + "末", "1", "1", ids[0], ids[1]);
            // page is one more than the full pages of 30 counted with last included, e.g. 95 rows
            // give 95/30 + 1 = 4; the 120 songs added after last make a pager link numbered 5, and
            // that page is where last is found.
            int page = new SqlDataBase().GetDv("select id from V_MusicList").Count / 30 + 1;
            var fill = new List<string>();
            for (int i = 0; i < page * 30; i++) fill.Add(list.AddMusicList("w", song + i, "1", "1", ids[0], ids[1]));
            site.Get("Manage/Tordenix_ManageMusic.aspx");
            // Pager links post back with an empty argument; the one whose text is page + 1 is
            // clicked.
            site.Click(Regex.Match(site.Html, @"__doPostBack\(&#39;([^&]+)&#39;,&#39;&#39;\)"">" + (page + 1) + "</a>").Groups[1].Value, null, "link");
            // The fills are removed straight from the database, so the grid learns of it only on
            // its next postback. With page taken from a count that included last, the V_MusicList
            // rows left always end before the grid's index: 95 counted give page 4, and 96 rows
            // left end at index 3.
            foreach (string id in fill.GetRange(1, fill.Count - 1)) list.DelMusicList(id);
            mark = "<td>" + last + "</td><td>" + song + "末";
            // This delete link comes from the page rendered before the removals, and its postback
            // is the first to rebind against the shorter list.
            site.Click(Target(site, mark, "ctl00"), null, "link");
            Assert.Null(site.Row(mark));
            Assert.Equal(0, list.Dv_V_MusicList_Dq(last).Count);
            Assert.NotNull(site.Row("<td>" + fill[0] + "</td><td>" + song + "0"));
        }

        [Fact]
        public void ManageMusicAmendShowsAndSavesSong()
        {
            string song = Site.Unique("歌");
            string[] ids = HomeTests.AddSingerAlbumSong(Site.Unique("歌手"), Site.Unique("专辑"), song);
            Site site = AdminTests.LogIn();
            site.Get("Manage/Tordenix_ManageMusic_Amend.aspx?Id=" + ids[2]);
            Assert.Contains("value=\"" + song + "\"", site.Html);
            // The song's album is preselected by its SpecialId.
            Assert.Contains("<option selected=\"selected\" value=\"" + ids[1] + "\">", site.Html);
            site.Click("btnOk", Site.Fields("txtName", song + "改", "txtUrl", "http://x/y.mp3", "txtWords", "歌词"));
            Assert.Contains("成功修改！", site.Html);
            DataRow r = new MusicList().Dv_V_MusicList_Dq(ids[2])[0].Row;
            Assert.Equal(song + "改|http://x/y.mp3|歌词|" + ids[1], r["MusicName"] + "|" + r["Wma"] + "|" + r["SongWords"] + "|" + r["SpecialId"]);
        }

        static string AddUserAlbum(string user, string album)
        {
            // Takes the first album listed for the member, so the member must have no other album;
            // "2" is the sub-class the amend test later expects preselected.
            var us = new MusicUser_Special();
            Assert.True(us.Add_UserSpecial("2", user, album, "p.jpg", "介绍"));
            return us.Dv_UserSpecial(user)[0]["id"].ToString();
        }

        [Fact]
        public void MyManageSpecialTogglesAndDeletesMemberAlbums()
        {
            string user = HomeTests.AddMember(), album = Site.Unique("专辑");
            string id = AddUserAlbum(user, album);
            Site site = AdminTests.LogIn();
            site.Get("Manage/Tordenix_MyManageSpecial.aspx");
            string mark = "<td>" + id + "</td><td><a href='../UserSpecialInfo.aspx?SpecialId=" + id + "' target=\"_blank\">" + album;
            Assert.Contains("Tordenix_MyManageSpecial_Amend.aspx?Id=" + id + "'", site.Row(mark));
            // Member albums start the other way round from the grids above: 推荐 first, 撤消 after the
            // click.
            ToggleAndDelete(site, mark, "推荐", "撤消");
            Assert.Equal(0, new MusicUser_Special().Dv_SearchUserSpecial(id).Count);
        }

        [Fact]
        public void MyManageSpecialAmendShowsAndSavesKeepingOwner()
        {
            string user = HomeTests.AddMember(), album = Site.Unique("专辑");
            string id = AddUserAlbum(user, album);
            Site site = AdminTests.LogIn();
            site.Get("Manage/Tordenix_MyManageSpecial_Amend.aspx?Id=" + id);
            Assert.Contains("value=\"" + album + "\"", site.Html);
            Assert.Contains("<option selected=\"selected\" value=\"2\">", site.Html);
            site.Click("btnOk", Site.Fields("txtName", album + "改", "ddlSClass", "3", "txtGongSi", "公司", "txtPic", "q.jpg"));
            Assert.Contains("成功修改！", site.Html);
            DataRow r = new MusicUser_Special().Dv_SearchUserSpecial(id)[0].Row;
            // The fields posted above do not include the owner, and UserName must still read as
            // the member afterwards.
            Assert.Equal(album + "改|3|q.jpg|" + user, r["name"] + "|" + r["SClassId"] + "|" + r["pic"] + "|" + r["UserName"]);
        }
    }
}
