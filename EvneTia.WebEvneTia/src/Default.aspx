<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia._Default" %>
<%@ Register TagPrefix="uc1" TagName="UCSearch" Src="UCSearch.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>EvneTia 音乐</title>
<script type="text/javascript" src="/playticked.js"></script></head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:UCSearch id="UCSearch1" runat="server" />
<p><a href="specialNew.aspx">最新专辑</a> | <a href="specialIsGood.aspx">推荐专辑</a></p>
<h3>推荐专辑</h3>
<asp:DataList id="DataList1" runat="server" RepeatColumns="5">
  <ItemTemplate><a href='SpecialInfo.aspx?SpecialId=<%# DataBinder.Eval(Container.DataItem,"SpecialId") %>'><%# DataBinder.Eval(Container.DataItem,"name") %></a>
  - <a href='NClassSpecial.aspx?NClassId=<%# DataBinder.Eval(Container.DataItem,"NClassId") %>'><%# DataBinder.Eval(Container.DataItem,"NClass") %></a></ItemTemplate>
</asp:DataList>
<h3><a href="SingerList.aspx?SClassId=1">华语男歌手</a></h3>
<asp:DataList id="DataList2" runat="server" RepeatColumns="8">
  <ItemTemplate><a href='SingerMusicList.aspx?NClassId=<%# DataBinder.Eval(Container.DataItem,"NClassId") %>'><%# DataBinder.Eval(Container.DataItem,"NClass") %></a></ItemTemplate>
</asp:DataList>
<h3><a href="SingerList.aspx?SClassId=2">华语女歌手</a></h3>
<asp:DataList id="DataList3" runat="server" RepeatColumns="8">
  <ItemTemplate><a href='SingerMusicList.aspx?NClassId=<%# DataBinder.Eval(Container.DataItem,"NClassId") %>'><%# DataBinder.Eval(Container.DataItem,"NClass") %></a></ItemTemplate>
</asp:DataList>
<h3><a href="SingerList.aspx?SClassId=3">乐队组合</a></h3>
<asp:DataList id="DataList4" runat="server" RepeatColumns="8">
  <ItemTemplate><a href='SingerMusicList.aspx?NClassId=<%# DataBinder.Eval(Container.DataItem,"NClassId") %>'><%# DataBinder.Eval(Container.DataItem,"NClass") %></a></ItemTemplate>
</asp:DataList>
<h3>推荐歌曲</h3>
<asp:DataList id="DataList5" runat="server" RepeatColumns="4">
  <ItemTemplate><input type="checkbox" name="MusicId" value='<%# DataBinder.Eval(Container.DataItem,"id") %>'>
  <a href='music.aspx?MusicFile=<%# DataBinder.Eval(Container.DataItem,"id") %>' target="_blank"><%# DataBinder.Eval(Container.DataItem,"name") %></a></ItemTemplate>
</asp:DataList>
<asp:Button id="Button1" runat="server" Text="播放选中歌曲" OnClientClick="return PlayTicked();" />
<h3>热门歌曲</h3>
<asp:DataList id="DataList6" runat="server" RepeatColumns="4">
  <ItemTemplate><input type="checkbox" name="MusicId" value='<%# DataBinder.Eval(Container.DataItem,"id") %>'>
  <a href='music.aspx?MusicFile=<%# DataBinder.Eval(Container.DataItem,"id") %>' target="_blank"><%# DataBinder.Eval(Container.DataItem,"name") %></a></ItemTemplate>
</asp:DataList>
<asp:Button id="Button2" runat="server" Text="播放选中歌曲" OnClientClick="return PlayTicked();" />
</form>
</body>
</html>
