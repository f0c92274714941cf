<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.model.specialIsGood" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>推荐专辑</title></head>
<body>
<iframe src="../USearch.aspx" width="100%" height="80" frameborder="0"></iframe>
<p><a href="../index.htm">首页</a> | <a href="../music/Newzj.htm">最新专辑</a> | <a href="../music/indexwo2.htm">推荐专辑</a></p>
<h3>推荐专辑</h3>
<asp:DataList id="MyDL" runat="server" RepeatColumns="4">
  <ItemTemplate><img src='<%# DataBinder.Eval(Container.DataItem,"pic") %>' alt=""><br>
  <a href='../musiclist/mmc_<%# DataBinder.Eval(Container.DataItem,"SpecialId") %>.htm'><%# DataBinder.Eval(Container.DataItem,"name") %></a><br>
  <a href='../special/msp_<%# DataBinder.Eval(Container.DataItem,"NClassId") %>.htm'><%# DataBinder.Eval(Container.DataItem,"NClass") %></a></ItemTemplate>
</asp:DataList>
</body>
</html>
