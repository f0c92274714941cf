/*
 * Checks the admin tools that write static .htm pages into the web project's folder on disk. Each
 * test seeds data with HomeTests, logs in through AdminTests.LogIn, and clicks the build or batch
 * controls. It then reads the written files straight from disk with Written and looks for links
 * built from the new ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using EvneTia.Db;
using Xunit;

namespace EvneTia.Tests
{
    public class StaticPagesTests
    {
        /// <summary>
        /// Web is the site's src folder, four levels up from the test output folder. Written reads
        /// files relative to it and turns double quotes into single ones.
        /// </summary>
        static readonly string Web = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../EvneTia.WebEvneTia/src/"));

        static string Written(string file)
        {
            return File.ReadAllText(Web + file).Replace("\"", "'");
        }

        [Fact]
        public void EachBuildButtonWritesItsPages()
        {
            string singer = Site.Unique("歌手"), album = Site.Unique("专辑"), song = Site.Unique("歌");
            string[] ids = HomeTests.AddSingerAlbumSong(singer, album, song);
            string n = ids[0], s = ids[1], m = ids[2];
            Site site = AdminTests.LogIn();
            site.Get("Manage/BuildMusic.aspx");
            // The eight build link buttons LinkButton1 to LinkButton8 are clicked in turn, each
            // posting back the page returned by the previous click.
            for (int i = 1; i <= 8; i++)
                site.Click("LinkButton" + i, null, "link");

            string html = Written("m/" + m + ".htm");
            Assert.Contains(singer + " - " + song, html);
            Assert.Contains("var src=''+url+'http://music.example/" + song + ".mp3'", html);
            // Static song pages count hits by linking back to hits.aspx through relative ../
            // paths.
            Assert.Contains("../hits.aspx?MusicFile=" + m + "'", html);
            html = Written("musiclist/mmc_" + s + ".htm");
            Assert.Contains("../m/" + m + ".htm' target='_blank'>" + song, html);
            Assert.Contains("../hits.aspx?SpecialFile=" + s + "'", html);
            Assert.Contains("../USearch.aspx", html);
            Assert.Contains("../s/" + n + ".htm'>" + singer, Written("music/1.htm"));
            Assert.Contains("../m/" + m + ".htm' target='_blank'>" + song, Written("s/" + n + ".htm"));
            Assert.Contains("../musiclist/mmc_" + s + ".htm'>" + album, Written("special/msp_" + n + ".htm"));
            Assert.Contains("../musiclist/mmc_" + s + ".htm'>" + album, Written("music/Newzj.htm"));
            Assert.Contains("../musiclist/mmc_" + s + ".htm'>" + album, Written("music/indexwo2.htm"));
            Assert.Contains("/musiclist/mmc_" + s + ".htm'>" + album, Written("index.htm"));
            // index.htm is also fetched through the running site, which checks that the written
            // file is served.
            Assert.Contains("/m/" + m + ".htm", new Site().Get("index.htm"));
        }

        [Fact]
        public void BatchAddsSongsToAlbumAndWritesTheirPages()
        {
            string singer = Site.Unique("歌手"), a = Site.Unique("歌"), b = Site.Unique("歌");
            string[] ids = HomeTests.AddSingerAlbumSong(singer, Site.Unique("专辑"), Site.Unique("歌"));
            Site site = AdminTests.LogIn();
            site.Get("Manage/Tordenix_ManageSpecial_Batch.aspx?SpecialId=" + ids[1]);
            site.Click("btnOk");
            // Confirming before any song is queued gives an alert. Adding with empty boxes gives
            // one alert for each empty box.
            Assert.Contains("alert('请先添加歌曲在进行此操作！')", site.Html);
            site.Click("btnTj");
            foreach (string box in new[] { "公用地址", "歌曲名称", "文件名称" })
                Assert.Contains("alert('" + box + "不能为空！')", site.Html);

            site.Click("btnTj", new Dictionary<string, string> { { "txtUrl", "http://mp3.example/" }, { "txtMusicName", a }, { "txtFileName", "07.mp3" } });
            // After 07.mp3 is added, the file name box is refilled with 8.mp3, the next number
            // without the leading zero. The second add therefore sends only a new name and keeps
            // the address and file name from the form.
            Assert.Contains("value=\"8.mp3\"", site.Html);
            site.Click("btnTj", new Dictionary<string, string> { { "txtMusicName", b } });
            // Queued songs are listed as name|file.
            Assert.Contains(a + "|07.mp3", site.Html);
            Assert.Contains(b + "|8.mp3", site.Html);
            site.Click("btnOk");
            Assert.Contains("alert('添加成功！')", site.Html);

            DataTable songs = new MusicList().Dv_V_MusicList(ids[1]).Table;
            foreach (var song in new[] { new[] { a, "07.mp3" }, new[] { b, "8.mp3" } })
            {
                DataRow row = songs.Select("MusicName='" + song[0] + "'")[0];
                // Each stored address is the shared URL followed by the file name.
                Assert.Equal("http://mp3.example/" + song[1], row["Wma"]);
                string html = Written("m/" + row["id"] + ".htm");
                Assert.Contains(singer + " - " + song[0], html);
                Assert.Contains("http://mp3.example/" + song[1], html);
            }
            // btnClear empties the queued list.
            site.Click("btnClear");
            Assert.DoesNotContain(a + "|", site.Html);
        }
    }
}
