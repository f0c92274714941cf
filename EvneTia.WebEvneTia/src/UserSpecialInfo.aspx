<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.UserSpecialInfo" %>
<%@ Register TagPrefix="uc1" TagName="UCSearch" Src="UCSearch.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title><%= strName %></title>
<script type="text/javascript" src="/playticked.js"></script></head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:UCSearch id="UCSearch1" runat="server" />
<p><a href="Default.aspx">首页</a> &gt; <%= strNClass %> 的专辑 &gt; <%= strName %></p>
<asp:DataList id="MyDL" runat="server">
  <ItemTemplate><img src='<%# DataBinder.Eval(Container.DataItem,"pic") %>' alt="">
  <b><%# DataBinder.Eval(Container.DataItem,"name") %></b> 会员 <%# DataBinder.Eval(Container.DataItem,"UserName") %>
  点击 <%# DataBinder.Eval(Container.DataItem,"Hits") %> 时间 <%# DataBinder.Eval(Container.DataItem,"AddDate") %>
  <p><%# DataBinder.Eval(Container.DataItem,"intro") %></p></ItemTemplate>
</asp:DataList>
<asp:DataGrid id="MyDG" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:TemplateColumn HeaderText="歌曲"><ItemTemplate><input type="checkbox" name="MusicId" value='<%# DataBinder.Eval(Container.DataItem,"MusicId") %>'>
      <a href='music.aspx?MusicFile=<%# DataBinder.Eval(Container.DataItem,"MusicId") %>' target="_blank"><%# DataBinder.Eval(Container.DataItem,"MusicName") %></a></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="歌手"><ItemTemplate><a href='SingerMusicList.aspx?NClassId=<%# DataBinder.Eval(Container.DataItem,"NClassId") %>'><%# DataBinder.Eval(Container.DataItem,"NClassName") %></a></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="Hits" HeaderText="点击" />
  </Columns>
</asp:DataGrid>
<asp:Button id="Button1" runat="server" Text="播放选中歌曲" OnClientClick="return PlayTicked();" />
<h3>评论</h3>
<asp:DataList id="MyPingLun" runat="server">
  <ItemTemplate><%# DataBinder.Eval(Container.DataItem,"UserName") %> (<%# DataBinder.Eval(Container.DataItem,"AddDate") %>):
  <%# DataBinder.Eval(Container.DataItem,"Content") %></ItemTemplate>
</asp:DataList>
<asp:TextBox id="TextBox1" runat="server" TextMode="MultiLine" />
<asp:Button id="Button2" runat="server" Text="发表评论" />
</form>
</body>
</html>
