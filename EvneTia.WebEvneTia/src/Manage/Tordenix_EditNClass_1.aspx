<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.Tordenix_EditNClass_1" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>EvneTia 管理</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>添加歌手</h3>
<p><a href="Tordenix_EditNClass.aspx">返回大类</a></p>
<asp:DataGrid id="MyDG" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="ClassId" HeaderText="大类" />
    <asp:BoundColumn DataField="SClassId" HeaderText="类别" />
    <asp:BoundColumn DataField="SClass" HeaderText="类别名称" />
    <asp:TemplateColumn HeaderText="歌手名称">
      <ItemTemplate><asp:TextBox id="txtName" runat="server" /> <asp:Button id="btnAdd" runat="server" CommandName="Add" Text="添加歌手" /></ItemTemplate>
    </asp:TemplateColumn>
  </Columns>
</asp:DataGrid>
</form>
</body>
</html>
