<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.User.UpUser" %>
<%@ Register TagPrefix="uc1" TagName="UCSearch" Src="UCSearch.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>修改资料</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:UCSearch id="UCSearch1" runat="server" />
<h3>修改资料</h3>
<p>用户名 <asp:TextBox id="UserName" runat="server" ReadOnly="true" />
  <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="UserName" ErrorMessage="请填写用户名" /></p>
<p>Email <asp:TextBox id="Email" runat="server" />
  <asp:RequiredFieldValidator id="RequiredFieldValidator4" runat="server" ControlToValidate="Email" ErrorMessage="请填写Email" />
  <asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="Email" ErrorMessage="Email格式不对" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></p>
<p>电话 <asp:TextBox id="Tel" runat="server" />
  <asp:RequiredFieldValidator id="Requiredfieldvalidator6" runat="server" ControlToValidate="Tel" ErrorMessage="请填写电话" /></p>
<p>性别 <asp:DropDownList id="sex" runat="server">
    <asp:ListItem Value="男">男</asp:ListItem>
    <asp:ListItem Value="女">女</asp:ListItem>
  </asp:DropDownList></p>
<p>OICQ <asp:TextBox id="Oicq" runat="server" />
  <asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="Oicq" ErrorMessage="请填写OICQ" /></p>
<p>资料 <asp:RadioButtonList id="Info" runat="server" RepeatDirection="Horizontal">
    <asp:ListItem Value="1">公开</asp:ListItem>
    <asp:ListItem Value="0">保密</asp:ListItem>
  </asp:RadioButtonList></p>
<asp:Button id="Button1" runat="server" Text="保存" />
</form>
</body>
</html>
