<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.model.SingerMusicList" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title><%=strNClass%></title>
<script type="text/javascript" src="/playticked.js"></script></head>
<body>
<iframe src="../USearch.aspx" width="100%" height="80" frameborder="0"></iframe>
<p><a href="../index.htm">首页</a> | <a href="../music/Newzj.htm">最新专辑</a> | <a href="../music/indexwo2.htm">推荐专辑</a></p>
<h3><%=strNClass%> 的歌曲 (<a href="../special/msp_<%=strNClassid%>.htm">专辑</a>)</h3>
<asp:DataList id="MyDl" runat="server" RepeatColumns="2">
  <ItemTemplate><input type="checkbox" name="MusicId" value='<%# DataBinder.Eval(Container.DataItem,"id") %>'>
  <a href='../m/<%# DataBinder.Eval(Container.DataItem,"id") %>.htm' target="_blank"><%# DataBinder.Eval(Container.DataItem,"MusicName") %></a>
  人气：<%# DataBinder.Eval(Container.DataItem,"Hits") %></ItemTemplate>
</asp:DataList>
<input type="button" value="播放选中歌曲" onclick="return PlayTicked();">
</body>
</html>
