<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.Tordenix_EditSClass" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>EvneTia 管理</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>类别管理：请选择大类</h3>
<asp:DataGrid id="MyDG" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="ClassId" HeaderText="编号" />
    <asp:HyperLinkColumn DataTextField="Class" DataNavigateUrlField="ClassId" DataNavigateUrlFormatString="Tordenix_EditSClass_1.aspx?ClassId={0}" HeaderText="大类" />
  </Columns>
</asp:DataGrid>
</form>
</body>
</html>
