/*
 * Checks the member pages through Site: member albums and their comments, the music box, favourite
 * albums, guest redirects, and the profile and password forms. Each test makes its own member and
 * catalogue rows with the HomeTests helpers, so every name is unique. It then acts as a guest or
 * as a logged-in member. Each effect is confirmed twice: in the returned HTML and by reading the
 * database through the EvneTia.Db classes. Names collects the first capture group of every match
 * of a pattern. It is used to find control names that the page generates per row, such as checkbox
 * and link-button names.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using EvneTia.Db;
using Xunit;

namespace EvneTia.Tests
{
    public class MemberPagesTests
    {
        private static List<string> Names(string html, string pattern)
        {
            var names = new List<string>();
            foreach (Match m in Regex.Matches(html, pattern)) names.Add(m.Groups[1].Value);
            return names;
        }

        [Fact]
        public void MemberAlbumShowsSongsCountsHitsAndTakesComments()
        {
            string user = HomeTests.AddMember(), album = Site.Unique("会员专辑"), song = Site.Unique("歌");
            string[] ids = HomeTests.AddSingerAlbumSong(Site.Unique("歌手"), Site.Unique("专辑"), song);
            Assert.True(new MusicUser_MusicList().Add_UserMusic(ids[2], user));
            var us = new MusicUser_Special();
            Assert.True(us.Add_UserSpecial("1", user, album, "p.jpg", "简介"));
            string usid = us.Dv_UserSpecial(user)[0]["id"].ToString();
            Assert.True(us.Change_UserSpecial_Zj(ids[2], usid));

            var guest = new Site();
            // Hits is read before the visit, so the check holds whatever count the album started
            // with. One guest view must raise it by exactly one.
            int hits = (int)us.Dv_SearchUserSpecial(usid)[0]["Hits"];
            guest.Get("UserSpecialInfo.aspx?SpecialId=" + usid);
            Assert.Equal(hits + 1, (int)us.Dv_SearchUserSpecial(usid)[0]["Hits"]);
            Assert.Contains(album, guest.Html);
            Assert.Contains(user + " 的专辑", guest.Html);
            Assert.Contains("music.aspx?MusicFile=" + ids[2], guest.Html);
            Assert.Contains(song, guest.Html);
            // Button1 is only checked to be rendered here; it is never clicked.
            Assert.Contains("name=\"Button1\"", guest.Html);

            string text = Site.Unique("评论");
            // A comment posted by a guest is refused with an alert, and no comment row is written
            // for this album.
            guest.Click("Button2", new Dictionary<string, string> { { "TextBox1", text } });
            Assert.Contains("alert('没有登陆！')", guest.Html);
            Assert.Equal(0, new MusicUserVoice().Dv_Voice(usid).Count);

            Site member = HomeTests.LogIn(user, "pw");
            // The member fetches the album page first, so Click posts back this page's form and
            // not the home page that LogIn left in Html.
            member.Get("UserSpecialInfo.aspx?SpecialId=" + usid);
            member.Click("Button2", new Dictionary<string, string> { { "TextBox1", text } });
            Assert.Contains(text, member.Html);
            Assert.Equal(user, new MusicUserVoice().Dv_Voice(usid)[0]["UserName"]);
        }

        [Fact]
        public void MusicBoxAddsSongsAndDeletesTickedOnes()
        {
            string user = HomeTests.AddMember(), song1 = Site.Unique("歌"), song2 = Site.Unique("歌");
            string[] ids = HomeTests.AddSingerAlbumSong(Site.Unique("歌手"), Site.Unique("专辑"), song1);
            string mid2 = new MusicList().AddMusicList("http://music.example/2.mp3", song2, "1", "1", ids[0], ids[1]);
            Site site = HomeTests.LogIn(user, "pw");
            // Visiting UserMusicBox.aspx with a song id adds that song to the logged-in member's
            // box, so these two visits give two rows.
            site.Get("User/UserMusicBox.aspx?Id=" + ids[2]);
            site.Get("User/UserMusicBox.aspx?Id=" + mid2);
            Assert.Contains(song1, site.Html);
            Assert.Contains(song2, site.Html);
            Assert.Contains("../music.aspx?MusicFile=" + mid2, site.Html);
            var box = new MusicUser_MusicList();
            Assert.Equal(2, box.Dv_V_UserMusic(user).Count);

            // Clicking delete with nothing ticked gives an alert and removes nothing, as the
            // unchanged count of 2 confirms.
            site.Click("btnDel");
            Assert.Contains("alert('请至少选择一首歌曲！')", site.Html);
            Assert.Equal(2, box.Dv_V_UserMusic(user).Count);

            var ticked = new Dictionary<string, string>();
            // The checkbox names end in ckb and are generated per row, so they are read from the
            // page. Site.Post leaves out unticked boxes, so each one is added here with the value
            // on.
            foreach (string name in Names(site.Html, "<input [^>]*name=\"([^\"]*ckb)\"")) ticked[name] = "on";
            Assert.Equal(2, ticked.Count);
            site.Click("btnDel", ticked);
            Assert.Equal(0, box.Dv_V_UserMusic(user).Count);
            Assert.DoesNotContain(song1, site.Html);
        }

        [Fact]
        public void FavouriteAlbumIsListedOnceAndRemoved()
        {
            string user = HomeTests.AddMember(), album = Site.Unique("专辑");
            string[] ids = HomeTests.AddSingerAlbumSong(Site.Unique("歌手"), album, Site.Unique("歌"));
            Site site = HomeTests.LogIn(user, "pw");
            // The Id query string adds the album to favourites. The empty post then resubmits the
            // page's own form, and the album must still be listed exactly once afterwards.
            site.Get("User/UserMusicSpecial.aspx?Id=" + ids[1]);
            site.Post(new Dictionary<string, string>());
            Assert.Single(Regex.Matches(site.Html, album));
            Assert.Contains("../SpecialInfo.aspx?SpecialId=" + ids[1], site.Html);
            var fav = new MusicUser_MusicSpecial();
            Assert.Equal(1, fav.Dv_V_UserMusicSpecial(user, "0").Count);

            // The remove control is a link button. Its generated name is taken from the
            // __doPostBack call, where the page encodes the quotes as &#39;.
            site.Click(Names(site.Html, @"__doPostBack\(&#39;([^&]*LinkButton1)&#39;")[0], null, "link");
            Assert.Equal(0, fav.Dv_V_UserMusicSpecial(user, "0").Count);
            Assert.DoesNotContain(album, site.Html);
            // Posting again after the removal must not bring the favourite back.
            site.Post(new Dictionary<string, string>());
            Assert.Equal(0, fav.Dv_V_UserMusicSpecial(user, "0").Count);
        }

        [Fact]
        public void MemberPagesWithoutLoginGoHome()
        {
            var guest = new Site();
            guest.Get("User/UserMusicBox.aspx?Id=1");
            // Without a login, each member page ends on Default.aspx. Url holds the final address
            // after any redirects.
            Assert.EndsWith("/Default.aspx", guest.Url);
            guest.Get("User/UserMusicSpecial.aspx?Id=1");
            Assert.EndsWith("/Default.aspx", guest.Url);
        }

        [Fact]
        public void ProfileIsSavedAndKeepsPassword()
        {
            string user = HomeTests.AddMember(), other = HomeTests.AddMember();
            Site site = HomeTests.LogIn(user, "pw");
            site.Get("User/UpUser.aspx");
            Assert.Contains("value=\"a@b.c\"", site.Html);
            site.Click("Button1", new Dictionary<string, string> { { "Email", "new@b.c" }, { "sex", "女" }, { "Info", "0" }, { "UserName", other } });
            var row = new MusicUsers().Dv_Users(user)[0];
            Assert.Equal("new@b.c", row["Email"]);
            Assert.Equal("女", row["Sex"]);
            // Info is posted as "0" and read back from the database as the boolean false.
            Assert.Equal(false, row["Info"]);
            // Saving the profile leaves the stored password unchanged.
            Assert.Equal("pw", row["password"]);
            Assert.Equal("a@b.c", new MusicUsers().Dv_Users(other)[0]["Email"]);
        }

        [Fact]
        public void PasswordChangesOnlyWithRightOldPassword()
        {
            string user = HomeTests.AddMember();
            Site site = HomeTests.LogIn(user, "pw");
            site.Get("User/UpPassword.aspx");
            // A wrong old password brings up an alert, and the stored password stays pw.
            site.Click("Button1", new Dictionary<string, string> { { "oldPassword", "bad" }, { "password", "pw2" }, { "password2", "pw2" } });
            Assert.Contains("alert('原始密码错误')", site.Html);
            Assert.Equal("pw", new MusicUsers().Dv_Users(user)[0]["password"]);

            site.Click("Button1", new Dictionary<string, string> { { "oldPassword", "pw" }, { "password", "pw2" }, { "password2", "pw2" } });
            Assert.DoesNotContain("原始密码错误", site.Html);
            Assert.Equal("pw2", new MusicUsers().Dv_Users(user)[0]["password"]);
        }
    }
}
