<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.Tordenix_ManageSpecial" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>专辑管理</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>专辑管理</h3>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false" PagerStyle-Mode="NumericPages">
<Columns>
<asp:BoundColumn DataField="SpecialId" HeaderText="编号" />
<asp:BoundColumn DataField="name" HeaderText="专辑" />
<asp:BoundColumn DataField="NClass" HeaderText="歌手" />
<asp:TemplateColumn HeaderText="修改"><ItemTemplate><a href='Tordenix_ManageSpecial_Amend.aspx?SpecialId=<%# DataBinder.Eval(Container.DataItem,"SpecialId") %>'>修改</a></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="推荐"><ItemTemplate><asp:LinkButton id="lkbTj" runat="server" CommandName="Tj" Text='<%# DataBinder.Eval(Container.DataItem,"IsGood") %>' /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="歌曲"><ItemTemplate><a href='Tordenix_ManageSpecial_List.aspx?SpecialId=<%# DataBinder.Eval(Container.DataItem,"SpecialId") %>'>歌曲</a></ItemTemplate></asp:TemplateColumn>
<asp:ButtonColumn HeaderText="删除" Text="删除" CommandName="Delete" />
<asp:TemplateColumn HeaderText="批量添加歌曲"><ItemTemplate><a href='Tordenix_ManageSpecial_Batch.aspx?SpecialId=<%# DataBinder.Eval(Container.DataItem,"SpecialId") %>'>批量添加歌曲</a></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
</form>
</body>
</html>
