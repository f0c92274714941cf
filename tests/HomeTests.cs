/*
 * Drives the running site end to end against its database. The shared helpers seed a singer, album
 * and song through the EvneTia.Db classes and set their recommend flags. The tests then fetch
 * pages through Site and look for links built from the ids the helpers return. LogIn and AddMember
 * are reused by the other test classes, which pass AddMember's fixed password "pw" to LogIn. The
 * last test calls data methods directly and checks each one through its own query, so its steps
 * must stay in order: rows are added, changed and read back before the singer is deleted.
 */
using System.Collections.Generic;
using System.Data;
using EvneTia.Db;
using Xunit;

namespace EvneTia.Tests
{
    public class HomeTests
    {
        /// <summary>Adds a recommended singer in group 1 with a recommended album and song; returns their ids.</summary>
        public static string[] AddSingerAlbumSong(string singer, string album, string song)
        {
            var nclass = new MusicNClass();
            Assert.True(nclass.Add_NClass(singer, "1", "1", "A"));
            // The new singer's id is found by filtering the group 1, letter A view on its name.
            // The filter is built by concatenation, so callers pass names from Site.Unique, which
            // contain no quote.
            string nid = nclass.Dv_NClassABC("1", "A").Table.Select("NClass='" + singer + "'")[0]["NClassId"].ToString();
            nclass.Change_NClass_Tj(nid, "true");
            var special = new MusicSpecial();
            Assert.True(special.Add_Special("1", "1", nid, album, "国语", "公司", "pic.jpg", "简介", "2006"));
            // Takes the first album row of this singer, which is the album just added because the
            // singer is new.
            string sid = special.Dv_V_Special(nid)[0]["SpecialId"].ToString();
            special.Change_Special_Tj(sid, "true");
            var list = new MusicList();
            // AddMusicList returns the new song's id as a string. The file address ends in the
            // song name, and PublicPagesTests rebuilds the same address in its checks.
            string mid = list.AddMusicList("http://music.example/" + song + ".mp3", song, "1", "1", nid, sid);
            Assert.True(list.ChangeMusicList(mid, "true"));
            // The order is fixed: [0] singer NClassId, [1] album SpecialId, [2] song id. Every
            // caller indexes by these positions.
            return new[] { nid, sid, mid };
        }

        [Fact]
        public void HomePageShowsAlbumSingerAndSong()
        {
            string singer = Site.Unique("歌手"), album = Site.Unique("专辑"), song = Site.Unique("歌");
            string[] ids = AddSingerAlbumSong(singer, album, song);
            string html = new Site().Get("Default.aspx");
            // Double quotes are turned into single ones, so the match holds whichever quote the
            // page uses for href.
            Assert.Contains("SpecialInfo.aspx?SpecialId=" + ids[1] + "'>" + album, html.Replace("\"", "'"));
            Assert.Contains("SingerMusicList.aspx?NClassId=" + ids[0] + "'>" + singer, html.Replace("\"", "'"));
            Assert.Contains("music.aspx?MusicFile=" + ids[2], html);
            Assert.Contains(song, html);
        }

        public static Site LogIn(string user, string password)
        {
            var site = new Site();
            site.Get("Default.aspx");
            // The home page's search-box login is posted as an image-button click, and Site.Post
            // carries the page's other form fields along.
            site.Click("UCSearch1$ibtnLogin", new Dictionary<string, string> { { "UCSearch1$txtUid", user }, { "UCSearch1$txtPwd", password } }, "image");
            return site;
        }

        public static string AddMember()
        {
            string user = Site.Unique("u");
            Assert.True(new MusicUsers().Add_User(user, "pw", "a@b.c", "123", "男", "456", "1"));
            return user;
        }

        [Fact]
        public void MemberLogsInThroughHomeBox()
        {
            string user = AddMember();
            Site site = LogIn(user, "pw");
            // A good login sets a username cookie for the site root that holds the member name.
            Assert.Equal(user, site.Cookies.GetCookies(new System.Uri(Site.Root))["username"].Value);
            Assert.Contains(user + " 欢迎您", site.Html);

            // A fresh Site is used so the failed attempt starts without the first login's cookie.
            Site wrong = LogIn(user, "bad");
            Assert.Null(wrong.Cookies.GetCookies(new System.Uri(Site.Root))["username"]);
            Assert.DoesNotContain("欢迎您", wrong.Html);
        }

        [Fact]
        public void DbCallsNoPageUsesWork()
        {
            string user = AddMember();
            Assert.Equal("a@b.c", new MusicUsers().Dv_Users(user)[0]["Email"]);

            string[] ids = AddSingerAlbumSong(Site.Unique("歌手"), Site.Unique("专辑"), Site.Unique("歌"));
            var voice = new MusicUserVoice();
            Assert.True(voice.Add_Voice(user, ids[1], "好听"));
            Assert.True(voice.Change_Voice(user, ids[1], "很好听"));
            // The unfiltered comment list is read and then narrowed to this unique member, because
            // rows from other runs may also be listed.
            DataRow v = voice.Dv_Voice().Table.Select("UserName='" + user + "'")[0];
            Assert.Equal("很好听", v["Content"]);
            Assert.True(voice.Del_Voice(v["Id"].ToString()));
            Assert.Empty(voice.Dv_Voice(ids[1]).Table.Select("UserName='" + user + "'"));

            var us = new MusicUser_Special();
            Assert.True(us.Add_UserSpecial("1", user, "我的专辑", "p.jpg", "intro"));
            string usid = us.Dv_UserSpecial(user)[0]["id"].ToString();
            Assert.True(us.Change_UserSpecial_Zj(ids[2], usid));
            Assert.True(us.Change_UserSpecial_Fb(usid, "true"));
            // The member album appears in the update list once Fb is set to true. It is absent
            // from the recommended list until Tj is set to true.
            Assert.Single(us.Dv_UserSpecial_GengXin(1000).Table.Select("id=" + usid));
            Assert.Empty(us.Dv_UserSpecial_TuiJian(1000).Table.Select("id=" + usid));
            Assert.True(us.Change_UserSpecial_Tj(usid, "true"));
            Assert.Single(us.Dv_UserSpecial_TuiJian(1000).Table.Select("id=" + usid));
            Assert.Single(us.Dv_UserSpecial_ReMen(1000).Table.Select("id=" + usid));
            Assert.Single(us.Dv_UserSpecial().Table.Select("id=" + usid));
            Assert.Equal(ids[2], us.Dv_SearchUserSpecial(usid)[0]["Music"]);

            var list = new MusicList();
            Assert.Single(list.Dv_MusicList().Table.Select("id=" + ids[2]));
            Assert.Equal(1, list.GetMusicList(ids[2]).Count);
            Assert.Single(new MusicSpecial().Dv_V_Special().Table.Select("SpecialId=" + ids[1]));
            Assert.Single(new MusicSpecial().Dv_Special_Tuijian().Table.Select("SpecialId=" + ids[1]));

            var nclass = new MusicNClass();
            Assert.True(nclass.Change_NClass(ids[0], "改名", "1", "2", "G"));
            Assert.Equal("G", nclass.Dv_NClass_Info(ids[0])[0]["Abcd"]);
            // The singer is deleted last so the earlier steps that need it still work. Afterwards
            // its info query returns no rows.
            Assert.True(nclass.Del_NClass(ids[0]));
            Assert.Equal(0, nclass.Dv_NClass_Info(ids[0]).Count);

            var box = new MusicUser_MusicList();
            Assert.True(box.Add_UserMusic(ids[2], user));
            Assert.Equal(1, box.Dv_V_UserMusic(user, "5").Count);
        }
    }
}
