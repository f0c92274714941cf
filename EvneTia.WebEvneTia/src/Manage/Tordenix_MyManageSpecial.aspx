<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.Tordenix_MyManageSpecial" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>会员专辑管理</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>会员专辑管理</h3>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" PagerStyle-Mode="NumericPages">
<Columns>
<asp:BoundColumn DataField="id" HeaderText="编号" />
<asp:TemplateColumn HeaderText="专辑"><ItemTemplate><a href='../UserSpecialInfo.aspx?SpecialId=<%# DataBinder.Eval(Container.DataItem,"id") %>' target="_blank"><%# DataBinder.Eval(Container.DataItem,"name") %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="UserName" HeaderText="会员" />
<asp:TemplateColumn HeaderText="修改"><ItemTemplate><a href='Tordenix_MyManageSpecial_Amend.aspx?Id=<%# DataBinder.Eval(Container.DataItem,"id") %>'>修改</a></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="推荐"><ItemTemplate><asp:LinkButton id="lkbTj" runat="server" CommandName="Tj" Text='<%# DataBinder.Eval(Container.DataItem,"IsGood") %>' /></ItemTemplate></asp:TemplateColumn>
<asp:ButtonColumn HeaderText="删除" Text="删除" CommandName="Delete" />
</Columns>
</asp:DataGrid>
</form>
</body>
</html>
