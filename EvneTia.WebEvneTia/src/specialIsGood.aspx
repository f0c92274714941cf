<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.specialIsGood" %>
<%@ Register TagPrefix="uc1" TagName="UCSearch" Src="UCSearch.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>推荐专辑</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:UCSearch id="UCSearch1" runat="server" />
<p><a href="Default.aspx">首页</a></p>
<h3>推荐专辑</h3>
<asp:DataList id="MyDL" runat="server" RepeatColumns="4">
  <ItemTemplate><a href='SpecialInfo.aspx?SpecialId=<%# DataBinder.Eval(Container.DataItem,"SpecialId") %>'><%# DataBinder.Eval(Container.DataItem,"name") %></a>
  - <a href='NClassSpecial.aspx?NClassId=<%# DataBinder.Eval(Container.DataItem,"NClassId") %>'><%# DataBinder.Eval(Container.DataItem,"NClass") %></a></ItemTemplate>
</asp:DataList>
</form>
</body>
</html>
