<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.Tordenix_ManageAdmin" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>EvneTia 管理</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>管理员管理</h3>
<asp:DataGrid id="MyDG" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="id" HeaderText="编号" ReadOnly="true" />
    <asp:BoundColumn DataField="username" HeaderText="用户名" ReadOnly="true" />
    <asp:BoundColumn DataField="password" HeaderText="密码" />
    <asp:EditCommandColumn EditText="编辑" UpdateText="更新" CancelText="取消" HeaderText="编辑" />
    <asp:ButtonColumn CommandName="Delete" Text="删除" HeaderText="删除" />
  </Columns>
</asp:DataGrid>
<p>用户名：<asp:TextBox id="UserName" runat="server" />
密码：<asp:TextBox id="Password" runat="server" />
<asp:Button id="Button1" runat="server" Text="添加管理员" /></p>
</form>
</body>
</html>
