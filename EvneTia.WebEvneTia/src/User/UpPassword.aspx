<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.User.UpPassword" %>
<%@ Register TagPrefix="uc1" TagName="UCSearch" Src="UCSearch.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>修改密码</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:UCSearch id="UCSearch1" runat="server" />
<h3>修改密码</h3>
<p>用户名 <asp:TextBox id="UserName" runat="server" ReadOnly="true" /></p>
<p>原始密码 <asp:TextBox id="oldPassword" runat="server" TextMode="Password" />
  <asp:RequiredFieldValidator id="Requiredfieldvalidator3" runat="server" ControlToValidate="oldPassword" ErrorMessage="请填写原始密码" /></p>
<p>新密码 <asp:TextBox id="password" runat="server" TextMode="Password" />
  <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="password" ErrorMessage="请填写新密码" /></p>
<p>确认新密码 <asp:TextBox id="password2" runat="server" TextMode="Password" />
  <asp:RequiredFieldValidator id="RequiredFieldValidator5" runat="server" ControlToValidate="password2" ErrorMessage="请再填一次新密码" />
  <asp:CompareValidator id="CompareValidator1" runat="server" ControlToValidate="password2" ControlToCompare="password" ErrorMessage="两次密码不一样" /></p>
<asp:Button id="Button1" runat="server" Text="修改" />
</form>
</body>
</html>
