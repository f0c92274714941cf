<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.Tordenix_ManageUsers" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>EvneTia 管理</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>会员管理</h3>
<asp:DataGrid id="MyDG" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="Id" HeaderText="编号" ReadOnly="true" />
    <asp:BoundColumn DataField="UserName" HeaderText="用户名" ReadOnly="true" />
    <asp:BoundColumn DataField="password" HeaderText="密码" />
    <asp:BoundColumn DataField="Sex" HeaderText="性别" />
    <asp:BoundColumn DataField="Email" HeaderText="Email" />
    <asp:BoundColumn DataField="Tel" HeaderText="电话" />
    <asp:BoundColumn DataField="Oicq" HeaderText="OICQ" />
    <asp:BoundColumn DataField="Info" HeaderText="公开" />
    <asp:EditCommandColumn EditText="编辑" UpdateText="更新" CancelText="取消" HeaderText="编辑" />
    <asp:ButtonColumn CommandName="Delete" Text="删除" HeaderText="删除" />
  </Columns>
</asp:DataGrid>
</form>
</body>
</html>
