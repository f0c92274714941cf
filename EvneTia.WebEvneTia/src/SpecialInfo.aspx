<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.SpecialInfo" %>
<%@ Register TagPrefix="uc1" TagName="UCSearch" Src="UCSearch.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>专辑</title>
<script type="text/javascript" src="/playticked.js"></script></head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:UCSearch id="UCSearch1" runat="server" />
<p><a href="Default.aspx">首页</a></p>
<h3><%=strNClass%> - <%=strName%></h3>
<asp:DataList id="MyDL" runat="server">
  <ItemTemplate><img src='<%# DataBinder.Eval(Container.DataItem,"pic") %>' alt=""><br>
  专辑：<%# DataBinder.Eval(Container.DataItem,"name") %><br>
  歌手：<a href='NClassSpecial.aspx?NClassId=<%# DataBinder.Eval(Container.DataItem,"NClassId") %>'><%# DataBinder.Eval(Container.DataItem,"NClass") %></a><br>
  语言：<%# DataBinder.Eval(Container.DataItem,"Yuyan") %><br>
  公司：<%# DataBinder.Eval(Container.DataItem,"Gongsi") %><br>
  发行：<%# DataBinder.Eval(Container.DataItem,"Times") %><br>
  人气：<%# DataBinder.Eval(Container.DataItem,"Hits") %><br>
  简介：<%# DataBinder.Eval(Container.DataItem,"intro") %><br>
  <a href='User/UserMusicSpecial.aspx?Id=<%# DataBinder.Eval(Container.DataItem,"SpecialId") %>'>收藏此专辑</a></ItemTemplate>
</asp:DataList>
<asp:DataGrid id="MyDG" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:TemplateColumn><ItemTemplate><input type="checkbox" name="MusicId" value='<%# DataBinder.Eval(Container.DataItem,"id") %>'></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="歌曲"><ItemTemplate><a href='music.aspx?MusicFile=<%# DataBinder.Eval(Container.DataItem,"id") %>' target="_blank"><%# DataBinder.Eval(Container.DataItem,"MusicName") %></a></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="NClassName" HeaderText="歌手" />
    <asp:TemplateColumn><ItemTemplate><a href='SongWords.aspx?Id=<%# DataBinder.Eval(Container.DataItem,"id") %>' target="_blank">歌词</a>
      <a href='MusicDownLoads.aspx?Id=<%# DataBinder.Eval(Container.DataItem,"id") %>' target="_blank">下载</a>
      <a href='User/UserMusicBox.aspx?Id=<%# DataBinder.Eval(Container.DataItem,"id") %>'>加入音乐盒</a></ItemTemplate></asp:TemplateColumn>
  </Columns>
</asp:DataGrid>
<asp:Button id="Button1" runat="server" Text="播放选中歌曲" OnClientClick="return PlayTicked();" />
</form>
</body>
</html>
