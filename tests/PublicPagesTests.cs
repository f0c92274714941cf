/*
 * Covers the pages a guest sees: singer lists, album lists, the song, lyrics and download pages,
 * hit counting, the play list, search, and the search page's own login box. One singer, album and
 * song are seeded once in static fields and shared by the tests that only read them. Tests that
 * count hits or rows make their own data. Q turns double quotes into single ones, so each expected
 * link can be written one way.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using EvneTia.Db;
using Xunit;

namespace EvneTia.Tests
{
    public class PublicPagesTests
    {
        private static readonly string singer = Site.Unique("歌手"), album = Site.Unique("专辑"), song = Site.Unique("歌");
        /// <summary>
        /// These fields are static, so the rows are added once per run and not once per test, even
        /// though xunit makes a new class instance for each test.
        /// </summary>
        private static readonly string[] ids = HomeTests.AddSingerAlbumSong(singer, album, song);

        private static string Q(string html) { return html.Replace("\"", "'"); }

        [Fact]
        public void SingerPagesLeadToSongsAndAlbums()
        {
            var site = new Site();
            string html = Q(site.Get("SingerList.aspx?SClassId=1"));
            Assert.Contains("华语男歌手", html);
            // The singer must appear somewhere after the A letter heading, because
            // AddSingerAlbumSong files it under letter A. The [\s\S]* part lets the match span
            // line breaks.
            Assert.Matches(">A</span>[\\s\\S]*SingerMusicList.aspx\\?NClassId=" + ids[0] + "'>" + singer, html);

            html = Q(site.Get("SingerMusicList.aspx?NClassId=" + ids[0]));
            Assert.Contains("name='MusicId' value='" + ids[2] + "'", html);
            Assert.Contains("music.aspx?MusicFile=" + ids[2] + "' target='_blank'>" + song, html);
            Assert.Contains("SongWords.aspx?Id=" + ids[2], html);
            Assert.Contains("MusicDownLoads.aspx?Id=" + ids[2], html);
            Assert.Contains("User/UserMusicBox.aspx?Id=" + ids[2], html);
            Assert.Contains("name='Button1'", html);
            Assert.Contains("NClassSpecial.aspx?NClassId=" + ids[0] + "'>" + singer, html);

            html = Q(site.Get("NClassSpecial.aspx?NClassId=" + ids[0]));
            // The count reads 1 because the seeded singer is new and has only the one album.
            Assert.Contains(singer + " 共有 1 张专辑", html);
            Assert.Contains("SpecialInfo.aspx?SpecialId=" + ids[1] + "'>" + album, html);
        }

        [Fact]
        public void AlbumPagesShowAlbumsAndSongs()
        {
            var site = new Site();
            foreach (string page in new[] { "specialNew.aspx", "specialIsGood.aspx" })
                Assert.Contains("SpecialInfo.aspx?SpecialId=" + ids[1] + "'>" + album, Q(site.Get(page)));

            string html = Q(site.Get("SpecialInfo.aspx?SpecialId=" + ids[1]));
            Assert.Contains(singer + " - " + album, html);
            Assert.Contains("公司", html);
            Assert.Contains("User/UserMusicSpecial.aspx?Id=" + ids[1], html);
            Assert.Contains("name='MusicId' value='" + ids[2] + "'", html);
            Assert.Contains("music.aspx?MusicFile=" + ids[2] + "' target='_blank'>" + song, html);
            Assert.Contains("return PlayTicked();", html);
        }

        [Fact]
        public void SongPagesShowSongLyricsAndDownload()
        {
            string wma = "http://music.example/" + song + ".mp3";
            // The song is rewritten with two lyric lines separated by a carriage return. The pages
            // below must show them joined by <br>.
            Assert.True(new MusicList().ChangeMusicList(ids[2], wma, song, "1", "1", ids[0], ids[1], "第一句\r第二句"));
            var site = new Site();
            string html = site.Get("music.aspx?MusicFile=" + ids[2]);
            Assert.Contains(singer + " - " + song, html);
            // The player script is matched literally: an empty url variable joined in front of the
            // file address.
            Assert.Contains("var url=\"\";var src=\"\"+url+\"" + wma + "\";", html);
            Assert.Contains("第一句<br>第二句", html);

            Assert.Contains("第一句<br>第二句", site.Get("SongWords.aspx?Id=" + ids[2]));

            html = site.Get("MusicDownLoads.aspx?Id=" + ids[2]);
            Assert.Contains(singer, html);
            Assert.Contains("<a href=\"" + wma + "\">", html);
        }

        [Fact]
        public void HitsCountSongAndAlbumVisits()
        {
            string[] ids = HomeTests.AddSingerAlbumSong(Site.Unique("歌手"), Site.Unique("专辑"), Site.Unique("歌"));
            var site = new Site();
            site.Get("music.aspx?MusicFile=" + ids[2]);
            site.Get("SpecialInfo.aspx?SpecialId=" + ids[1]);
            // hits.aspx answers with an empty body.
            Assert.Equal("", site.Get("hits.aspx?MusicFile=" + ids[2] + "&SpecialFile=" + ids[1]));
            site.Get("hits.aspx?SpecialFile=" + ids[1]);
            // Fresh rows are used so the counts start from a new row. Song: the music.aspx visit
            // plus the hits call with MusicFile gives 2. Album: the SpecialInfo.aspx visit plus
            // the two hits calls with SpecialFile gives 3.
            Assert.Equal(2, Convert.ToInt32(new MusicList().Dv_V_MusicList_Dq(ids[2])[0]["Hits"]));
            Assert.Equal(3, Convert.ToInt32(new MusicSpecial().Dv_V_Special_Zj(ids[1])[0]["Hits"]));
        }

        [Fact]
        public void PlayListRunsTickedSongsOrSaysNone()
        {
            var site = new Site();
            // MusicPls is a comma-led list of song ids. Each listed song becomes an Insertsong
            // call whose argument joins the file, name, singer, a fixed label and the id with |.
            string html = site.Get("Musiclist.aspx?MusicPls=," + ids[2]);
            Assert.Contains("function Insertsong(", html);
            Assert.Contains("Insertsong(\"http://music.example/" + song + ".mp3|" + song + "|" + singer + "|SampleTunes|" + ids[2] + "\");", html);
            Assert.DoesNotContain("没有您要听的歌曲！", html);

            // With no MusicPls, the response starts with the no-songs message.
            Assert.StartsWith("没有您要听的歌曲！", site.Get("Musiclist.aspx"));
        }

        [Fact]
        public void SearchFindsSongsAlbumsSingersAndPages()
        {
            var site = new Site();
            site.Get("Default.aspx");
            // A search from the home box does not show results itself. It answers with a script
            // that opens search.aspx, and that address is pulled out of the window.open call.
            string html = site.Click("UCSearch1$ibtnSearch", new Dictionary<string, string> { { "UCSearch1$txtSearch", album }, { "UCSearch1$ddlSearch", "2" } }, "image");
            string url = Regex.Match(html, @"window\.open\('([^']*)'").Groups[1].Value;
            // Case is ignored because the escaped characters of the album name may come back with
            // either letter case in their hex digits.
            Assert.Equal("search.aspx?content=" + Uri.EscapeDataString(album) + "&type=2", url, ignoreCase: true);
            html = Q(site.Get(url));
            Assert.Contains("您要搜索的专辑信息共找到 1 条记录!", html);
            Assert.Contains("SpecialInfo.aspx?SpecialId=" + ids[1] + "' target='_blank'>" + album, html);

            html = Q(site.Get("search.aspx?type=3&content=" + Uri.EscapeDataString(singer)));
            Assert.Contains("您要搜索的歌手信息共找到 1 条记录!", html);
            Assert.Contains("SingerMusicList.aspx?NClassId=" + ids[0] + "' target='_blank'>" + singer, html);
            // A unique name with no match gives the not-found text, and the unknown type 9 gives a
            // different message.
            Assert.Contains("对不起!没有您要搜索的记录!", site.Get("search.aspx?type=3&content=" + Site.Unique("无")));
            Assert.Contains("没有您要搜索的内容！", site.Get("search.aspx?type=9&content=x"));

            var list = new MusicList();
            // Ten more songs whose names start with the seeded name make 11 matches. The first
            // result page shows 10, and the pager link leads to a page with the remaining 1.
            for (int i = 0; i < 10; i++) list.AddMusicList("w", song + "-" + i, "1", "1", ids[0], ids[1]);
            html = Q(site.Get("search.aspx?type=1&content=" + Uri.EscapeDataString(song)));
            Assert.Contains("您要搜索的歌曲信息共找到 11 条记录！", html);
            Assert.Equal(10, Regex.Matches(html, "music.aspx\\?MusicFile=").Count);
            // The pager target is taken from the first __doPostBack that names dgMusic, with its
            // quote either raw or encoded as &#39;.
            site.Click(Regex.Match(html, @"__doPostBack\((?:'|&#39;)(dgMusic[^'&]*)").Groups[1].Value, null, "link");
            Assert.Single(Regex.Matches(site.Html, "music.aspx\\?MusicFile="));
        }

        [Fact]
        public void SearchPageLogsInAndOutAndLogoutGoesHome()
        {
            string user = HomeTests.AddMember();
            var site = new Site();
            site.Get("USearch.aspx");
            // USearch.aspx has its own login box, whose control names carry no UCSearch1$ prefix.
            site.Click("ibtnLogin", new Dictionary<string, string> { { "txtUid", user }, { "txtPwd", "pw" } }, "image");
            Assert.Contains(user + " 欢迎您", site.Html);
            Assert.Contains("LinkButton1", site.Html);
            // The logout link button posts back to the same page, which then shows the login box
            // again.
            site.Click("LinkButton1", null, "link");
            Assert.EndsWith("USearch.aspx", site.Url);
            Assert.Contains("txtUid", site.Html);
            Assert.DoesNotContain("欢迎您", site.Html);

            site.Click("ibtnSearch", new Dictionary<string, string> { { "txtSearch", "abc" }, { "ddlSearch", "3" } }, "image");
            // As on the home page, a search here replies with a window.open script that carries
            // content and type in the query.
            Assert.Contains("window.open('search.aspx?content=abc&type=3'", site.Html);

            site = HomeTests.LogIn(user, "pw");
            // logout.aspx removes the username cookie and ends on Default.aspx with the home login
            // box.
            site.Get("logout.aspx");
            Assert.EndsWith("/Default.aspx", site.Url);
            Assert.Null(site.Cookies.GetCookies(new Uri(Site.Root))["username"]);
            Assert.Contains("UCSearch1$txtUid", site.Html);
        }
    }
}
