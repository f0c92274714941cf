<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.Tordenix_EditNClass" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>EvneTia 管理</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>添加歌手：请选择大类</h3>
<asp:DataGrid id="MyDG" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="ClassId" HeaderText="编号" />
    <asp:HyperLinkColumn DataTextField="Class" DataNavigateUrlField="ClassId" DataNavigateUrlFormatString="Tordenix_EditNClass_1.aspx?ClassId={0}" HeaderText="大类" />
  </Columns>
</asp:DataGrid>
</form>
</body>
</html>
