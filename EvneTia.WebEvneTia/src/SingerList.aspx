<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.SingerList" %>
<%@ Register TagPrefix="uc1" TagName="UCSearch" Src="UCSearch.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>歌手列表</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:UCSearch id="UCSearch1" runat="server" />
<p><a href="Default.aspx">首页</a></p>
<h3><%=strSClass%></h3>
<asp:DataList id="DataList1" runat="server">
  <ItemTemplate><asp:Label id="Label1" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"Abcd") %>' />
  <asp:DataList id="DataList2" runat="server" RepeatColumns="8">
    <ItemTemplate><a href='SingerMusicList.aspx?NClassId=<%# DataBinder.Eval(Container.DataItem,"NClassId") %>'><%# DataBinder.Eval(Container.DataItem,"NClass") %></a></ItemTemplate>
  </asp:DataList></ItemTemplate>
</asp:DataList>
</form>
</body>
</html>
