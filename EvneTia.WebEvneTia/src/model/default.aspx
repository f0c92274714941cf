<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.model._Default" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>EvneTia 音乐</title>
<script type="text/javascript" src="/playticked.js"></script></head>
<body>
<iframe src="/USearch.aspx" width="100%" height="80" frameborder="0"></iframe>
<p><a href="/index.htm">首页</a> | <a href="/music/Newzj.htm">最新专辑</a> | <a href="/music/indexwo2.htm">推荐专辑</a></p>
<h3>推荐专辑</h3>
<asp:DataList id="DataList1" runat="server" RepeatColumns="5">
  <ItemTemplate><a href='/musiclist/mmc_<%# DataBinder.Eval(Container.DataItem,"SpecialId") %>.htm'><%# DataBinder.Eval(Container.DataItem,"name") %></a>
  - <a href='/special/msp_<%# DataBinder.Eval(Container.DataItem,"NClassId") %>.htm'><%# DataBinder.Eval(Container.DataItem,"NClass") %></a></ItemTemplate>
</asp:DataList>
<h3><a href="/music/1.htm">华语男歌手</a></h3>
<asp:DataList id="DataList2" runat="server" RepeatColumns="8">
  <ItemTemplate><a href='/s/<%# DataBinder.Eval(Container.DataItem,"NClassId") %>.htm'><%# DataBinder.Eval(Container.DataItem,"NClass") %></a></ItemTemplate>
</asp:DataList>
<h3><a href="/music/2.htm">华语女歌手</a></h3>
<asp:DataList id="DataList3" runat="server" RepeatColumns="8">
  <ItemTemplate><a href='/s/<%# DataBinder.Eval(Container.DataItem,"NClassId") %>.htm'><%# DataBinder.Eval(Container.DataItem,"NClass") %></a></ItemTemplate>
</asp:DataList>
<h3><a href="/music/3.htm">乐队组合</a></h3>
<asp:DataList id="DataList4" runat="server" RepeatColumns="8">
  <ItemTemplate><a href='/s/<%# DataBinder.Eval(Container.DataItem,"NClassId") %>.htm'><%# DataBinder.Eval(Container.DataItem,"NClass") %></a></ItemTemplate>
</asp:DataList>
<h3>推荐歌曲</h3>
<asp:DataList id="DataList5" runat="server" RepeatColumns="4">
  <ItemTemplate><input type="checkbox" name="MusicId" value='<%# DataBinder.Eval(Container.DataItem,"id") %>'>
  <a href='/m/<%# DataBinder.Eval(Container.DataItem,"id") %>.htm' target="_blank"><%# DataBinder.Eval(Container.DataItem,"name") %></a></ItemTemplate>
</asp:DataList>
<input type="button" value="播放选中歌曲" onclick="return PlayTicked();">
<h3>热门歌曲</h3>
<asp:DataList id="DataList6" runat="server" RepeatColumns="4">
  <ItemTemplate><input type="checkbox" name="MusicId" value='<%# DataBinder.Eval(Container.DataItem,"id") %>'>
  <a href='/m/<%# DataBinder.Eval(Container.DataItem,"id") %>.htm' target="_blank"><%# DataBinder.Eval(Container.DataItem,"name") %></a></ItemTemplate>
</asp:DataList>
<input type="button" value="播放选中歌曲" onclick="return PlayTicked();">
</body>
</html>
