<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.Tordenix_AddSClass" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>EvneTia 管理</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>歌手管理：请选择类别</h3>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="SClassId" HeaderText="编号" />
    <asp:HyperLinkColumn DataTextField="SClass" DataNavigateUrlField="SClassId" DataNavigateUrlFormatString="Tordenix_AddNClass.aspx?SClassId={0}" HeaderText="类别" />
  </Columns>
</asp:DataGrid>
</form>
</body>
</html>
