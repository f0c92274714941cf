<%@ Page language="c#" AutoEventWireup="false" Inherits="EvneTia.WebEvneTia.USearch" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>搜索与登录</title></head>
<body>
<form id="Form1" method="post" runat="server">
<asp:HyperLink id="hlkLogin" runat="server" NavigateUrl="~/Default.aspx">首页</asp:HyperLink>
<div>
  <asp:TextBox id="txtSearch" runat="server" />
  <asp:DropDownList id="ddlSearch" runat="server">
    <asp:ListItem Value="1">歌曲</asp:ListItem>
    <asp:ListItem Value="2">专辑</asp:ListItem>
    <asp:ListItem Value="3">歌手</asp:ListItem>
  </asp:DropDownList>
  <asp:ImageButton id="ibtnSearch" runat="server" AlternateText="搜索" CausesValidation="false" />
</div>
<asp:Panel id="Panel1" runat="server">
  用户名 <asp:TextBox id="txtUid" runat="server" />
  密码 <asp:TextBox id="txtPwd" runat="server" TextMode="Password" />
  <asp:DropDownList id="DropDownList1" runat="server">
    <asp:ListItem Value="1">一小时</asp:ListItem>
    <asp:ListItem Value="24">一天</asp:ListItem>
    <asp:ListItem Value="720">一个月</asp:ListItem>
  </asp:DropDownList>
  <asp:ImageButton id="ibtnLogin" runat="server" AlternateText="登陆" CausesValidation="false" />
</asp:Panel>
<asp:Panel id="Panel2" runat="server">
  <asp:Label id="lblMessage" runat="server" />
  <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="~/User/UserMusicBox.aspx">我的音乐盒</asp:HyperLink>
  <asp:LinkButton id="LinkButton1" runat="server" CausesValidation="false">退出</asp:LinkButton>
</asp:Panel>
</form>
</body>
</html>
