<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.search" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>搜索 <%=strContent%></title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="Default.aspx" target="_blank">首页</a> | <a href="USearch.aspx">重新搜索</a></p>
<asp:Label id="lblMessage" runat="server" />
<asp:Panel id="Panel1" runat="server" Visible="false">
<asp:DataGrid id="dgMusic" runat="server" AutoGenerateColumns="false" AllowPaging="true" Visible="false">
  <Columns>
    <asp:TemplateColumn HeaderText="歌曲"><ItemTemplate><a href='music.aspx?MusicFile=<%# DataBinder.Eval(Container.DataItem,"id") %>' target="_blank"><%# DataBinder.Eval(Container.DataItem,"MusicName") %></a></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="歌手"><ItemTemplate><a href='SingerMusicList.aspx?NClassId=<%# DataBinder.Eval(Container.DataItem,"NClassId") %>' target="_blank"><%# DataBinder.Eval(Container.DataItem,"NClassName") %></a></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="专辑"><ItemTemplate><a href='SpecialInfo.aspx?SpecialId=<%# DataBinder.Eval(Container.DataItem,"SpecialId") %>' target="_blank"><%# DataBinder.Eval(Container.DataItem,"SpecialName") %></a></ItemTemplate></asp:TemplateColumn>
  </Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel id="Panel2" runat="server" Visible="false">
<asp:DataGrid id="dgSpecial" runat="server" AutoGenerateColumns="false" AllowPaging="true" Visible="false">
  <Columns>
    <asp:TemplateColumn HeaderText="专辑"><ItemTemplate><a href='SpecialInfo.aspx?SpecialId=<%# DataBinder.Eval(Container.DataItem,"SpecialId") %>' target="_blank"><%# DataBinder.Eval(Container.DataItem,"name") %></a></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="歌手"><ItemTemplate><a href='NClassSpecial.aspx?NClassId=<%# DataBinder.Eval(Container.DataItem,"NClassId") %>' target="_blank"><%# DataBinder.Eval(Container.DataItem,"NClass") %></a></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="Times" HeaderText="发行" />
  </Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel id="Panel3" runat="server" Visible="false">
<asp:DataGrid id="dgNClass" runat="server" AutoGenerateColumns="false" AllowPaging="true" Visible="false">
  <Columns>
    <asp:TemplateColumn HeaderText="歌手"><ItemTemplate><a href='SingerMusicList.aspx?NClassId=<%# DataBinder.Eval(Container.DataItem,"NClassId") %>' target="_blank"><%# DataBinder.Eval(Container.DataItem,"NClass") %></a>
      <a href='NClassSpecial.aspx?NClassId=<%# DataBinder.Eval(Container.DataItem,"NClassId") %>' target="_blank">专辑</a></ItemTemplate></asp:TemplateColumn>
  </Columns>
</asp:DataGrid>
</asp:Panel>
</form>
</body>
</html>
