<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.SingerMusicList" %>
<%@ Register TagPrefix="uc1" TagName="UCSearch" Src="UCSearch.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>歌手歌曲</title>
<script type="text/javascript" src="/playticked.js"></script></head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:UCSearch id="UCSearch1" runat="server" />
<p><a href="Default.aspx">首页</a></p>
<h3><%=strNClass%> 的歌曲</h3>
<p><a href="NClassSpecial.aspx?NClassId=<%=strNClassid%>"><%=strNClass%> 的专辑</a></p>
<asp:DataList id="MyDl" runat="server">
  <ItemTemplate><input type="checkbox" name="MusicId" value='<%# DataBinder.Eval(Container.DataItem,"id") %>'>
  <a href='music.aspx?MusicFile=<%# DataBinder.Eval(Container.DataItem,"id") %>' target="_blank"><%# DataBinder.Eval(Container.DataItem,"MusicName") %></a>
  <a href='SongWords.aspx?Id=<%# DataBinder.Eval(Container.DataItem,"id") %>' target="_blank">歌词</a>
  <a href='MusicDownLoads.aspx?Id=<%# DataBinder.Eval(Container.DataItem,"id") %>' target="_blank">下载</a>
  <a href='User/UserMusicBox.aspx?Id=<%# DataBinder.Eval(Container.DataItem,"id") %>'>加入音乐盒</a></ItemTemplate>
</asp:DataList>
<asp:Button id="Button1" runat="server" Text="播放选中歌曲" OnClientClick="return PlayTicked();" />
</form>
</body>
</html>
