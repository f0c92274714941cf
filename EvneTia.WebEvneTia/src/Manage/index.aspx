<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.Manage.index" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>EvneTia 管理登录</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>用户名：<asp:TextBox id="txtUid" runat="server" /></p>
<p>密　码：<asp:TextBox id="txtPwd" runat="server" TextMode="Password" /></p>
<p><asp:ImageButton id="ibtnLogin" runat="server" AlternateText="登录"/>
<asp:ImageButton id="ibtnReset" runat="server" AlternateText="重置"/></p>
</form>
</body>
</html>
