<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.Tordenix_ManageSpecial_List" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>专辑歌曲</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>专辑歌曲</h3>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundColumn DataField="id" HeaderText="编号" />
<asp:BoundColumn DataField="MusicName" HeaderText="歌名" />
<asp:BoundColumn DataField="NClassName" HeaderText="歌手" />
<asp:TemplateColumn HeaderText="修改"><ItemTemplate><a href='Tordenix_ManageMusic_Amend.aspx?Id=<%# DataBinder.Eval(Container.DataItem,"id") %>'>修改</a></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="推荐"><ItemTemplate><asp:LinkButton id="lkbTj" runat="server" CommandName="Tj" Text='<%# DataBinder.Eval(Container.DataItem,"IsGood") %>' /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="Wma" HeaderText="地址" />
<asp:ButtonColumn HeaderText="删除" Text="删除" CommandName="Delete" />
</Columns>
</asp:DataGrid>
</form>
</body>
</html>
