<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.Tordenix_EditClass" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>EvneTia 管理</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>大类管理</h3>
<asp:DataGrid id="MyDG" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="ClassId" HeaderText="编号" ReadOnly="true" />
    <asp:BoundColumn DataField="Class" HeaderText="大类名称" />
    <asp:EditCommandColumn EditText="编辑" UpdateText="更新" CancelText="取消" HeaderText="编辑" />
    <asp:ButtonColumn CommandName="Delete" Text="删除" HeaderText="删除" />
  </Columns>
</asp:DataGrid>
<p>大类名称：<asp:TextBox id="txtClass" runat="server" /> <asp:Button id="btnAdd" runat="server" Text="添加大类" /></p>
</form>
</body>
</html>
