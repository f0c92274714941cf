<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.User.UserMusicSpecial" %>
<%@ Register TagPrefix="uc1" TagName="UCSearch" Src="UCSearch.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>我的收藏专辑</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:UCSearch id="UCSearch1" runat="server" />
<h3><%= strUserName %> 收藏的专辑</h3>
<asp:DataList id="MyDL" runat="server">
  <ItemTemplate><asp:Label id="Label1" runat="server" Visible="false" Text='<%# DataBinder.Eval(Container.DataItem,"Id") %>' />
  <a href='../SpecialInfo.aspx?SpecialId=<%# DataBinder.Eval(Container.DataItem,"SpecialId") %>'><%# DataBinder.Eval(Container.DataItem,"name") %></a>
  - <a href='../SingerMusicList.aspx?NClassId=<%# DataBinder.Eval(Container.DataItem,"NClassId") %>'><%# DataBinder.Eval(Container.DataItem,"NClass") %></a>
  <asp:LinkButton id="LinkButton1" runat="server" CommandName="del" CausesValidation="false">删除</asp:LinkButton></ItemTemplate>
</asp:DataList>
</form>
</body>
</html>
