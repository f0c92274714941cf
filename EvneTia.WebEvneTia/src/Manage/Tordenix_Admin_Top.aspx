<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.Tordenix_Admin_Top" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>EvneTia 管理</title></head>
<body>
<form id="Form1" method="post" runat="server" target="main">
EvneTia 管理 <a href="Tordenix_Admin.aspx" target="_top">首页</a> | <a href="../Default.aspx" target="_blank">网站首页</a>
<asp:TextBox id="txtName" runat="server" />
<asp:DropDownList id="ddlType" runat="server">
  <asp:ListItem Value="1">专辑</asp:ListItem>
  <asp:ListItem Value="2">歌曲</asp:ListItem>
</asp:DropDownList>
<asp:ImageButton id="ibtnSearch" runat="server" AlternateText="搜索" />
</form>
</body>
</html>
