<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.model.SingerList" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title><%=strSClass%></title></head>
<body>
<iframe src="../USearch.aspx" width="100%" height="80" frameborder="0"></iframe>
<p><a href="../index.htm">首页</a> | <a href="../music/Newzj.htm">最新专辑</a> | <a href="../music/indexwo2.htm">推荐专辑</a></p>
<h3><%=strSClass%></h3>
<asp:DataList id="DataList1" runat="server">
  <ItemTemplate><asp:Label id="Label1" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"Abcd") %>' />
  <asp:DataList id="DataList2" runat="server" RepeatColumns="8">
    <ItemTemplate><a href='../s/<%# DataBinder.Eval(Container.DataItem,"NClassId") %>.htm'><%# DataBinder.Eval(Container.DataItem,"NClass") %></a>
    <a href='../special/msp_<%# DataBinder.Eval(Container.DataItem,"NClassId") %>.htm'>专辑</a></ItemTemplate>
  </asp:DataList></ItemTemplate>
</asp:DataList>
</body>
</html>
